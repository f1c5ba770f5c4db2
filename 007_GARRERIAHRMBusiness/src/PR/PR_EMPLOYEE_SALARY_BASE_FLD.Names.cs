// Names that Pr_Employee_Salary_Base_Detail.cs read as PR_EMPLOYEE_SALARY_BASE_FLD.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PR_EMPLOYEE_SALARY_BASE_FLD
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_SALARY_BASE_ID = "EMPLOYEE_SALARY_BASE_ID";
    }
}
