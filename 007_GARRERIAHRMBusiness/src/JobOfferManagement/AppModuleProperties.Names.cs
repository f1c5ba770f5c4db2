// Names that Job_Transaction.UpdateGlobalBellWhenUpdateTran.cs read as AppModuleProperties.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class AppModuleProperties
	{
		public const string TABLE_CODE = "TABLE_CODE";
	}
}
