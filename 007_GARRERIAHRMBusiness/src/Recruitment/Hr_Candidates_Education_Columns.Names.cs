// Names that Hr_Candidates_Education.cs read as Hr_Candidates_Education_Columns.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Candidates_Education_Columns
	{
		public const string Candidates_Education_id = "Candidates_Education_id";
		public const string Candidates_id = "Candidates_id";
		public const string TABLE_NAME = "Hr_Candidates_Education_Columns";
	}
}
