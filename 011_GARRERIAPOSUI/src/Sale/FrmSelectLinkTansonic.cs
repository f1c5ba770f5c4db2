using System;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Lets the user pick the program of the USB TANSONIC call box when its stored path
    /// (GARRERIAMain.LinkUsbTansonic) does not start. No file of the first commit holds this form;
    /// it is written from its caller (FrmDm_Pr_Detail_Phone_Log_List).
    /// </summary>
    public class FrmSelectLinkTansonic : GARRERIAForm
    {
        private TextBox txtLink;
        private Button btnBrowse;
        private Button btnOK;

        public FrmSelectLinkTansonic(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            txtLink.Text = ftsmain.LinkUsbTansonic;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.FileName = txtLink.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                    txtLink.Text = dlg.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GARRERIAMain.LinkUsbTansonic = txtLink.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.txtLink = new TextBox();
            this.btnBrowse = new Button();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.txtLink.Name = "txtLink";
            this.txtLink.Dock = DockStyle.Top;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Text = "...";
            this.btnBrowse.Dock = DockStyle.Top;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Dock = DockStyle.Bottom;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtLink);
            this.Controls.Add(this.btnOK);
            this.AcceptButton = this.btnOK;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(420, 90);
            this.Name = "FrmSelectLinkTansonic";
            this.ResumeLayout(false);
        }
    }
}
