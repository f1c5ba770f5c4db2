// Names that Dm_Employee_Salary_Advance.cs read as Ixvilia.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Ixvilia
    {
        public static class Sys
        {
            public static class GARRERIATableName
            {
                public const string Dm_Employee = "Dm_Employee";
                public const string Hr_Employee = "Hr_Employee";
                public const string Pr_Employee_Salary_Advance = "Pr_Employee_Salary_Advance";
                public const string Pr_Organization = "Pr_Organization";
                public const string Pr_Organization_Extend = "Pr_Organization_Extend";
                public const string TabProperty = "TabProperty";
            }
        }
    }
}
