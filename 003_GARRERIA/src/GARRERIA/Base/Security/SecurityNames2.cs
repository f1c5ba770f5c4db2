namespace GARRERIA.Base.Security
{
	/// <summary>
	/// Parameter names of the permission report (user, group and company fields), each the name it states.
	/// </summary>
	public static partial class SysConfigsInfo
	{
		public const string CompAddress = "CompAddress";
		public const string CompFax = "CompFax";
		public const string CompName = "CompName";
		public const string CompPhone = "CompPhone";
		public const string CompTaxno = "CompTaxno";
		public const string UserGroup = "UserGroup";
		public const string UserId = "UserId";
	}

	/// <summary>
	/// Column names of the user-group list, each the name it states.
	/// </summary>
	public static partial class CUSR_GROU
	{
		public const string DESCRIPTION = "DESCRIPTION";
		public const string FLAG_ACTI = "FLAG_ACTI";
		public const string GROUP = "GROUP";
		public const string USER_ = "USER_";
		public const string USER_NAME = "USER_NAME";
	}
}

namespace GARRERIA.Base.Security
{
	/// <summary>
	/// Column names of the user table and of the selected-employee rows, each the name it states.
	/// </summary>
	public static partial class CNFG_USER
	{
		public const string USER_NAME = "USER_NAME";
	}

	public static partial class CPLA_PRSN
	{
		public const string USER_ = "USER_";
	}
}

namespace GARRERIA.Base.Security
{
	/// <summary>
	/// The data-group tables, each the name it states.
	/// </summary>
	internal static class Sec_DataGroup
	{
		public const string TABLE_NAME_TRANS = "Sec_DataGroup_Trans";
	}
}
