// Names that Asm_Assets.LoadAssetBlance.cs read as Fw_Object_Type.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Fw_Object_Type
	{
		public const string Asset_Group = "Asset_Group";
		public const string RD_year = "RD_year";
	}
}
