// Members that Asm_Rotation_Manager reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_Rotation_Manager
	{
		public const string COL_DETAIL = "COL_DETAIL";
		public const string _MasterCodeField = "_MasterCodeField";
		public const string _OrganizationCodeField = "_OrganizationCodeField";
		public const string _TranDateField = "_TranDateField";
		public const string tranId = "tranId";
	}
}
