// Names that Rpt_Email_Rec_Determination.cs read as Rpt_Email_Rec_Determination.X.Y.
namespace GARRERIA.HRMBusiness.TempHtml
{
	public partial class Rpt_Email_Rec_Determination
	{
		public const string COMPANY_CODE = "COMPANY_CODE";
		public const string CONDITION = "CONDITION";
		public const string CONDITION1 = "CONDITION1";
		public const string DECLARATION_CONDITION = "DECLARATION_CONDITION";
		public const int DEFAULT_RECORD_ROW = 0;
		public const string GetScriptHTMLEmailDeclaration = "";
		public const string GetScriptHTMLEmailDetail = "";
		public const string PA_BACKGROUNDHEADER = "PA_BACKGROUNDHEADER";
		public const string PA_COMPANY_CODE = "PA_COMPANY_CODE";
		public const string PA_COMPANY_NAME = "PA_COMPANY_NAME";
		public const string PA_DATE_AND_TIME = "PA_DATE_AND_TIME";
		public const string PA_DATE_AND_TIME_HONDURAS = "PA_DATE_AND_TIME_HONDURAS";
		public const string PA_LOGIN_TIME = "PA_LOGIN_TIME";
		public const string PA_RECORD_COMPANY_CODE_ = "PA_RECORD_COMPANY_CODE_";
		public const string PA_ROW_COLOR = "PA_ROW_COLOR";
		public const string PA_SCRIPT_TABLE_DETAILS = "";
		public const string PA_SIGN_IN_NAME = "PA_SIGN_IN_NAME";
		public const string PA_USER_LOGON = "PA_USER_LOGON";
		public const string RPT_TEMPLATE_DETERMINATION = "RPT_TEMPLATE_DETERMINATION";
		public const string SQL_GET_TEMPLATE_DECLAR = "";
		public const string SYS_COMPANY_NAME = "SYS_COMPANY_NAME";
		public const string SYS_DATE_AND_TIME = "SYS_DATE_AND_TIME";
		public const string SYS_LOGIN_TIME = "SYS_LOGIN_TIME";
		public const string SYS_USER_LOGON = "SYS_USER_LOGON";
		public const string TAX_YEAR = "TAX_YEAR";
		public const string TEMPLATE_DETERMINATION_FILE_DETAIL_TABLE = "TEMPLATE_DETERMINATION_FILE_DETAIL_TABLE";
	}

	// The table Rpt_Email_Rec_Determination.cs loads as TempHtml.BSInforDecFile.TABLE_NAME.
	internal static class BSInforDecFile
	{
		public const string TABLE_NAME = "BSInforDecFile";
	}
}
