// Names that Asm_Asset_Inventory.cs read as Job_Tran_Status_table.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class Job_Tran_Status_table
	{
		public const string TABLE_NAME = "Job_Tran_Status_table";
	}
}
