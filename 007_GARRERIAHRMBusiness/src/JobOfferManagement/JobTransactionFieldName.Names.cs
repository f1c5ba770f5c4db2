// Names that Job_Transaction.SycnApproved.cs read as JobTransactionFieldName.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class JobTransactionFieldName
	{
		public const string AMEND_EMPLOYEE_ID = "AMEND_EMPLOYEE_ID";
		public const string BACKDATE = "BACKDATE";
		public const string DATE_EFFECTIVE = "DATE_EFFECTIVE";
		public const string DESCRIPTION = "";
		public const string EFFECTIVE_SEQ = "EFFECTIVE_SEQ";
		public const string JOB_TRAN_COMMENT = "JOB_TRAN_COMMENT";
		public const string JOB_TRAN_SELECT = "JOB_TRAN_SELECT";
		public const string JOB_TRAN_STATUS = "JOB_TRAN_STATUS";
		public const string UPDATE_USER = "UPDATE_USER";
	}
}
