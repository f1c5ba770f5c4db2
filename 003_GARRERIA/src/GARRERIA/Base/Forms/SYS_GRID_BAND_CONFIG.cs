namespace GARRERIA.Base.Forms
{
	/// <summary>
	/// Column names of SYS_GRID_BAND_CONFIG, each the name it states.
	/// </summary>
	public static partial class SYS_GRID_BAND_CONFIG
	{
		public const string ACTIVE = "ACTIVE";
		public const string BASE_IMPORT = "BASE_IMPORT";
		public const string CATEGORY = "CATEGORY";
		public const string CODE = "CODE";
		public const string CODE_NAME = "CODE_NAME";
		public const string COMPANY_CODE = "COMPANY_CODE";
		public const string CRT_BY = "CRT_BY";
		public const string CRT_DATE = "CRT_DATE";
		public const string CRT_HOUR = "CRT_HOUR";
		public const string CRT_NET_IP = "CRT_NET_IP";
		public const string MEMO = "MEMO";
		public const string SEQ = "SEQ";
		public const string SYS_CD = "SYS_CD";
		public const string UNIT_CODE = "UNIT_CODE";
		public const string UPDATED = "UPDATED";
		public const string UPDATED_BY = "UPDATED_BY";
		public const string UPDATED_BY_DATE = "UPDATED_BY_DATE";
		public const string VERSION = "VERSION";
	}
}
