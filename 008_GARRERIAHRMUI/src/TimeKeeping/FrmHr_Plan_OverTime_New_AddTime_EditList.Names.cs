// Column names that FrmHr_Plan_OverTime_New_AddTime_EditList reads as Hr_Plan_OverTime_NewSchema.X.ColumnName
// (its grid of overtime rows) and Hr_Department_InfoSchema.X.ColumnName (its department tree), and the
// field-name test it calls as ValidateFunctions.FuncValidateField.
namespace GARRERIA.HRMUI.TimeKeeping
{
    internal static class Hr_Plan_OverTime_NewSchema
    {
        public static class base1_code { public const string ColumnName = "base1_code"; }
        public static class base_code { public const string ColumnName = "base_code"; }
        public static class base_name { public const string ColumnName = "base_name"; }
        public static class changedData { public const string ColumnName = "changedData"; }
        public static class changedDesc { public const string ColumnName = "changedDesc"; }
        public static class changedDuration { public const string ColumnName = "changedDuration"; }
        public static class changedNumber { public const string ColumnName = "changedNumber"; }
        public static class changedTime { public const string ColumnName = "changedTime"; }
        public static class changedType { public const string ColumnName = "changedType"; }
        public static class changedUser { public const string ColumnName = "changedUser"; }
        public static class duration { public const string ColumnName = "duration"; }
        public static class duration_In { public const string ColumnName = "duration_In"; }
        public static class duration_OT { public const string ColumnName = "duration_OT"; }
        public static class duration_Out { public const string ColumnName = "duration_Out"; }
        public static class emp_code { public const string ColumnName = "emp_code"; }
        public static class emp_first_name { public const string ColumnName = "emp_first_name"; }
        public static class emp_id { public const string ColumnName = "emp_id"; }
        public static class emp_last_name { public const string ColumnName = "emp_last_name"; }
        public static class empName { public const string ColumnName = "empName"; }
        public static class hrm_shift_code { public const string ColumnName = "hrm_shift_code"; }
        public static class hrm_shift_name { public const string ColumnName = "hrm_shift_name"; }
        public static class IS_PUNISH_DISCIPLINE { public const string ColumnName = "IS_PUNISH_DISCIPLINE"; }
        public static class NOT_CALC_TIMEWORK_AFTER_PUNISH { public const string ColumnName = "NOT_CALC_TIMEWORK_AFTER_PUNISH"; }
        public static class NOT_CALC_TIMEWORK_AFTER_RESIGN { public const string ColumnName = "NOT_CALC_TIMEWORK_AFTER_RESIGN"; }
        public static class oldIn { public const string ColumnName = "oldIn"; }
        public static class oldOut { public const string ColumnName = "oldOut"; }
        public static class OTBill_Date { public const string ColumnName = "OTBill_Date"; }
        public static class time_work_code { public const string ColumnName = "time_work_code"; }
        public static class time_work_name { public const string ColumnName = "time_work_name"; }
        public static class time_work_type_id { public const string ColumnName = "time_work_type_id"; }
        public static class timeIn_New { public const string ColumnName = "timeIn_New"; }
        public static class timeOUT_New { public const string ColumnName = "timeOUT_New"; }
        public static class user_id { public const string ColumnName = "user_id"; }
        public static class user_name { public const string ColumnName = "user_name"; }
        public static class work_date { public const string ColumnName = "work_date"; }
        public static class workdate { public const string ColumnName = "workdate"; }
    }

    internal static class Hr_Department_InfoSchema
    {
        public static class depCode { public const string ColumnName = "depCode"; }
        public static class depId { public const string ColumnName = "depId"; }
        public static class depName { public const string ColumnName = "depName"; }
        public static class parentId { public const string ColumnName = "parentId"; }
    }

    internal static class ValidateFunctions
    {
        /// <summary>True when the field name is the given column name.</summary>
        public static bool FuncValidateField(string fieldName, string columnName) { return string.Equals(fieldName, columnName); }
    }
}
