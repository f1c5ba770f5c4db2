using System.Configuration;

namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// The program settings FrmDm_Employee_Permission_Approval_EditDetail reads: AppConfig.GetInt32
	/// gives the appSettings value of a key (AppConfigConst, each the key it names) as a number, 0
	/// when it is missing or not a number.
	/// </summary>
	internal static class AppConfig
	{
		public static int GetInt32(string key)
		{
			int configuredValue;
			return int.TryParse(ConfigurationManager.AppSettings[key], out configuredValue) ? configuredValue : 0;
		}
	}

	internal static class AppConfigConst
	{
		public const string EMPLOYEE_PERMISSION_APPROVE = "EMPLOYEE_PERMISSION_APPROVE";
		public const string ORGANIZATION_CHILD_NAME = "ORGANIZATION_CHILD_NAME";
		public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
	}

	/// <summary>EDIT_VALUE_PROP: the editor property the form's inputs bind, EditValue.</summary>
	internal static class GARRERIAConst
	{
		public const string EDIT_VALUE_PROP = "EditValue";
	}
}
