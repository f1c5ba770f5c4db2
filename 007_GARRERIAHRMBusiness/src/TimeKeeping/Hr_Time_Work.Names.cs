// Names that Hr_Time_Work_V3.TinhThoiGianLamViec.cs, Hr_Time_Work_V3.LoadData.cs, Hr_Time_Work_V3_1.ForUpdateEmloyee.cs read as Hr_Time_Work.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Work
    {
        public const string DATE01 = "DATE01";
        public const string DATE02 = "DATE02";
        public const string DATE03 = "DATE03";
        public const string DATE04 = "DATE04";
        public const string DayOFF_Type = "DayOFF_Type";
        public const string Day_Work = "Day_Work";
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FIELD_TIME_WORK = "FIELD_TIME_WORK";
        public const string FULL_NAME = "FULL_NAME";
        public const string GROUP_CONTROLLER = "GROUP_CONTROLLER";
        public const string GROUP_CONTROLLER_ID = "GROUP_CONTROLLER_ID";
        public static class Instance
        {
            public const string AT_WT_AT = "AT_WT_AT";
            public const string Cost_Rate = "Cost_Rate";
            public const string Hr_WT_Other_Employee_AT = "Hr_WT_Other_Employee_AT";
            public const string Hr_WT_Other_Leave = "Hr_WT_Other_Leave";
            public const string Work_Hours = "Work_Hours";
            public const string Work_Hours_Actual = "Work_Hours_Actual";
            public const string Work_Hours_Is_Lunch_Break = "Work_Hours_Is_Lunch_Break";
            public const string Work_Wages = "Work_Wages";
            public const string Work_Wages_Hour_PA = "Work_Wages_Hour_PA";
            public const string Work_Wages_PA = "Work_Wages_PA";
            public const string p_AT_Timekeeping_Lot = "p_AT_Timekeeping_Lot";
            public const string p_AT_Timekeeping_Off = "p_AT_Timekeeping_Off";
            public const string p_Is_Error_Work = "p_Is_Error_Work";
        }
        public const string Leave_Status = "Leave_Status";
        public const string ORGANIZATION_CODE = "ORGANIZATION_CODE";
        public const string ORGANIZATION_NAME = "ORGANIZATION_NAME";
        public const string POSITION_ID = "POSITION_ID";
        public const string SHIFT_ID = "SHIFT_ID";
        public const string SHIFT_ID_Root = "SHIFT_ID_Root";
        public const string TXT_ORGANIZATION_NAME = "TXT_ORGANIZATION_NAME";
        public const string TXT_ORGANIZATION_NAME_EN = "TXT_ORGANIZATION_NAME_EN";
        public const string TXT_POSITION_NAME = "TXT_POSITION_NAME";
        public const string TXT_POSITION_NAME_EN = "TXT_POSITION_NAME_EN";
        public const string WORKDAY = "WORKDAY";
        public const string WORK_TOTAL = "WORK_TOTAL";
    }
}
