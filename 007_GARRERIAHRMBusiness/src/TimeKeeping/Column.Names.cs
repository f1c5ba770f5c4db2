// Names that Hr_Time_Work_Tmp.GetAllDataLogTimeAndCalculate.cs read as Column.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Column
    {
        public const string COLUMN_WORK_SHIFT = "COLUMN_WORK_SHIFT";
        public const string ColumnCongNgayThuong = "ColumnCongNgayThuong";
        public const string ColumnRegister = "ColumnRegister";
        public const string ColumnWorkDate = "ColumnWorkDate";
        public const string ColumnWorkDateOfReason = "ColumnWorkDateOfReason";
        public const string Description = "Description";
        public const string EmployeeID = "EmployeeID";
        public const string EmployeeStatus = "EmployeeStatus";
        public const string HourNormalHour = "HourNormalHour";
        public const string HourTotalIn_NormalHour = "HourTotalIn_NormalHour";
        public const string HourTotalOut_NormalHour = "HourTotalOut_NormalHour";
        public const string HourTotal_NormalHour = "HourTotal_NormalHour";
        public const string LOG_IN_1 = "LOG_IN_1";
        public const string LOG_IN_2 = "LOG_IN_2";
        public const string LOG_OUT_1 = "LOG_OUT_1";
        public const string LOT1 = "LOT1";
        public const string LOT2 = "LOT2";
        public const string NoCalculateCheckInOut = "NoCalculateCheckInOut";
        public const string OrganizationListID = "OrganizationListID";
        public const string ShiftID = "ShiftID";
        public const string TIME_OUT_2 = "TIME_OUT_2";
        public const string TableLogTime = "TableLogTime";
        public const string TotalHour = "TotalHour";
        public const string TotalHourInIsLamTron = "TotalHourInIsLamTron";
        public const string TotalHourOutIsLamTron = "TotalHourOutIsLamTron";
    }
}
