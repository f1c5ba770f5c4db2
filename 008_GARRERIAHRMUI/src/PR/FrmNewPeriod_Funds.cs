/*
 * A modal dialog that asks for a period name and its start and end dates. After the dialog returns
 * OK, callers read these from Period_Name, Day_Start and Day_End. Those fields are filled only
 * when OK is pressed with a non-blank name. Cancelling leaves them at their defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.PR
{
    public class FrmNewPeriod_Funds : GARRERIA.Base.Forms.FrmBaseForm
    {
        private IContainer components;
        private GARRERIAButton cmdBack;
        private GARRERIAButton cmdOk;
        private GARRERIADateCom dtDayStop;
        private GARRERIADateCom dtDayStart;
        private GARRERIATextCom txtName;

        #region Cac thuoc tinh

        /// <summary>
        /// These keep their defaults (an empty name and today's date) unless OK succeeds.
        /// </summary>
        public string Period_Name = string.Empty;
        public DateTime Day_Start = DateTime.Today;
        public DateTime Day_End = DateTime.Today;

        #endregion

        #region Khoi tao

        public FrmNewPeriod_Funds()
        {
            InitializeComponent();
        }

        public FrmNewPeriod_Funds(GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            InitializeComponent();
            // Both pickers start at today, matching the field defaults; the parameterless
            // constructor does not set them.
            dtDayStop.DateTime.EditValue = DateTime.Today;
            dtDayStart.DateTime.EditValue = DateTime.Today;
        }

        #endregion

        #region Cac su kien

        /// <summary>
        /// Kiem tra ten ky co rong hay ban nhap tu
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            // A whitespace-only name trims to empty and takes the error branch, so DialogResult
            // stays unset and the form stays open.
            if(txtName.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                
                Day_Start = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
                Day_End = Convert.ToDateTime(dtDayStop.DateTime.EditValue);
                Period_Name = txtName.Textbox.EditValue.ToString().Trim();
                // Setting DialogResult to OK closes the modal dialog, so the fields above are
                // assigned before it.
                DialogResult = DialogResult.OK;
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(440942)));
                txtName.Focus();
            }
        }
        /// <summary>
        /// Sets the dialog result to be Cancel when user closes the form.
        /// </summary>
        void cmdBack_Click(object sender, EventArgs e)
        {
            // This closes the dialog without touching the output fields.
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each layout value and text is looked up from resource tables by key.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmNewPeriod_Funds));
            cmdOk = new GARRERIAButton();
            dtDayStop = new GARRERIADateCom();
            dtDayStart = new GARRERIADateCom();
            cmdBack = new GARRERIAButton();
            txtName = new GARRERIATextCom();
            ((ISupportInitialize)groupBox).BeginInit();
            groupBox.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.Controls.Add(txtName);
            groupBox.Controls.Add(cmdBack);
            groupBox.Controls.Add(cmdOk);
            groupBox.Controls.Add(dtDayStop);
            groupBox.Controls.Add(dtDayStart);
            groupBox.Dock = (DockStyle)Resources.IntConstants.Get(184264);
            groupBox.Location = new Point(Resources.IntConstants.Get(184268), Resources.IntConstants.Get(184272));
            groupBox.LookAndFeel.SkinName = Resources.StringTable.Get(11467);
            groupBox.NoBorderColor = Resources.IntConstants.Get(184276) != 0;
            groupBox.Size = new Size(Resources.IntConstants.Get(184280), Resources.IntConstants.Get(184284));
            // 
            // cmdOk
            // 
            cmdOk.HelpText = "";
            cmdOk.Image = Resources.ImageCast.Cast(resources.GetObject(Resources.StringTable.Get(315067)));
            cmdOk.Location = new Point(Resources.IntConstants.Get(184288), Resources.IntConstants.Get(184292));
            cmdOk.Name = Resources.StringTable.Get(315094);
            cmdOk.Size = new Size(Resources.IntConstants.Get(184296), Resources.IntConstants.Get(184300));
            cmdOk.TabIndex = Resources.IntConstants.Get(184304);
            cmdOk.Text = Resources.StringTable.Get(23447);
            cmdOk.Click += new EventHandler(cmdOk_Click);
            // 
            // dtDayStop
            // 
            dtDayStop.HelpText = "";
            dtDayStop.IsChanged = Resources.IntConstants.Get(184308) != 0;
            dtDayStop.LabelText = Resources.StringTable.Get(419826);
            dtDayStop.Location = new Point(Resources.IntConstants.Get(184312), Resources.IntConstants.Get(184316));
            dtDayStop.Name = Resources.StringTable.Get(11204);
            dtDayStop.Size = new Size(Resources.IntConstants.Get(184320), Resources.IntConstants.Get(184324));
            dtDayStop.TabIndex = Resources.IntConstants.Get(184328);
            dtDayStop.Text = Resources.StringTable.Get(419826);
            // 
            // dtDayStart
            // 
            dtDayStart.HelpText = "";
            dtDayStart.IsChanged = Resources.IntConstants.Get(184332) != 0;
            dtDayStart.LabelText = Resources.StringTable.Get(440997);
            dtDayStart.Location = new Point(Resources.IntConstants.Get(184336), Resources.IntConstants.Get(184340));
            dtDayStart.Name = Resources.StringTable.Get(11244);
            dtDayStart.Size = new Size(Resources.IntConstants.Get(184344), Resources.IntConstants.Get(184348));
            dtDayStart.TabIndex = Resources.IntConstants.Get(184352);
            dtDayStart.Text = Resources.StringTable.Get(440997);
            // 
            // cmdBack
            // 
            cmdBack.HelpText = "";
            cmdBack.Image = Resources.ImageCast.Cast(resources.GetObject(Resources.StringTable.Get(283537)));
            cmdBack.Location = new Point(Resources.IntConstants.Get(184356), Resources.IntConstants.Get(184360));
            cmdBack.Name = Resources.StringTable.Get(95195);
            cmdBack.Size = new Size(Resources.IntConstants.Get(184364), Resources.IntConstants.Get(184368));
            cmdBack.TabIndex = Resources.IntConstants.Get(184372);
            cmdBack.Text = Resources.StringTable.Get(79723);
            cmdBack.Click += new EventHandler(cmdBack_Click);
            // 
            // txtName
            // 
            txtName.CharacterCasing = (CharacterCasing)Resources.IntConstants.Get(184376);
            txtName.HelpText = "";
            txtName.LabelText = Resources.StringTable.Get(441012);
            txtName.Location = new Point(Resources.IntConstants.Get(184380), Resources.IntConstants.Get(184384));
            txtName.Name = Resources.StringTable.Get(441041);
            txtName.Size = new Size(Resources.IntConstants.Get(184388), Resources.IntConstants.Get(184392));
            txtName.TabIndex = Resources.IntConstants.Get(184396);
            txtName.Text = Resources.StringTable.Get(441012);
            // 
            // FrmNewPeriod_Funds
            // 
            AutoScaleDimensions = new SizeF(Resources.IntConstants.FloatResources(184400), Resources.IntConstants.FloatResources(184404));
            AutoScaleMode = (AutoScaleMode)Resources.IntConstants.Get(184408);
            ClientSize = new Size(Resources.IntConstants.Get(184412), Resources.IntConstants.Get(184416));
            ControlBox = Resources.IntConstants.Get(184420) != 0;
            FormBorderStyle = (FormBorderStyle)Resources.IntConstants.Get(184424);
            MaximizeBox = Resources.IntConstants.Get(184428) != 0;
            MinimizeBox = Resources.IntConstants.Get(184432) != 0;
            Name = Resources.StringTable.Get(441068);
            Text = Resources.StringTable.Get(441105);
            ((ISupportInitialize)groupBox).EndInit();
            groupBox.ResumeLayout(Resources.IntConstants.Get(184436) != 0);
            ResumeLayout(Resources.IntConstants.Get(184440) != 0);
        }
    }
}
