// Names that DM_Timesheet_Year_Sabbatical.LastYearCancelConfig.cs reads as HR_SABBATICAL_LEAVE_CONFIG_TABLE.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HR_SABBATICAL_LEAVE_CONFIG_TABLE
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
