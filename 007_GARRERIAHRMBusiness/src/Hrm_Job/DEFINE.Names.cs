// Names that Hr_Employee_Job_Result.cs read as DEFINE.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class DEFINE
	{
		public const string BY_GET = "BY_GET";
		public const string CH_DIV = "CH_DIV";
		public const string CH_DIV_DEFAULT = "CH_DIV_DEFAULT";
		public const string CH_PSN = "CH_PSN";
		public const string CH_PSN_DEFAULT = "CH_PSN_DEFAULT";
		public const string DF_FR_KEY = "DF_FR_KEY";
		public const int DF_FR_KEY_PRIMARY = 0;
		public const string DF_ISAUTO = "DF_ISAUTO";
		public const int DF_ISAUTO_PRIMARY = 0;
		public const string DF_PR_KEY = "DF_PR_KEY";
		public const int DF_PR_KEY_PRIMARY = 0;
		public const string DF_STATUS = "DF_STATUS";
		public const string DF_TRAN_ID = "DF_TRAN_ID";
		public const string DM_RESULT_STATUS = "DM_RESULT_STATUS";
		public const string DPT_MGR = "DPT_MGR";
		public const string DPT_MGR_DEFAULT = "DPT_MGR_DEFAULT";
		public const string DP_MGR = "DP_MGR";
		public const string DP_MGR_DEFAULT = "DP_MGR_DEFAULT";
		public const string ENDED = "ENDED";
		public const string FCK_FR_KEY_ID = "FCK_FR_KEY_ID";
		public const string F_FR_KEY = "F_FR_KEY";
		public const string F_NOTES = "F_NOTES";
		public const int F_NOTES_PRIMARY = 0;
		public const string F_TRAN_ID = "F_TRAN_ID";
		public const string HR_EMPLOYEE_JOB_RESULT = "HR_EMPLOYEE_JOB_RESULT";
		public const string HR_EMPLOYEE_JOB_RESULT_FK_C_FR_KEY = "HR_EMPLOYEE_JOB_RESULT_FK_C_FR_KEY";
		public const string HR_EMPLOYEE_JOB_RESULT_F_AND = "HR_EMPLOYEE_JOB_RESULT_F_AND";
		public const string HR_EMPLOYEE_JOB_RESULT_F_BETWEEN_JOB_DAY = "HR_EMPLOYEE_JOB_RESULT_F_BETWEEN_JOB_DAY";
		public const string HR_EMPLOYEE_JOB_RESULT_F_BETWEEN_JOB_DAY_ACT = "HR_EMPLOYEE_JOB_RESULT_F_BETWEEN_JOB_DAY_ACT";
		public const string HR_EMPLOYEE_JOB_RESULT_F_BETWEEN_JOB_DAY_ONSITE = "HR_EMPLOYEE_JOB_RESULT_F_BETWEEN_JOB_DAY_ONSITE";
		public const string HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_CODE = "HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_CODE";
		public const int HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_CODE_PRIMARY = 0;
		public const string HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_ID = "HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_ID";
		public const int HR_EMPLOYEE_JOB_RESULT_F_EMPLOYEE_ID_PRIMARY = 0;
		public const string HR_EMPLOYEE_JOB_RESULT_F_RESULT_STATUS = "HR_EMPLOYEE_JOB_RESULT_F_RESULT_STATUS";
		public const int HR_EMPLOYEE_JOB_RESULT_F_RESULT_STATUS_PRIMARY = 0;
		public const string HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY = "HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY";
		public const string HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY_OF_MONTH = "HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY_OF_MONTH";
		public const int HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY_OF_MONTH_PRIMARY = 0;
		public const int HR_EMPLOYEE_JOB_RESULT_F_WORKING_DAY_PRIMARY = 0;
		public const string HR_EMPLOYEE_JOB_RESULT_SO_WORK_BETWEEN = "HR_EMPLOYEE_JOB_RESULT_SO_WORK_BETWEEN";
		public const string HR_EMPLOYEE_JOB_RESULT_TRAN_SO = "HR_EMPLOYEE_JOB_RESULT_TRAN_SO";
		public const int NUMBER_ONE = 1;
		public const string PRIMARY_ID = "PRIMARY_ID";
		public const string PRIMARY_TABLE = "PRIMARY_TABLE";
		public const string SO_JOB_PLAN = "SO_JOB_PLAN";
		public const string SO_JOB_PLAN_F_WORK_AT = "SO_JOB_PLAN_F_WORK_AT";
		public const string SO_PLAN_F_CODE = "SO_PLAN_F_CODE";
		public const string SO_PLAN_F_DELIVERED_AT = "SO_PLAN_F_DELIVERED_AT";
		public const string SO_PLAN_F_ID = "SO_PLAN_F_ID";
		public const string SO_PLAN_F_JOB_PLAN_TYPE = "SO_PLAN_F_JOB_PLAN_TYPE";
		public const string SO_PLAN_F_JOB_STATUS = "SO_PLAN_F_JOB_STATUS";
		public const string SO_PLAN_F_MY_DELIVERY_CODE = "SO_PLAN_F_MY_DELIVERY_CODE";
		public const string SO_PLAN_F_PLAN_TYPE = "SO_PLAN_F_PLAN_TYPE";
		public const int SO_PLAN_F_PLAN_TYPE_PRIMARY = 0;
		public const string SO_PLAN_F_QUANTITY = "SO_PLAN_F_QUANTITY";
		public const string SO_PLAN_F_TRANS_ID = "SO_PLAN_F_TRANS_ID";
		public const string SO_PLAN_F_WORKING_HAS_END = "SO_PLAN_F_WORKING_HAS_END";
		public const string SO_PLAN_F_WORK_AT = "SO_PLAN_F_WORK_AT";
		public const string SO_PLAN_F_WORK_TO = "SO_PLAN_F_WORK_TO";
		public const string SP_PRODUCT_INVOICE = "SP_PRODUCT_INVOICE";
		public const string SP_PRODUCT_INVOICE_ACT = "SP_PRODUCT_INVOICE_ACT";
		public const string SP_PRODUCT_INVOICE_F_DATE = "SP_PRODUCT_INVOICE_F_DATE";
		public const string SP_PRODUCT_INVOICE_SN = "SP_PRODUCT_INVOICE_SN";
		public const string SP_PRODUCT_INVOICE_SO = "SP_PRODUCT_INVOICE_SO";
		public const string STATUS_TEXT = "STATUS_TEXT";
		public const string SYSTRANS_APPROVE_W_TRANID = "SYSTRANS_APPROVE_W_TRANID";
		public const string TS_M = "TS_M";
		public const string V_HR_WORKING_SCHEDULE = "V_HR_WORKING_SCHEDULE";
	}
}
