// Names that Asm_Asset_Inventory_Detail.cs read as AssetUsingInfoTable.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class AssetUsingInfoTable
	{
		public const string ASSET_ID = "ASSET_ID";
		public const string ASSET_NAME = "ASSET_NAME";
		public const string TABLE_NAME = "AssetUsingInfoTable";
	}
}
