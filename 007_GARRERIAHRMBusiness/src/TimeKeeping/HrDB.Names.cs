// Names that Hr_Time_Work_V4_TMP.ServiceCalculateTimeWork.cs read as HrDB.HrDB.X.
namespace GARRERIA.HRMBusiness.TimeKeeping.HrDB
{
    internal static partial class HrDB
    {
        public const string DateTimeWork = "DateTimeWork";
        public const string EMPLOYEE_HOLIDAY_AMOUNT_V4 = "EMPLOYEE_HOLIDAY_AMOUNT_V4";
        public const string ENGINE_COL_EDIT = "ENGINE_COL_EDIT";
        public const string ExceptionErr = "ExceptionErr";
        public const string FM_DATE_20_SQL = "";
        public const string Formula = "Formula";
        public const string FromDateWork = "FromDateWork";
        public const string Ghdc = "Ghdc";
        public const string HR_USER_EDIT_COL = "HR_USER_EDIT_COL";
        public const string Hr_Leave_Reason_Name = "Hr_Leave_Reason_Name";
        public const string Hr_Reason_Type_Name = "Hr_Reason_Type_Name";
        public const string Hr_Value_Col = "Hr_Value_Col";
        public const string IsOverride = "IsOverride";
        public const string IsPriority = "IsPriority";
        public const string Name_Columns = "Name_Columns";
        public const string ParentRefNoCol = "ParentRefNoCol";
        public const string ParentVoucherDate2Col = "ParentVoucherDate2Col";
        public const string ParentVoucherDateCol = "ParentVoucherDateCol";
        public const string ParentVoucherNoCol = "ParentVoucherNoCol";
        public const string ParentVoucherNoCol2 = "ParentVoucherNoCol2";
        public const string Premimum_Type = "Premimum_Type";
        public const string ReadOnlyCol = "ReadOnlyCol";
        public const string ToDateWork = "ToDateWork";
        public const string USP_CALCULATE_HR_TIME_WORK_V4 = "USP_CALCULATE_HR_TIME_WORK_V4";
        public const string USP_GET_HR_TIME_WORK_TIMESHEET_V4 = "USP_GET_HR_TIME_WORK_TIMESHEET_V4";
        public const string decimal_places = "decimal_places";
    }
}
