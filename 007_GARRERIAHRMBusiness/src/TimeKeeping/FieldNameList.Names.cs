// Names that Hr_Plan_Stoppage.cs read as FieldNameList.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class FieldNameList
    {
        public const string DAYS = "DAYS";
        public const string DAYS2 = "DAYS2";
        public const string DURATION_ACTUAL = "DURATION_ACTUAL";
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string END_DATE = "END_DATE";
        public const string GARRERIA_EMPLOYEE_ID = "GARRERIA_EMPLOYEE_ID";
        public const string GARRERIA_ID = "GARRERIA_ID";
        public const string HOUR_END_DATE = "HOUR_END_DATE";
        public const string HOUR_START_DATE = "HOUR_START_DATE";
        public const string HR_EMPLOYEE_TYPE_CODE = "HR_EMPLOYEE_TYPE_CODE";
        public const string HR_EMPLOYEE_TYPE_ID = "HR_EMPLOYEE_TYPE_ID";
        public const string HR_EMPLOYEE_TYPE_NAME = "HR_EMPLOYEE_TYPE_NAME";
        public const string HR_WORK_PLACE_CODE = "HR_WORK_PLACE_CODE";
        public const string HR_WORK_PLACE_ID = "HR_WORK_PLACE_ID";
        public const string HR_WORK_PLACE_NAME = "HR_WORK_PLACE_NAME";
        public const string MODIFY_DATE = "MODIFY_DATE";
        public const string PR_JOB_TITLE_CODE = "PR_JOB_TITLE_CODE";
        public const string PR_JOB_TITLE_ID = "PR_JOB_TITLE_ID";
        public const string PR_JOB_TITLE_NAME = "PR_JOB_TITLE_NAME";
        public const string PR_ORGANIZATION_CODE = "PR_ORGANIZATION_CODE";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string PR_ORGANIZATION_ID_LIST = "PR_ORGANIZATION_ID_LIST";
        public const string PR_ORGANIZATION_NAME = "PR_ORGANIZATION_NAME";
        public const string START_DATE = "START_DATE";
        public const string TIME_KEEPING_DATE = "TIME_KEEPING_DATE";
        public const string TIME_KEEPING_DATE_WEEK = "TIME_KEEPING_DATE_WEEK";
        public const string USER_ENTRY = "USER_ENTRY";
    }
}
