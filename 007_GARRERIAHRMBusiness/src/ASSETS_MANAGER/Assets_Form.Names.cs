// Names that Asm_Rotation_Assets_Borrow.cs read as Assets_Form.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Assets_Form
	{
		public const string JOB_TRAN_FORM_ID_FWASM_FORM_ASSETS_ROTATION = "JOB_TRAN_FORM_ID_FWASM_FORM_ASSETS_ROTATION";
	}
}
