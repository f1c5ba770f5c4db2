// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_Time_Work_Manual_Ration_Employee.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Work_Manual_Ration_Employee
    {
        public const string HR_EMPLOYEE_ID = "HR_EMPLOYEE_ID";
        public const string YEAR = "YEAR";
    }
}
