// Names that As_Asset_PositionManager.cs read as GARRERIAListName.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GARRERIAListName
	{
		public const string AS_ASSET_POSITION = "AS_ASSET_POSITION";
		public const string As_Assets_Class = "As_Assets_Class";
		public const string As_Assets_Class_Allocation = "As_Assets_Class_Allocation";
		public const string As_Assets_Condition = "As_Assets_Condition";
		public const string As_Assets_Group = "As_Assets_Group";
		public const string As_Assets_Health = "As_Assets_Health";
		public const string As_Assets_Method_Allocation = "As_Assets_Method_Allocation";
		public const string As_Assets_Source = "As_Assets_Source";
		public const string As_Assets_Status = "As_Assets_Status";
		public const string As_Assets_Type = "As_Assets_Type";
		public const string As_Assets_Warehouse = "As_Assets_Warehouse";
		public const string As_CASE_UNCOMPLETED_ASSET = "As_CASE_UNCOMPLETED_ASSET";
		public const string As_Tracking_Status = "As_Tracking_Status";
		public const string As_Transfer_Category = "As_Transfer_Category";
		public const string DM_Boolean = "DM_Boolean";
		public const string DM_Organization = "DM_Organization";
		public const string HRM_Employee = "HRM_Employee";
		public const string HRM_Position = "HRM_Position";
		public const string HRM_Shift = "HRM_Shift";
		public const string Organization = "Organization";
	}
}
