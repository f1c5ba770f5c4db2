// Names that DM_Timesheet_Year_Sabbatical.LastYearCancelConfig.cs reads as PR_HR_ORGANIZATION_TABLE.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class PR_HR_ORGANIZATION_TABLE
    {
        public const string ALL_COLUMNS = "ALL_COLUMNS";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
    }
}
