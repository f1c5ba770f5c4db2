// Names that His_Partner_Rate.cs read as baseSQLStatementRef.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class baseSQLStatementRef
	{
		public const string CONDITION_RATE_BASE_SEARCH = "CONDITION_RATE_BASE_SEARCH";
		public const string PARTNET_RATE_BASE = "PARTNET_RATE_BASE";
		public const string PARTNET_RATE_UPDATE = "PARTNET_RATE_UPDATE";
	}
}
