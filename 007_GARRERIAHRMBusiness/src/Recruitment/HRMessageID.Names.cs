// Names that Hr_Candidates_Info.cs read as HRMessageID.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class HRMessageID
	{
		public const string CandidateId = "CandidateId";
		public const string EmployeeId = "EmployeeId";
		public const string ImportNotComplete = "ImportNotComplete";
		public const string RowNumber = "RowNumber";
	}
}
