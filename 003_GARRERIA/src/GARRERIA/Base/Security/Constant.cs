namespace GARRERIA.Base
{
	/// <summary>
	/// Names the security and report code shares: parameter and column names, system-variable and
	/// table names, and message ids, each the name it states. The comment length limit is not in
	/// the source tree (zero).
	/// </summary>
	public static partial class Constant
	{
		public const int ZeroInt = 0;
		public const int One = 1;
		public static readonly int CommentLength;
		public const string STR_SPACE = " ";
		public const string FORMAT_DD = "dd";
		public const string FORMAT_YMD = "yyyyMMdd";
		public const string FORMAT_YMD2 = "yyyy/MM/dd";
		public const string PARAM_ADDRESS = "PARAM_ADDRESS";
		public const string PARAM_BRCODE = "PARAM_BRCODE";
		public const string PARAM_BRNAME = "PARAM_BRNAME";
		public const string PARAM_COMPANY = "PARAM_COMPANY";
		public const string PARAM_DATE = "PARAM_DATE";
		public const string PARAM_DAY = "PARAM_DAY";
		public const string PARAM_DAY_END = "PARAM_DAY_END";
		public const string PARAM_DAY_START = "PARAM_DAY_START";
		public const string PARAM_FTSMC = "PARAM_FTSMC";
		public const string PARAM_FTSTT = "PARAM_FTSTT";
		public const string PARAM_MONTH = "PARAM_MONTH";
		public const string PARAM_TREASURER = "PARAM_TREASURER";
		public const string PARAM_USER = "PARAM_USER";
		public const string PARAM_USERNAME = "PARAM_USERNAME";
		public const string PARAM_YEAR = "PARAM_YEAR";
		public const string SYS_ADDRESS = "SYS_ADDRESS";
		public const string SYS_BRCODE = "SYS_BRCODE";
		public const string SYS_BRNAME = "SYS_BRNAME";
		public const string SYS_CHUCNANGHETHONG = "SYS_CHUCNANGHETHONG";
		public const string TABLE_SEC_USER = "SEC_USER";
		public const string TABLE_SEC_USER_GROUP = "SEC_USER_GROUP";
		public const string TABLE_SEC_USER_GROUP_OBJECT = "SEC_USER_GROUP_OBJECT";
		public const string Del_Stat_Col = "Del_Stat_Col";
		public const string Ins_Stat_Col = "Ins_Stat_Col";
		public const string Upd_Stat_Col = "Upd_Stat_Col";
		public const string Temp_Stat_Col = "Temp_Stat_Col";
		public const string ErrResult = "ErrResult";
		public const string LocalMACAddress = "LocalMACAddress";
		public const string LocalUserName = "LocalUserName";
		public const string PKeyTable = "PKeyTable";
		public const string ErrUpdateFromServerString2 = "ErrUpdateFromServerString2";
		public const string NotAccessibleString = "NotAccessibleString";
		public const string SystemUserIdString = "SystemUserIdString";
	}
}
