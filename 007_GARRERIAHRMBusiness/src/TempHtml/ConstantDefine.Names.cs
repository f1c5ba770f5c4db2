// Names that Rpt_Msg_Contract_Appendix.cs read as ConstantDefine.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class ConstantDefine
	{
		public const string AUDIT = "AUDIT";
		public const string AUDIT_NAME = "AUDIT_NAME";
		public const bool DEBUG_OLD = false;
		public const string IDENTITY_IMAGE = "IDENTITY_IMAGE";
		public const string IMAGE_SEAL = "IMAGE_SEAL";
		public const string IMG_DISPLAY_1 = "IMG_DISPLAY_1";
		public const string IMG_DISPLAY_2 = "IMG_DISPLAY_2";
		public const string PARAMETER_PR_KEY = "PARAMETER_PR_KEY";
		public const string SESSION_LANGUAGE = "SESSION_LANGUAGE";
		public const string SYSTEM_VARS_GARRERIA_IMAGE_URL = "SYSTEM_VARS_GARRERIA_IMAGE_URL";
		public const string audit_name_en = "audit_name_en";
		public const string sys_approved_list_id = "sys_approved_list_id";
		public const string view_cc_contract_list_id = "view_cc_contract_list_id";
	}
}
