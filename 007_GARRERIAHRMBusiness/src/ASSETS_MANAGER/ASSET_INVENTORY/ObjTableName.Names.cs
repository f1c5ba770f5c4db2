// Names that Asm_Asset_Inventory.cs read as ObjTableName.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class ObjTableName
	{
		public const string Asm_Asset_Inventory_NAME = "Asm_Asset_Inventory_NAME";
		public const string HR_RELATION_NAME = "HR_RELATION_NAME";
		public const string HR_REQUEST_TYPE_NAME = "HR_REQUEST_TYPE_NAME";
		public const string Hr_Country_NAME = "Hr_Country_NAME";
		public const string Hr_Employee_State_NAME = "Hr_Employee_State_NAME";
		public const string Hr_Location_NAME = "Hr_Location_NAME";
		public const string Hr_Province_NAME = "Hr_Province_NAME";
		public const string Hr_Yes_No = "Hr_Yes_No";
		public const string SYS_CHECK_STATUS_NAME = "SYS_CHECK_STATUS_NAME";
		public const string SYS_VIEWER_NAME = "SYS_VIEWER_NAME";
		public const string SYS_VIEWER_TR_NAME = "SYS_VIEWER_TR_NAME";
	}
}
