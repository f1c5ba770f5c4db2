// Table, view, column, system-variable and group names that FrmOption reads through these classes;
// each constant is the name it stands for.
namespace GARRERIA.ShareUI.Common
{
	internal static class TableList
	{
		public const string DATA_CORPORATION = "DATA_CORPORATION";
		public const string DATA_INVOICE_TYPE = "DATA_INVOICE_TYPE";
		public const string DATA_LANGUAGE = "DATA_LANGUAGE";
		public const string VIEW_GUI_INVOICE_PREFIX_SETTING_LIST_USE = "VIEW_GUI_INVOICE_PREFIX_SETTING_LIST_USE";
		public const string VIEW_GUI_LANGUAGE = "VIEW_GUI_LANGUAGE";
		public const string VIEW_GUI_LOGIN_MAP = "VIEW_GUI_LOGIN_MAP";
	}

	internal static class ViewColumn
	{
		public static class DAT_CORPORATION
		{
			public const string CORPORATIONID = "CORPORATIONID";
			public const string CORPORATIONNAME = "CORPORATIONNAME";
		}
		public static class VW_GUI_LANGUAGE
		{
			public const string LANGUAGECODE = "LANGUAGECODE";
		}
		public static class VW_GUI_LOGIN_MAP
		{
			public const string GUINAME = "GUINAME";
		}
	}

	internal static class ColumnList
	{
		public static class OPT_DATEPARAM
		{
			public const string ENDDATE = "ENDDATE";
			public const string STARTDATE = "STARTDATE";
		}
		public static class OPT_FILLINGTYPE
		{
			public const string CURRENTDATE = "CURRENTDATE";
			public const string ENDDATE = "ENDDATE";
			public const string LASTDATE = "LASTDATE";
		}
		public static class OPT_WORKINGDATE
		{
			public const string RESERVEDATE = "RESERVEDATE";
			public const string SALEDATE = "SALEDATE";
		}
	}

	internal static class SystemVarsList
	{
		public const string SYS_TKW_IFORCE_DEMO = "SYS_TKW_IFORCE_DEMO";
	}

	internal static class OperatorGroup
	{
		public const string USER_GROUP_ADMIN = "USER_GROUP_ADMIN";
	}

	internal static class FunctionList
	{
		public static class GEN_CORPORATION
		{
			public const string NAME = "NAME";
			public const string SKIP_INVALID_PRODUCT_LIST_CHECK = "SKIP_INVALID_PRODUCT_LIST_CHECK";
		}
	}
}
