// Members that Hr_Tech_Inspect_Assets reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Hr_Tech_Inspect_Assets
	{
		public const string txt_NOT_OK = "txt_NOT_OK";
		public const string txt_notaCheck = "txt_notaCheck";
		public const string txt_notajob = "txt_notajob";
		public const string txt_success = "txt_success";
	}
}
