// Names that Asm_Asset_Rq_Detail.cs read as TableNameList.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class TableNameList
	{
		public const string AS_ASSET_GROUP = "AS_ASSET_GROUP";
		public const string AS_ASSET_GROUP_KEY_ID_COLUMN = "AS_ASSET_GROUP_KEY_ID_COLUMN";
		public const string AS_ASSET_RQ_DETAIL = "AS_ASSET_RQ_DETAIL";
	}
}
