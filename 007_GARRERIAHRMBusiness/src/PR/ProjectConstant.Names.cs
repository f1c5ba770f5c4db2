// Names that Pr_Employee_Salary_Base_NS_Edit.cs read as ProjectConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ProjectConstant
    {
        public const string COLUMN_BANK_ACCOUNT_HOLDER = "COLUMN_BANK_ACCOUNT_HOLDER";
        public const string COLUMN_BANK_ACCOUNT_NUMBER = "COLUMN_BANK_ACCOUNT_NUMBER";
        public const string COLUMN_BANK_PLACE = "COLUMN_BANK_PLACE";
        public const string COLUMN_EFFECTIVE_DAY = "COLUMN_EFFECTIVE_DAY";
        public const string COLUMN_EMPLOYEE_CODE = "COLUMN_EMPLOYEE_CODE";
        public const string COLUMN_EMPLOYEE_CODE_SNV = "COLUMN_EMPLOYEE_CODE_SNV";
        public const string COLUMN_EMPLOYEE_ID = "COLUMN_EMPLOYEE_ID";
        public const string COLUMN_EMPLOYEE_NAME = "COLUMN_EMPLOYEE_NAME";
        public const string COLUMN_EXPIRATION_DAY = "COLUMN_EXPIRATION_DAY";
        public const string COLUMN_MONTHS_ADD = "COLUMN_MONTHS_ADD";
        public const string COLUMN_SALARY_LEVEL = "COLUMN_SALARY_LEVEL";
        public const string COLUMN_SAL_ID_CODE = "COLUMN_SAL_ID_CODE";
        public const string COLUMN_SAL_ID_ID = "COLUMN_SAL_ID_ID";
        public const string COLUMN_SAL_ID_NAME = "COLUMN_SAL_ID_NAME";
        public const int NUM_KEY_COLUMN_SAL_ID = 0;
        public const string PR_TYPE_DATA = "PR_TYPE_DATA";
        public const string STRING_NAME = "STRING_NAME";
    }
}
