// Names that Dm_Time_CheckInOut.cs read as CheckInOutColumns.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CheckInOutColumns
    {
        public const string CHECK_DATE = "CHECK_DATE";
        public const string CHECK_TIME = "CHECK_TIME";
        public const string ENROLL_NUMBER = "ENROLL_NUMBER";
        public const string IN_OUT_MODE = "IN_OUT_MODE";
        public const string LOG_DATE = "LOG_DATE";
        public const string MACHINE_ID = "MACHINE_ID";
        public const string NOTE = "NOTE";
        public const string STATE = "STATE";
        public const string USER_ID = "USER_ID";
        public const string VERIFY_MODE = "VERIFY_MODE";
        public const string VERIFY_MODE_DESCRIPTION = "VERIFY_MODE_DESCRIPTION";
    }
}
