// Names that Hr_Recruitment_Request.cs, Job_Tran_Config.SendEmail_TaskService.cs read as Job_Tran_Config.X.Y.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Job_Tran_Config
	{
		public const string COLUMN_TEMPLATE_TYPE = "COLUMN_TEMPLATE_TYPE";
		public const string EMAIL_DESCRIPTION = "";
		public const string ERROR_TABLE_EMPTY = "ERROR_TABLE_EMPTY";
		public const string ERROR_TABLE_NAME_NOT_FOUND = "ERROR_TABLE_NAME_NOT_FOUND";
		public const string FK_COMMAND = "FK_COMMAND";
		public const string HR_EMPLOYEE_ID = "HR_EMPLOYEE_ID";
		public const string IS_SEND_MAIL = "IS_SEND_MAIL";
		public const string JOB_TRAN_CONFIG_URL = "JOB_TRAN_CONFIG_URL";
		public const string JOB_TRAN_STATUS_ID = "JOB_TRAN_STATUS_ID";
		public const string JOB_TRAN_TYPE_ID = "JOB_TRAN_TYPE_ID";
		public const string LANGUAGE_INDEX = "LANGUAGE_INDEX";
		public const string ORDER_NO = "ORDER_NO";
		public const string STATUS_CHILD = "STATUS_CHILD";
		public const string TABLE_HR_CONTRACT_EVALUATION = "TABLE_HR_CONTRACT_EVALUATION";
		public const string TABLE_HR_EMPLOYEE_LEAVE_ABOUT = "TABLE_HR_EMPLOYEE_LEAVE_ABOUT";
		public const string TABLE_HR_EMPLOYEE_LEAVE_ABOUT_WEB = "TABLE_HR_EMPLOYEE_LEAVE_ABOUT_WEB";
		public const string TABLE_HR_EMPLOYEE_PRIORITY = "TABLE_HR_EMPLOYEE_PRIORITY";
		public const string TABLE_HR_RECRUITMENT_OFFER = "TABLE_HR_RECRUITMENT_OFFER";
		public const string TABLE_HR_RECRUITMENT_OFFER_BASC = "TABLE_HR_RECRUITMENT_OFFER_BASC";
		public const string TABLE_HR_RECRUITMENT_REQUEST = "TABLE_HR_RECRUITMENT_REQUEST";
		public const string TABLE_HR_TEMP_PLAN_OVERTIME_NEW = "TABLE_HR_TEMP_PLAN_OVERTIME_NEW";
		public const string TABLE_HR_TIME_CHECKINOUT_MAP = "TABLE_HR_TIME_CHECKINOUT_MAP";
		public const string TABLE_NAME_CHECKER = "TABLE_NAME_CHECKER";
		public const string TABLE_NAME_FINISH = "TABLE_NAME_FINISH";
		public const string TABLE_NAME_LEVEL_ADD = "TABLE_NAME_LEVEL_ADD";
		public const string TEMPLATE_EMPLOYEE_SUBMIT = "TEMPLATE_EMPLOYEE_SUBMIT";
		public const string TEMPLATE_ID = "TEMPLATE_ID";
		public const string TEMPLATE_TYPE = "TEMPLATE_TYPE";
		public const string TEMPLATE_TYPE_ID = "TEMPLATE_TYPE_ID";
	}
}
