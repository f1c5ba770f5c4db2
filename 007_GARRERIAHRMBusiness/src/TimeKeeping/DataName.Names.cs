// Names that Hr_Work_Online.cs read as DataName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DataName
    {
        public const string COL_COMP_DEPARTMENTSUB_ID = "COL_COMP_DEPARTMENTSUB_ID";
        public const string COL_COMP_EMPLOYEE_WS_ID = "COL_COMP_EMPLOYEE_WS_ID";
        public const string COL_EMPLOYEE_ID = "COL_EMPLOYEE_ID";
        public const string COL_FR_ID = "COL_FR_ID";
        public const string COL_FR_KEY = "COL_FR_KEY";
        public const string COL_FR_KIND = "COL_FR_KIND";
        public const string COL_FR_PK = "COL_FR_PK";
        public const string COL_JOB_TRAN_ID = "COL_JOB_TRAN_ID";
        public const string COL_JOB_TRAN_STATUS_ID = "COL_JOB_TRAN_STATUS_ID";
        public const string COL_LIST_PR_KEY = "COL_LIST_PR_KEY";
        public const string COL_WORK_PLAN_ID = "COL_WORK_PLAN_ID";
        public const string COL_WORK_TIME_DATE = "COL_WORK_TIME_DATE";
        public const string KIND_HRM_WORK_ONLINE = "KIND_HRM_WORK_ONLINE";
        public const string MNU_COMP_EMPLOYEEWT_CONFIRM_ONLINE = "MNU_COMP_EMPLOYEEWT_CONFIRM_ONLINE";
        public const string MNU_HR_INFO_JOB = "MNU_HR_INFO_JOB";
        public const string MNU_HR_TEMPLATE_ONLINE = "MNU_HR_TEMPLATE_ONLINE";
        public const int NOT_NULL = 0;
        public const string ORDERBY_WORK_TIME_DATE_DESC = "ORDERBY_WORK_TIME_DATE_DESC";
        public const string TABLE_COMP_DEPARTMENTSUB = "TABLE_COMP_DEPARTMENTSUB";
        public const string TABLE_HR_EMPLOYEE_ID = "TABLE_HR_EMPLOYEE_ID";
        public const string TABLE_HR_WORKONLINE = "TABLE_HR_WORKONLINE";
        public const string TABLE_HR_WORK_ONLINE_STEP = "TABLE_HR_WORK_ONLINE_STEP";
        public const string VIEW_COL_IS_RETURN_NULL = "VIEW_COL_IS_RETURN_NULL";
        public const string VIEW_HR_WORKONLINE = "VIEW_HR_WORKONLINE";
        public const string COL_FR_CREATED_BY = "COL_FR_CREATED_BY";
        public const string COL_FR_CREATED_DATETIME = "COL_FR_CREATED_DATETIME";
        public const string COL_FR_MODIFIED_BY = "COL_FR_MODIFIED_BY";
        public const string COL_FR_MODIFIED_DATETIME = "COL_FR_MODIFIED_DATETIME";
        public const string COL_FR_NOTE = "COL_FR_NOTE";
        public const string COL_FR_OBJ = "COL_FR_OBJ";
        public const string COL_FR_REF = "COL_FR_REF";
        public const string COL_FR_REF_TYPE = "COL_FR_REF_TYPE";
        public const string TABLE_HR_PERMISSION_TA = "TABLE_HR_PERMISSION_TA";
        public const string COL_FR_REF_2 = "COL_FR_REF_2";
        public const string COL_FR_REF_2_TYPE = "COL_FR_REF_2_TYPE";
        public const string COL_FR_REF_3 = "COL_FR_REF_3";
        public const string COL_FR_REF_3_TYPE = "COL_FR_REF_3_TYPE";
        public const string COL_OBJECT_1 = "COL_OBJECT_1";
    }
}
