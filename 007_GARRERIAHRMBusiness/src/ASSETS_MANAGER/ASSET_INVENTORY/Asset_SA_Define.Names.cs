// Names that Asm_Asset_Rq_Vote_Inventory.cs read as Asset_SA_Define.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class Asset_SA_Define
	{
		public const string ASM_ASSET_RQ_DETAIL_KEY = "ASM_ASSET_RQ_DETAIL_KEY";
		public const string ASM_ASSET_RQ_DETAIL_KEY__SQL_CLAUSE = "";
		public const string ASM_ASSET_RQ_KEY = "ASM_ASSET_RQ_KEY";
		public const string ASM_ASSET_RQ_VOTE_INVENTORY_KEY = "ASM_ASSET_RQ_VOTE_INVENTORY_KEY";
		public const string ASM_ASSET_RQ_VOTE_INVENTORY_TABLE = "ASM_ASSET_RQ_VOTE_INVENTORY_TABLE";
		public const string ASSET_CONDITION_TABLE = "ASSET_CONDITION_TABLE";
		public const string ASSET_GROUP_POSITION_TABLE = "ASSET_GROUP_POSITION_TABLE";
		public const string ASSET_GROUP_STATUS_TABLE = "ASSET_GROUP_STATUS_TABLE";
		public const string ASSET_KEY = "ASSET_KEY";
		public const string ASSET_POSITION_KEY = "ASSET_POSITION_KEY";
		public const string ASSET_STATUS_KEY = "ASSET_STATUS_KEY";
		public const string ASSET_STATUS_TABLE = "ASSET_STATUS_TABLE";
		public const string ASSET_TYPE_KEY = "ASSET_TYPE_KEY";
		public const string ASSET_TYPE_TABLE = "ASSET_TYPE_TABLE";
		public const string CONST_ASM_ASSET_RQ_DETAIL_KEY = "CONST_ASM_ASSET_RQ_DETAIL_KEY";
		public const string REMARK = "REMARK";
		public const string SYSTEM_ID_COLUMN = "SYSTEM_ID_COLUMN";
		public const string WHERE_CLAUSE = "WHERE_CLAUSE";
	}
}
