// Names that Dm_Project.cs read as Project_Name.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Project_Name
	{
		public const string ID_FIELD = "ID_FIELD";
		public const string NAME_FIELD = "NAME_FIELD";
		public const string TABLE_NAME = "Project_Name";
	}
}
