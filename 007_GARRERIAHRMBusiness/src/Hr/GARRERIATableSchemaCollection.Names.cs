// Names that DM_Timesheet_Year_Sabbatical.LastYearCancelConfig.cs reads as GARRERIATableSchemaCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIATableSchemaCollection
    {
        public const string PR_HR_ORGANIZATION = "PR_HR_ORGANIZATION";
    }
}
