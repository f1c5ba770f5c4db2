// Names that Job_Transaction.SycnChecked.cs read as Job_TransactionAux.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_TransactionAux
	{
		public const string Apr_Comment = "Apr_Comment";
		public const string CHECK_TIME = "CHECK_TIME";
		public const string CHK_TIME = "CHK_TIME";
		public const string COMMENT = "COMMENT";
		public const string DEP_TRSN_LST = "DEP_TRSN_LST";
		public const string Emp_Id = "Emp_Id";
		public const string Employee_Id = "Employee_Id";
		public const string FR_KEY = "FR_KEY";
		public const string Job_Sign_Tmp = "Job_Sign_Tmp";
		public const string Job_Tran_Id = "Job_Tran_Id";
		public const string Job_Tran_Ksb = "Job_Tran_Ksb";
		public const string Job_Tran_Status = "Job_Tran_Status";
		public const string SET_UPDATE_QTY_SIGNIMAGE_WHEN_CHECK = "SET_UPDATE_QTY_SIGNIMAGE_WHEN_CHECK";
		public const string TRN_DBT_STATUS = "TRN_DBT_STATUS";
		public const string TRN_STATUS = "TRN_STATUS";
		public const string Transaction_Id = "Transaction_Id";
		public const string Transfer_By = "Transfer_By";
		public const string Transfer_Object_Id = "Transfer_Object_Id";
		public const string Transfer_Status = "Transfer_Status";
		public const string Transfer_Time = "Transfer_Time";
		public const string VALID_COMT = "VALID_COMT";
		public const string VALID_DATE = "VALID_DATE";
	}
}
