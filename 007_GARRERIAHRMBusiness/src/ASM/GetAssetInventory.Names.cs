// Names that As_Asset_Inventory_Begin.cs read as GARRERIA.HRMBusiness.ASM.GetAssetInventory.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GetAssetInventory
	{
		public const string mSqlByOrg = "";
		public const string mSqlNormalByOrg = "";
	}
}
