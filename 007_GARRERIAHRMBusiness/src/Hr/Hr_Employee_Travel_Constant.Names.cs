// Names that Hr_Employee_Travel_Bussiness.cs reads as Hr_Employee_Travel_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Travel_Constant
    {
        public const string APPROVED_DATE = "APPROVED_DATE";
        public const string APPROVED_USER = "APPROVED_USER";
        public const string CHECK_DATE = "CHECK_DATE";
        public const string CHECK_USER = "CHECK_USER";
        public const string CLASS_NAME = "CLASS_NAME";
        public const string CODE = "CODE";
        public const string COMPANY_EMAIL = "COMPANY_EMAIL";
        public const string CREATE_DATE = "CREATE_DATE";
        public const string CREATE_USER = "CREATE_USER";
        public const string DAY_END = "";
        public const string DAY_START = "DAY_START";
        public const string DIRECT_ID = "DIRECT_ID";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string FORM_ID = "FORM_ID";
        public const string FR_KEY = "FR_KEY";
        public const string FR_ORG = "FR_ORG";
        public const string JOB_TRAN_CONFIG_ID = "JOB_TRAN_CONFIG_ID";
        public const string JOB_TRAN_CONFIG_STEP_ID = "JOB_TRAN_CONFIG_STEP_ID";
        public const string JOB_TRAN_ID = "JOB_TRAN_ID";
        public const string JOB_TRAN_RESOURCE = "JOB_TRAN_RESOURCE";
        public const string JOB_TRAN_STATION_STEP_ID = "JOB_TRAN_STATION_STEP_ID";
        public const string JOB_TRAN_STATUS_ID = "JOB_TRAN_STATUS_ID";
        public const string MULTIPLE_JOB_TRANS_ID = "MULTIPLE_JOB_TRANS_ID";
        public const string ORG_ID = "ORG_ID";
        public const string PERSONAL_EMAIL = "PERSONAL_EMAIL";
        public const string POSITION_ID = "POSITION_ID";
        public const string PR_KEY = "PR_KEY";
        public const string PR_ORG = "PR_ORG";
        public const string PR_STATUS = "PR_STATUS";
        public const string REMARK = "REMARK";
        public const string RptTraveEmail_sql = "";
        public const string SELECT_FCM = "";
        public const string STATUS = "STATUS";
        public const string T2DX_SQL = "";
        public const string TABLE_NAME = "TABLE_NAME";
        public const string TIME_TYPE = "TIME_TYPE";
        public const string UPDATE_DATE = "";
        public const string UPDATE_USER = "";
        public const string VALUE = "VALUE";
        public const string VNS_CODE = "VNS_CODE";
        public const string VNS_EMAIL = "VNS_EMAIL";
        public const string WF_SQL = "";
        public const string rptTravel_ADD_APPROVE = "rptTravel_ADD_APPROVE";
        public const string rptTravel_ADD_SEND = "rptTravel_ADD_SEND";
        public const string rptTravel_APPROVE_REJECT = "rptTravel_APPROVE_REJECT";
        public const string rptTravel_Approve_Send = "rptTravel_Approve_Send";
        public const string rptTravel_DELETE_APPROVE = "";
    }
}
