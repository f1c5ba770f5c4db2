// Members that Hr_Building_Maintenance reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Building
{
	public partial class Hr_Building_Maintenance
	{
		public const string CodeField = "CodeField";
	}
}
