// Names that Dg_Statistics.cs read as ReportQueries.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class ReportQueries
	{
		public const string SQL_DG_STATISTICS_DATA_FOODPRICE = "";
		public const string SQL_ITEM_STOCK_TRAN = "";
		public const string SQL_LIST_STOCK = "";
		public const string SQL_SELECT_CACHE = "";
		public const string SQL_SELECT_CACHE_ORDER = "";
		public const string SQL_SELECT_TANK = "";
	}
}
