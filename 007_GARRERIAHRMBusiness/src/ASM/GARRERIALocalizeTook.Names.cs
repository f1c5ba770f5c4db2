// Names that Hr_Maintenance_Assets_Manager.cs read as GARRERIALocalizeTook.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GARRERIALocalizeTook
	{
		public const string ChangeLanguage = "ChangeLanguage";
	}
}
