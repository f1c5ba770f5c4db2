// Names that Hr_Candidates_Position_Manager.cs read as Hr_Recruitment_Need_Group.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Recruitment_Need_Group
	{
		public const string ID = "ID";
		public const string TABLE_NAME = "Hr_Recruitment_Need_Group";
	}
}
