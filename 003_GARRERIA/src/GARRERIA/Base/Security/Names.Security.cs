namespace GARRERIA.Base.Security
{
	/// <summary>
	/// Ids of the permission screens, each its own name.
	/// </summary>
	public static partial class FTSIDCommon
	{
		public const string COMMON_NEW = "COMMON_NEW";
		public const string PROJECT_ACCOUNT = "PROJECT_ACCOUNT";
	}

	/// <summary>
	/// Message ids of the permission screen, each its own name.
	/// </summary>
	public static partial class GARRERIAMessageType
	{
		public const string CHECK_PERMISSION = "CHECK_PERMISSION";
		public const string LOADED_PERMISSION = "LOADED_PERMISSION";
		public const string LOADED_USER = "LOADED_USER";
		public const string SETUP_PERMISSION = "SETUP_PERMISSION";
	}

	/// <summary>
	/// Column names of the permission screen, each the name it states.
	/// </summary>
	public static partial class GARRERIASecurityColumnName
	{
		public const string GroupID = "GroupID";
		public const string ProjectIds = "ProjectIds";
	}

	/// <summary>
	/// Column names of SEC_FUNCTION, each the name it states.
	/// </summary>
	public static partial class Sec_Function_Table_Column
	{
		public const string FUNCTION_ID = "FUNCTION_ID";
	}

	/// <summary>
	/// Column names of the user-group list, each the name it states.
	/// </summary>
	public static partial class SecUserGroupinfo
	{
		public const string UserGroup = "UserGroup";
	}

	/// <summary>
	/// Kinds of sent e-mail; stored as a number in SEND_BY_AUTO (AUTO = the flag set).
	/// </summary>
	public enum SentEmailType
	{
		AUTO = 1
	}
}

namespace GARRERIA.Base.Security
{
	/// <summary>
	/// Print versions of the user-account report (its numberblank argument); the source does not
	/// state the number of the standard version (0).
	/// </summary>
	internal static class FormPrintVersion
	{
		public const int STANDARD = 0;
	}
}
