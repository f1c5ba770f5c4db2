// Names that Hr_Recruitment_Round.DataAndRoundFilters.cs read as DataConstantsHRM.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class DataConstantsHRM
	{
		public static class HrmRecRccandidates
		{
			public const string RecRcCandidatesRecRoundId = "RecRcCandidatesRecRoundId";
		}
		public static class RecRoundConst
		{
			public const string RecruitMentRoundDateEnd = "RecruitMentRoundDateEnd";
			public const string RecruitMentRoundDateStart = "RecruitMentRoundDateStart";
		}
	}
}
