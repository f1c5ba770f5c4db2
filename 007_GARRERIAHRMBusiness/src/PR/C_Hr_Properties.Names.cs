// Names that Pr_Employee_Salary_Base_Edit.cs read as C_Hr_Properties.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class C_Hr_Properties
    {
        public static class COPY_TABLE
        {
            public const string HR_HR_ORGANIZATION = "HR_HR_ORGANIZATION";
            public const string HR_HR_STANDARD_RULE = "HR_HR_STANDARD_RULE";
        }
        public static class SOURCE_TABLE
        {
            public const string HR_HR_ORGANIZATION = "HR_HR_ORGANIZATION";
            public const string HR_HR_STANDARD_RULE = "HR_HR_STANDARD_RULE";
        }
    }
}
