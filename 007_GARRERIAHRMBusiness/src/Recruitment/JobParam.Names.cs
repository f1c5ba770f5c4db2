// Names that Hr_Recruitment_Request.cs read as JobParam.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class JobParam
	{
		public const string BRANCH = "BRANCH";
		public const string CREATED_BY = "CREATED_BY";
		public const string CREATED_COMPUTER_IP = "CREATED_COMPUTER_IP";
		public const string CREATED_DATE_TIME = "CREATED_DATE_TIME";
		public const string EMPLOYEE_APPROVED_ID = "EMPLOYEE_APPROVED_ID";
		public const string EMPLOYEE_CHECK_ID = "EMPLOYEE_CHECK_ID";
		public const string JOB_TRAN_STEP_ID = "JOB_TRAN_STEP_ID";
		public const string MODIFIED_BY = "MODIFIED_BY";
		public const string MODIFIED_DATE_TIME = "MODIFIED_DATE_TIME";
		public const string MODIFY_COMPUTER_IP = "MODIFY_COMPUTER_IP";
		public const string PR_ORG_ID = "PR_ORG_ID";
		public const string RECRUITMENT_REQUEST_ID = "RECRUITMENT_REQUEST_ID";
		public const string REQUEST_PERSON_MANAGER_ID = "REQUEST_PERSON_MANAGER_ID";
		public const int ROW_ERROR_START = 0;
		public const string STATUS = "STATUS";
	}
}
