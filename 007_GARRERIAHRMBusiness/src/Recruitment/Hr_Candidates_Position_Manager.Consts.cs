// Members that Hr_Candidates_Position_Manager reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Position_Manager
	{
		public const int OBJ_MASTER = 0;
		public const string manager_name = "manager_name";
	}
}
