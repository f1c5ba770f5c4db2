// Names that Pr_Employee_Salary_Import.cs read as VN.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class VN
    {
        public static class Developer
        {
            public static class GARRERIA
            {
                public static class Cores
                {
                    public static class DataSetName
                    {
                        public const string PR_EMPLOYEE_SALARY_IMPORT = "PR_EMPLOYEE_SALARY_IMPORT";
                        public const string PR_ORGANIZATION = "PR_ORGANIZATION";
                        public const string PR_ORGANIZATION_TYPE = "PR_ORGANIZATION_TYPE";
                        public const string SYS_USER = "SYS_USER";
                    }
                }
            }
        }
    }
}
