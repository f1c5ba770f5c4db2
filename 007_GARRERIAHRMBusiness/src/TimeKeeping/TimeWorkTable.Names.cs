// Names that Hr_Time_Work_V3.ProcessMeasureTime.cs read as TimeWorkTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TimeWorkTable
    {
        public const string Filter_Check = "Filter_Check";
        public const string Has_Break = "Has_Break";
        public const string Is_Fixed = "Is_Fixed";
    }
}
