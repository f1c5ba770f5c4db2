// Names that Mes_Po_Detail_Attr.cs read as Constants.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class Constants
	{
		public const string DB_TABLE_STATUS = "DB_TABLE_STATUS";
		public const string MES_DELETE_BY = "MES_DELETE_BY";
		public const string MES_DELETE_DATE = "MES_DELETE_DATE";
		public const string MES_DOC_CODE = "MES_DOC_CODE";
		public const string MES_DOC_DATE = "MES_DOC_DATE";
		public const string MES_END_DATE = "MES_END_DATE";
		public const string MES_MACHINE_KEY = "MES_MACHINE_KEY";
		public const string MES_NON_DELETED = "MES_NON_DELETED";
		public const string MES_NOTE = "MES_NOTE";
		public const string MES_PO_DETAIL = "MES_PO_DETAIL";
		public const string MES_PO_DETAIL_ATTR = "MES_PO_DETAIL_ATTR";
		public const string MES_PO_DETAIL_ATTR_KEY = "MES_PO_DETAIL_ATTR_KEY";
		public const string MES_PO_DETAIL_CODE = "MES_PO_DETAIL_CODE";
		public const string MES_PO_DETAIL_KEY = "MES_PO_DETAIL_KEY";
		public const string MES_PR = "MES_PR";
		public const string MES_PR_KEY = "MES_PR_KEY";
		public const string MES_SORTING = "MES_SORTING";
		public const string MES_SORTING_NAME = "MES_SORTING_NAME";
		public const string MES_STATUS_ID = "MES_STATUS_ID";
		public const string MES_TOTAL_AMOUNT = "MES_TOTAL_AMOUNT";
		public const string MES_TOTAL_AMOUNT_REAL = "MES_TOTAL_AMOUNT_REAL";
		public const string MES_TOTAL_AMOUNT_REMAIN = "MES_TOTAL_AMOUNT_REMAIN";
		public const string MES_TOTAL_AMOUNT_USED = "MES_TOTAL_AMOUNT_USED";
		public const string MES_TRANS_TYPE_ID = "MES_TRANS_TYPE_ID";
		public const string PR_NAME = "PR_NAME";
		public const string TABLE_SECURITY_OBJECT = "TABLE_SECURITY_OBJECT";
	}
}
