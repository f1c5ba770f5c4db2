// Names that Asm_Asset_Inventory.cs read as TR_Job_Tran_Config.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class TR_Job_Tran_Config
	{
		public static class ObjTableName
		{
			public const string TableName = "ObjTableName";
		}
	}
}
