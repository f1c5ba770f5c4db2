// Members that Hr_Candidates_Emergency_Contact reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Emergency_Contact
	{
		System.Data.Common.DbCommand _dbCmd;
	}
}
