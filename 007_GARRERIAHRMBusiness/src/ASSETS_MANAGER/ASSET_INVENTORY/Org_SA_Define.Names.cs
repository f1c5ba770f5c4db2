// Names that Asm_Asset_Rq_Vote_Inventory.cs read as Org_SA_Define.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class Org_SA_Define
	{
		public const string EMPLOYEE_KEY = "EMPLOYEE_KEY";
	}
}
