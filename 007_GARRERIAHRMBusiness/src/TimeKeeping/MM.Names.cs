// Names that Hr_Time_Work_Tmp.FillData_Of_An_Employee_In_MonthPeriod.cs read as MM.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class MM
    {
        public const string BUS_TRIP_FORGET_TAKE_ATTENDANCE = "BUS_TRIP_FORGET_TAKE_ATTENDANCE";
        public const string COUNT_FORGET_TAKE_ATTENDANCE = "COUNT_FORGET_TAKE_ATTENDANCE";
        public const string EARLY_MINUTES_LOT1 = "EARLY_MINUTES_LOT1";
        public const string EARLY_MINUTES_LOT2 = "EARLY_MINUTES_LOT2";
        public const string EMP_CODE = "EMP_CODE";
        public const string LATE_MINUTES_LOT1 = "LATE_MINUTES_LOT1";
        public const string LATE_MINUTES_LOT2 = "LATE_MINUTES_LOT2";
        public const string LEAVE_DES = "LEAVE_DES";
        public const string LEAVE_DESLOT = "LEAVE_DESLOT";
        public const string LEAVE_DESLOT1 = "LEAVE_DESLOT1";
        public const string LEAVE_DESLOT2 = "LEAVE_DESLOT2";
        public const string MANAGER = "MANAGER";
        public const string NO_ATTENDANCE_LOT = "NO_ATTENDANCE_LOT";
        public const string NO_ATTENDANCE_LOT_APPROVED = "NO_ATTENDANCE_LOT_APPROVED";
        public const string OVERTIME_MINUTES = "OVERTIME_MINUTES";
        public const string SHIFT_CODE = "SHIFT_CODE";
        public const string TIME_IN_LOT1 = "TIME_IN_LOT1";
        public const string TIME_IN_LOT2 = "TIME_IN_LOT2";
        public const string TIME_OUT_LOT1 = "TIME_OUT_LOT1";
        public const string TIME_OUT_LOT2 = "TIME_OUT_LOT2";
        public const string WORK_MINUTES_LOT1 = "WORK_MINUTES_LOT1";
        public const string WORK_MINUTES_LOT2 = "WORK_MINUTES_LOT2";
    }
}
