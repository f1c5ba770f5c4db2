// Names that Job_Transaction.SycnMsgAndAddChecked.cs read as Life_Job_TransactionTable.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Life_Job_TransactionTable
	{
		public const string CHECK_DATE = "CHECK_DATE";
		public const string CHECK_OBJECT_KEY = "CHECK_OBJECT_KEY";
		public const string COMMENT = "COMMENT";
		public const string LIST_REJECT = "LIST_REJECT";
		public const string RECEIVED_DATE = "RECEIVED_DATE";
		public const string llx_ATTR_SET_ID = "llx_ATTR_SET_ID";
	}
}
