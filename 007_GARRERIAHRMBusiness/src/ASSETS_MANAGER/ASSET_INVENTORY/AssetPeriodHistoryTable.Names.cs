// Names that Asm_Asset_Inventory_Detail.cs read as AssetPeriodHistoryTable.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class AssetPeriodHistoryTable
	{
		public const string TABLE_NAME = "AssetPeriodHistoryTable";
	}
}
