// Names that DM_Timesheet_Year_Sabbatical.LastYearCancelConfig.cs reads as PR_ATTENDANCE_TABLE.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class PR_ATTENDANCE_TABLE
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FROM_DATE = "FROM_DATE";
    }
}
