// Names that Dg_Statistics.cs read as NameField.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class NameField
	{
		public const string ACTUAL_EXPORT = "ACTUAL_EXPORT";
		public const string ACTUAL_IMPORT = "ACTUAL_IMPORT";
		public const string BALANCE = "BALANCE";
		public const string BEING_FEED_ARRIVED = "BEING_FEED_ARRIVED";
		public const string BEING_FEED_NOT_ARRIVED = "BEING_FEED_NOT_ARRIVED";
		public const string DAILY_AVERAGE = "DAILY_AVERAGE";
		public const string EXPORT = "EXPORT";
		public const string FROM_DATECACHE = "FROM_DATECACHE";
		public const string F_NT = "F_NT";
		public const string IMPORT = "IMPORT";
		public const string INDEX = "INDEX";
		public const string IN_OUT_TRAN_TYPE = "IN_OUT_TRAN_TYPE";
		public const string ITEM_ID = "ITEM_ID";
		public const string REQUEST = "REQUEST";
		public const string REQUEST_EXPORT = "REQUEST_EXPORT";
		public const string SUPPLY = "SUPPLY";
		public const string TD_5028 = "";
		public const string TOTAL_IMPORT = "TOTAL_IMPORT";
		public const string TO_DATECACHE = "TO_DATECACHE";
		public const string UNIT_ID = "UNIT_ID";
	}
}
