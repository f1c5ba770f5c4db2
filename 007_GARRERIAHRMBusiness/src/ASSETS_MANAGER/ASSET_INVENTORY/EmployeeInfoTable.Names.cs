// Names that Asm_Asset_Inventory_Detail.cs read as EmployeeInfoTable.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class EmployeeInfoTable
	{
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
		public const string TABLE_NAME = "EmployeeInfoTable";
	}
}
