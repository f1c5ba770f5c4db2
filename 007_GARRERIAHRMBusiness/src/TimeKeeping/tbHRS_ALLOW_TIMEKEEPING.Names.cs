// Names that Hr_Time_Work_V4.CalcDayMinus.cs read as tbHRS_ALLOW_TIMEKEEPING.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class tbHRS_ALLOW_TIMEKEEPING
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
