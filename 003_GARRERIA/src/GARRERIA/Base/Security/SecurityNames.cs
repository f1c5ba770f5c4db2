namespace GARRERIA.Base.Security
{
	/// <summary>
	/// The permission table of the user list and its column names, each the name it states.
	/// </summary>
	public static partial class GARRERIATableType
	{
		public const string COL_Active = "Active";
		public const string COL_Email = "Email";
		public const string COL_Org_Id = "Org_Id";
		public const string COL_Password = "Password";
		public const string COL_UserGroup = "UserGroup";
		public const string COL_User_Id = "User_Id";
		public const string COL_User_Name = "User_Name";
		public const string OACOL_EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string SECUSER_PERMISSION = "SECUSER_PERMISSION";
	}

	/// <summary>
	/// Message ids of the permission tabs, each its own name.
	/// </summary>
	public static partial class GARRERIAMsgInfo
	{
		public const string CRUD_OneTable = "CRUD_OneTable";
		public const string CRUD_OneTableDesc = "CRUD_OneTableDesc";
		public const string Config_Child = "Config_Child";
		public const string Config_ChildDesc = "Config_ChildDesc";
		public const string Other1 = "Other1";
		public const string Other1Desc = "Other1Desc";
		public const string Other2 = "Other2";
		public const string Other2Desc = "Other2Desc";
		public const string Other3 = "Other3";
		public const string Other3Desc = "Other3Desc";
		public const string TabName_HR_Account = "TabName_HR_Account";
		public const string TabName_New = "TabName_New";
	}

	/// <summary>
	/// Column and parameter names of the user list, each the name it states.
	/// </summary>
	public static partial class SecUserInfo
	{
		public const string UserGroup = "UserGroup";
		public const string UserId = "UserId";
	}

	/// <summary>
	/// Display switches of the permission print form. Their settings are not in the source tree (off).
	/// </summary>
	public static partial class GARRERIADefine
	{
		public static readonly int TranPrint_Sec_Permission_ShowSelectedSecurity_Name;
		public static readonly int TranPrint_Sec_Permission_ShowSelecteduser;
		public static readonly int TranPrint_Sec_Permission_txtUerReadonly;
		public static readonly bool bIsPDFMakeWhenForcePrint;
		public static readonly bool bTranPrint_Sec_Permission_Preview_IsShowDesignView;
		public static readonly bool bTranPrint_Sec_Permission_Print_IsShowDesignView;
	}
}
