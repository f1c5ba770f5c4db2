// Names that Asm_Purchase.cs read as GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Struct_Of_Offer.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Tran_Struct_Of_Offer
	{
		public const string ASSETS = "ASSETS";
	}
}
