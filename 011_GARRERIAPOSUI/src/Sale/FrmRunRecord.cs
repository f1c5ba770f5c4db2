using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Plays the recording of a call (the file the log row names). No file of the first commit
    /// holds this form; it is written from its caller (FrmDm_Pr_Detail_Phone_Log_List). The
    /// recording is handed to the system's player.
    /// </summary>
    public class FrmRunRecord : Form
    {
        private string mLinkRecord;
        private Label lblFile;
        private Button btnPlay;
        private Button btnClose;

        public FrmRunRecord(string linkrecord)
        {
            mLinkRecord = linkrecord;
            InitializeComponent();
            lblFile.Text = linkrecord;
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            Process.Start(mLinkRecord);
        }

        private void InitializeComponent()
        {
            this.lblFile = new Label();
            this.btnPlay = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblFile.Name = "lblFile";
            this.lblFile.Dock = DockStyle.Top;
            this.lblFile.AutoEllipsis = true;
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Text = "Play";
            this.btnPlay.Dock = DockStyle.Bottom;
            this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(420, 100);
            this.Name = "FrmRunRecord";
            this.Text = "FrmRunRecord";
            this.ResumeLayout(false);
        }
    }
}
