/*
 * A modal dialog that collects options before the check log is read. The constructor sets the date
 * editor to today, hides it, and presets the clean checkbox from the SYS_CLEAN_CHECKLOG system
 * variable. Ticking the day checkbox shows the date editor. OK checks the date, copies the choices
 * into the public fields and closes with DialogResult.OK, so callers should read those fields only
 * after an OK result.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;

    public class FrmDate_Range_CheckLog : GARRERIAForm
    {
        private GARRERIAMain garreriaMain;
        public bool IsGetDay = false;
        public bool IsClean = false;
        /// <summary>
        /// Stays at today unless a date is picked and accepted in btnOK_Click.
        /// </summary>
        public DateTime date_start;
        private IContainer components;
        protected GARRERIAButton btnCancel;
        protected GARRERIAButton btnOK;
        private GARRERIAGroupBox grpMain;
        private GARRERIAGroupBox grpButtons;
        private GARRERIACheckCom chkClean;
        private GARRERIACheckCom chkGetDay;
        private GARRERIADateCom dteStart;

        public FrmDate_Range_CheckLog(GARRERIAMain ftsmain)
        {
            this.date_start = DateTime.Today;
            this.garreriaMain = ftsmain;
            this.InitializeComponent();
            // The system variable is read once here, so the checkbox starts from the current
            // system setting each time the dialog is built.
            bool clean = Convert.ToBoolean(this.garreriaMain.SystemVars["SYS_CLEAN_CHECKLOG"]);
            this.dteStart.DateTime.EditValue = DateTime.Today;
            this.dteStart.Visible = false;
            this.dteStart.AllowNull = true;
            this.chkGetDay.CheckBox.Checked = false;
            this.chkClean.CheckBox.Checked = clean;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.chkGetDay.CheckBox.Checked)
            {
                DateTime date = Convert.ToDateTime(this.dteStart.DateTime.EditValue);
                // A date after today, such as tomorrow, is rejected, while today passes. Returning
                // leaves DialogResult unset, so the dialog stays open.
                if (date.CompareTo(DateTime.Today) > 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage("L\x00e0 ng\x00e0y trong tương lai");
                    return;
                }
                this.date_start = Convert.ToDateTime(this.dteStart.DateTime.EditValue);
            }
            // The flags are copied only after the date check passes, so a rejected date leaves the
            // earlier values in place.
            this.IsGetDay = this.chkGetDay.CheckBox.Checked;
            this.IsClean = this.chkClean.CheckBox.Checked;
            base.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void chkGetDay_CheckedChanged(object sender, EventArgs e)
        {
            // The date editor's visibility follows this checkbox, which starts unticked.
            if (this.chkGetDay.CheckBox.Checked)
            {
                this.dteStart.Visible = true;
            }
            else
            {
                this.dteStart.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the OK, Cancel and CheckedChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmDate_Range_CheckLog));
            this.btnCancel = new GARRERIAButton();
            this.btnOK = new GARRERIAButton();
            this.grpMain = new GARRERIAGroupBox();
            this.chkClean = new GARRERIACheckCom();
            this.chkGetDay = new GARRERIACheckCom();
            this.grpButtons = new GARRERIAGroupBox();
            this.dteStart = new GARRERIADateCom();
            this.grpMain.BeginInit();
            this.grpMain.SuspendLayout();
            this.grpButtons.BeginInit();
            this.grpButtons.SuspendLayout();
            base.SuspendLayout();
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = (System.Drawing.Image) manager.GetObject("btnCancel.Image");
            this.btnCancel.Location = new System.Drawing.Point(1, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4e, 0x24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Ch\x00e1y";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.HelpText = "";
            this.btnOK.Image = (System.Drawing.Image) manager.GetObject("btnOK.Image");
            this.btnOK.Location = new System.Drawing.Point(0x2a2, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(0x4e, 0x24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&Đồng &Ý";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.grpMain.Controls.Add(this.dteStart);
            this.grpMain.Controls.Add(this.chkClean);
            this.grpMain.Controls.Add(this.chkGetDay);
            this.grpMain.Dock = DockStyle.Fill;
            this.grpMain.Location = new System.Drawing.Point(0, 0);
            this.grpMain.Name = "GARRERIAGroupBox_0";
            this.grpMain.Size = new System.Drawing.Size(340, 0x63);
            this.grpMain.TabIndex = 6;
            this.chkClean.BackColor = System.Drawing.Color.Transparent;
            this.chkClean.HelpText = "Xoá sạch dử liệu trong dử liệu máy ch\x00e2'm c\x00f4ng";
            this.chkClean.LabelLenght = 260;
            this.chkClean.LabelText = "Xoá sạch dử liệu trong dử liệu máy";
            this.chkClean.Location = new System.Drawing.Point(0x84, 0x3f);
            this.chkClean.Name = "GARRERIACheckCom_0";
            this.chkClean.Size = new System.Drawing.Size(320, 20);
            this.chkClean.TabIndex = 6;
            this.chkClean.Text = "Xoá sạch dử liệu trong dử liệu máy";
            this.toolTipController.SetTitle(this.chkClean, "Xoá sạch dử liệu trong dử liệu máy ch\x00e2'm c\x00f4ng");
            this.chkGetDay.BackColor = System.Drawing.Color.Transparent;
            this.chkGetDay.HelpText = "";
            this.chkGetDay.LabelLenght = 260;
            this.chkGetDay.LabelText = "L\x00e0y theo ng\x00e0y";
            this.chkGetDay.Location = new System.Drawing.Point(0x9b, 0x18);
            this.chkGetDay.Name = "GARRERIACheckCom_2";
            this.chkGetDay.Size = new System.Drawing.Size(120, 20);
            this.chkGetDay.TabIndex = 3;
            this.chkGetDay.Text = "L\x00e0y theo ng\x00e0y";
            this.toolTipController.SetTitle(this.chkGetDay, "L\x00e0y theo ng\x00e0y");
            this.chkGetDay.CheckedChanged += new EventHandler(this.chkGetDay_CheckedChanged);
            this.grpButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpButtons.Controls.Add(this.btnCancel);
            this.grpButtons.Controls.Add(this.btnOK);
            this.grpButtons.Dock = DockStyle.Bottom;
            this.grpButtons.Location = new System.Drawing.Point(0, 0x63);
            this.grpButtons.Name = "panel1";
            this.grpButtons.Size = new System.Drawing.Size(340, 0x37);
            this.grpButtons.TabIndex = 7;
            this.grpButtons.Text = "panel1";
            this.dteStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteStart.HelpText = "";
            this.dteStart.IsChanged = false;
            this.dteStart.LabelLength = 260;
            this.dteStart.LabelText = "Từ Ng\x00e0y";
            this.dteStart.Location = new System.Drawing.Point(0x9e, 0x27);
            this.dteStart.Name = "GARRERIADateCom_0";
            this.dteStart.Size = new System.Drawing.Size(0xb4, 20);
            this.dteStart.TabIndex = 5;
            this.dteStart.Text = "Từ Ng\x00e0y";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(340, 0x9a);
            base.ControlBox = false;
            base.Controls.Add(this.grpMain);
            base.Controls.Add(this.grpButtons);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "FrmDate_Range_CheckLog";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CHỌN NG\x00c0Y";
            this.grpMain.EndInit();
            this.grpMain.ResumeLayout(false);
            this.grpButtons.EndInit();
            this.grpButtons.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
