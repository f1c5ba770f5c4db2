// Names that Hr_Candidates_Position_Manager.cs read as Hr_Recruitment_Need_Group_Candidates.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Recruitment_Need_Group_Candidates
	{
		public const string CANDIDATE_ID = "CANDIDATE_ID";
		public const string NEED_GROUP_ID = "NEED_GROUP_ID";
		public const string TABLE_NAME = "Hr_Recruitment_Need_Group_Candidates";
	}
}
