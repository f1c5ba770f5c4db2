// Members that Hr_Candidates_Other_New reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Other_New
	{
		public static readonly System.Data.Common.DbCommand DB_NULL = null;
		public const string NEW = "NEW";
	}
}
