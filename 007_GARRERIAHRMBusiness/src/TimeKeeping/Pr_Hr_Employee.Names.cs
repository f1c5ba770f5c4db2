// Names that Hr_Employee_Situation_Month.cs read as Pr_Hr_Employee.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Pr_Hr_Employee
    {
        public const string CP_Leaveday_Overday = "CP_Leaveday_Overday";
        public const string PK = "PK";
        public const string Status = "Status";
    }
}
