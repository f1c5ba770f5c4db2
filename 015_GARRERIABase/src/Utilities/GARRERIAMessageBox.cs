using System;
using System.Windows.Forms;

namespace GARRERIA.Base.Utilities
{
	/// <summary>
	/// The program's message boxes: errors, information and yes/no questions.
	/// </summary>
	public static class GARRERIAMessageBox
	{
		/// <summary>
		/// Raised with the text of every message. While a handler is attached no box is shown and
		/// questions answer DialogResult.None (the program itself never attaches one).
		/// </summary>
		internal static event Action<string> Shown;

		// Message codes read through MsgManager by the mail forms.
		public static string Send_Mail_Confirm = "Send_Mail_Confirm";
		public static string Send_Email_Confirm = "Send_Email_Confirm";
		public static string Send_Email_Title = "Send_Email_Title";

		public static class ShortAnswer
		{
			public const DialogResult YES = DialogResult.Yes;
			public const DialogResult NO = DialogResult.No;
			public const DialogResult CANCEL = DialogResult.Cancel;
		}

		private static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			Action<string> shown = Shown;
			if (shown != null)
			{
				shown(text);
				return DialogResult.None;
			}
			if (caption == null || caption == "")
				caption = Application.ProductName;
			return MessageBox.Show(text, caption, buttons, icon);
		}

		private static string Join(string text, string detail)
		{
			return detail == null || detail == "" ? text : text + "\r\n" + detail;
		}

		public static DialogResult ShowErrorMessage(string text)
		{
			return Show(text, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static DialogResult ShowErrorMessage(string text, string caption)
		{
			return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static DialogResult ShowErrorMessage(string text, string caption, string detail)
		{
			return Show(Join(text, detail), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static DialogResult ShowInfoMessage(string text)
		{
			return Show(text, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static DialogResult ShowInfoMessage(string text, string caption)
		{
			return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static DialogResult ShowInfoMessage(string text, string caption, string detail)
		{
			return Show(Join(text, detail), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static DialogResult ShowYesNoMessage(string text)
		{
			return Show(text, null, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static DialogResult ShowYesNoMessage(string text, string caption)
		{
			return Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		/// <summary>
		/// Yes/No question answered as a number: 1 for Yes, 0 otherwise.
		/// </summary>
		public static int ShowYesNoMessage2(string text)
		{
			return ShowYesNoMessage(text) == DialogResult.Yes ? 1 : 0;
		}

		public static DialogResult ShowYesNoCancelMessage(string text)
		{
			return Show(text, null, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
		}

		public static DialogResult ShowYesNoCancelMessage(string text, string caption)
		{
			return Show(text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
		}
	}
}
