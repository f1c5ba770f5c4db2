// Names that Hr_Employee_Position_Temp_Web.cs reads as Hr_Employee_Position_Temp.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Position_Temp
    {
        public const string ADMINISTRATIVE_LEVEL = "ADMINISTRATIVE_LEVEL";
        public const string CASHIER_ID = "CASHIER_ID";
        public const string CONG_CU_DUNG_CHUNG = "CONG_CU_DUNG_CHUNG";
        public const string DEPARTMENT_ID = "DEPARTMENT_ID";
        public const string DIRECT_LEADER = "DIRECT_LEADER";
        public const string EFFECTIVE_DATE = "EFFECTIVE_DATE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string ENTITY_ID = "ENTITY_ID";
        public const string EXPIRED_DATE = "EXPIRED_DATE";
        public const string GROUP_ID = "GROUP_ID";
        public const string JOB_GROUP_ID = "JOB_GROUP_ID";
        public const string JOB_POSITION_ID = "JOB_POSITION_ID";
        public const string JOB_TITLE_ID = "JOB_TITLE_ID";
        public const string LEVEL_ID = "LEVEL_ID";
        public const string LOCATION = "LOCATION";
        public const string MANAGER_ASSIST_ID = "MANAGER_ASSIST_ID";
        public const string MANAGER_ID = "MANAGER_ID";
        public const string MA_CHUC_VU = "MA_CHUC_VU";
        public const string POSITION_ID = "POSITION_ID";
        public const string POSITION_NAME = "POSITION_NAME";
        public const string POSITION_STATUS = "POSITION_STATUS";
        public const string POSITION_TYPE = "POSITION_TYPE";
        public const string PROFESIONAL_ID = "PROFESIONAL_ID";
        public const string SALARY_LEVEL_ID = "SALARY_LEVEL_ID";
        public const string TABLE_NAME = "TABLE_NAME";
        public const string TEAM_ID = "TEAM_ID";
        public const string TIMEKEEPING_NO_CARD_GROUPID = "TIMEKEEPING_NO_CARD_GROUPID";
        public const string VUNG = "VUNG";
        public const string WEBTV_SITECODE = "WEBTV_SITECODE";
        public const string WORK_HOUR_ID = "WORK_HOUR_ID";
        public const string WORK_PLACE_ID = "WORK_PLACE_ID";
        public const string WORK_UNIT_ID = "WORK_UNIT_ID";
    }
}
