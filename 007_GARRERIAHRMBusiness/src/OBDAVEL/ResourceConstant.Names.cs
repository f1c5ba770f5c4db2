// Names that Dm_Document_Type.cs, Dm_Dosage_Forms.cs, Dm_Made.cs ... read as ResourceConstant.X.
namespace GARRERIA.HRMBusiness.OBDAVEL
{
	internal static partial class ResourceConstant
	{
		public const string BI_U_M_U = "BI_U_M_U";
		public const string CH_NH_C_H_NG = "CH_NH_C_H_NG";
		public const string CODE = "CODE";
		public const string CONG_VAN = "CONG_VAN";
		public const string DM_DOSAGE_FORM_TABLE = "DM_DOSAGE_FORM_TABLE";
		public const string ENGLISH_NAME = "ENGLISH_NAME";
		public const string H_S_T_I_LI_U_T_ = "H_S_T_I_LI_U_T_";
		public const string KH_C = "KH_C";
		public const string LO_I_V_N_B_N = "LO_I_V_N_B_N";
		public const string L_ = "L_";
		public const string M__PH_M = "M__PH_M";
		public const string NAME = "NAME";
		public const string NGUY_N_LI_U = "NGUY_N_LI_U";
		public const string NID_HRM_DM_DOCUMENT_TYPE_CLASS = "NID_HRM_DM_DOCUMENT_TYPE_CLASS";
		public const string NID_HRM_DM_MADE_CLASS = "NID_HRM_DM_MADE_CLASS";
		public const string NID_HRM_DM_OBJECT_TYPE_CLASS = "NID_HRM_DM_OBJECT_TYPE_CLASS";
		public const string NO_SA_XU_T = "NO_SA_XU_T";
		public const string OBJECTCODE_DELIMITER = "OBJECTCODE_DELIMITER";
		public const string ORDER_NUMBER = "ORDER_NUMBER";
		public const string QUY_T_NH = "QUY_T_NH";
		public const string SX_T_I_VI_T_NAM = "SX_T_I_VI_T_NAM";
		public const string TEN = "TEN";
		public const string TH_C_PH_M = "TH_C_PH_M";
		public const string TH_C_PH_M_CH_C_N_NG = "TH_C_PH_M_CH_C_N_NG";
		public const string TI_U_CHU_N_C_S = "TI_U_CHU_N_C_S";
		public const string T_N_D_C = "T_N_D_C";
		public const string T__D_C = "T__D_C";
		public const string __I_T__NG = "__I_T__NG";
		public const string __NG_D_C = "__NG_D_C";
	}
}
