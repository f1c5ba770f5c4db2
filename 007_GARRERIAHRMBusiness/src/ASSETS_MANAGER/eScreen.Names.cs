// Names that Asm_Rotation.cs read as eScreen.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class eScreen
	{
		public const string Asm_Rotation = "Asm_Rotation";
	}
}
