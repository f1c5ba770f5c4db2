// Names that Asm_Asset_Rq_Detail.cs read as GARRERIAConstant.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class GARRERIAConstant
	{
		public static class CustomerId
		{
			public const int CYSANIX = 0;
		}
	}
}
