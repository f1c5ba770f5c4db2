// Names that Asm_Asset_Inventory_Detail.cs read as AssetPeriodInventory.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class AssetPeriodInventory
	{
		public const string TABLE_NAME = "AssetPeriodInventory";
	}
}
