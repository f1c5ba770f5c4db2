// Names that Hr_Candidates_Position_Manager.cs read as Hr_Candidates.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Candidates
	{
		public const string ID = "ID";
		public const string TABLE_NAME = "Hr_Candidates";
	}
}
