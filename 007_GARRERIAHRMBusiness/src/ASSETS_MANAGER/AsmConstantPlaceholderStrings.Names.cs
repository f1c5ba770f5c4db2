// Names that Asm_Purchase.cs read as AsmConstantPlaceholderStrings.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class AsmConstantPlaceholderStrings
	{
		public const string GET_SELECT_BY_FRKEY = "GET_SELECT_BY_FRKEY";
	}
}
