// Names that Job_Tran_Config.SendEmail_Service.cs read as _SystemLoggingCollection.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class _SystemLoggingCollection
	{
		public const string INFORMATION_log = "INFORMATION_log";
	}
}
