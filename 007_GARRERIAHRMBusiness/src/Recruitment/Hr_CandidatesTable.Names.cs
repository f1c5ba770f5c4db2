// Names that Hr_Candidates_Emergency_Contact.cs read as Hr_CandidatesTable.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_CandidatesTable
	{
		public const string TABLENAME = "Hr_CandidatesTable";
	}
}
