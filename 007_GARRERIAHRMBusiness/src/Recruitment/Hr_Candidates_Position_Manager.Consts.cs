// Members that Hr_Candidates_Position_Manager reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Position_Manager
	{
		public const string OBJ_MASTER = "OBJ_MASTER";
		public const string manager_name = "manager_name";
	}
}
