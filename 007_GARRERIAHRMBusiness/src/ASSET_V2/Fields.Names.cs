// Names that Hr_Inv_Asset_Warehouse_Balance.cs read as Fields.X.
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	internal static partial class Fields
	{
		public const string APPROVED_DATE = "APPROVED_DATE";
		public const string APPROVED_USER_ID = "APPROVED_USER_ID";
		public const string APPROVED_WORKSTATION = "APPROVED_WORKSTATION";
		public const string CREATED_DATE = "CREATED_DATE";
		public const string CREATED_USER_ID = "CREATED_USER_ID";
		public const string CREATED_WORKSTATION = "CREATED_WORKSTATION";
		public const string DELETED_DATE = "DELETED_DATE";
		public const string DELETED_USER_ID = "DELETED_USER_ID";
		public const string DELETED_WORKSTATION = "DELETED_WORKSTATION";
		public const string DESCRIPTION = "";
		public const string ID = "ID";
		public const string ITEM_ID = "ITEM_ID";
		public const string LOCK_RECORD = "LOCK_RECORD";
		public const string LOCK_RECORD_UNIT_ID = "LOCK_RECORD_UNIT_ID";
		public const string MODIFIED_DATE = "MODIFIED_DATE";
		public const string MODIFIED_USER_ID = "MODIFIED_USER_ID";
		public const string MODIFIED_WORKSTATION = "MODIFIED_WORKSTATION";
		public const string NAME = "NAME";
		public const string NOTE = "NOTE";
		public const string ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string RECORD_STATUS = "RECORD_STATUS";
		public const string STATUS = "STATUS";
		public const string STATUS_ID = "STATUS_ID";
		public const string UPDATE_BASE_DATE = "UPDATE_BASE_DATE";
		public const string VERIFIED_DATE = "VERIFIED_DATE";
		public const string VERIFIED_USER_ID = "VERIFIED_USER_ID";
		public const string VERIFIED_WORKSTATION = "VERIFIED_WORKSTATION";
		public const string WAREHOUSE_ID = "WAREHOUSE_ID";
		public const string YEAR_BEGIN_BALANCE_DATE = "YEAR_BEGIN_BALANCE_DATE";
	}
}
