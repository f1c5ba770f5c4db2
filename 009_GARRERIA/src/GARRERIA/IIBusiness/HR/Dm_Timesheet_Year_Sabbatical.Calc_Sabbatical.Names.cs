// The names Dm_Timesheet_Year_Sabbatical.Calc_Sabbatical (Dm_Timesheet_Year_Sabbatical.Calc_Sabbatical.cs) reads through
// ConstantBase.GetName(f_..._string): its SQL pieces, parameter, column and table names. Their texts are not in
// the source tree and are not made up here: each is empty, so the job runs through the code with empty names.
namespace GARRERIA.IIBusiness.HR
{
    internal static class ConstantBase
    {
        /// <summary>
        /// The name a f_..._string field holds.
        /// </summary>
        internal static string GetName(string name)
        {
            return name;
        }
    }

    public partial class Dm_Timesheet_Year_Sabbatical
    {
        private const string f_base_field_claimed_string = "";
        private const string f_base_field_countafterround_string = "";
        private const string f_base_field_organizationtype_string = "";
        private const string f_base_field_sabbback_adjust_string = "";
        private const string f_base_field_sabbback_entitle_string = "";
        private const string f_base_field_sabbbackbeforeround_string = "";
        private const string f_base_field_sabbbackearned_string = "";
        private const string f_base_field_sabbbackgrant_string = "";
        private const string f_database_column_empcode_string = "";
        private const string f_database_column_org_count_year_string = "";
        private const string f_database_column_resigndate_string = "";
        private const string f_database_column_sabbbackbalance_string = "";
        private const string f_database_column_sabbbackforward_string = "";
        private const string f_database_column_takenbackbalance_string = "";
        private const string f_database_empty_table_string = "";
        private const string f_database_param_beginyeardate_string = "";
        private const string f_database_param_datecal_string = "";
        private const string f_database_param_employeestatus_string = "";
        private const string f_database_param_fromdate_string = "";
        private const string f_database_param_sabbbacyear_string = "";
        private const string f_database_param_todate_string = "";
        private const string f_sql_sabbatical_empcode_alias_string = "";
        private const string f_sql_sabbatical_end_string = "";
        private const string f_sql_sabbatical_part_01_string = "";
        private const string f_sql_sabbatical_part_02_string = "";
        private const string f_sql_sabbatical_part_03_string = "";
        private const string f_sql_sabbatical_part_04_string = "";
        private const string f_sql_sabbatical_part_05_string = "";
        private const string f_sql_sabbatical_part_06_string = "";
        private const string f_sql_sabbatical_part_07_string = "";
        private const string f_sql_sabbatical_part_08_string = "";
        private const string f_sql_sabbatical_part_09_string = "";
        private const string f_sql_sabbatical_part_10_string = "";
        private const string f_sql_sabbatical_part_11_string = "";
        private const string f_sql_sabbatical_part_12_string = "";
        private const string f_sql_sabbatical_part_13_string = "";
    }
}
