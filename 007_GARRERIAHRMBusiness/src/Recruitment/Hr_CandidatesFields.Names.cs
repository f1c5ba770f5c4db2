// Names that Hr_Candidates_Emergency_Contact.cs read as Hr_CandidatesFields.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_CandidatesFields
	{
		public const string TABLE_NAME = "Hr_CandidatesFields";
	}
}
