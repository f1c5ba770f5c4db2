// The timesheet screen settings that LoadData (Dm_Timesheet_Year_Sabbatical.LoadData.cs) reads from the system variables,
// and the form name and start day that LoadDataConfig (DM_Timesheet_Year_Sabbatical.LastYearCancelConfig.cs) keeps for the salary
// column configuration.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Timesheet_Year_Sabbatical
    {
        private decimal SMonday;
        private decimal SHoliday;
        private int SunwktoteamView;
        private int Sotvarallowview;
        private int Sotholidallowview;
        private int Sotpaidleaveview;
        private int Tplview;
        private int Viewrest;
        private bool Svv3_colorLockin;
        private bool ViewMeMoreBacDate;
        private bool Svv3_view_in_out;
        private string c7cf66d81fa2ed8227f4f28985b6bbcf7 = string.Empty;
        private System.DateTime cb8d368a79b7aad7e47559a9683fcd4d0;

        // The yearly-leave calculation settings of Dm_Timesheet_Year_Sabbatical.Re_Calc_Sabbatical.cs, beside XDayInMonth and
        // XMaxYearWorked.
        private decimal XSabaticalDirect;
        private decimal XSabaticalIndirect;
        private bool XFromEffectiveDate;
        private bool XCompareEffectiveDate;
        private int XWeekWorkSabatical;
        private bool XOnceCalculate;
        private string XStatusList = string.Empty;

        /// <summary>The days from one date to another (the service time the yearly leave is counted from).</summary>
        private int DateDiff(System.DateTime from, System.DateTime to, int dayInMonth)
        {
            return (int)(to.Date - from.Date).TotalDays;
        }
    }
}
