// Names that Pr_Employee_Salary_Base_Detail.cs read as PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PR_EMPLOYEE_SALARY_BASE_DETAIL_FLD
    {
        public const string AMOUNT = "AMOUNT";
        public const string DAACTIVATED = "DAACTIVATED";
        public const string DELETED = "";
        public const string DEPENDON = "DEPENDON";
        public const string DUACTIVATED = "DUACTIVATED";
        public const string EMPLOYEE_SALARY_BASE_DETAIL_ID = "EMPLOYEE_SALARY_BASE_DETAIL_ID";
        public const string EMPLOYEE_SALARY_BASE_ID = "EMPLOYEE_SALARY_BASE_ID";
        public const string FROM_DATE = "FROM_DATE";
        public const string ISACTIVED = "ISACTIVED";
        public const string REASON_ACTIVATED = "REASON_ACTIVATED";
        public const string SALARY_BASE_ID = "SALARY_BASE_ID";
        public const string TO_DATE = "TO_DATE";
    }
}
