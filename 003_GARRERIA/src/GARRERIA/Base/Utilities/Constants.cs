namespace GARRERIA.Base.Utilities
{
	/// <summary>
	/// Column names, flags, button tags and message ids of the security screens, each the name it
	/// states. PCC_* are packed texts whose payload is not in the source tree: they read empty,
	/// as do the separators and sizes the tree does not state.
	/// </summary>
	public static partial class Constants
	{
		public const string UserID = "UserID";
		public const string PaperSizeFull = "PaperSizeFull";
		public const string TOKEN1 = "TOKEN1";
		public const string TOTP16 = "TOTP16";
		public const string USER_LOGIN_NAME = "USER_LOGIN_NAME";
		public const string USER_LOGIN_NAME2 = "USER_LOGIN_NAME2";
		public const string TOKEN_DATE = "TOKEN_DATE";
		public const string TOKEN_EXPIRED_DATE = "TOKEN_EXPIRED_DATE";
		public const string TOKEN_NUMBER_OF_TIMES = "TOKEN_NUMBER_OF_TIMES";
		public const string TOKEN_DAYS = "TOKEN_DAYS";
		public const string ButtonCode = "ButtonCode";
		public const string MAC = "MAC";
		public const string KeyActive = "KeyActive";
		public const string AliasName = "AliasName";
		public const string TimeoutInterval = "TimeoutInterval";
		public const string ActiveStatus = "ActiveStatus";
		public const string NumberOfTimes = "NumberOfTimes";
		public const string InActiveDate = "InActiveDate";
		public const string COL_COLNAME = "COLNAME";
		public const bool C_ACTIVE = true;
		public const bool C_DEACTIVE = false;
		public const bool C_NOT_FIRST = false;
		public const bool C_NO_FORCE_LINE = false;
		public static readonly int C_COLUMN_PANEL_HEIGHT;
		public static readonly string C_SEARCH_WORD_LAZY_VIEW = string.Empty;
		public const string TAG_CLOSE = "TAG_CLOSE";
		public const string TAG_DELETE = "TAG_DELETE";
		public const string TAG_EDITSAVE = "TAG_EDITSAVE";
		public const string TAG_SAVEAS = "TAG_SAVEAS";
		public static readonly string PCC_20100 = string.Empty;
		public static readonly string PCC_31556 = string.Empty;
		public static readonly string PCC_32977 = string.Empty;
		public static readonly string PCC_32979 = string.Empty;
		public static readonly string PCC_32983 = string.Empty;
		public static readonly string PCC_63198 = string.Empty;
		public static readonly string PCC_63202 = string.Empty;
		public static readonly string PCC_63206 = string.Empty;
		public static readonly string PCC_63210 = string.Empty;
		public static readonly string PCC_63214 = string.Empty;
		public static readonly string PCC_63218 = string.Empty;
		public static readonly string PCC_63222 = string.Empty;
		public static readonly string PCC_63226 = string.Empty;
		public static readonly string PCC_63230 = string.Empty;
		public static readonly string PCC_63234 = string.Empty;
		public static readonly string PCC_63238 = string.Empty;
		public static readonly string PCC_63242 = string.Empty;
		public static readonly string PCC_63246 = string.Empty;
		public static readonly string PCC_63250 = string.Empty;
		public static readonly string PCC_63254 = string.Empty;
		public static readonly string PCC_63258 = string.Empty;
		public static readonly string PCC_63262 = string.Empty;
		public static readonly string PCC_63266 = string.Empty;
		public static readonly string PCC_63270 = string.Empty;
		public static readonly string PCC_63293 = string.Empty;
		public static readonly string PCC_63299 = string.Empty;
		public static readonly string PCC_63303 = string.Empty;
		public static readonly string PCC_63304 = string.Empty;
		public static readonly string PCC_63308 = string.Empty;
		public static readonly string PCC_63311 = string.Empty;
		public static readonly string PCC_63337 = string.Empty;
		public static readonly string PCC_63343 = string.Empty;
		public static readonly string PCC_103602 = string.Empty;
		public static readonly string PCC_111664 = string.Empty;
		public static readonly string PCC_119298 = string.Empty;
		public static readonly string PCC_328098 = string.Empty;
		public static readonly string PCC_334903 = string.Empty;
		public static readonly string PCC_334907 = string.Empty;
		public static readonly string PCC_334911 = string.Empty;
		public static readonly string PCC_334915 = string.Empty;
		public static readonly string PCC_334919 = string.Empty;
		public static readonly string PCC_334923 = string.Empty;
		public static readonly string PCC_334927 = string.Empty;
		public static readonly string PCC_334931 = string.Empty;
		public static readonly string PCC_334934 = string.Empty;
		public static readonly string PCC_334937 = string.Empty;
		public static readonly string PCC_334941 = string.Empty;
		public static readonly string PCC_334948 = string.Empty;
		public static readonly string PCC_335002 = string.Empty;
		public static readonly string PCC_335107 = string.Empty;
		public static readonly string PCC_335163 = string.Empty;

		public static class Caption
		{
			public const string COPIED_TO_CLIPBOARD = "COPIED_TO_CLIPBOARD";
			public const string COPIED_TO_CLIPBOARD_ENG = "COPIED_TO_CLIPBOARD_ENG";
		}

		/// <summary>The columns of SYS_APP_CONFIG, each the name it states.</summary>
		public static class Sys_APP_CONFIG
		{
			public const string APP_ID = "APP_ID";
			public const string APP_CONFIG = "APP_CONFIG";
			public const string CHANNEL_CONFIG = "CHANNEL_CONFIG";
			public const string DESCRIPTION = "DESCRIPTION";
			public const string LAST_MODIFIED_BY = "LAST_MODIFIED_BY";
			public const string LAST_MODIFIED_ON = "LAST_MODIFIED_ON";
		}

		public static class Forms
		{
			public static class Fields
			{
				public const string DESCRIPTION = "DESCRIPTION";
				public const string FUNCTION_ID = "FUNCTION_ID";
				public const string FUNCTION_MESSAGE = "FUNCTION_MESSAGE";
				public const string FUNCTION_NAME = "FUNCTION_NAME";
				public const string HELPTEXT = "HELPTEXT";
				public const string ISFAVORITE = "ISFAVORITE";
				public const string ISSYSTEM = "ISSYSTEM";
				public const string MODULE_ID = "MODULE_ID";
			}
			public static class SecFunction
			{
				public const string ENG_NAME = "ENG_NAME";
				public const string FUNCTION_TYPE_ID = "FUNCTION_TYPE_ID";
				public const string ISENG = "ISENG";
				public const string IS_OBJECT = "IS_OBJECT";
				public const string IS_PUBLIC_ACCESS = "IS_PUBLIC_ACCESS";
				public const string PARENT_FUNCTION_ID = "PARENT_FUNCTION_ID";
				public const string PARENT_MODULE_ID = "PARENT_MODULE_ID";
				public const string STAUS = "STAUS";

				/// <summary>The column name of a field of the table.</summary>
				public static string GetFiledName(string field)
				{
					return field;
				}
			}
			public static class SecUser
			{
				public const string ALLOW_NOT_BACKUP_DAY = "ALLOW_NOT_BACKUP_DAY";
				public const string ALLOW_VIEW_SHORT_KEY = "ALLOW_VIEW_SHORT_KEY";
				public const string PERSONALIZED_VIEW = "PERSONALIZED_VIEW";

				/// <summary>The column name of a field of the table.</summary>
				public static string GetFiledName(string field)
				{
					return field;
				}
			}
			public static class Sec_Function_New
			{
				public const string GROUP_LICENSE = "GROUP_LICENSE";
				public const string TABLE_NAME = "SEC_FUNCTION_NEW";
			}
		}
	}
}
