// Members that Dg_Statistics reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Digital
{
	public partial class Dg_Statistics
	{
		public const string SQL_DG_STATISTICS_DATA_EX = "";
		public const string SQL_DG_STATISTICS_DATA_EX_IMPORT = "";
		public const string SQL_DG_STATISTICS_DATA_EX_IMPORT_GROUP = "";
		public const string SQL_DG_STATISTICS_DATA_EX_MM = "";
		public const string SQL_DG_STATISTICS_DATA_EX_STOCK = "";
		public const string SQL_DG_STATISTICS_ITEM = "";
	}
}
