// Names that As_Assets_Dep_Ratio.cs, As_Assets_Warranty_Manager.cs, Hr_Asset_Rq.cs ... read as Constants.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Constants
	{
		public const string ASSET_TYPE_CODE = "ASSET_TYPE_CODE";
		public const string ASSET_TYPE_NAME = "ASSET_TYPE_NAME";
		public const string AssetsWarrantyManager = "AssetsWarrantyManager";
		public const string CO_ASSET_TYPE = "CO_ASSET_TYPE";
		public const string CO_BUSINESS = "CO_BUSINESS";
		public const string CO_EQUIPMENT = "CO_EQUIPMENT";
		public const int C_Activized = 0;
		public const string C_As_Assets_Dep_Ratio = "C_As_Assets_Dep_Ratio";
		public const string C_Rp_Controller = "C_Rp_Controller";
		public const string C_Rp_Function = "C_Rp_Function";
		public const string DEPT_ID = "DEPT_ID";
		public const string DEPT_NAME = "DEPT_NAME";
		public const string EQUIPMENT_ID = "EQUIPMENT_ID";
		public const string HR_DEPT = "HR_DEPT";
		public const string HR_POSITION = "HR_POSITION";
		public const string HR_TITLE = "HR_TITLE";
		public const string K_D005 = "K_D005";
		public const string K_D006 = "K_D006";
		public const string K_D007 = "K_D007";
		public const string MA_POSITION = "MA_POSITION";
		public const string POSITION_NAME = "POSITION_NAME";
		public const string TABLE_CO_ASSET_RQ = "TABLE_CO_ASSET_RQ";
		public static class Categories
		{
			public const string AS_ASSETS = "AS_ASSETS";
			public const string AS_ASSETS_CLASS = "AS_ASSETS_CLASS";
			public const string AS_ASSETS_CLASS_FIELD = "AS_ASSETS_CLASS_FIELD";
			public const string AS_ASSETS_DEP_RATIO = "AS_ASSETS_DEP_RATIO";
			public const string AS_ASSETS_FIELD = "AS_ASSETS_FIELD";
			public const string AS_ASSETS_GROUP = "AS_ASSETS_GROUP";
			public const string AS_ASSETS_GROUP_FIELD = "AS_ASSETS_GROUP_FIELD";
			public const string AS_ASSETS_NO = "AS_ASSETS_NO";
			public const string AS_ASSETS_TYPE = "AS_ASSETS_TYPE";
			public const string AS_ASSETS_TYPE_FIELD = "AS_ASSETS_TYPE_FIELD";
		}
		public static class Hr_Maintenance_Assets
		{
			public const int CheckOption = 0;
			public const int IsOrganizationFilter = 0;
			public const string DATAAREAID_FIELDNAME = "DATAAREAID_FIELDNAME";
			public const string EXP_DMID_FIELDNAME = "EXP_DMID_FIELDNAME";
			public const string EXP_DmName_FIELDNAME = "EXP_DmName_FIELDNAME";
			public const string EXP_MsgCode_FIELDNAME = "EXP_MsgCode_FIELDNAME";
			public const string EXP_SQLDBOwner_FIELDNAME = "";
			public const int FRKEY_DATA_INDEX = 0;
			public const int IsMasterIDAtLoaddata = 0;
			public const int IsMasterIDAtSaving = 0;
			public const string NAME_FIELDNAME = "NAME_FIELDNAME";
			public const string SQLDBOwner = "";
			public const string TABLE_Pr_Hr_Organization = "TABLE_Pr_Hr_Organization";
			public const string TABLE_PrmSCM_Materials_Category = "TABLE_PrmSCM_Materials_Category";
			public const int TableIndexInDataSet = 0;
		}
		public static class Queries
		{
			public const string As_Assets_Dep_Ratio_All = "As_Assets_Dep_Ratio_All";
			public const string As_Assets_Dep_Ratio_And_Assets_No = "As_Assets_Dep_Ratio_And_Assets_No";
			public const string As_Assets_Dep_Ratio_And_Class = "As_Assets_Dep_Ratio_And_Class";
			public const string As_Assets_Dep_Ratio_And_Group = "As_Assets_Dep_Ratio_And_Group";
			public const string As_Assets_Dep_Ratio_And_Type = "As_Assets_Dep_Ratio_And_Type";
			public const string As_Assets_Dep_Ratio_From_Date = "As_Assets_Dep_Ratio_From_Date";
			public const string As_Assets_Dep_Ratio_To_Date = "As_Assets_Dep_Ratio_To_Date";
			public const string As_SIAssets_Item_LoadAll = "As_SIAssets_Item_LoadAll";
		}
	}
}
