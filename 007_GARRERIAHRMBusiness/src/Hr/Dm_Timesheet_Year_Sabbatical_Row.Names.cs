// Names that Dm_Timesheet_Year_Sabbatical.Calc_Sabbatical.cs reads as Dm_Timesheet_Year_Sabbatical_Row.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Timesheet_Year_Sabbatical_Row
    {
        public const string BALANCE_DAY = "BALANCE_DAY";
        public const string CONFIRMED_DAY = "CONFIRMED_DAY";
        public const string DAY_CHARACTER = "DAY_CHARACTER";
        public const string DAY_EARNED = "DAY_EARNED";
        public const string MAX_BALANCE = "MAX_BALANCE";
        public const string MONTH_DEDUCT_HOUR = "MONTH_DEDUCT_HOUR";
        public const string ORGANIZATION_TYPE = "ORGANIZATION_TYPE";
        public const string PLANNED_DAY = "PLANNED_DAY";
        public const string TAKING_DAY = "TAKING_DAY";
        public const string UNCONFIRMED_DAY = "UNCONFIRMED_DAY";
        public const string YEAR_DAY = "YEAR_DAY";
    }
}
