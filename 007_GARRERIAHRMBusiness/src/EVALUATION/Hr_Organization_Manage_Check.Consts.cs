// Members that Hr_Organization_Manage_Check reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_Organization_Manage_Check
	{
		public const string DbCommand_Empty = "DbCommand_Empty";
	}
}
