// Names that As_Assets_Component_Maintain.cs read as GlobalVars.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GlobalVars
	{
		public const string C_SQL_ASSETS_CODE = "";
		public const string SUPERVISORKEY = "SUPERVISORKEY";
	}
}
