// Names that Asm_Asset_Inventory_Detail.cs read as AsmAssetLocationTable.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class AsmAssetLocationTable
	{
		public const string TABLE_NAME = "AsmAssetLocationTable";
	}
}
