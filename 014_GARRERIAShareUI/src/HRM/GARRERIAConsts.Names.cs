// Names that FrmDm_Hr_Recruitment_EditDetail reads as GARRERIAConsts.X: TEXT is the control
// property its text boxes bind (bindings match property names without regard to case).
namespace GARRERIA.ShareUI.HRM
{
	internal static class GARRERIAConsts
	{
		public const string TEXT = "TEXT";
	}
}
