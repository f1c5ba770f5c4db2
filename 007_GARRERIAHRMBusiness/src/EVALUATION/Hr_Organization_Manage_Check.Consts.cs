// Members that Hr_Organization_Manage_Check reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_Organization_Manage_Check
	{
		System.Data.Common.DbCommand DbCommand_Empty;
	}
}
