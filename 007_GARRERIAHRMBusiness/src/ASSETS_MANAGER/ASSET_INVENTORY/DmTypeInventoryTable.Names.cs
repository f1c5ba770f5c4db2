// Names that Asm_Asset_Inventory_Detail.cs read as DmTypeInventoryTable.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class DmTypeInventoryTable
	{
		public const string ID = "ID";
		public const string NAME = "NAME";
		public const string TABLE_NAME = "DmTypeInventoryTable";
	}
}
