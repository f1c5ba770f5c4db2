// Names that Hr_Time_Work_V4.CalcDayMinus.cs read as tbHRS_SHIFT.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class tbHRS_SHIFT
    {
        public const string WORK_TIME_VALUE = "WORK_TIME_VALUE";
    }
}
