namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Table and column names of SYS_COMMENTS and SYS_DATASOURCE: a table member is the table's name, a
	/// TABLE_COLUMN member the column's name. SQL_STRING_EMPTY is not in the source tree (empty).
	/// </summary>
	public static partial class AD
	{
		public static readonly string SQL_STRING_EMPTY = string.Empty;
		public const string SYS_COMMENTS = "SYS_COMMENTS";
		public const string SYS_COMMENTS_COMMENT = "COMMENT";
		public const string SYS_COMMENTS_CTM_TIME = "CTM_TIME";
		public const string SYS_COMMENTS_CTM_USER = "CTM_USER";
		public const string SYS_COMMENTS_FIELD_NAME = "FIELD_NAME";
		public const string SYS_COMMENTS_GROUP = "GROUP";
		public const string SYS_COMMENTS_KEY_TABLE = "KEY_TABLE";
		public const string SYS_COMMENTS_NAME_FORM = "NAME_FORM";
		public const string SYS_COMMENTS_PARENT_ID = "PARENT_ID";
		public const string SYS_COMMENTS_STATUS = "STATUS";
		public const string SYS_COMMENTS_USERNAME = "USERNAME";
		public const string SYS_COMMENTS_WF_ID = "WF_ID";
		public const string SYS_COMMENTS_WF_STEP_ID = "WF_STEP_ID";
		public const string SYS_DATASOURCE = "SYS_DATASOURCE";
		public const string SYS_DATASOURCE_DATASOURCE_NAME = "DATASOURCE_NAME";
		public const string SYS_DATASOURCE_DATASOURCE_TYPE = "DATASOURCE_TYPE";
		public const string SYS_DATASOURCE_DES = "DES";
		public const string SYS_DATASOURCE_QUERY_SQL = "QUERY_SQL";
	}
}
