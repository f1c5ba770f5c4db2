// Names that Hr_Employee_Leave_About.cs reads as HrTables.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrTables
    {
        public const string HR_EMPLOYEE = "HR_EMPLOYEE";
        public const string HR_EMPLOYEE_LEAVE_ABOUT = "HR_EMPLOYEE_LEAVE_ABOUT";
        public const string HR_EMPLOYEE_POSITION = "HR_EMPLOYEE_POSITION";
        public const string HR_LEAVE_REASON = "HR_LEAVE_REASON";
        public const string HR_POSITION = "HR_POSITION";
    }
}
