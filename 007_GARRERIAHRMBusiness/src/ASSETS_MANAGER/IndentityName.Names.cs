// Names that Asm_Assets.LoadAssetBlance.cs read as IndentityName.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class IndentityName
	{
		public const string Asset_no = "Asset_no";
		public const string ID = "ID";
		public const string Quantity = "Quantity";
	}
}
