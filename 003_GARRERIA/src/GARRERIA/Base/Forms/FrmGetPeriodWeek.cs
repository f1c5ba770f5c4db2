/*
 * A modal dialog that lets the user pick a report period and a plan type, then hands both back
 * through the Period and CAPlanType properties after OK. The constructor fills the period combo
 * and checks the radio button that matches the caller's plan type. It then calls ChangeCAPlanType,
 * which rebuilds the combo as a month list or a quarter list, or disables it, depending on which
 * radio button is checked. Choosing a combo entry copies that entry's start and end dates into the
 * two date editors. OnOK builds the returned period from those editors.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
    public class FrmGetPeriodWeek : FrmBaseForm
    {
        private System.ComponentModel.IContainer components;
        private GARRERIAButton btnOK;
        private GARRERIAButton btnCancel;
        private GARRERIASingleComboCom comboBoxEditPeriodWeek;
        private ReportPeriod period = null;
        private GARRERIAGroupBox groupBox2;
        private GARRERIARadioButton rbCompanyCAPlan;
        private GARRERIARadioButton rbOrganCAPlan;
        private GARRERIARadioButton rbPersonalPlan;
        private GARRERIADateCom garreRiaDateComPeriod;
        private GARRERIADateCom garreRiaDateComEnd;
        /// <summary>
        /// Stays empty until OnOK sets it; the constructor's caplantype argument only chooses a
        /// radio button and is not stored here.
        /// </summary>
        private string captype = string.Empty;

        public FrmGetPeriodWeek() : base()
        {
            InitializeComponent();
        }

        public FrmGetPeriodWeek(GARRERIAMain ftsmain, string caplantype) : base(ftsmain, true)
        {
            InitializeComponent();
            this.LoadLayout(GARRERIAMain);

            ArrayList alPeriodWeek = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            comboBoxEditPeriodWeek.Set(alPeriodWeek);
            // Assumes the loaded list has at least one period.
            comboBoxEditPeriodWeek.ComboBox.SelectedIndex = 0;
            if (caplantype != string.Empty)
            {
                groupBox2.Enabled = true;
                if (caplantype == CAPlanRecord.const_CAPlanType_CompanyDefine)
                {
                    rbCompanyCAPlan.Checked = true;
                }
                else if (caplantype == CAPlanRecord.const_CAPlanType_OrganDefine)
                {
                    rbOrganCAPlan.Checked = true;
                }
                else
                {
                    rbPersonalPlan.Checked = true;
                }
            }

            // The designer already checks rbOrganCAPlan, so checking it again raises no
            // CheckedChanged; this explicit call makes sure the combo and date editors match the
            // selection.
            this.ChangeCAPlanType(null, EventArgs.Empty);
        }

        /// <summary>
        /// Period stays null on cancel, so callers should test DialogResult first.
        /// </summary>
        private void OnCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OnOK(object sender, EventArgs e)
        {
            // Both date editors must hold a DateTime or the cast fails. For a company plan they
            // are disabled but keep the dates loaded earlier, and those dates still go into the
            // period.
            this.period = new ReportPeriod(string.Empty, GARRERIAMain.DayStartOfFirstYear, (DateTime)garreRiaDateComPeriod.DateTime.EditValue, 
                (DateTime)garreRiaDateComEnd.DateTime.EditValue, GARRERIAMain.DayStartOfCurrentYear);
            this.DialogResult = DialogResult.OK;

            if (rbCompanyCAPlan.Checked)
            {
                this.CAPlanType = CAPlanRecord.const_CAPlanType_CompanyDefine;
            }
            else if (rbOrganCAPlan.Checked)
            {
                this.CAPlanType = CAPlanRecord.const_CAPlanType_OrganDefine;
            }
            else
            {
                this.CAPlanType = CAPlanRecord.const_CAPlanType_PersonalDefine;
            }
            this.Close();
        }

        public ReportPeriod Period
        {
            get { return this.period; }
            set { this.period = value; }
        }

        public string CAPlanType
        {
            get { return this.captype; }
            set { this.captype = value; }
        }

        /// <summary>
        /// Handles CheckedChanged for all three radio buttons. Because it reads only the current
        /// Checked states, running it for both the unchecked and the newly checked button gives the
        /// same result.
        /// </summary>
        private void ChangeCAPlanType(object sender, EventArgs e)
        {
            // The list is cleared first so entries from the previous plan type never mix with the
            // new month or quarter entries.
            this.comboBoxEditPeriodWeek.ComboBox.Properties.Items.Clear();
            if (rbCompanyCAPlan.Checked)
            {
                this.comboBoxEditPeriodWeek.Enabled = false;
                // Clearing the edit value leaves the combo with no entry for a company plan.
                this.comboBoxEditPeriodWeek.ComboBox.EditValue = string.Empty;
                this.garreRiaDateComPeriod.Enabled = false;
                this.garreRiaDateComEnd.Enabled = false;
            }
            else
            {
                this.comboBoxEditPeriodWeek.Enabled = true;
                if (rbOrganCAPlan.Checked)
                {
                    ArrayList alPeriod = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
                    comboBoxEditPeriodWeek.Set(alPeriod);
                    comboBoxEditPeriodWeek.ComboBox.SelectedIndex = 0;
                }
                else
                {
                    ArrayList alPeriod = ReportPeriod.LoadReportPeriodByQuarter(GARRERIAMain);
                    comboBoxEditPeriodWeek.Set(alPeriod);
                    comboBoxEditPeriodWeek.ComboBox.SelectedIndex = 0;
                }

                this.garreRiaDateComPeriod.Enabled = true;
                this.garreRiaDateComEnd.Enabled = true;
            }
        }

        private void OnSelectPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // After Items.Clear the combo has no selection (index below zero), so the date
                // editors are left unchanged.
                if ((this.comboBoxEditPeriodWeek != null) && (this.comboBoxEditPeriodWeek.ComboBox.SelectedIndex >= 0))
                {
                    ReportPeriod rp = (ReportPeriod)this.comboBoxEditPeriodWeek.ComboBox.SelectedItem;
                    garreRiaDateComPeriod.DateTime.EditValue = rp.DayStart;
                    garreRiaDateComEnd.DateTime.EditValue = rp.DayEnd;
                }
            }
            catch (GARRERIAException ftsex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ftsex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.comboBoxEditPeriodWeek = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.groupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.rbCompanyCAPlan = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.rbOrganCAPlan = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.rbPersonalPlan = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.garreRiaDateComPeriod = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreRiaDateComEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BlankWidth = 35;
            this.groupBox.Controls.Add(this.garreRiaDateComPeriod);
            this.groupBox.Controls.Add(this.garreRiaDateComEnd);
            this.groupBox.Controls.Add(this.groupBox2);
            this.groupBox.Controls.Add(this.btnOK);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Controls.Add(this.comboBoxEditPeriodWeek);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Metropolis Light";
            this.groupBox.NoBorderColor = false;
            this.groupBox.Size = new System.Drawing.Size(284, 262);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.Location = new System.Drawing.Point(84, 179);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 101;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new System.EventHandler(this.OnOK);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(165, 179);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 102;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // comboBoxEditPeriodWeek
            // 
            this.comboBoxEditPeriodWeek.HelpText = "";
            this.comboBoxEditPeriodWeek.LabelText = "周期(&P):";
            this.comboBoxEditPeriodWeek.Location = new System.Drawing.Point(83, 40);
            this.comboBoxEditPeriodWeek.Name = "comboBoxEditPeriodWeek";
            this.comboBoxEditPeriodWeek.Size = new System.Drawing.Size(157, 20);
            this.comboBoxEditPeriodWeek.TabIndex = 100;
            this.comboBoxEditPeriodWeek.Text = "周期(&P):";
            this.comboBoxEditPeriodWeek.ComboChange += new ComboChangedEventHandler(this.OnSelectPeriodChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbCompanyCAPlan);
            this.groupBox2.Controls.Add(this.rbOrganCAPlan);
            this.groupBox2.Controls.Add(this.rbPersonalPlan);
            this.groupBox2.Location = new System.Drawing.Point(35, 67);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 63);
            this.groupBox2.TabIndex = 33;
            this.groupBox2.Text = "计划类型";
            // 
            // rbCompanyCAPlan
            // 
            this.rbCompanyCAPlan.AutoSize = true;
            this.rbCompanyCAPlan.HelpText = "";
            this.rbCompanyCAPlan.Location = new System.Drawing.Point(131, 24);
            this.rbCompanyCAPlan.Name = "rbCompanyCAPlan";
            this.rbCompanyCAPlan.Size = new System.Drawing.Size(59, 18);
            this.rbCompanyCAPlan.TabIndex = 31;
            this.rbCompanyCAPlan.TabStop = true;
            this.rbCompanyCAPlan.Text = "公司(&C)";
            this.rbCompanyCAPlan.UseVisualStyleBackColor = true;
            this.rbCompanyCAPlan.CheckedChanged += new System.EventHandler(this.ChangeCAPlanType);
            // 
            // rbOrganCAPlan
            // 
            this.rbOrganCAPlan.AutoSize = true;
            this.rbOrganCAPlan.Checked = true;
            this.rbOrganCAPlan.HelpText = "";
            this.rbOrganCAPlan.Location = new System.Drawing.Point(64, 24);
            this.rbOrganCAPlan.Name = "rbOrganCAPlan";
            this.rbOrganCAPlan.Size = new System.Drawing.Size(47, 18);
            this.rbOrganCAPlan.TabIndex = 30;
            this.rbOrganCAPlan.TabStop = true;
            this.rbOrganCAPlan.Text = "部门";
            this.rbOrganCAPlan.UseVisualStyleBackColor = true;
            this.rbOrganCAPlan.CheckedChanged += new System.EventHandler(this.ChangeCAPlanType);
            // 
            // rbPersonalPlan
            // 
            this.rbPersonalPlan.AutoSize = true;
            this.rbPersonalPlan.HelpText = "";
            this.rbPersonalPlan.Location = new System.Drawing.Point(5, 24);
            this.rbPersonalPlan.Name = "rbPersonalPlan";
            this.rbPersonalPlan.Size = new System.Drawing.Size(59, 18);
            this.rbPersonalPlan.TabIndex = 29;
            this.rbPersonalPlan.TabStop = true;
            this.rbPersonalPlan.Text = "个人(&P)";
            this.rbPersonalPlan.UseVisualStyleBackColor = true;
            this.rbPersonalPlan.CheckedChanged += new System.EventHandler(this.ChangeCAPlanType);
            // 
            // garreRiaDateComPeriod
            // 
            this.garreRiaDateComPeriod.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateComPeriod.HelpText = "";
            this.garreRiaDateComPeriod.IsChanged = false;
            this.garreRiaDateComPeriod.LabelText = "开始日期(&S)";
            this.garreRiaDateComPeriod.Location = new System.Drawing.Point(83, 131);
            this.garreRiaDateComPeriod.Name = "garreRiaDateComPeriod";
            this.garreRiaDateComPeriod.Size = new System.Drawing.Size(157, 20);
            this.garreRiaDateComPeriod.TabIndex = 34;
            this.garreRiaDateComPeriod.Text = "开始日期(&S)";
            // 
            // garreRiaDateComEnd
            // 
            this.garreRiaDateComEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateComEnd.HelpText = "";
            this.garreRiaDateComEnd.IsChanged = false;
            this.garreRiaDateComEnd.LabelText = "结束日期";
            this.garreRiaDateComEnd.Location = new System.Drawing.Point(83, 151);
            this.garreRiaDateComEnd.Name = "garreRiaDateComEnd";
            this.garreRiaDateComEnd.Size = new System.Drawing.Size(157, 20);
            this.garreRiaDateComEnd.TabIndex = 35;
            this.garreRiaDateComEnd.Text = "结束日期";
            // 
            // FrmGetPeriodWeek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmGetPeriodWeek";
            this.Text = "周期选择界面";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
