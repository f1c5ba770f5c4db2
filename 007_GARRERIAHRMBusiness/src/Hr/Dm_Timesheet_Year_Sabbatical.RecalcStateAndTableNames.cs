// Members the other pieces of Dm_Timesheet_Year_Sabbatical use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Timesheet_Year_Sabbatical
    {
        private string ConditionFilter;
        private int XDayInMonth;
        private int XMaxYearWorked;
        private int Realtime_New_Calculate;
        private const string TABLE_NAME_HR_ORGANIZATION = "TABLE_NAME_HR_ORGANIZATION";
        private const string TABLE_NAME_EMPLOYEE = "TABLE_NAME_EMPLOYEE";
        private const string TABLE_PR_HR_SAB_CONFIG = "TABLE_PR_HR_SAB_CONFIG";
    }
}
