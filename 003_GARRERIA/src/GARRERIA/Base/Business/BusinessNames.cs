namespace GARRERIA.Base.Business
{
	/// <summary>
	/// Names of the master table of the e-mail configuration, each the name it states.
	/// </summary>
	public static partial class GARRERIAMaster_Table_Header
	{
		public const string _Name = "Name";
		public const string _Path = "Path";
		public const string _TableName = "TableName";
	}

	/// <summary>
	/// Table DM_COMMUNICATE_CONFIG and its column names.
	/// </summary>
	public static partial class DM_COMMUNICATE_CONFIG
	{
		public const string COLUMN_AGENT_CODE = "AGENT_CODE";
		public const string COLUMN_BUDGET = "BUDGET";
		public const string COLUMN_COMMUNICATE_CODE = "COMMUNICATE_CODE";
		public const string COLUMN_COMMUNICATE_NAME = "COMMUNICATE_NAME";
		public const string COLUMN_CREATE_BY = "CREATE_BY";
		public const string COLUMN_CREATE_DATE = "CREATE_DATE";
		public const string COLUMN_FLG_ACTIVE = "FLG_ACTIVE";
		public const string COLUMN_MEANING = "MEANING";
		public const string COLUMN_ORDER = "ORDER";
		public const string COLUMN_TEMPLATE = "TEMPLATE";
		public const string COLUMN_TYPE_ACTION = "TYPE_ACTION";
		public const string TABLE_NAME = "DM_COMMUNICATE_CONFIG";
	}
}

namespace GARRERIA.Base.Business
{
	/// <summary>
	/// The section lookup of the e-mail configuration: the same DataSet table as the table header
	/// (the form keys the header table on its NAME column).
	/// </summary>
	internal static class GARRERIAHr_Section
	{
		public const string _TableName = GARRERIAMaster_Table_Header._TableName;
	}

	/// <summary>
	/// The separator that wraps each segment of a header path ("_A_B_").
	/// </summary>
	internal static class SystemVariable
	{
		public const string Lowline = "_";
	}
}
