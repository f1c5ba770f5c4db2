// Names that Hr_Productivity_Salary_Developments.cs reads as MasterConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MasterConstant
    {
        public const string ADDED_DATE = "ADDED_DATE";
        public const string ADDED_TIME = "ADDED_TIME";
        public const string DELETED_DATE = "DELETED_DATE";
        public const string EMPLOYEES = "EMPLOYEES";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string MODIFIED_DATE = "MODIFIED_DATE";
        public const string USER_LOG_CONTENT = "USER_LOG_CONTENT";
    }
}
