/*
 * A settings panel for HR system variables: job area, job place, the nationality flag, working
 * hours and bank ID. The constructor builds the editors and then fills them from the system
 * variables. SetInfo runs ValidateData first and writes the values back only if every check
 * passes. A failed check throws before any value is written, so a partial save cannot occur.
 */
using GARRERIA.Base.Systems;

#region

using System;

#endregion

namespace GARRERIA.Base.NewCompany
{
    public class CtrlHrmInfo : Forms.GARRERIAUserControl
    {
        /// <summary>
        /// InitializeComponent must come first, because LoadLayout and LoadRegistry both touch the
        /// editors it creates.
        /// </summary>
        public CtrlHrmInfo(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            LoadLayout(base.GARRERIAMain);
            LoadRegistry();
        }

        /// <summary>
        /// Stored values are converted with Convert. A stored working-hours value of "8" becomes 8,
        /// while text that does not parse throws a FormatException out of the constructor.
        /// </summary>
        private void LoadRegistry()
        {
            ctxt_HRMJobArea.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(CommonConstant.HRMJOBAREA);
            ctxt_HRMJobPlace.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(CommonConstant.HRMJOBPLACE);
            ccks_HRMShowNationality.CheckBox.Checked =
                System.Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(CommonConstant.HRMSHOWNATIONALITY));
            cnud_HRMWorkingHours.NumericTextBox.EditValue =
                System.Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar(CommonConstant.HRMWORKINGHOURS));
            ccbd_HRMBankID.PopupEdit.EditValue =
                GARRERIAMain.SystemVars.GetSystemVar(CommonConstant.HRMBANKID);
        }

        /// <summary>
        /// The flag is stored as a bool and every other value as its string form. Working hours are
        /// saved as text and parsed back with ToInt16 on the next load.
        /// </summary>
        public void SetInfo()
        {
            ValidateData();
            GARRERIAMain.SystemVars.SetSystemVarString(CommonConstant.HRMJOBAREA,
                ctxt_HRMJobArea.Textbox.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarString(CommonConstant.HRMJOBPLACE,
                ctxt_HRMJobPlace.Textbox.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarBool(CommonConstant.HRMSHOWNATIONALITY,
                ccks_HRMShowNationality.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarString(CommonConstant.HRMWORKINGHOURS,
                cnud_HRMWorkingHours.NumericTextBox.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarString(CommonConstant.HRMBANKID,
                ccbd_HRMBankID.PopupEdit.EditValue.ToString());
        }

        /// <summary>
        /// Checks run in a fixed order, and only the first failure is reported. That editor gets
        /// focus, and the exception carries the message key for the missing field.
        /// </summary>
        private void ValidateData()
        {
            if ((ctxt_HRMJobArea.Textbox.EditValue.ToString().Trim().Equals(string.Empty)))
            {
                bool unused = ctxt_HRMJobArea.Textbox.Focus();
                throw new GARRERIAException(
                    "NewCompanyInfo_CtrlHrmInfo_GARRERIAMessageBox1_ErrorNoJobArea");
            }

            if ((ctxt_HRMJobPlace.Textbox.EditValue.ToString().Trim().Equals(string.Empty)))
            {
                bool unused1 = ctxt_HRMJobPlace.Textbox.Focus();
                throw new GARRERIAException(
                    "NewCompanyInfo_CtrlHrmInfo_GARRERIAMessageBox1_ErrorNoJobPlace");
            }

            // The short-circuit || keeps an empty value from reaching ToInt16. A value of 0 is
            // rejected here just like an empty one.
            if ((cnud_HRMWorkingHours.NumericTextBox.EditValue.ToString().Trim().Equals(string.Empty)) ||
                (Convert.ToInt16(cnud_HRMWorkingHours.NumericTextBox.EditValue) == 0))
            {
                bool unused2 = cnud_HRMWorkingHours.NumericTextBox.Focus();
                throw new GARRERIAException(
                    "NewCompanyInfo_CtrlHrmInfo_GARRERIAMessageBox1_ErrorNoWorkingHours");
            }

            if ((ccbd_HRMBankID.PopupEdit.EditValue.ToString().Trim().Equals(string.Empty)))
            {
                bool unused4 = ccbd_HRMBankID.PopupEdit.Focus();
                throw new GARRERIAException(
                    "NewCompanyInfo_CtrlHrmInfo_GARRERIAMessageBox1_ErrorNoBank");
            }
        }

        /// <summary>
        /// Only the designer container is disposed here; the base class handles the rest.
        /// </summary>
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

        /// <summary>
        /// BeginInit and SuspendLayout are paired with EndInit and ResumeLayout at the end, so
        /// layout is applied once after every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbHrmInfo = new Controls.GARRERIAGroupBox();
            this.ctxt_HRMJobArea = new Controls.GARRERIATextCom();
            this.ctxt_HRMJobPlace = new Controls.GARRERIATextCom();
            this.ccks_HRMShowNationality = new Controls.GARRERIACheckCom();
            this.ccbd_HRMBankID = new Controls.GARRERIACheckListCom();
            this.ccks_HRMShowAnniversary = new Controls.GARRERIACheckCom();
            this.cnud_HRMWorkingHours = new Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize) (this.gbHrmInfo)).BeginInit();
            this.gbHrmInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbHrmInfo
            // 
            this.gbHrmInfo.Controls.Add(this.ccbd_HRMBankID);
            this.gbHrmInfo.Controls.Add(this.ccks_HRMShowAnniversary);
            this.gbHrmInfo.Controls.Add(this.cnud_HRMWorkingHours);
            this.gbHrmInfo.Controls.Add(this.ccks_HRMShowNationality);
            this.gbHrmInfo.Controls.Add(this.ctxt_HRMJobPlace);
            this.gbHrmInfo.Controls.Add(this.ctxt_HRMJobArea);
            this.gbHrmInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbHrmInfo.Location = new System.Drawing.Point(4, 8);
            this.gbHrmInfo.Name = "gbHrmInfo";
            this.gbHrmInfo.Size = new System.Drawing.Size(574, 133);
            this.gbHrmInfo.TabIndex = 20;
            this.gbHrmInfo.Text = "NewCompanyInfo_CtrlHrmInfo_GroupBox1_Text";
            // 
            // ctxt_HRMJobArea
            // 
            this.ctxt_HRMJobArea.BackColor = System.Drawing.Color.Transparent;
            this.ctxt_HRMJobArea.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctxt_HRMJobArea.HelpText = "";
            this.ctxt_HRMJobArea.LabelLength = 120;
            this.ctxt_HRMJobArea.LabelText = "NewCompanyInfo_CtrlHrmInfo_GARRERIATextCom1_LabelText";
            this.ctxt_HRMJobArea.Location = new System.Drawing.Point(4, 22);
            this.ctxt_HRMJobArea.Name = "ctxt_HRMJobArea";
            this.ctxt_HRMJobArea.Size = new System.Drawing.Size(320, 20);
            this.ctxt_HRMJobArea.TabIndex = 0;
            this.ctxt_HRMJobArea.Text = "NewCompanyInfo_CtrlHrmInfo_GARRERIATextCom1_LabelText";
            // 
            // ctxt_HRMJobPlace
            // 
            this.ctxt_HRMJobPlace.BackColor = System.Drawing.Color.Transparent;
            this.ctxt_HRMJobPlace.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctxt_HRMJobPlace.HelpText = "";
            this.ctxt_HRMJobPlace.LabelLength = 120;
            this.ctxt_HRMJobPlace.LabelText = "NewCompanyInfo_CtrlHrmInfo_GARRERIATextCom2_LabelText";
            this.ctxt_HRMJobPlace.Location = new System.Drawing.Point(4, 50);
            this.ctxt_HRMJobPlace.Name = "ctxt_HRMJobPlace";
            this.ctxt_HRMJobPlace.Size = new System.Drawing.Size(320, 20);
            this.ctxt_HRMJobPlace.TabIndex = 1;
            this.ctxt_HRMJobPlace.Text = "NewCompanyInfo_CtrlHrmInfo_GARRERIATextCom2_LabelText";
            // 
            // ccks_HRMShowNationality
            // 
            this.ccks_HRMShowNationality.BackColor = System.Drawing.Color.Transparent;
            this.ccks_HRMShowNationality.HelpText = "";
            this.ccks_HRMShowNationality.LabelLenght = 120;
            this.ccks_HRMShowNationality.LabelText = "NewCompanyInfo_CtrlHrmInfo_GARRERIACheckCom1_LabelText";
            this.ccks_HRMShowNationality.Location = new System.Drawing.Point(4, 78);
            this.ccks_HRMShowNationality.Name = "ccks_HRMShowNationality";
            this.ccks_HRMShowNationality.Size = new System.Drawing.Size(200, 20);
            this.ccks_HRMShowNationality.TabIndex = 2;
            this.ccks_HRMShowNationality.Text = "NewCompanyInfo_CtrlHrmInfo_GARRERIACheckCom1_LabelText";
            // 
            // ccbd_HRMBankID
            // 
            this.ccbd_HRMBankID.LabelLength = 120;
            this.ccbd_HRMBankID.LabelText = "NewCompanyInfo_CtrlHrmInfo_GARRERIATextCom1_LabelText";
            this.ccbd_HRMBankID.Location = new System.Drawing.Point(4, 106);
            this.ccbd_HRMBankID.Name = "ccbd_HRMBankID";
            this.ccbd_HRMBankID.Size = new System.Drawing.Size(320, 20);
            this.ccbd_HRMBankID.TabIndex = 5;
            this.ccbd_HRMBankID.Text = "NewCompanyInfo_CtrlHrmInfo_GARRERIATextCom1_LabelText";
            // 
            // ccks_HRMShowAnniversary
            // 
            this.ccks_HRMShowAnniversary.BackColor = System.Drawing.Color.Transparent;
            this.ccks_HRMShowAnniversary.HelpText = "";
            this.ccks_HRMShowAnniversary.LabelLenght = 120;
            this.ccks_HRMShowAnniversary.LabelText = "NewCompanyInfo_CtrlHrmInfo_GARRERIACheckCom2_LabelText";
            this.ccks_HRMShowAnniversary.Location = new System.Drawing.Point(4, 106);
            this.ccks_HRMShowAnniversary.Name = "ccks_HRMShowAnniversary";
            this.ccks_HRMShowAnniversary.Size = new System.Drawing.Size(200, 20);
            this.ccks_HRMShowAnniversary.TabIndex = 4;
            this.ccks_HRMShowAnniversary.Text = "NewCompanyInfo_CtrlHrmInfo_GARRERIACheckCom2_LabelText";
            // 
            // cnud_HRMWorkingHours
            // 
            this.cnud_HRMWorkingHours.BackColor = System.Drawing.Color.Transparent;
            this.cnud_HRMWorkingHours.HelpText = "";
            this.cnud_HRMWorkingHours.IsChanged = false;
            this.cnud_HRMWorkingHours.LabelLength = 120;
            this.cnud_HRMWorkingHours.LabelText = "NewCompanyInfo_CtrlHrmInfo_GARRERIANumericCom1_LabelText";
            this.cnud_HRMWorkingHours.Location = new System.Drawing.Point(4, 134);
            this.cnud_HRMWorkingHours.Max = new decimal(new int[]
            {
                1000,
                0,
                0,
                0
            });
            this.cnud_HRMWorkingHours.Min = new decimal(new int[]
            {
                -1000,
                0,
                0,
                -2147483648
            });
            this.cnud_HRMWorkingHours.Name = "cnud_HRMWorkingHours";
            this.cnud_HRMWorkingHours.Size = new System.Drawing.Size(200, 20);
            this.cnud_HRMWorkingHours.TabIndex = 3;
            this.cnud_HRMWorkingHours.Text = "NewCompanyInfo_CtrlHrmInfo_GARRERIANumericCom1_LabelText";
            // 
            // CtrlHrmInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbHrmInfo);
            this.Name = "CtrlHrmInfo";
            this.Size = new System.Drawing.Size(585, 150);
            ((System.ComponentModel.ISupportInitialize) (this.gbHrmInfo)).EndInit();
            this.gbHrmInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This stays null because InitializeComponent never assigns it, so the check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.GARRERIAGroupBox gbHrmInfo;
        private Controls.GARRERIATextCom ctxt_HRMJobArea;
        private Controls.GARRERIATextCom ctxt_HRMJobPlace;
        private Controls.GARRERIACheckCom ccks_HRMShowNationality;
        private Controls.GARRERIACheckListCom ccbd_HRMBankID;
        private Controls.GARRERIACheckCom ccks_HRMShowAnniversary;
        private Controls.GARRERIANumericCom cnud_HRMWorkingHours;


    }
}
