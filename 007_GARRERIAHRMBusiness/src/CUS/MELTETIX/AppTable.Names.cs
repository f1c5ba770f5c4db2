// Names that MELTETIX_Supplier_Products_Services.cs read as AppTable.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class AppTable
	{
		public const string MELTETIX_PRODUCTS_SERVICES_TYPE = "MELTETIX_PRODUCTS_SERVICES_TYPE";
		public const string MELTETIX_SUPPLIER_PRODUCTS_SERVICES = "MELTETIX_SUPPLIER_PRODUCTS_SERVICES";
		public const string _WMAKIND = "_WMAKIND";
		public const string _WPHCLIENTKIND = "_WPHCLIENTKIND";
		public const string _WPHCLIENTTYPE = "_WPHCLIENTTYPE";
	}
}
