// Names that Hr_Time_Work_V3.TinhBangCongNgay.cs read as tks_workday.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class tks_workday
    {
        public const string accumulate_early_colName = "accumulate_early_colName";
        public const string accumulate_forgot_colName = "accumulate_forgot_colName";
        public const string accumulate_late_colName = "accumulate_late_colName";
        public const string accumulate_not_scan_colName = "accumulate_not_scan_colName";
        public const string allow_late_sat_colName = "allow_late_sat_colName";
        public const string allow_late_sun_colName = "allow_late_sun_colName";
        public const string column_name_colName = "column_name_colName";
        public const string column_prefix = "column_prefix";
        public const string early_count_colName = "early_count_colName";
        public const string early_hours_colName = "early_hours_colName";
        public const string early_in_colName = "early_in_colName";
        public const string early_round_column = "early_round_column";
        public const string early_total_colName = "early_total_colName";
        public const string forgot_total_colName = "forgot_total_colName";
        public const string isgetearlylevemidday_colName = "isgetearlylevemidday_colName";
        public const string isgetinoutmidday_colName = "isgetinoutmidday_colName";
        public const string isgetlatemidday_colName = "isgetlatemidday_colName";
        public const string isleaveday_colName = "isleaveday_colName";
        public const string isot_colName = "isot_colName";
        public const string issetweek_colName = "issetweek_colName";
        public const string late_count_colName = "late_count_colName";
        public const string late_hours_colName = "late_hours_colName";
        public const string late_round_column = "late_round_column";
        public const string late_total_colName = "late_total_colName";
        public const string leave_bonus_colName = "leave_bonus_colName";
        public const string leave_hours = "leave_hours";
        public const string leave_prefix_colName = "leave_prefix_colName";
        public const string leave_value = "leave_value";
        public const string limit_early_leaving_colName = "limit_early_leaving_colName";
        public const string limit_late_grace_period = "limit_late_grace_period";
        public const string limit_minutes_early_leaving_colName = "limit_minutes_early_leaving_colName";
        public const string limit_minutes_late_colName = "limit_minutes_late_colName";
        public const string ls_leave_value = "ls_leave_value";
        public const string ls_ot_value = "ls_ot_value";
        public const string ot_hours_colName = "ot_hours_colName";
        public const string ot_value_colName = "ot_value_colName";
        public const string shift_colName = "shift_colName";
        public const string symbol_colName = "symbol_colName";
        public const string symbol_separator = "symbol_separator";
        public const string time_in2_colName = "time_in2_colName";
        public const string time_in_colName = "time_in_colName";
        public const string time_out2_colName = "time_out2_colName";
        public const string time_out_colName = "time_out_colName";
        public const string total_value_colName = "total_value_colName";
        public const string trng_colName = "trng_colName";
        public const string trng_ra_colName = "trng_ra_colName";
        public const string value_round_colInName = "value_round_colInName";
        public const string value_round_colOutName = "value_round_colOutName";
        public const string value_round_in_colName = "value_round_in_colName";
        public const string value_round_out_colName = "value_round_out_colName";
        public const string value_round_value_colName = "value_round_value_colName";
        public const string weekly_working_colName = "weekly_working_colName";
        public const string work_rate_colName = "work_rate_colName";
        public const string work_type = "work_type";
        public const string work_value_colName = "work_value_colName";
    }
}
