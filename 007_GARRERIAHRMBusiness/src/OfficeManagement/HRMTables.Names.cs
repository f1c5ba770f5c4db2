// Names that Ofm_Document_Public.cs read as HRMTables.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class HRMTables
	{
		public const string DEPARTMENT = "DEPARTMENT";
		public const string DM_STEP_PERMISSION_MANAGE = "DM_STEP_PERMISSION_MANAGE";
		public const string INOS_CONTRACT_VERIFY = "INOS_CONTRACT_VERIFY";
		public const string MENU_COLUMN = "MENU_COLUMN";
		public const string V_DEPARTMENT_CEO_APPROVE_FOR_MANAGER = "V_DEPARTMENT_CEO_APPROVE_FOR_MANAGER";
		public const string V_DM_EMP = "V_DM_EMP";
		public const string V_DM_EMP_COLUMN = "V_DM_EMP_COLUMN";
		public const string V_JOB_TRAN_CONFIRM_STEP_CONFIG_EMPLOYEE = "V_JOB_TRAN_CONFIRM_STEP_CONFIG_EMPLOYEE";
		public const string V_JOB_TRAN_CONFIRM_STEP_CONFIG_REV = "V_JOB_TRAN_CONFIRM_STEP_CONFIG_REV";
	}
}
