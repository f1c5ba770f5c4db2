/*
 * Collects a date range and an employee scope in a modal dialog. The caller passes the main
 * application object and a ReportPeriod, shows the form, and after an OK result reads the public
 * Start_day, End_day, IsGetDataByMonth, GetAll, GetEmployee and GetOrganization fields. Two check
 * controls act as an either-or choice between a custom range and the current period, and the date
 * group is enabled only for the custom range. Three radio buttons pick the scope, and their
 * handlers keep them exclusive. The constructor localizes labels and sets the initial states after
 * InitializeComponent has wired the handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using DevExpress.XtraTreeList;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmPeriod_DeleteData : GARRERIAForm
    {
        private GARRERIAMain garreria;
        /// <summary>
        /// Copied from the month check on every OK press, even when the range is then refused.
        /// </summary>
        public bool IsGetDataByMonth;
        /// <summary>
        /// These three flags are written only when OK is accepted; otherwise they keep their
        /// earlier values.
        /// </summary>
        public bool GetAll;
        public bool GetEmployee;
        public bool GetOrganization;

        /// <summary>
        /// Dialog results that default to today and are overwritten from the date editors on each
        /// OK press.
        /// </summary>
        public DateTime Start_day = DateTime.Today;
        public DateTime End_day = DateTime.Today;

        /// <summary>
        /// Supplies the default start and end days when the custom range is switched on.
        /// </summary>
        private ReportPeriod _MReportPeriod;

        private IContainer components;

        private GARRERIACheckCom c_MMonth;

        private GARRERIACheckCom c_MCurrentPeriodType;

        protected GARRERIAButton btnCancel;

        protected GARRERIAButton btnOK;

        private GARRERIARadioButton c_MAllEmployee;

        private GARRERIARadioButton c_MOrganization;

        private GARRERIARadioButton c_MEmployee;

        private GARRERIAGroupBox garreRiaGroupBox2;

        private GARRERIAGroupBox garreRiaGroupBox3;

        private GARRERIAGroupBox garreRiaGroupBox1;

        private GARRERIAGroupBox garreRiaGroupBox4;

        private GARRERIADateCom c_MEndDay;

        private GARRERIADateCom c_MStartDay;

        private GARRERIAButton garreriaButton1;

        public FrmPeriod_DeleteData(GARRERIAMain ftsmain, ReportPeriod mperiod)
        {
            garreria = ftsmain;
            InitializeComponent();
            // Assigned before the check states below are set, because setting the month check can
            // run its handler, which reads this period.
            _MReportPeriod = mperiod;
            c_MMonth.LabelText = garreria.ResourceManager.GetLocalizedText(c_MMonth.Name, c_MMonth.LabelText);
            c_MCurrentPeriodType.LabelText = garreria.ResourceManager.GetLocalizedText(c_MCurrentPeriodType.Name, c_MCurrentPeriodType.LabelText);
            c_MCurrentPeriodType.CheckBox.Checked = IntConstants.Get(325720) != 0;
            c_MMonth.CheckBox.Checked = IntConstants.Get(325724) != 0;
            c_MOrganization.Visible = IntConstants.Get(325728) != 0;
            c_MEmployee.Checked = IntConstants.Get(325732) != 0;

            LoadLayout(garreria);
        }

        private void c_MOk_Click(object sender, EventArgs e)
        {
            Start_day = Convert.ToDateTime(c_MStartDay.DateTime.EditValue);
            End_day = Convert.ToDateTime(c_MEndDay.DateTime.EditValue);
            IsGetDataByMonth = c_MMonth.CheckBox.Checked;
            // A custom range ending after today is refused and the dialog stays open, since
            // DialogResult is not set. Example: start the 1st and end tomorrow, so start <= end
            // and end > today, and the message shows. The check applies only while start is not
            // after end.
            if ((IsGetDataByMonth && ((Start_day.CompareTo(End_day) <= 0) && (End_day.CompareTo(DateTime.Today) > 0))))
            {
                GARRERIAMessageBox.ShowInfoMessage(garreria.MsgManager.Localize("400106"));
            }
            else
            {
                GetAll = c_MAllEmployee.Checked;
                GetEmployee = c_MEmployee.Checked;
                GetOrganization = c_MOrganization.Checked;
                // Setting DialogResult closes the modal dialog with OK.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void c_MCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Keeps the two period checks opposite. Switching one sets the other, whose handler then
        /// sets this one to the value it already has.
        /// </summary>
        private void c_MMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (c_MMonth.CheckBox.Checked)
            {
                c_MCurrentPeriodType.CheckBox.Checked = false;
                garreRiaGroupBox2.Enabled = true;
                c_MStartDay.DateTime.EditValue = _MReportPeriod.DayStart;
                // Caps the end day at today. Example: for a period ending on the 31st, opened on
                // the 20th, the editor shows the 20th; a period already over shows its own end.
                if (_MReportPeriod.DayEnd.CompareTo(DateTime.Today) <= 0)
                {
                    c_MEndDay.DateTime.EditValue = _MReportPeriod.DayEnd;
                }
                else
                {
                    c_MEndDay.DateTime.EditValue = DateTime.Today;
                }
            }
            else
            {
                c_MCurrentPeriodType.CheckBox.Checked = true;
                garreRiaGroupBox2.Enabled = false;
            }
        }

        private void c_MCurrentPeriodType_CheckedChanged(object sender, EventArgs e)
        {
            if (c_MCurrentPeriodType.CheckBox.Checked)
            {
                c_MMonth.CheckBox.Checked = false;
                garreRiaGroupBox2.Enabled = false;
            }
            else
            {
                c_MMonth.CheckBox.Checked = true;
                garreRiaGroupBox2.Enabled = true;
            }
        }

        /// <summary>
        /// Each radio handler clears the other two when its own button becomes checked and does
        /// nothing on uncheck, so at most one scope stays selected.
        /// </summary>
        private void c_MAllEmployee_CheckedChanged(object sender, EventArgs e)
        {
            if (c_MAllEmployee.Checked)
            {
                c_MEmployee.Checked = false;
                c_MOrganization.Checked = false;
            }
        }

        private void c_MOrganization_CheckedChanged(object sender, EventArgs e)
        {
            if (c_MOrganization.Checked)
            {
                c_MEmployee.Checked = false;
                c_MAllEmployee.Checked = false;
            }
        }

        private void c_MEmployee_CheckedChanged(object sender, EventArgs e)
        {
            if (c_MEmployee.Checked)
            {
                c_MOrganization.Checked = false;
                c_MAllEmployee.Checked = false;
            }
        }

        private void garreriaButton1_Click(object sender, EventArgs e)
        {
            // Passes a point built from the constant table, together with the main object, to the
            // base form's customization routine.
            FormCustomization(new Point(IntConstants.Get(325308), IntConstants.Get(325312)), garreria);
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPeriod_DeleteData));
            c_MMonth = new GARRERIACheckCom();
            c_MCurrentPeriodType = new GARRERIACheckCom();
            btnCancel = new GARRERIAButton();
            btnOK = new GARRERIAButton();
            c_MAllEmployee = new GARRERIARadioButton();
            c_MOrganization = new GARRERIARadioButton();
            c_MEmployee = new GARRERIARadioButton();
            garreRiaGroupBox4 = new GARRERIAGroupBox();
            garreRiaGroupBox3 = new GARRERIAGroupBox();
            garreRiaGroupBox2 = new GARRERIAGroupBox();
            c_MStartDay = new GARRERIADateCom();
            c_MEndDay = new GARRERIADateCom();
            garreRiaGroupBox1 = new GARRERIAGroupBox();
            garreriaButton1 = new GARRERIAButton();
            ((ISupportInitialize)garreRiaGroupBox4).BeginInit();
            garreRiaGroupBox4.SuspendLayout();
            ((ISupportInitialize)garreRiaGroupBox3).BeginInit();
            garreRiaGroupBox3.SuspendLayout();
            ((ISupportInitialize)garreRiaGroupBox2).BeginInit();
            garreRiaGroupBox2.SuspendLayout();
            ((ISupportInitialize)garreRiaGroupBox1).BeginInit();
            garreRiaGroupBox1.SuspendLayout();
            SuspendLayout();
            // c_MMonth
            c_MMonth.BackColor = Color.Transparent;
            c_MMonth.HelpText = "";
            c_MMonth.LabelLenght = IntConstants.Get(325316);
            c_MMonth.LabelText = StringTable.Get(774714);
            c_MMonth.Location = new Point(IntConstants.Get(325320), IntConstants.Get(325324));
            c_MMonth.Name = StringTable.Get(754435);
            c_MMonth.Size = new Size(IntConstants.Get(325328), IntConstants.Get(325332));
            c_MMonth.TabIndex = IntConstants.Get(325336);
            c_MMonth.Text = StringTable.Get(774714);
            c_MMonth.CheckedChanged += new EventHandler(c_MMonth_CheckedChanged);
            // c_MCurrentPeriodType
            c_MCurrentPeriodType.BackColor = Color.Transparent;
            c_MCurrentPeriodType.HelpText = "";
            c_MCurrentPeriodType.LabelLenght = IntConstants.Get(325340);
            c_MCurrentPeriodType.LabelText = StringTable.Get(774751);
            c_MCurrentPeriodType.Location = new Point(IntConstants.Get(325344), IntConstants.Get(325348));
            c_MCurrentPeriodType.Name = StringTable.Get(754517);
            c_MCurrentPeriodType.Size = new Size(IntConstants.Get(325352), IntConstants.Get(325356));
            c_MCurrentPeriodType.TabIndex = IntConstants.Get(325360);
            c_MCurrentPeriodType.Text = StringTable.Get(774751);
            c_MCurrentPeriodType.CheckedChanged += new EventHandler(c_MCurrentPeriodType_CheckedChanged);
            // btnCancel
            btnCancel.HelpText = "";
            btnCancel.Image = (Image)resources.GetObject(StringTable.Get(29796));
            btnCancel.Location = new Point(IntConstants.Get(325364), IntConstants.Get(325368));
            btnCancel.Name = StringTable.Get(29355);
            btnCancel.Size = new Size(IntConstants.Get(325372), IntConstants.Get(325376));
            btnCancel.TabIndex = IntConstants.Get(325380);
            btnCancel.Text = StringTable.Get(13384);
            btnCancel.Click += new EventHandler(c_MCancel_Click);
            // btnOK
            btnOK.HelpText = "";
            btnOK.Image = (Image)resources.GetObject(StringTable.Get(29827));
            btnOK.Location = new Point(IntConstants.Get(325384), IntConstants.Get(325388));
            btnOK.Name = StringTable.Get(29423);
            btnOK.Size = new Size(IntConstants.Get(325392), IntConstants.Get(325396));
            btnOK.TabIndex = IntConstants.Get(325400);
            btnOK.Text = StringTable.Get(29434);
            btnOK.Click += new EventHandler(c_MOk_Click);
            // c_MAllEmployee
            c_MAllEmployee.AutoSize = IntConstants.Get(325404) != 0;
            c_MAllEmployee.Checked = IntConstants.Get(325408) != 0;
            c_MAllEmployee.HelpText = "";
            c_MAllEmployee.Location = new Point(IntConstants.Get(325412), IntConstants.Get(325416));
            c_MAllEmployee.Name = StringTable.Get(374758);
            c_MAllEmployee.Size = new Size(IntConstants.Get(325420), IntConstants.Get(325424));
            c_MAllEmployee.TabIndex = IntConstants.Get(325428);
            c_MAllEmployee.TabStop = IntConstants.Get(325432) != 0;
            c_MAllEmployee.Text = StringTable.Get(27962);
            c_MAllEmployee.UseVisualStyleBackColor = IntConstants.Get(325436) != 0;
            c_MAllEmployee.CheckedChanged += new EventHandler(c_MAllEmployee_CheckedChanged);
            // c_MOrganization
            c_MOrganization.AutoSize = IntConstants.Get(325440) != 0;
            c_MOrganization.HelpText = "";
            c_MOrganization.Location = new Point(IntConstants.Get(325444), IntConstants.Get(325448));
            c_MOrganization.Name = StringTable.Get(754196);
            c_MOrganization.Size = new Size(IntConstants.Get(325452), IntConstants.Get(325456));
            c_MOrganization.TabIndex = IntConstants.Get(325460);
            c_MOrganization.Text = StringTable.Get(754225);
            c_MOrganization.UseVisualStyleBackColor = IntConstants.Get(325464) != 0;
            c_MOrganization.CheckedChanged += new EventHandler(c_MOrganization_CheckedChanged);
            // c_MEmployee
            c_MEmployee.AutoSize = IntConstants.Get(325468) != 0;
            c_MEmployee.HelpText = "";
            c_MEmployee.Location = new Point(IntConstants.Get(325472), IntConstants.Get(325476));
            c_MEmployee.Name = StringTable.Get(374800);
            c_MEmployee.Size = new Size(IntConstants.Get(325480), IntConstants.Get(325484));
            c_MEmployee.TabIndex = IntConstants.Get(325488);
            c_MEmployee.Text = StringTable.Get(374589);
            c_MEmployee.UseVisualStyleBackColor = IntConstants.Get(325492) != 0;
            c_MEmployee.CheckedChanged += new EventHandler(c_MEmployee_CheckedChanged);
            // garreRiaGroupBox4
            garreRiaGroupBox4.Controls.Add(c_MOrganization);
            garreRiaGroupBox4.Controls.Add(c_MEmployee);
            garreRiaGroupBox4.Controls.Add(c_MAllEmployee);
            garreRiaGroupBox4.Dock = (DockStyle)IntConstants.Get(325496);
            garreRiaGroupBox4.Location = new Point(IntConstants.Get(325500), IntConstants.Get(325504));
            garreRiaGroupBox4.Name = StringTable.Get(374821);
            garreRiaGroupBox4.Size = new Size(IntConstants.Get(325508), IntConstants.Get(325512));
            garreRiaGroupBox4.TabIndex = IntConstants.Get(325516);
            garreRiaGroupBox4.Text = StringTable.Get(374723);
            // garreRiaGroupBox3
            garreRiaGroupBox3.Controls.Add(garreRiaGroupBox2);
            garreRiaGroupBox3.Controls.Add(c_MMonth);
            garreRiaGroupBox3.Controls.Add(c_MCurrentPeriodType);
            garreRiaGroupBox3.Dock = (DockStyle)IntConstants.Get(325520);
            garreRiaGroupBox3.Location = new Point(IntConstants.Get(325524), IntConstants.Get(325528));
            garreRiaGroupBox3.Name = StringTable.Get(729430);
            garreRiaGroupBox3.Size = new Size(IntConstants.Get(325532), IntConstants.Get(325536));
            garreRiaGroupBox3.TabIndex = IntConstants.Get(325540);
            garreRiaGroupBox3.Text = StringTable.Get(754335);
            // garreRiaGroupBox2
            garreRiaGroupBox2.Controls.Add(c_MStartDay);
            garreRiaGroupBox2.Controls.Add(c_MEndDay);
            garreRiaGroupBox2.Location = new Point(IntConstants.Get(325544), IntConstants.Get(325548));
            garreRiaGroupBox2.Name = StringTable.Get(754260);
            garreRiaGroupBox2.Size = new Size(IntConstants.Get(325552), IntConstants.Get(325556));
            garreRiaGroupBox2.TabIndex = IntConstants.Get(325560);
            // c_MStartDay
            c_MStartDay.BackColor = Color.Transparent;
            c_MStartDay.DisableBackColor = Color.WhiteSmoke;
            c_MStartDay.HelpText = "";
            c_MStartDay.IsChanged = IntConstants.Get(325564) != 0;
            c_MStartDay.LabelLength = IntConstants.Get(325568);
            c_MStartDay.LabelText = StringTable.Get(188169);
            c_MStartDay.Location = new Point(IntConstants.Get(325572), IntConstants.Get(325576));
            c_MStartDay.Name = StringTable.Get(754289);
            c_MStartDay.Size = new Size(IntConstants.Get(325580), IntConstants.Get(325584));
            c_MStartDay.TabIndex = IntConstants.Get(325588);
            c_MStartDay.Text = StringTable.Get(188169);
            // c_MEndDay
            c_MEndDay.BackColor = Color.Transparent;
            c_MEndDay.DisableBackColor = Color.WhiteSmoke;
            c_MEndDay.HelpText = "";
            c_MEndDay.IsChanged = IntConstants.Get(325592) != 0;
            c_MEndDay.LabelLength = IntConstants.Get(325596);
            c_MEndDay.LabelText = StringTable.Get(188184);
            c_MEndDay.Location = new Point(IntConstants.Get(325600), IntConstants.Get(325604));
            c_MEndDay.Name = StringTable.Get(754314);
            c_MEndDay.Size = new Size(IntConstants.Get(325608), IntConstants.Get(325612));
            c_MEndDay.TabIndex = IntConstants.Get(325616);
            c_MEndDay.Text = StringTable.Get(188184);
            // garreRiaGroupBox1
            garreRiaGroupBox1.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(325620);
            garreRiaGroupBox1.Controls.Add(garreriaButton1);
            garreRiaGroupBox1.Controls.Add(btnCancel);
            garreRiaGroupBox1.Controls.Add(btnOK);
            garreRiaGroupBox1.Dock = (DockStyle)IntConstants.Get(325624);
            garreRiaGroupBox1.Location = new Point(IntConstants.Get(325628), IntConstants.Get(325632));
            garreRiaGroupBox1.Name = StringTable.Get(29281);
            garreRiaGroupBox1.Size = new Size(IntConstants.Get(325636), IntConstants.Get(325640));
            garreRiaGroupBox1.TabIndex = IntConstants.Get(325644);
            garreRiaGroupBox1.Text = StringTable.Get(2543);
            // garreriaButton1
            garreriaButton1.HelpText = "";
            garreriaButton1.Image = (Image)resources.GetObject(StringTable.Get(289728));
            garreriaButton1.Location = new Point(IntConstants.Get(325648), IntConstants.Get(325652));
            garreriaButton1.Name = StringTable.Get(94905);
            garreriaButton1.Size = new Size(IntConstants.Get(325656), IntConstants.Get(325660));
            garreriaButton1.TabIndex = IntConstants.Get(325664);
            garreriaButton1.ToolTip = StringTable.Get(94924);
            garreriaButton1.Click += new EventHandler(garreriaButton1_Click);
            // FrmPeriod_DeleteData
            AutoScaleDimensions = new SizeF(IntConstants.FloatResources(325668), IntConstants.FloatResources(325672));
            AutoScaleMode = (AutoScaleMode)IntConstants.Get(325676);
            ClientSize = new Size(IntConstants.Get(325680), IntConstants.Get(325684));
            ControlBox = IntConstants.Get(325688) != 0;
            Controls.Add(garreRiaGroupBox3);
            Controls.Add(garreRiaGroupBox1);
            Controls.Add(garreRiaGroupBox4);
            FormBorderStyle = (FormBorderStyle)IntConstants.Get(325692);
            Name = StringTable.Get(774786);
            StartPosition = (FormStartPosition)IntConstants.Get(325696);
            Text = StringTable.Get(774827);
            ((ISupportInitialize)garreRiaGroupBox4).EndInit();
            garreRiaGroupBox4.ResumeLayout(IntConstants.Get(325700) != 0);
            garreRiaGroupBox4.PerformLayout();
            ((ISupportInitialize)garreRiaGroupBox3).EndInit();
            garreRiaGroupBox3.ResumeLayout(IntConstants.Get(325704) != 0);
            ((ISupportInitialize)garreRiaGroupBox2).EndInit();
            garreRiaGroupBox2.ResumeLayout(IntConstants.Get(325708) != 0);
            ((ISupportInitialize)garreRiaGroupBox1).EndInit();
            garreRiaGroupBox1.ResumeLayout(IntConstants.Get(325712) != 0);
            ResumeLayout(IntConstants.Get(325716) != 0);
        }
    }
}
