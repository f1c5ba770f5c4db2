// Members that Asm_IOT_Asset_Online reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.BRATENO
{
	public partial class Asm_IOT_Asset_Online
	{
		public const string Is_Edit_ID = "Is_Edit_ID";
	}
}
