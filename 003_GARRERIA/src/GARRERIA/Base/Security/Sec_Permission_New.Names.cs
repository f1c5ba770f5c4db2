namespace GARRERIA.Base.Security
{
	/// <summary>
	/// Column and table names of the permission tables, each the name it states.
	/// </summary>
	public static partial class Sec_Permission_New_Fname
	{
		public const string COMMENTS = "COMMENTS";
		public const string FUNC_TYPE = "FUNC_TYPE";
		public const string GROUP_ID = "GROUP_ID";
		public const string INSERT_BY = "INSERT_BY";
		public const string INSERT_MAC = "INSERT_MAC";
		public const string INSERT_TERMINAL = "INSERT_TERMINAL";
		public const string IS_ACTIVE = "IS_ACTIVE";
		public const string MODULE_ID = "MODULE_ID";
		public const string MODULE_NAME = "MODULE_NAME";
		public const string NAME = "NAME";
		public const string PROJECT_ID = "PROJECT_ID";
		public const string TYPE = "TYPE";
		public const string USER_GROUP_ID = "USER_GROUP_ID";
	}

	/// <summary>
	/// Column and table names of the permission tables, each the name it states.
	/// </summary>
	public static partial class TableName_Dic
	{
		public const string DM_ORGANIZATION = "DM_ORGANIZATION";
		public const string DM_ORGANIZATION_PROPERTY = "DM_ORGANIZATION_PROPERTY";
		public const string HR_ORGANIZATION = "HR_ORGANIZATION";
		public const string HR_ORGANIZATION_FIELDLIST = "HR_ORGANIZATION_FIELDLIST";
		public const string SEC_USER = "SEC_USER";
		public const string SEC_USER_FIELDLIST = "SEC_USER_FIELDLIST";
		public const string SEC_USER_GROUP = "SEC_USER_GROUP";
	}

	/// <summary>
	/// Column and table names of the permission tables, each the name it states.
	/// </summary>
	public static partial class Sec_Permission_NEW_Web_Procname
	{
		public const string COMMENT = "COMMENT";
		public const string FUNC_TYPE = "FUNC_TYPE";
		public const string MODULE_ID = "MODULE_ID";
		public const string NAME = "NAME";
		public const string T1 = "T1";
	}

	/// <summary>
	/// Column and table names of the permission tables, each the name it states.
	/// </summary>
	public static partial class Sec_Permission_New_Id
	{
		public const string REPORT = "REPORT";
	}
}
