// Names that Hr_Time_Work_V4_Tmp.ForUpdateEmloyee.cs read as TimeKeeping_Param.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TimeKeeping_Param
    {
        public const string HOUR_WORK_FORMAT_NUMBER = "HOUR_WORK_FORMAT_NUMBER";
        public const int ROUND_LOGTIME = 0;
    }
}
