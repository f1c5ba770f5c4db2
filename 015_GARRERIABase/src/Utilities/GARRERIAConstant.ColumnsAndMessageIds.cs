using GARRERIA.Base.Classes;

namespace GARRERIA.Base.Utilities
{
	/// <summary>
	/// Switches, column and table names, and message ids (a message id is the constant's own name).
	/// </summary>
	public partial class GARRERIAConstant
	{
		public const bool ON = true;
		public const bool OFF = false;
		public const bool FTSON = true;
		public const bool FTSOFF = false;

		/// <summary>A command variable's starting value, replaced by its caller before it runs (none here).</summary>
		public static System.Data.Common.DbCommand cmd_Log;

		/// <summary>Modes a list form is opened in.</summary>
		public static class ActivedMode
		{
			public const ListMode Datalist = ListMode.LIST;
		}

		#region Columns and tables
		public const string BaseUserID = "User_Id";
		public const string BaseUserName = "User_Name";
		public const string BaseUserGroup = "UserGroup";
		public const string BaseOrganizationID = "Org_Id";
		public const string BaseEmployeeID = "EMPLOYEE_ID";
		public const string BasePassword = "Password";
		public const string BaseActive = "Active";
		public const string BaseFirstLogin = "FIRST_USER";
		public const string BaseChangePassDate = "CHANGE_PASS_DATE";
		public const string BaseList_GroupUser = "List_GroupUser";
		public const string BaseList_PrOrganization = "List_PrOrganization";
		public const string BaseRoleID = "RoleID";
		public const string BaseUserGroupID = "USER_GROUP_ID";
		public const string BaseRecordStatus = "RECORD_STATUS";
		public const string BaseFullPath = "FULL_PATH";
		public const string BasePersonal = "PERSONAL";
		public const string BaseSeparator = ",";
		public const string Active = "ACTIVE";
		public const string EmployeeID = "EMPLOYEE_ID";
		public const string Hr_Employee_Info = "HR_EMPLOYEE_INFO";
		public const string Dm_Pr_Detail = "DM_PR_DETAIL";
		public const string PrDetailID = "PR_DETAIL_ID";
		public const string PrDetailName = "PR_DETAIL_NAME";
		public const string PrDetailType = "PR_DETAIL_TYPE";
		public const string PrDetailTypeText = "PR_DETAIL_TYPE_TEXT";
		public const string NameTable = "NAME_TABLE";
		public const string MaCodeDesc = "MA_CODE_DESC";
		#endregion

		#region Message ids
		public const string BaseMessageName = "BaseMessageName";
		public const string GARRERIAMessage = "GARRERIAMessage";
		public const string BaseChoosePerson = "BaseChoosePerson";
		public const string BaseChoosePersonEdit = "BaseChoosePersonEdit";
		public const string BaseChoosePersonDelete = "BaseChoosePersonDelete";
		public const string BaseEntryDeletedSuccessfully = "BaseEntryDeletedSuccessfully";
		public const string PermissionPersonalGroup = "PermissionPersonalGroup";
		public const string PermissionUpdateSucessGroup = "PermissionUpdateSucessGroup";
		public const string PermissionCantDelete = "PermissionCantDelete";
		public const string PermissionCantDelete01 = "PermissionCantDelete01";
		public const string DataMessageDelete = "DataMessageDelete";
		public const string DataMessageDelete01 = "DataMessageDelete01";
		public const string MessCantDeleteRecord = "MessCantDeleteRecord";
		#endregion
	}
}
