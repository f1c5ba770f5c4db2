// Names that Hr_Frames_Time_Work_V1.cs read as TableNameCollection.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TableNameCollection
    {
        public const string HR_EMPLOYEE = "HR_EMPLOYEE";
        public const string HR_FRAMES = "HR_FRAMES";
        public const string HR_FRAMES_TIME_WORK = "HR_FRAMES_TIME_WORK";
        public const string HR_SHIFT = "HR_SHIFT";
        public const string HR_TIMESHEET = "HR_TIMESHEET";
        public const string VIEW_HR_FRAMES_TIME_TYPE = "VIEW_HR_FRAMES_TIME_TYPE";
    }
}
