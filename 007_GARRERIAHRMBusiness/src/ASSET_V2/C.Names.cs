// Names that Dm_Hr_Asset.cs read as C.X.
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	internal static partial class C
	{
		public const string CURRENTBALANCE = "CURRENTBALANCE";
		public const string DB_TYPE = "DB_TYPE";
		public const string DB_TYPE_SECOND = "DB_TYPE_SECOND";
		public const string DM_HR_ASSET = "DM_HR_ASSET";
		public const string DT_DETAILSUM = "DT_DETAILSUM";
		public const string DT_SQL = "";
		public const string GT_MVISTOR_PARTITION = "GT_MVISTOR_PARTITION";
		public const string GT_RESERVES_PARTITION = "GT_RESERVES_PARTITION";
		public const string GT_WORKPLACE = "GT_WORKPLACE";
		public const string GT_WORKPLACE_ID = "GT_WORKPLACE_ID";
		public const string HR_ASSET_CODE = "HR_ASSET_CODE";
		public const string HR_ASSET_ID = "HR_ASSET_ID";
		public const string HR_ASSET_IN_USE = "HR_ASSET_IN_USE";
		public const string HR_ASSET_MINUS = "HR_ASSET_MINUS";
		public const string HR_ASSET_NAME = "HR_ASSET_NAME";
		public const string HR_ASSET_QUANTITY = "HR_ASSET_QUANTITY";
		public const string HR_ASSET_SUM_FIELDS = "HR_ASSET_SUM_FIELDS";
		public const string HR_ASSET_SUM_FIELDS_WHERE = "HR_ASSET_SUM_FIELDS_WHERE";
		public const string HR_EMPLOYEE = "HR_EMPLOYEE";
		public const string HR_EMPLOYEE_ID_REC = "HR_EMPLOYEE_ID_REC";
		public const string HR_EMPLOYEE_ID_REGIST = "HR_EMPLOYEE_ID_REGIST";
		public const string HR_ORGANIZATION = "HR_ORGANIZATION";
		public const string HR_ORGANIZATION_ID = "HR_ORGANIZATION_ID";
		public const string HR_POSITION = "HR_POSITION";
		public const string HR_POSITION_ID = "HR_POSITION_ID";
		public const string ID = "ID";
		public const string INVENTORY_ASSET_ID = "INVENTORY_ASSET_ID";
		public const string LANG_ORG_NAME = "LANG_ORG_NAME";
		public const string LAST_EDIT_DATETIME = "LAST_EDIT_DATETIME";
		public const string LAST_EDIT_USERNAME = "LAST_EDIT_USERNAME";
		public const string TOTAL = "TOTAL";
	}
}
