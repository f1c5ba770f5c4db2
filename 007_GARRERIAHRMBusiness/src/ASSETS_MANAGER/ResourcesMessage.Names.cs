// Names that Asm_Rotation_Manager.cs read as ResourcesMessage.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class ResourcesMessage
	{
		public const string Asm_Rotation_ExistAssetBorrowed = "Asm_Rotation_ExistAssetBorrowed";
		public const string Asm_Rotation_ExistAssetInCurDay = "Asm_Rotation_ExistAssetInCurDay";
	}
}
