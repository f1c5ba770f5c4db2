using System.Windows.Forms;

namespace GARRERIA.ReportBase
{
	/// <summary>
	/// Asks for the form code whose translated captions the columns wizard copies (written from
	/// FrmColumnsWizard.btnTranslate_Click: ShowDialog, then FormName).
	/// </summary>
	public class FrmInputTranslateID : Form
	{
		private TextBox txtFormName;

		public FrmInputTranslateID()
		{
			txtFormName = new TextBox { Location = new System.Drawing.Point(12, 12), Width = 260 };
			Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(116, 44) };
			Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(197, 44) };
			Controls.Add(txtFormName);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(284, 80);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
		}

		public string FormName
		{
			get { return txtFormName.Text; }
		}
	}
}
