// Names that the callers read as Dm_Time_CheckInOut.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_CheckInOut
    {
        public const string COL_CHECK_DATE = "COL_CHECK_DATE";
        public const string COL_CHECK_INOUT = "COL_CHECK_INOUT";
        public const string COL_CHECK_STATUS = "COL_CHECK_STATUS";
        public const string COL_DATA_SOURCE = "COL_DATA_SOURCE";
        public const string COL_EMPLOYEE_CODE = "COL_EMPLOYEE_CODE";
        public const string COL_FINGER_ID = "COL_FINGER_ID";
        public const string COL_HR_EMPLOYEE_CODE = "COL_HR_EMPLOYEE_CODE";
        public const string COL_LAST_UPDATE = "";
        public const string COL_LAST_UPDATE_BY = "";
        public const string COL_LOCATION_CHECK_INOUT = "COL_LOCATION_CHECK_INOUT";
        public const string COL_LOCATION_GPS = "COL_LOCATION_GPS";
        public const string COL_MACHINE_CODE = "COL_MACHINE_CODE";
        public const string COL_TIME_CHECK_INOUT_ID = "COL_TIME_CHECK_INOUT_ID";
        public const string COL_WORK_CODE = "COL_WORK_CODE";
        /// <summary>The shared empty table the device readers return on failure.</summary>
        public static readonly System.Data.DataTable dt_CheckInOut = new System.Data.DataTable();
    }
}
