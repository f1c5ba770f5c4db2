// Names that Hr_Employee_Situation_Month.cs read as Hr_EmployeeShift.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_EmployeeShift
    {
        public const string CONSTAN_TIME = "CONSTAN_TIME";
        public const string Day = "Day";
        public const string Day_End = "Day_End";
        public const string EmployeeTimeID = "EmployeeTimeID";
    }
}
