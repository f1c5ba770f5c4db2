// Names that Asm_Asset_Inventory_Detail.cs read as AssetsEvaluationTable.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class AssetsEvaluationTable
	{
		public const string TABLE_NAME = "AssetsEvaluationTable";
	}
}
