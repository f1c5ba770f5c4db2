// Names that Hr_Candidates_Info_New.LoadDataByOrg.cs read as Rec_Candidates.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Rec_Candidates
	{
		public const string Candidates_Id = "Candidates_Id";
		public const string Candidates_Status = "Candidates_Status";
	}
}
