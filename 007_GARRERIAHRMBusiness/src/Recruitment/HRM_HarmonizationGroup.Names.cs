// Names that Hr_Candidates_Info_New.12.cs read as HRM_HarmonizationGroup.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class HRM_HarmonizationGroup
	{
		public const string COMMAND_CHECK_CANDIDATE_CONFIRM = "COMMAND_CHECK_CANDIDATE_CONFIRM";
		public const string COMMAND_GET_CANDIDATEDUPLICATE = "COMMAND_GET_CANDIDATEDUPLICATE";
		public const string COMMAND_GET_CANDIDATEDUPLICATE_EMPLOYEE = "COMMAND_GET_CANDIDATEDUPLICATE_EMPLOYEE";
	}
}
