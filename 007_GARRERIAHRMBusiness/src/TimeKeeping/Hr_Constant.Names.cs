// Names that Hr_Time_Work_Tmp.LoadData.cs read as Hr_Constant.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Constant
    {
        public const string CHECK_IN_TIME = "CHECK_IN_TIME";
        public const string CHECK_OUT_TIME = "CHECK_OUT_TIME";
        public const string EFFECT_DATE = "EFFECT_DATE";
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
        public const string EMPLOYEE_FILTER_STATUS = "EMPLOYEE_FILTER_STATUS";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_STATUS = "EMPLOYEE_STATUS";
        public const string FROM_DATE = "FROM_DATE";
        public const string INDEX_LOCATION = "INDEX_LOCATION";
        public const string MONTH = "MONTH";
        public const string PARAM_ACCEPT_STATUS = "PARAM_ACCEPT_STATUS";
        public const string PARAM_EMPLOYEE_STATUS = "PARAM_EMPLOYEE_STATUS";
        public const string PARAM_LIST_PR_ORGANIZATION_ID = "PARAM_LIST_PR_ORGANIZATION_ID";
        public const string PARAM_WORK_DATE = "PARAM_WORK_DATE";
        public const string PERSON_NAME = "PERSON_NAME";
        public const string PR_DEPARTMENT_ID = "PR_DEPARTMENT_ID";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string PR_ORGANIZATION_NAME = "PR_ORGANIZATION_NAME";
        public const string SEX_NAME = "SEX_NAME";
        public const string SHIFT_ID = "SHIFT_ID";
        public const string TABLE_HRM_EMPLOYEE_CHANGE_EMPLOYEE_CODE = "TABLE_HRM_EMPLOYEE_CHANGE_EMPLOYEE_CODE";
        public const string TABLE_HRM_PERSONAL_WORK_TIME = "TABLE_HRM_PERSONAL_WORK_TIME";
        public const string TABLE_HR_EDIT_WORKING_DAYS = "TABLE_HR_EDIT_WORKING_DAYS";
        public const string TABLE_HR_EMPLOYEE_DELEGATE = "TABLE_HR_EMPLOYEE_DELEGATE";
        public const string TABLE_HR_LEAVE_DDIDAY_ON_SUNDAY = "TABLE_HR_LEAVE_DDIDAY_ON_SUNDAY";
        public const string TABLE_HR_SHIFT_ASSIGN = "TABLE_HR_SHIFT_ASSIGN";
        public const string TABLE_HR_SHIFT_PLAN_DAY = "TABLE_HR_SHIFT_PLAN_DAY";
        public const string TABLE_TIMEWORK_FILTER = "TABLE_TIMEWORK_FILTER";
        public const string TEMP_TABLE = "TEMP_TABLE";
        public const string TIMEKEEPING_DATE = "TIMEKEEPING_DATE";
        public const string TIME_IN = "TIME_IN";
        public const string TIME_INDEX = "TIME_INDEX";
        public const string TIME_OUT = "TIME_OUT";
        public const string TO_DATE = "TO_DATE";
        public const string WORKING_DATE = "WORKING_DATE";
        public const string WORK_CENTER_ID = "WORK_CENTER_ID";
        public const string WORK_DATE = "WORK_DATE";
        public const string WORK_TYPE = "WORK_TYPE";
        public const string YEAR = "YEAR";
    }
}
