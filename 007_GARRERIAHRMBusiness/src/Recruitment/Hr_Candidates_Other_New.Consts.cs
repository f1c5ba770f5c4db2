// Members that Hr_Candidates_Other_New reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Other_New
	{
		public const string DB_NULL = "DB_NULL";
		public const string NEW = "NEW";
	}
}
