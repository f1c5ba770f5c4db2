// Names that Asm_Assets.LoadAssetBlance.cs read as DD_Ad_Object.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class DD_Ad_Object
	{
		public const string ID = "ID";
	}
}
