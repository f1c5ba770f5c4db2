// Members that Hr_Candidates_Position_New reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Position_New
	{
		public const string GetSqlSELECT = "";
	}
}
