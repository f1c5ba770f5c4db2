// Names that Dm_Assets_Statistics.cs read as DatabaseFieldTable.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class DatabaseFieldTable
	{
		public const string EXT_LIST_VALUE = "EXT_LIST_VALUE";
		public const string MTDM_EXTLIST_INFO_TTLT = "MTDM_EXTLIST_INFO_TTLT";
		public const string MT_DM_SUPPLIER = "MT_DM_SUPPLIER";
		public const string MT_TICKET = "MT_TICKET";
		public const string MT_TICKET_JOB_HISTORY = "MT_TICKET_JOB_HISTORY";
		public const string USERS = "USERS";
		public const string WORKING_STATUS = "WORKING_STATUS";
	}
}
