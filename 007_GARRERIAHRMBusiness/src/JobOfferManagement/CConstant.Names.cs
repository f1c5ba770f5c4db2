// Names that Jo_Offer_Config_Manager.cs read as CConstant.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class CConstant
	{
		public const string ARRAYSEPERATOR = "ARRAYSEPERATOR";
	}
}
