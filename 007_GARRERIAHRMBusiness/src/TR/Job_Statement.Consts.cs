// Names that StatementDataRow.cs read as Job_Statement.X.Y.
namespace GARRERIA.HRMBusiness.TR
{
	public partial class Job_Statement
	{
		public const string Pr_Key = "Pr_Key";
		public const string hdntxtSA_NO = "hdntxtSA_NO";
		public const string txtPAYMENT_DW_DATE = "txtPAYMENT_DW_DATE";
		public const string txtSTATEMENT_DATE = "";
		public const string txt_NOTE = "txt_NOTE";
	}
}
