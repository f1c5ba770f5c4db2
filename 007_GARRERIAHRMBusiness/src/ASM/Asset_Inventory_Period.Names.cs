// Names that As_Asset_Inventory_Approval.cs read as Asset_Inventory_Period.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Asset_Inventory_Period
	{
		public const string See_Fr_key = "See_Fr_key";
		public const string active = "active";
		public const string asset_inventory_code = "asset_inventory_code";
		public const string asset_inventory_id = "asset_inventory_id";
		public const string employee_id = "employee_id";
		public const string type = "type";
	}
}
