using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// The answers GARRERIAMessageBox_Send_PayRoll_Info closes with: ACCEPT (pause the sending) as
	/// Yes, DENY as No.
	/// </summary>
	internal static class GARRERIAMessageBoxResult
	{
		public const DialogResult ACCEPT = DialogResult.Yes;
		public const DialogResult DENY = DialogResult.No;
	}
}
