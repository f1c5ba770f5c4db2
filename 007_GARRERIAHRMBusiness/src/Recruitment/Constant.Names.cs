// Names that Hr_Candidates_Info_New_Temp.AddressAndUpdate.cs, Rpt_Hr_Re_Request_Print.cs, TypePlan.cs read as Constant.X. FrmHr_Candidates_Rec_EditDetail.cs (008) reads Constant.Hr_Candidates.COL_CANDIDATE_ID as a column of its filter.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Constant
	{
		public const string CREATE_SQL_SCRIPT = "";
		public const string TABLE_COMMON = "TABLE_COMMON";
		public const string TABLE_HRL_RE_REQUEST = "TABLE_HRL_RE_REQUEST";
		public const string TABLE_HRL_RE_REQUEST_APP_OBJ = "TABLE_HRL_RE_REQUEST_APP_OBJ";
		public const string TABLE_HRL_RE_REQUEST_APP_ORG = "TABLE_HRL_RE_REQUEST_APP_ORG";
		public static class Hr_Candidates
		{
			public const string COL_CANDIDATE_ID = "CANDIDATE_ID";
		}
	}
}
