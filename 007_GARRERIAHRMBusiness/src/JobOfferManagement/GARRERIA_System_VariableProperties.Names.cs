// Names that Job_Transaction.UpdateGlobalBellWhenUpdateTran.cs read as GARRERIA_System_VariableProperties.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class GARRERIA_System_VariableProperties
	{
		public const string JOB_GLOBAL_BELLNOW_ADMIN_VIEW_ALL = "JOB_GLOBAL_BELLNOW_ADMIN_VIEW_ALL";
	}
}
