// Names that Asm_Asset_Inventory.cs read as ViewerFieldName.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_INVENTORY
{
	internal static partial class ViewerFieldName
	{
		public const string VIEWER_ID = "VIEWER_ID";
		public const string VIEWER_NAME = "VIEWER_NAME";
	}
}
