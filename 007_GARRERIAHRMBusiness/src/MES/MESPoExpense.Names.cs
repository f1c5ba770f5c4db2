// Names that MES_Po_Expense.cs read as MESPoExpense.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class MESPoExpense
	{
		public const string BYPRID_CONDITION = "BYPRID_CONDITION";
		public const string CUS_KEY = "CUS_KEY";
		public const string GOO_KEY = "GOO_KEY";
		public const string MAT_KEY = "MAT_KEY";
		public const string PO_KEY = "PO_KEY";
		public const string PO_PRICE = "PO_PRICE";
		public const string PROCEDURE_SELECT_M = "PROCEDURE_SELECT_M";
		public const string PRODUCTION_DATE = "PRODUCTION_DATE";
		public const string QUANTITY = "QUANTITY";
		public const string SQL_SELECT_DETAIL_1 = "";
		public const string SQL_SELECT_DETAIL_2 = "";
		public const string SQL_SELECT_DETAIL_3 = "";
		public const string SQL_SELECT_DETAIL_4 = "";
		public const string SQL_SELECT_DETAIL_5 = "";
		public const string SQL_SELECT_DETAIL_6 = "";
		public const string SUP_KEY = "SUP_KEY";
		public const string TABLE_NAME = "MESPoExpense";
	}
}
