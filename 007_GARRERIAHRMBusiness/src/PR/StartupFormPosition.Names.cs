// Names that Pr_Employee_Salary_New_Day.ColumnExpressions.cs read as StartupFormPosition.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class StartupFormPosition
    {
        public const string CenterScreen = "CenterScreen";
    }
}
