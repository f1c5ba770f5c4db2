// Names that Hr_Time_Work_Manual_Ration.cs read as DataColumnName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DataColumnName
    {
        public static class Hr_Time_Work_Manual_Ration
        {
            public const string APP_NAME = "APP_NAME";
            public const string EFFECTIVE_STATUS = "EFFECTIVE_STATUS";
            public const string EMPLOYEE_STATUS = "EMPLOYEE_STATUS";
            public const string EXCLUDED_FIELDS = "EXCLUDED_FIELDS";
            public const string HR_ABSENT_HOUR = "HR_ABSENT_HOUR";
            public const string HR_ABSENT_ID = "HR_ABSENT_ID";
            public const string HR_ABSENT_NOTE = "HR_ABSENT_NOTE";
            public const string HR_ABSENT_STATUS = "HR_ABSENT_STATUS";
            public const string HR_EMPLOYEE_CODE = "HR_EMPLOYEE_CODE";
            public const string HR_LEAVE_DAYS_STATUS = "HR_LEAVE_DAYS_STATUS";
            public const string HR_TIME_WORK_MANUAL_RATION_ID = "HR_TIME_WORK_MANUAL_RATION_ID";
            public const string HR_WORK_DAY_HOUR = "HR_WORK_DAY_HOUR";
            public const string HR_WORK_DAY_ID = "HR_WORK_DAY_ID";
            public const string HR_WORK_DAY_NOTE = "HR_WORK_DAY_NOTE";
            public const string JOB_TITLE_CODE = "JOB_TITLE_CODE";
            public const string JOB_TITLE_ID = "JOB_TITLE_ID";
            public const string JOB_TITLE_NAME = "JOB_TITLE_NAME";
            public const string NUM_DAY_WORK = "NUM_DAY_WORK";
            public const string PR_ORGANIZATION_CODE = "PR_ORGANIZATION_CODE";
            public const string PR_ORGANIZATION_NAME = "PR_ORGANIZATION_NAME";
            public const string RELEVANT_DATE = "RELEVANT_DATE";
            public const string ROW_ID = "ROW_ID";
            public const string SIGN_FIELD_EXCLUDED = "SIGN_FIELD_EXCLUDED";
            public const string SIGN_FIELD_WORK_DAY = "SIGN_FIELD_WORK_DAY";
        }
    }
}
