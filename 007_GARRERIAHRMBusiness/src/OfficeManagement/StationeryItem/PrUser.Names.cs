// Names that Ofm_Tran_Stationery.cs read as PrUser.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
	internal static partial class PrUser
	{
		public const string TranId = "TranId";
		public const string TranParam = "TranParam";
	}
}
