// Names that Pr_Bugdet_Salary.cs read as GARRERIASql.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIASql
    {
        public static class Dm_Pr_Organization
        {
            public const string GetAllMatchPermissionFault = "GetAllMatchPermissionFault";
        }
        public static class Pr_Bugdet_Salary
        {
            public const string GetBy110 = "GetBy110";
            public const string GetComboboxes = "GetComboboxes";
        }
    }
}
