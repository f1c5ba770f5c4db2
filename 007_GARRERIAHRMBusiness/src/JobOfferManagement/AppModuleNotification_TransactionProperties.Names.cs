// Names that Job_Transaction.UpdateGlobalBellWhenUpdateTran.cs read as AppModuleNotification_TransactionProperties.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class AppModuleNotification_TransactionProperties
	{
		public const string ADR_NO = "ADR_NO";
	}
}
