// Names that Pr_Employee_Salary_New_Day.8.cs read as StartupFormPosition.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class StartupFormPosition
    {
        public const string CenterScreen = "CenterScreen";
    }
}
