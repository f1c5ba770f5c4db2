// Names that Hr_Recruitment_Round.DataAndRoundFilters.cs read as RecruitmentResource.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class RecruitmentResource
	{
		public const string SP_ADD_CANDIDATE_MOVE_RECRUITMENT_ROUND = "SP_ADD_CANDIDATE_MOVE_RECRUITMENT_ROUND";
		public const string SP_ADD_TO_REC_ROUND = "SP_ADD_TO_REC_ROUND";
		public const string SP_CANDIDATE_NEXT_REC_ROUND = "SP_CANDIDATE_NEXT_REC_ROUND";
	}
}
