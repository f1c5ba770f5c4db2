// Names that Asm_Rotation_Manager.cs read as AsAsset.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class AsAsset
	{
		public const string TableName = "AsAsset";
	}
}
