// Names that Job_Transaction.UpdateGlobalBellWhenUpdateTran.cs read as Job_TransactionProperties.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_TransactionProperties
	{
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string ORG_UNIT_ID = "ORG_UNIT_ID";
		public const string RESULT_CODE = "RESULT_CODE";
		public const string STATUS = "STATUS";
	}
}
