// Names that Pr_Employee_Salary_Base_Edit.cs read as C_Pr_Properties.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class C_Pr_Properties
    {
        public static class COPY_TABLE
        {
            public const string PR_DM_GROUP_SALARY = "PR_DM_GROUP_SALARY";
            public const string PR_EMPLOYEE = "PR_EMPLOYEE";
            public const string PR_EMPLOYEE_EFFECT = "PR_EMPLOYEE_EFFECT";
            public const string PR_EMPLOYEE_SALARY_BASE = "PR_EMPLOYEE_SALARY_BASE";
        }
        public const string C_REMAIN = "C_REMAIN";
        public static class SOURCE_TABLE
        {
            public const string PR_DM_GROUP_SALARY = "PR_DM_GROUP_SALARY";
            public const string PR_EMPLOYEE = "PR_EMPLOYEE";
            public const string PR_EMPLOYEE_EFFECT = "PR_EMPLOYEE_EFFECT";
            public const string PR_EMPLOYEE_SALARY_BASE = "PR_EMPLOYEE_SALARY_BASE";
        }
    }
}
