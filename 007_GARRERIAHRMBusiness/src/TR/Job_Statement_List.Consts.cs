// Names that StatementDataRow.cs read as Job_Statement_List.X.Y.
namespace GARRERIA.HRMBusiness.TR
{
	public partial class Job_Statement_List
	{
		public const string AMOUNT_USD = "AMOUNT_USD";
		public const string AMOUNT_VND = "AMOUNT_VND";
		public const string Client_Desc = "Client_Desc";
		public const string DAY_TOTAL = "DAY_TOTAL";
		public const string FEE = "FEE";
		public const string OPE = "OPE";
		public const string Pr_Key = "Pr_Key";
		public const string TAX_AMOUNT = "TAX_AMOUNT";
		public const string hdntxtSA_NO = "hdntxtSA_NO";
		public const string txtPAYMENT_DW_DATE = "txtPAYMENT_DW_DATE";
		public const string txtSTATEMENT_DATE = "";
		public const string txt_NOTE = "txt_NOTE";
	}
}
