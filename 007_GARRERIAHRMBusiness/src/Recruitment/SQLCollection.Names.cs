// Names that Hr_Candidates_Info.cs read as SQLCollection.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class SQLCollection
	{
		public static class HRMBusiness
		{
			public const string CandidatesCommunesCondition = "CandidatesCommunesCondition";
			public const string CandidatesDistrictCondition = "CandidatesDistrictCondition";
			public const string CheckCandidateId = "CheckCandidateId";
			public const string CheckCandidatePrkeyFirst = "CheckCandidatePrkeyFirst";
			public const string CheckCandidateRound = "CheckCandidateRound";
			public const string CheckCandidateRoundKey = "CheckCandidateRoundKey";
			public const string DMGetAllCandidatesInfo = "DMGetAllCandidatesInfo";
			public const string GetCandidateEmail = "GetCandidateEmail";
			public const string GetCandidateHandInDate = "GetCandidateHandInDate";
			public const string GetCandidateRecStatusWeb = "GetCandidateRecStatusWeb";
			public const string GetCandidateRecruitmentStatus = "GetCandidateRecruitmentStatus";
			public const string GetCandidateStatus = "GetCandidateStatus";
			public const string GetCommuneById = "GetCommuneById";
			public const string GetDistrictById = "GetDistrictById";
			public const string GetProvincesById = "GetProvincesById";
			public const string GetRoundFromRecapp = "GetRoundFromRecapp";
			public const string SPGetEmployeeByIdentityNo = "SPGetEmployeeByIdentityNo";
			public const string SPGetHRCandidatesInfoAll = "SPGetHRCandidatesInfoAll";
			public const string SPGetHRCandidatesInfoByID = "SPGetHRCandidatesInfoByID";
			public const string SPGetHRCandidatesInfoEmpty = "SPGetHRCandidatesInfoEmpty";
		}
	}
}
