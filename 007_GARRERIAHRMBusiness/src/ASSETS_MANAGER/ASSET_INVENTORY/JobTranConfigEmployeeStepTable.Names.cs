// Names that Asm_Asset_Inventory_Detail.cs read as JobTranConfigEmployeeStepTable.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class JobTranConfigEmployeeStepTable
	{
		public const string STATUS_APPROVE = "STATUS_APPROVE";
		public const string STATUS_RECALL = "STATUS_RECALL";
	}
}
