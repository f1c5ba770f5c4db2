// Names that Dg_Statistics.cs read as Report_Queries.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class Report_Queries
	{
		public const string SQL_GET_MAX = "";
		public static class ReportQueries
		{
			public const string ORDER_BY = "";
			public const string SELECT_ITEM_LIST_INFO_1 = "SELECT_ITEM_LIST_INFO_1";
		}
	}
}
