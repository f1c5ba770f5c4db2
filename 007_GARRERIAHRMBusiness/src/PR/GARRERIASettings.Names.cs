// Names that Pr_Employee_Salary_Eva_N.LoadDataConfig.cs read as GARRERIASettings.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIASettings
    {
        public const string Settings = "Settings";
    }
}
