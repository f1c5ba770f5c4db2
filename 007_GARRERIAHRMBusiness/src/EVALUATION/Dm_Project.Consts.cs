// Names that Dm_Project.cs read as Dm_Project.X.Y.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Dm_Project
	{
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EMPLOYEE_ID_REQUEST = "EMPLOYEE_ID_REQUEST";
		public const string LEADER_ID = "LEADER_ID";
		public const string PROJECT_ID = "PROJECT_ID";
		public const string PROJECT_NAME = "PROJECT_NAME";
		public const string TABLE_NAME = "Dm_Project";
	}
}
