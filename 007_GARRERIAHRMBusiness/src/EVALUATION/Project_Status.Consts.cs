// Names that Dm_Project.cs read as Project_Status.X.Y.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Project_Status
	{
		public const string TABLE_NAME = "Project_Status";
	}
}
