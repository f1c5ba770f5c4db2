// Names that Hr_Employee_Status.cs reads as Hr_Contract_AutoContractNo_SyntaxType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Contract_AutoContractNo_SyntaxType
    {
        public const string CHARACTER = "CHARACTER";
        public const string COUNTER = "COUNTER";
        public const string DAY_DD = "DAY_DD";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_STATUS_ID = "EMPLOYEE_STATUS_ID";
        public const string MONTH_MM = "MONTH_MM";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string YEAR_YY = "YEAR_YY";
        public const string YEAR_YYYY = "YEAR_YYYY";
    }
}
