// Names that Hr_Time_Work_V4.CalcDayMinus.cs read as tbHRS_HR_TIME_WORK.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class tbHRS_HR_TIME_WORK
    {
        public const string ARISING = "ARISING";
        public const string IS_IN = "IS_IN";
        public const string IS_OUT = "IS_OUT";
        public const string LATE_MINUTES = "LATE_MINUTES";
        public const string SOON_MINUTES = "SOON_MINUTES";
        public const string TIME_IN = "TIME_IN";
        public const string TIME_OUT = "TIME_OUT";
        public const string TIME_WORK = "TIME_WORK";
    }
}
