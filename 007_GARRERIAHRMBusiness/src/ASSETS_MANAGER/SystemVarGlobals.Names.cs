// Names that Hr_Tech_Inspect_Assets.GetAssetByInputMonth.cs read as SystemVarGlobals.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class SystemVarGlobals
	{
		public const string CodeTemplate = "CodeTemplate";
		public const string CurrentDate = "CurrentDate";
	}
}
