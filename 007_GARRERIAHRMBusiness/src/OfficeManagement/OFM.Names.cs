// Names that Ofm_Document_Public.cs read as OFM.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class OFM
	{
		public const string DM_OFM_DOCUMENT = "DM_OFM_DOCUMENT";
		public const string DM_OFM_DOCUMENT_STATUS = "DM_OFM_DOCUMENT_STATUS";
		public const string V_DM_MENUS = "V_DM_MENUS";
		public const string V_EMPLOYEE_JOB_TRAN_FROM_UR_APPROVE2_BY_JOB = "V_EMPLOYEE_JOB_TRAN_FROM_UR_APPROVE2_BY_JOB";
		public const string V_EMPLOYEE_JOB_TRAN_FROM_UR_APPROVE2_BY_JOB_COLUMN = "V_EMPLOYEE_JOB_TRAN_FROM_UR_APPROVE2_BY_JOB_COLUMN";
		public const string V_OFM_COMPANY_INFO = "V_OFM_COMPANY_INFO";
		public const string V_OFM_COMPANY_INFO_TITLE = "V_OFM_COMPANY_INFO_TITLE";
		public const string V_OFM_DOCUMENT_GROUP = "V_OFM_DOCUMENT_GROUP";
		public const string V_OFM_DOCUMENT_STATUS = "V_OFM_DOCUMENT_STATUS";
		public const string V_OFM_DOCUMENT_STATUS_OFM = "V_OFM_DOCUMENT_STATUS_OFM";
		public const string V_OFM_ORGANIZATION_DEPARTMENT = "V_OFM_ORGANIZATION_DEPARTMENT";
		public const string V_OFM_STATUS_CURRENT = "V_OFM_STATUS_CURRENT";
		public const string V_ORG_FILE_CONFIG_EMPLOYEE = "V_ORG_FILE_CONFIG_EMPLOYEE";
		public static class DM_OFM_DOCUMENT_COLUMN
		{
			public const string CREATE_UPD_BY = "CREATE_UPD_BY";
			public const string CR_ACTIVE = "CR_ACTIVE";
			public const string DOUCMENT_PB_ID = "DOUCMENT_PB_ID";
			public const string EMPLOYEE_ID = "EMPLOYEE_ID";
			public const string EMPLOYEE_ID_APPROVE = "EMPLOYEE_ID_APPROVE";
			public const string FR_KEY = "FR_KEY";
			public const string JOB_TRAN_ID = "JOB_TRAN_ID";
			public const string STATUS = "STATUS";
			public const string STEP_ID = "STEP_ID";
			public const string USER_ORDER_UPDATES = "USER_ORDER_UPDATES";
		}
		public static class V_OFM_DOCUMENT_PUBLIC_COLUMN
		{
			public const string DOUCMENT_PB_ID = "DOUCMENT_PB_ID";
		}
	}
}
