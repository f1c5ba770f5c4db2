// Names that Tech_Assets_Inspection.cs read as ColNames.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class ColNames
	{
		public const string Pr_key = "Pr_key";
	}
}
