namespace GARRERIA.Base
{
	/// <summary>
	/// Names the report viewer lays out a template report with: the columns of its template table
	/// and of sys_reportfield, the table style, the cell name prefix and the bound property.
	/// </summary>
	public static class GlobalConstant
	{
		public const string COL_PARENTSERI = "PARENTSERI";
		public const string COL_CONDITION = "CONDITION";
		public const string COL_NAME = "NAME";
		public const string COL_STT = "STT";
		public const string COL_COLNAME = "COLNAME";
		public const string FORMAT = "FORMAT";
		public const string ISDISPLAYHEAD = "ISDISPLAYHEAD";
		public const string ISSUMMARYCOLUMN = "ISSUMMARYCOLUMN";
		public const string SUMMARYTEXT = "SUMMARYTEXT";
		public const string CBONDETAIL = "CBONDETAIL";
		public const string XR_TABLE_STYLE = "BorderStyle2";
		public const int XR_TABLE_CELL_POSITION = 0;
		public const string ALIGN_CENTER = "center";
		public const string TEXT = "Text";
		public const string PREFIX = "cell";
		public const string TITLE_KEY = "TITLE_KEY";
		public const string RECORD_ID = ": ";
		public const string MSG_CODE_INVENTORY = "MSG_CODE_INVENTORY";
		public const string REPORT_PRINT_CONTINUOUSKIT = "Continuous";

		public static class XRFUNCTIONFORMAT
		{
			public const string XRMONEY = "XRMONEY";
		}

		public static class MA_DM
		{
			public const string COLNAME_NKC = "";
		}
	}
}
