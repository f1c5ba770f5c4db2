// Names that Hr_Employee_Leave_About.cs reads as HrFields.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrFields
    {
        public const string DATE = "DATE";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string PR_JOB_TRAN_ID = "PR_JOB_TRAN_ID";
        public const string START_TIME = "START_TIME";
        public const string STATUS_LEAVE = "STATUS_LEAVE";
        public const string SUB_EMPLOYEE_ID = "SUB_EMPLOYEE_ID";
    }
}
