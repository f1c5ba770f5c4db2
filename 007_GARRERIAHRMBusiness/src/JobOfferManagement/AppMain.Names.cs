// Names that Job_Transaction.ShowHideAndSyncWithoutId.cs read as AppMain.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class AppMain
	{
		public const int IndexOfConnection = 0;
	}
}
