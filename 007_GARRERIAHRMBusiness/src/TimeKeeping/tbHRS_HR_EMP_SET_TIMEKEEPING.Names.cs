// Names that Hr_Time_Work_V4.CalcDayMinus.cs read as tbHRS_HR_EMP_SET_TIMEKEEPING.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class tbHRS_HR_EMP_SET_TIMEKEEPING
    {
        public const string FROM_TIME = "FROM_TIME";
        public const string FROM_TIME_EXTRA = "FROM_TIME_EXTRA";
        public const string FROM_TIME_KHACH_HANG = "FROM_TIME_KHACH_HANG";
        public const string IS_OT_CUA_GARRERIA = "IS_OT_CUA_GARRERIA";
        public const string IS_OT_CUA_KHACH_HANG = "IS_OT_CUA_KHACH_HANG";
        public const string SHIFT_TYPE_ID = "SHIFT_TYPE_ID";
        public const string TO_TIME = "TO_TIME";
        public const string TO_TIME_EXTRA = "TO_TIME_EXTRA";
        public const string TO_TIME_KHACH_HANG = "TO_TIME_KHACH_HANG";
    }
}
