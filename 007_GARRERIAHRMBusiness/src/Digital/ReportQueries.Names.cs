// Names that Dg_Statistics.cs read as ReportQueries.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class ReportQueries
	{
		public const string FILTER_ID = "FILTER_ID";
		public const string FILTER_TANK_CODE = "FILTER_TANK_CODE";
		public const string SELECT_DETAIL_MMCACHE_ORDER = "SELECT_DETAIL_MMCACHE_ORDER";
		public const string SQL_DG_STATISTICS_DATA_FOODPRICE = "";
		public const string SQL_ITEM_STOCK_TRAN = "";
		public const string SQL_LIST_STOCK = "";
		public const string SQL_SELECT_CACHE = "";
		public const string SQL_SELECT_CACHE_ORDER = "";
		public const string SQL_SELECT_TANK = "";
		public const string WHERE_ITEM_ID = "WHERE_ITEM_ID";
		public const string WHERE_ITEM_LIST_INFO = "WHERE_ITEM_LIST_INFO";
	}
}
