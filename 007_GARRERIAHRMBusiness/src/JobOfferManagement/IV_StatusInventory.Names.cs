// Names that Job_Tran_Status.cs read as IV_StatusInventory.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class IV_StatusInventory
	{
		public const string DRAFT = "DRAFT";
	}
}
