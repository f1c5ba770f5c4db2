// Names that Job_Transaction.SycnCheck.cs read as HRM_Company_Job_Candidate.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class HRM_Company_Job_Candidate
	{
		public const string CANDIDATE_CURRENT_STATE = "CANDIDATE_CURRENT_STATE";
		public const string CANDIDATE_KEY = "CANDIDATE_KEY";
		public const string CHECK_IN_KEY = "CHECK_IN_KEY";
		public const string COMPANY_KEY = "COMPANY_KEY";
		public const string FR_KEY = "FR_KEY";
		public const string JOB_CODE = "JOB_CODE";
		public const string JOB_TITLE = "JOB_TITLE";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string RECRUIT_WRKER_KEY = "RECRUIT_WRKER_KEY";
		public const string SALARY = "SALARY";
	}
}
