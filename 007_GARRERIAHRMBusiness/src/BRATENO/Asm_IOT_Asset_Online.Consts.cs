// Members that Asm_IOT_Asset_Online reads and that no piece of the class declares.
// The flags passed as FieldManager.GetFieldInfo's last (nullable) argument are bool, true as its default.
namespace GARRERIA.HRMBusiness.BRATENO
{
	public partial class Asm_IOT_Asset_Online
	{
		public const bool Is_Edit_ID = true;
	}
}
