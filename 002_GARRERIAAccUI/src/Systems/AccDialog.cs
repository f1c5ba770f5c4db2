using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI
{
    /// <summary>
    /// The small choice dialogs of the accounting screens: their controls stacked in a column with
    /// the OK and cancel buttons (the texts of FrmJournalOption) under them. OK closes with
    /// OkResult (Yes or OK, as the caller tests) once Accept agrees.
    /// </summary>
    public class AccDialog : FrmBaseForm
    {
        protected GARRERIAButton btnOk;
        protected GARRERIAButton btnCancel;
        private DialogResult mOkResult = DialogResult.OK;
        private int mTop = 8;

        public AccDialog()
        {
            InitializeComponent();
        }

        public AccDialog(GARRERIAMain ftsmain, DialogResult okresult)
            : base(ftsmain, true)
        {
            mOkResult = okresult;
            InitializeComponent();
        }

        /// <summary>
        /// Adds a control under the previous ones; height 0 is one line (22 pixels).
        /// </summary>
        protected T AddRow<T>(T control, string name, int height) where T : Control
        {
            control.Name = name;
            control.Location = new System.Drawing.Point(8, mTop);
            control.Size = new System.Drawing.Size(ClientSize.Width - 16, height > 0 ? height : 22);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(control);
            mTop += control.Height + 4;
            btnOk.Top = btnCancel.Top = mTop + 4;
            ClientSize = new System.Drawing.Size(ClientSize.Width, btnOk.Bottom + 8);
            return control;
        }

        protected virtual bool Accept()
        {
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (Accept())
                {
                    DialogResult = mOkResult;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.btnOk = new GARRERIAButton();
            this.btnCancel = new GARRERIAButton();
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(420, 60);
            this.btnOk.Location = new System.Drawing.Point(250, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(335, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Bỏ qua";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.ResumeLayout(false);
        }
    }
}
