// Names that Dm_Tr_Project.cs read as Rank.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Rank
	{
		public const string Director = "Director";
		public const string Manager = "Manager";
		public const string ProjectManager = "ProjectManager";
	}
}
