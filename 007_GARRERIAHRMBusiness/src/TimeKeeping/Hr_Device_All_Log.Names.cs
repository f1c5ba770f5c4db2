// Names that the callers read as Hr_Device_All_Log.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Device_All_Log
    {
        public const string c_TIMELOG_DATE = "c_TIMELOG_DATE";
        public const string c_TIMELOG_DEVTIME = "c_TIMELOG_DEVTIME";
        public const string c_TIMELOG_TIME = "c_TIMELOG_TIME";
        public const string c_WORKCODE = "c_WORKCODE";
    }
}
