namespace GARRERIA.Base.Business
{
	/// <summary>
	/// The columns of the data log, each the name it states. The key column's name and whether it
	/// counts up by itself are not in the source tree (empty, no).
	/// </summary>
	public partial class Data_Log
	{
		public const string FIELD_VALUE = "VALUE";
		public const string FIELD_STATUS = "STATUS";
		public const string FIELD_TABLENAME = "TABLENAME";
		public const string FIELD_URGENT = "URGENT";
		public const string FIELD_USER_ID = "USER_ID";
		public const string FIELD_USER_CODE = "USER_CODE";
		public const string FIELD_LOGDATE = "LOGDATE";
		public const string FIELD_REMARK = "REMARK";
		public static readonly string TableKey = string.Empty;
		public static readonly bool TableKey_AutoInc;
	}
}
