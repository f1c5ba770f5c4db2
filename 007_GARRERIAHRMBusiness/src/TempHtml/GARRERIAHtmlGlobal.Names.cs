// Names that TemplateHtm.cs read as GARRERIAHtmlGlobal.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class GARRERIAHtmlGlobal
	{
		public const string DATA_GARRERIA_COLUMNNAME = "DATA_GARRERIA_COLUMNNAME";
		public const string DATA_GARRERIA_FORMAT = "DATA_GARRERIA_FORMAT";
		public const string DATA_GARRERIA_TABLENAME = "DATA_GARRERIA_TABLENAME";
		public const string DISPLAY = "DISPLAY";
		public const string EMPTYSTRING = "EMPTYSTRING";
		public const string FTSTABLENAME = "FTSTABLENAME";
		public const string SPAN = "SPAN";
		public const string SPAN_CLOSE = "SPAN_CLOSE";
		public const string SPAN_OPEN = "SPAN_OPEN";
		public const string TABLE_EMPTY_DETAIL = "TABLE_EMPTY_DETAIL";
		public const string XI_NG = "XI_NG";
		public const string XI_NG_TEXT = "XI_NG_TEXT";
	}
}
