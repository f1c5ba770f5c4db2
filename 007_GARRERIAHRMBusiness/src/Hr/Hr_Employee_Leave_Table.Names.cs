// Names that Rpt_Hr_Employee_Leave_About_Print.cs reads as Hr_Employee_Leave_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Leave_Table
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string ID = "ID";
        public const string KIND = "KIND";
        public const string PR_KEY = "PR_KEY";
        public const string TOTAL_TIME = "TOTAL_TIME";
    }
}
