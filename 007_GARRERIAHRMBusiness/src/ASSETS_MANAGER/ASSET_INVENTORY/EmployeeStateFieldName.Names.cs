// Names that Asm_Asset_Inventory.cs read as EmployeeStateFieldName.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class EmployeeStateFieldName
	{
		public const string EMPLOYEE_STATE_ID = "EMPLOYEE_STATE_ID";
		public const string EMPLOYEE_STATE_NAME = "EMPLOYEE_STATE_NAME";
	}
}
