// Names that MELTETIX_Supplier_Products_Services.cs read as AppKeys.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class AppKeys
	{
		public const string KEY_INITIAL = "KEY_INITIAL";
		public const string KEY_WMAKIND = "KEY_WMAKIND";
		public const string KEY_WPHCLIENTKIND_INITIAL = "KEY_WPHCLIENTKIND_INITIAL";
		public const string KEY_WPHCLIENTTYPE_INITIAL = "KEY_WPHCLIENTTYPE_INITIAL";
	}
}
