// Names that Hr_Candidates_Position_New.cs read as RecruitmentResult.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class RecruitmentResult
	{
		public const string FAIL = "FAIL";
		public const string PASS = "PASS";
	}
}
