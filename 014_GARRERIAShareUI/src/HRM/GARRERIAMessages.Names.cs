// Message ids that FrmDm_Production_Step_EditDetail reads as GARRERIAMessages.X; each id is the
// member's own name.
namespace GARRERIA.ShareUI.HRM
{
	internal static class GARRERIAMessages
	{
		public const string ERR_DELETE_PRODUCTION_STEP = "ERR_DELETE_PRODUCTION_STEP";
		public const string LBL_PKG_PRODUCTION_STEP = "LBL_PKG_PRODUCTION_STEP";
		public const string MSG_CONFIRM_DELETE = "MSG_CONFIRM_DELETE";
	}
}
