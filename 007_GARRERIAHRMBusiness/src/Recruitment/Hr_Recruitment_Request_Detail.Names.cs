// Names that Hr_recruitment_request_new.cs read as Hr_Recruitment_Request_Detail.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Recruitment_Request_Detail
	{
		public const string REC_REQUEST_ID = "REC_REQUEST_ID";
		public const string R_DUTIES_TAG = "R_DUTIES_TAG";
		public const string R_NUM_TAG = "R_NUM_TAG";
		public const string R_N_TAG = "R_N_TAG";
		public const string R_ORIENTATION_TAG = "R_ORIENTATION_TAG";
		public const string R_PERSON_TAG = "R_PERSON_TAG";
		public const string R_POSITION_ID = "R_POSITION_ID";
		public const string R_POSITION_QUERY1 = "";
		public const string R_REQUEST_DETAIL = "R_REQUEST_DETAIL";
	}
}
