// Names that Job_Transaction.16.cs read as AppMain.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class AppMain
	{
		public const int IndexOfConnection = 0;
	}
}
