// Names that MELTETIX_Supplier_Products_Services.cs read as Modules.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class Modules
	{
		public const string BSC = "BSC";
	}
}
