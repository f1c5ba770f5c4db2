// Names that Hr_Plan_Overtime_List_Employee_V2.cs read as Hr_Plan_Overtime_List_Employee_V2Info.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Plan_Overtime_List_Employee_V2Info
    {
        public const string sFLD_ATTEN_CODE = "sFLD_ATTEN_CODE";
        public const string sFLD_DATE_CREATED = "sFLD_DATE_CREATED";
        public const string sFLD_FINISH_TIME = "sFLD_FINISH_TIME";
        public const string sFLD_FINISH_TIME_OUT = "sFLD_FINISH_TIME_OUT";
        public const string sFLD_OVERTIME_BY_MINUTE = "sFLD_OVERTIME_BY_MINUTE";
        public const string sFLD_OVERTIME_BY_MINUTE_RQ = "sFLD_OVERTIME_BY_MINUTE_RQ";
        public const string sFLD_START_TIME = "sFLD_START_TIME";
        public const string sFLD_START_TIME_OUT = "sFLD_START_TIME_OUT";
        public const string sFLD_TIME_COMEBACK_LATE = "sFLD_TIME_COMEBACK_LATE";
    }
}
