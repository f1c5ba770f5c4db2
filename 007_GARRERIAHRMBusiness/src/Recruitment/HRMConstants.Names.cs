// Names that Import_CV_Candidate_From_Excel.cs read as HRMConstants.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class HRMConstants
	{
		public const string GARRERIA_KEY = "GARRERIA_KEY";
		public const string PROG_RECRUITMENT_PROFILE_ID = "PROG_RECRUITMENT_PROFILE_ID";
	}
}
