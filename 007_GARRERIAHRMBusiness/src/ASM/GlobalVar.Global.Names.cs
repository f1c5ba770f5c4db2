// Names that Hr_Rotation_Assets_Manager.cs reads as GARRERIA.Global.GlobalVar.X.
namespace GARRERIA.Global
{
	internal static class GlobalVar
	{
		/// <summary>The organization filter flag of the manager (off).</summary>
		public const bool VO_ORGANIZATION_FILTER = false;
		/// <summary>The module name the manager's settings are filed under.</summary>
		public const string HRM_BUSINESS_MODUL_NAME = "HRM_BUSINESS_MODUL_NAME";
	}
}
