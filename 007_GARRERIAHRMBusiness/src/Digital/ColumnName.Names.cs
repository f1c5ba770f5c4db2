// Names that Dg_Statistics.cs read as ColumnName.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class ColumnName
	{
		public const string APPROVED_QTY = "APPROVED_QTY";
		public const string CHECK_HALL = "CHECK_HALL";
		public const string CLOSE_STATUS = "CLOSE_STATUS";
		public const string FROM_INDEX = "FROM_INDEX";
		public const string ID = "ID";
		public const string ITEM_ID = "ITEM_ID";
		public const string MAX_CACHE = "MAX_CACHE";
		public const string QTY = "QTY";
		public const string QUANTITY = "QUANTITY";
		public const string STATUS = "STATUS";
		public const string STATUS_NAME = "STATUS_NAME";
		public const string STOCK_DATE = "STOCK_DATE";
		public const string STOCK_QTY = "STOCK_QTY";
		public const string TANK_ID = "TANK_ID";
		public const string TO_INDEX = "TO_INDEX";
		public const string TRAN_DATE = "TRAN_DATE";
		public const string TRAN_TYPE = "TRAN_TYPE";
		public const string UNIT_ID = "UNIT_ID";
	}
}
