// Members that As_Assets_Software reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Assets_Software
	{
		public const string TABLE_NAME = "As_Assets_Software";
	}
}
