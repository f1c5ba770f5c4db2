using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace GARRERIA.Base.Systems
{
    /// <summary>
    /// Dialog that asks for one line of text (a file description, a reason, a name). OK closes it
    /// with DialogResult.Yes and the text in RetVal; Cancel leaves RetVal empty.
    /// </summary>
    public class FrmGetString : XtraForm
    {
        private LabelControl lblPrompt;
        private TextEdit txtValue;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public string RetVal = string.Empty;

        public FrmGetString(string title, string prompt)
        {
            InitializeComponent();
            this.Text = title;
            this.lblPrompt.Text = prompt;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            RetVal = Convert.ToString(txtValue.EditValue);
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            RetVal = string.Empty;
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new LabelControl();
            this.txtValue = new TextEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.lblPrompt.Location = new System.Drawing.Point(12, 15);
            this.lblPrompt.Name = "lblPrompt";
            this.txtValue.Location = new System.Drawing.Point(12, 35);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(360, 20);
            this.txtValue.TabIndex = 0;
            this.btnOk.Location = new System.Drawing.Point(216, 66);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(297, 66);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 101);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGetString";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
