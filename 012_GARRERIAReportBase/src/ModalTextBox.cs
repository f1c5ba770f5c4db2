using System.Windows.Forms;

namespace GARRERIA.ReportBase
{
	/// <summary>
	/// A borderless edit box shown modally over a tree node to rename it (written from
	/// WizPageAddRemoveGroups.HeaderRename): Enter keeps the text, Escape cancels. Controls[1] is
	/// the text box.
	/// </summary>
	internal class ModalTextBox : Form
	{
		private TextBox txtEdit;

		public ModalTextBox()
		{
			Button btnOK = new Button { DialogResult = DialogResult.OK, Size = new System.Drawing.Size(0, 0) };
			Button btnCancel = new Button { DialogResult = DialogResult.Cancel, Size = new System.Drawing.Size(0, 0) };
			txtEdit = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
			Controls.Add(btnOK);
			Controls.Add(txtEdit);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
		}

		public string EditText
		{
			get { return txtEdit.Text; }
			set { txtEdit.Text = value; }
		}
	}
}
