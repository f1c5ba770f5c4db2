// Names that TemplateHtm.cs read as GARRERIADatasetGlobal.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class GARRERIADatasetGlobal
	{
		public const string COLUMN_NAME = "COLUMN_NAME";
		public const string DATA_TYPE = "DATA_TYPE";
		public const string GRID_CAPTION = "GRID_CAPTION";
		public const string GRID_REPORT_FILE_NAME = "GRID_REPORT_FILE_NAME";
		public const string GRID_TABLE_NAME = "GRID_TABLE_NAME";
		public const string GRID_TRANS_METHOD = "GRID_TRANS_METHOD";
		public const string STRTITLE = "STRTITLE";
		public const string SYS_FORM_TYPE_FIELD = "SYS_FORM_TYPE_FIELD";
		public const string TABLE_NAME = "GARRERIADatasetGlobal";
	}
}
