// Names that Hr_Time_Work_V3.ProcessMeasureTime.cs read as TimeCheckInOutTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TimeCheckInOutTable
    {
        public const string BlockNumber = "BlockNumber";
        public const string TimeCheck_Time = "TimeCheck_Time";
        public const string TimeCheck_Type_In_Out = "TimeCheck_Type_In_Out";
        public const string TimeCheck_Type_Value = "TimeCheck_Type_Value";
    }
}
