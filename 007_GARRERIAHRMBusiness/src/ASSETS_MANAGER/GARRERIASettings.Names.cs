// Names that Asm_Assets.cs read as GARRERIASettings.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class GARRERIASettings
	{
		public const int RandomNumberLevel = 0;
	}
}
