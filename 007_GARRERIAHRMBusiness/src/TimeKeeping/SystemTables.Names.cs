// Names that Hr_Plan_OT_Item_JT.cs, Hr_Time_Work_V3.LoadEmptyData.cs read as SystemTables.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SystemTables
    {
        public static class DataTable
        {
            public const string HR_EMPLOYEE1 = "HR_EMPLOYEE1";
            public const string HR_PLAN_OT_ITEM_JT = "HR_PLAN_OT_ITEM_JT";
            public const string HR_PLAN_OT_TYPE = "HR_PLAN_OT_TYPE";
            public const string PR_HR_ORGANIZATION = "PR_HR_ORGANIZATION";
        }
        public static class FieldName
        {
            public const string COMPANY_ID = "COMPANY_ID";
            public const string EMPLOYEE_ID = "EMPLOYEE_ID";
            public const string HR_COMPANY_ID = "HR_COMPANY_ID";
            public const string HR_CONTRACT_ID = "HR_CONTRACT_ID";
            public const string HR_DEPARTMENT_ID = "HR_DEPARTMENT_ID";
            public const string HR_EMPLOYEE_ID = "HR_EMPLOYEE_ID";
            public const string PR_CONTRACT_ID = "PR_CONTRACT_ID";
            public const string PR_DEPARTMENT_ID = "PR_DEPARTMENT_ID";
            public const string PR_DTM_END = "PR_DTM_END";
            public const string PR_DTM_START = "PR_DTM_START";
            public const string PR_KEY = "PR_KEY";
            public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
            public const string PR_OT_HOUR = "PR_OT_HOUR";
            public const string PR_OT_REASON = "PR_OT_REASON";
            public const string PR_OT_TYPE_ID = "PR_OT_TYPE_ID";
            public const string PR_OT_TYPE_NAME = "PR_OT_TYPE_NAME";
            public const string PR_TOTAL_TIME = "PR_TOTAL_TIME";
            public const string PR_TOTAL_TIME_NUMBER = "PR_TOTAL_TIME_NUMBER";
            public const string QUERY_PR_KEY = "";
            public const string TITLE = "TITLE";
            public const string TXT_JOB_TRAN = "TXT_JOB_TRAN";
            public const string TXT_RESULT = "TXT_RESULT";
            public const string TXT_STATUS = "TXT_STATUS";
        }
    }
}
