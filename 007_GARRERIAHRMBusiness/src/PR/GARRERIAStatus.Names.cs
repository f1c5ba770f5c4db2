// Names that Pr_Employee_Salary_V1.CreateTimeSheetAndChecks.cs read as GARRERIAStatus.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIAStatus
    {
        public const string Normal = "Normal";
    }
}
