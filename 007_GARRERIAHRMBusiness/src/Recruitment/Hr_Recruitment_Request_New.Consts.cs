// Names that Hr_recruitment_request_new.cs read as Hr_Recruitment_Request_New.X.Y.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Recruitment_Request_New
	{
		public const string CREATED_DATE = "CREATED_DATE";
		public const string CREATED_IP_ADDRESS = "CREATED_IP_ADDRESS";
		public const string CREATOR_ID = "CREATOR_ID";
		public const string DM_REC_REQUEST_ORG = "DM_REC_REQUEST_ORG";
		public const string DM_REC_STEP = "DM_REC_STEP";
		public const string DM_REC_STEP_ORDER = "DM_REC_STEP_ORDER";
		public const string DM_REC_STEP_QUERY = "";
		public const string DUTY_DETAIL = "DUTY_DETAIL";
		public const string MODIFIED_DATE = "MODIFIED_DATE";
		public const string MODIFIED_IP_ADDRESS = "MODIFIED_IP_ADDRESS";
		public const string MODIFIER_ID = "MODIFIER_ID";
		public const string NUM_DETAIL = "NUM_DETAIL";
		public const string NUM_TOTAL = "NUM_TOTAL";
		public const string ORIENTATION_DETAIL = "ORIENTATION_DETAIL";
		public const string POSITIONS_NAME = "POSITIONS_NAME";
		public const string POSITION_DETAIL = "POSITION_DETAIL";
		public const string RECRUITER = "RECRUITER";
		public const string REC_REQUEST_CODE = "REC_REQUEST_CODE";
		public const string REC_REQUEST_ID = "REC_REQUEST_ID";
		public const string REC_TRAN_CODE = "REC_TRAN_CODE";
		public const string REC_TRAN_ID = "REC_TRAN_ID";
		public const string REQUEST_ORG_ID = "REQUEST_ORG_ID";
		public const string TRAN_STATUS = "TRAN_STATUS";
	}
}
