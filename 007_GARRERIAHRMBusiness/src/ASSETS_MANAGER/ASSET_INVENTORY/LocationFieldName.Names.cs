// Names that Asm_Asset_Inventory.cs read as LocationFieldName.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class LocationFieldName
	{
		public const string LOCATION_ID = "LOCATION_ID";
		public const string LOCATION_NAME = "LOCATION_NAME";
	}
}
