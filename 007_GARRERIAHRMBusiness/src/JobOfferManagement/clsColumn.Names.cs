// Names that Job_Transaction.ShowHideAndSyncWithoutId.cs read as clsColumn.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class clsColumn
	{
		public const string C_CHECK = "C_CHECK";
		public const string C_CHECK_BY = "C_CHECK_BY";
		public const string C_CREATE_BY = "C_CREATE_BY";
		public const string C_EMPLOYEE = "C_EMPLOYEE";
		public const string C_EMP_OFFER_END_DATE = "C_EMP_OFFER_END_DATE";
		public const string C_FRKEY = "C_FRKEY";
		public const string C_JOB_TRAN_APPROVED_BY = "C_JOB_TRAN_APPROVED_BY";
		public const string C_JOB_TRAN_APPROVED_STATUS = "C_JOB_TRAN_APPROVED_STATUS";
		public const string C_JOB_TRAN_CHECK_BY = "C_JOB_TRAN_CHECK_BY";
		public const string C_JOB_TRAN_COLUMN_TRAN = "C_JOB_TRAN_COLUMN_TRAN";
		public const string C_JOB_TRAN_COMMENT = "C_JOB_TRAN_COMMENT";
		public const string C_JOB_TRAN_FR_KEY = "C_JOB_TRAN_FR_KEY";
		public const string C_JOB_TRAN_ID = "C_JOB_TRAN_ID";
		public const string C_JOB_TRAN_ISAPPROVED = "C_JOB_TRAN_ISAPPROVED";
		public const string C_JOB_TRAN_STR = "C_JOB_TRAN_STR";
		public const string C_KEY = "C_KEY";
		public const string C_NAME_1 = "C_NAME_1";
		public const string C_STATUS = "C_STATUS";
		public const string C_VAC_TABLE_TYPE = "C_VAC_TABLE_TYPE";
		public const string C_VAC_TRAN_APPROVES_STRING = "C_VAC_TRAN_APPROVES_STRING";
		public const string C_VALUE = "C_VALUE";
	}
}
