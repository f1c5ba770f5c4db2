// Names that Asm_Asset_Inventory.cs read as Asm_Asset_Inventory_TableName.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class Asm_Asset_Inventory_TableName
	{
		public const string All_Status_Inventory = "All_Status_Inventory";
		public const string All_Type_Inventory = "All_Type_Inventory";
	}
}
