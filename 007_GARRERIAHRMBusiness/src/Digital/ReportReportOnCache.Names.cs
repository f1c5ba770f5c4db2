// Names that Dg_Statistics.cs read as ReportReportOnCache.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class ReportReportOnCache
	{
		public const string CACHE_GROUP_FIELDS = "CACHE_GROUP_FIELDS";
		public const string CACHE_OUT_STORE = "CACHE_OUT_STORE";
		public const string CACHE_OUT_STORE_ORDER = "CACHE_OUT_STORE_ORDER";
		public const string CACHE_SUM_FIELDS = "CACHE_SUM_FIELDS";
	}
}
