// Names that Asm_Purchase_Summary.cs read as GARRERIATableCategories.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class GARRERIATableCategories
	{
		public const string HRM = "HRM";
	}
}
