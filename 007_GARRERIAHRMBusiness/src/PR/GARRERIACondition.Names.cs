// Names that Pr_Bugdet_Salary.cs read as GARRERIACondition.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIACondition
    {
        public static class Dm_Pr_Organization
        {
            public const string Fault = "Fault";
        }
    }
}
