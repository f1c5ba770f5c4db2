// Names that Asm_Asset_Inventory_Detail.cs read as AssetsfixingTable.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class AssetsfixingTable
	{
		public const string TABLE_NAME = "AssetsfixingTable";
	}
}
