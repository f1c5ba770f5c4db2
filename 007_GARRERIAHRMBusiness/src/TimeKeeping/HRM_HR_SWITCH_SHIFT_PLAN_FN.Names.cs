// Names that Hr_Switch_Shift_Plan.cs read as HRM_HR_SWITCH_SHIFT_PLAN_FN.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HRM_HR_SWITCH_SHIFT_PLAN_FN
    {
        public const string CREATED_DATE = "CREATED_DATE";
        public const string CREATED_USER_ID = "CREATED_USER_ID";
        public const string DAYOFF_AUTO_SHIFT_COUNT = "DAYOFF_AUTO_SHIFT_COUNT";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string GROUP_NAME = "GROUP_NAME";
        public const string IS_ACTIVE = "IS_ACTIVE";
        public const string IS_ALLOW = "IS_ALLOW";
        public const string IS_ALLOW_AFTER_CLOSE = "IS_ALLOW_AFTER_CLOSE";
        public const string IS_DAYOFF = "IS_DAYOFF";
        public const string IS_DELETED = "";
        public const string IS_LOCK = "IS_LOCK";
        public const string JOB_TRAN_ID = "JOB_TRAN_ID";
        public const string JOB_TRAN_STATUS_ID = "JOB_TRAN_STATUS_ID";
        public const string MANAGER_USER_ID = "MANAGER_USER_ID";
        public const string MANAGER_USER_NAME = "MANAGER_USER_NAME";
        public const string MODIFIED_DATE = "MODIFIED_DATE";
        public const string MODIFIED_USER_ID = "MODIFIED_USER_ID";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string ORGANIZATION_NAME = "ORGANIZATION_NAME";
        public const string OT_BEGIN_TIME = "OT_BEGIN_TIME";
        public const string OT_END_TIME = "OT_END_TIME";
        public const string OWNER_ID = "OWNER_ID";
        public const string SHIFT_GROUP_GROUP_ID = "SHIFT_GROUP_GROUP_ID";
        public const string SHIFT_GROUP_ID = "SHIFT_GROUP_ID";
        public const string SHIFT_GROUP_ID2 = "SHIFT_GROUP_ID2";
        public const string SHIFT_ID = "SHIFT_ID";
        public const string SHIFT_ID2 = "SHIFT_ID2";
        public const string SWITCH_DATE = "SWITCH_DATE";
        public const string SWITCH_DATE2 = "SWITCH_DATE2";
        public const string SWITCH_ID = "SWITCH_ID";
        public const string SWITCH_ID_REF = "SWITCH_ID_REF";
        public const string WORK_SHIFT_NAME = "WORK_SHIFT_NAME";
    }
}
