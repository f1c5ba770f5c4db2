// Names that DM_Timesheet_Year_Sabbatical.LastYearCancelConfig.cs reads as HR_CATETORIES_ABSENCE_TABLE.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HR_CATETORIES_ABSENCE_TABLE
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
