// Names that Asm_Rotation_Manager.cs read as AsAssetAndUserBinding.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class AsAssetAndUserBinding
	{
		public const string TableName = "AsAssetAndUserBinding";
	}
}
