// Names that Hr_Time_Work_V4.ServiceCalculateTimeWork.cs read as SysParamTimeWorkHrV4.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SysParamTimeWorkHrV4
    {
        public const string DayEnd = "DayEnd";
        public const string DayStart = "DayStart";
        public const string StartDate = "StartDate";
    }
}
