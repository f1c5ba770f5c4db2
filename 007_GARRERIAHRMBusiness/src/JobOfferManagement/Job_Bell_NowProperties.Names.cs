// Names that Job_Transaction.UpdateGlobalBellWhenUpdateTran.cs read as Job_Bell_NowProperties.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Bell_NowProperties
	{
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string RESULT_CODE = "RESULT_CODE";
		public const string STATUS = "STATUS";
	}
}
