// The month count and the names that the yearly-leave calculation of Dm_Timesheet_Year_Sabbatical_New.CalcSabbatical.cs / .4.cs
// uses beside its own pieces.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Timesheet_Year_Sabbatical_New
    {
        /// <summary>
        /// The whole months of service from one date to another; a month whose start day (the leave year's start day)
        /// has not yet been reached is not counted.
        /// </summary>
        private static int MonthDiffNew(System.DateTime from, System.DateTime to, int startDay)
        {
            int months = (to.Year - from.Year) * 12 + to.Month - from.Month;
            if (to.Day < startDay)
                months--;
            return months;
        }

        /// <summary>The leave view that the calculation saves through (a stored procedure) and the table its columns are read into.</summary>
        private static class View
        {
            public const string V_TimesheetSabbatical_Columns = "V_TimesheetSabbatical_Columns";
        }
    }
}
