// Names that Job_Transaction.UpdateGlobalBellWhenUpdateTran.cs read as GARRERIA_System_Worklfow_Status_TransactionProperties.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class GARRERIA_System_Worklfow_Status_TransactionProperties
	{
		public const string CURRENT_ROLE_ID = "CURRENT_ROLE_ID";
		public const string CURRENT_USER_APPROVE_ID = "CURRENT_USER_APPROVE_ID";
		public const string WF_STATE_ID = "WF_STATE_ID";
		public const string WF_STEP_ID = "WF_STEP_ID";
	}
}
