// Names that Job_Tran_Config.GetReverseOrg.cs read as Code.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Code
	{
		public const string ACT_STFNO = "ACT_STFNO";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EXCEPT_EMP_ID = "EXCEPT_EMP_ID";
		public const string EXTRA_EMP_ID = "EXTRA_EMP_ID";
		public const string EXTRA_EMP_STATUS = "EXTRA_EMP_STATUS";
		public const string IS_FIXED = "IS_FIXED";
		public const string IS_SPECIAL = "IS_SPECIAL";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string ORG_L1_KID = "ORG_L1_KID";
		public const string ORG_L2_KID = "ORG_L2_KID";
		public const string ORG_L3_ID = "ORG_L3_ID";
		public const string ORG_L3_KID = "ORG_L3_KID";
		public const string ORG_L4_KID = "ORG_L4_KID";
		public const string ORG_L5_KID = "ORG_L5_KID";
		public const string POSITION_ID = "POSITION_ID";
		public const string SEQUENCE = "SEQUENCE";
		public const string SEQ_CODE = "SEQ_CODE";
		public const string SUB_EMP_ID = "SUB_EMP_ID";
	}
}
