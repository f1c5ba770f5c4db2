// Names that As_Assets.cs read as GARRERIATablesList.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GARRERIATablesList
	{
		public const string AllUser = "AllUser";
	}
}
