// Names that Hr_Time_Work_Tmp.LoadData.cs read as SQLText.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SQLText
    {
        public const string HR_TIMEKEEPING_LEAVE_DAY = "HR_TIMEKEEPING_LEAVE_DAY";
        public const string HR_TIMEKEEPING_TIME_WORK_BY_USER_DAY = "HR_TIMEKEEPING_TIME_WORK_BY_USER_DAY";
        public const string HR_TIMEKEEPING_TIME_WORK_BY_USER_DAY_WITHOUT_LEAVE_DAY = "HR_TIMEKEEPING_TIME_WORK_BY_USER_DAY_WITHOUT_LEAVE_DAY";
    }
}
