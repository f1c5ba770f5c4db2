// Names that Job_Transaction.SycnCheck.cs read as HRM_Company_Job_Transaction.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class HRM_Company_Job_Transaction
	{
		public const string CANDIDATE_CURRENT_STATE = "CANDIDATE_CURRENT_STATE";
		public const string CANDIDATE_STATE = "CANDIDATE_STATE";
		public const string CHECKER_KEY = "CHECKER_KEY";
		public const string CHECK_LIST = "CHECK_LIST";
		public const string COMMENT = "COMMENT";
		public const string COMPANY_KEY = "COMPANY_KEY";
		public const string FR_KEY = "FR_KEY";
		public const string IS_ACTION = "IS_ACTION";
		public const string JOB_CODE = "JOB_CODE";
		public const string JOB_TITLE = "JOB_TITLE";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string KEY = "KEY";
		public const string RECRUIT_WRKER_KEY = "RECRUIT_WRKER_KEY";
		public const string REFERRAL_WRKER_KEY = "REFERRAL_WRKER_KEY";
		public const string SALARY = "SALARY";
		public const string STATUS = "STATUS";
		public const string SYNC_STATUS = "SYNC_STATUS";
		public const string WRKER_KEY = "WRKER_KEY";
	}
}
