// Names that As_Assets_Component_Maintain.cs read as GARRERIA.HRMBusiness.GlobalVars.X.
namespace GARRERIA.HRMBusiness
{
	internal static partial class GlobalVars
	{
		public const string DM_AS_ASSETS_COMPONENT_MAINTAIN = "DM_AS_ASSETS_COMPONENT_MAINTAIN";
	}
}
