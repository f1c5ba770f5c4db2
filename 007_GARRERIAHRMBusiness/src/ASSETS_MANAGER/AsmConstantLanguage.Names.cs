// Names that Asm_Purchase.cs read as AsmConstantLanguage.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class AsmConstantLanguage
	{
		public const string PurchaseMaster = "PurchaseMaster";
	}
}
