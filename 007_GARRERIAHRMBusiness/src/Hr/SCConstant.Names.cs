// Names that Hr_Productivity_Salary_Developments.cs reads as SCConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SCConstant
    {
        public const string CMD_TEMPLATE_SELECT = "";
        public const string CMD_TEMPLATE_WHERE_DEVELOPMENT_ID = "";
        public const string DAYS = "DAYS";
        public const string DAYS_VALUE = "DAYS_VALUE";
        public const string EFFECTIVE_DATE = "EFFECTIVE_DATE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string HR_PRODUCTIVITY_SALARY_COLS = "HR_PRODUCTIVITY_SALARY_COLS";
        public const string HR_PRODUCTIVITY_SALARY_DATABLE = "HR_PRODUCTIVITY_SALARY_DATABLE";
        public const string HR_PRODUCTIVITY_SALARY_SnP = "HR_PRODUCTIVITY_SALARY_SnP";
        public const string MODIFIEDUSER = "MODIFIEDUSER";
    }
}
