// Names that Hr_Frames_Time_Work_V1.cs read as Fields.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Fields
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string HR_FRAMES_TIME_TYPE_ID = "HR_FRAMES_TIME_TYPE_ID";
        public const string HR_FRAMES_TIME_TYPE_NAME = "HR_FRAMES_TIME_TYPE_NAME";
        public const string ID = "ID";
        public const string IS_NEXT_DAY = "IS_NEXT_DAY";
        public const string NEXT_DAY = "NEXT_DAY";
        public const string RATE = "RATE";
        public const string SHIFT_ID = "SHIFT_ID";
        public const string SIGN_NO = "SIGN_NO";
        public const string TIMESHEET_ID = "TIMESHEET_ID";
        public const string TIME_END = "TIME_END";
        public const string TIME_IN_REAL = "TIME_IN_REAL";
        public const string TIME_OUT_REAL = "TIME_OUT_REAL";
        public const string TIME_START = "TIME_START";
        public const string TIME_WORK_DURATION_DN = "TIME_WORK_DURATION_DN";
        public const string TIME_WORK_TYPE_ID = "TIME_WORK_TYPE_ID";
        public const string TOTAL = "TOTAL";
        public const string UNDERSCORE = "UNDERSCORE";
        public const string VALUE = "VALUE";
        public const string WORKING_DAY = "WORKING_DAY";
        public const string WORKING_DURATION = "WORKING_DURATION";
    }
}
