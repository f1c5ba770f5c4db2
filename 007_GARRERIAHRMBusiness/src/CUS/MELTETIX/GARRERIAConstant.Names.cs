// Names that MELTETIX_Dm_TradeMark.cs, MELTETIX_GetSupplierByProvinces.cs read as GARRERIAConstant.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class GARRERIAConstant
	{
		public const string _ADDRESS = "_ADDRESS";
		public const string _ADRRESS_MAP = "_ADRRESS_MAP";
		public const string _CENTER_DISTANCE = "_CENTER_DISTANCE";
		public const string _COMMENTS = "_COMMENTS";
		public const string _DM_TRADEMARK = "_DM_TRADEMARK";
		public const string _IS_LIKE = "_IS_LIKE";
		public const string _LINK_IMG = "_LINK_IMG";
		public const string _MAP_X = "_MAP_X";
		public const string _MAP_Y = "_MAP_Y";
		public const string _MAP_Z = "_MAP_Z";
		public const string _MOBILE_PHONE = "_MOBILE_PHONE";
		public const string _NAME_IMG_VIEW = "_NAME_IMG_VIEW";
		public const string _POINT_RATING = "_POINT_RATING";
		public const string _PRICE_DEFAULT = "_PRICE_DEFAULT";
		public const string _PROVINCE_NAME = "_PROVINCE_NAME";
		public const string _REDUCED_PRICE = "_REDUCED_PRICE";
		public const string _REPRESENTATIVE = "_REPRESENTATIVE";
		public const string _REPRESENTATIVE_PHONE = "_REPRESENTATIVE_PHONE";
		public const string _STAR_RATING = "_STAR_RATING";
		public const string _SUM_LIKE = "_SUM_LIKE";
		public const string _SUPPLIER_ID = "_SUPPLIER_ID";
		public const string _SUPPLIER_NAME = "_SUPPLIER_NAME";
		public const string _SUPPLIER_TYPE_ID = "_SUPPLIER_TYPE_ID";
		public const string _TIME_CHECK_IN = "_TIME_CHECK_IN";
		public const string _TIME_CHECK_OUT = "_TIME_CHECK_OUT";
		public const string _WORK_PHONE = "_WORK_PHONE";
	}
}
