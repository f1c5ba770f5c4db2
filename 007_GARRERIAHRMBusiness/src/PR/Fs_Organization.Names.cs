// Names that Pr_Employee_Salary_Year.LoadDataAndConfig.cs read as Fs_Organization.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Fs_Organization
    {
        public static class COL
        {
            public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        }
    }
}
