// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_Procedure_Name.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Procedure_Name
    {
        public const string HR_FN_SALARY_LOCK_TIMEWORK = "HR_FN_SALARY_LOCK_TIMEWORK";
        public const string HR_SP_ABSENTS_Time_Work = "";
        public const string HR_SP_ABSENT_WORKPLAN_DETAIL_METROPOLITANCY = "";
        public const string HR_SP_HR_DEPARTMENT_ALL = "";
        public const string HR_SP_HR_DEPARTMENT_DEFAULT = "";
        public const string HR_SP_LIST_BASIC_ALL = "";
        public const string HR_SP_LIST_LEAVE_DAY_ALL = "";
        public const string HR_SP_LIST_LEAVE_REASON_ALL = "";
        public const string HR_SP_LIST_WORKDAY_CATEGORY = "";
        public const string HR_SP_ORGANIZATION_BY_EMPLOYEE = "";
        public const string HR_SP_T_EMPTY_EMPLOYEE = "";
        public const string HR_SP_T_TIME_WORK_MANUAL_RATION_EMPLOYEE = "";
        public const string HR_SP_T_TIME_WORK_MANUAL_RATION_HOUR_METROPOLITANCY = "";
        public const string HR_SP_T_TIME_WORK_MANUAL_RATION_SELECT = "";
        public const string HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ALL_EMPLOYEE = "";
        public const string HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ALL_EMPLOYEE_DEFAULT = "";
        public const string HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ALL_EMPLOYEE_RELOAD = "";
        public const string HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ALL_E_EMPLOYEE = "";
        public const string HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ORGANIZATION = "";
        public const string HR_SP_T_WORK_PLAN_WORK_DAY_TYPE_ALL = "";
        public const string HR_SQL_ABSENT_COLUMN = "";
        public const string HR_SQL_ABSENT_EMPTY_COLUMN = "";
        public const string HR_SQL_DATE_WORK = "";
        public const string HR_SQL_DATE_WORK_END = "";
        public const string HR_SQL_EFFECTIVE_STATUS = "";
        public const string HR_SQL_EMPLOYEE_STATUS = "";
        public const string HR_SQL_LEAVE_DAY_COLUMN = "";
        public const string HR_SQL_ORDER_BY_EMPLOYEE = "";
        public const string HR_SQL_ORDER_BY_MANUAL_RATION = "";
        public const string HR_SQL_ORGANIZATION_IN = "";
        public const string HR_SQL_ORGANIZATION_NONE = "";
        public const string HR_SQL_RELEVANT_DATE_2 = "";
        public const string HR_SQL_RELEVANT_DATE_3 = "";
    }
}
