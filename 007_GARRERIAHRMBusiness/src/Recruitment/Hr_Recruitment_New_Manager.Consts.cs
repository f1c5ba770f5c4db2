// Members that Hr_Recruitment_New_Manager reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Recruitment_New_Manager
	{
		public const string TABLE_FILTER = "TABLE_FILTER";
	}
}
