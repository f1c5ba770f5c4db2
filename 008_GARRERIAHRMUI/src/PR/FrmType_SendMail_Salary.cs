/*
 * Shows a yes/no dialog that decides what happens next for salary mail over a date range and type
 * string given by the caller. On OK the form closes, then either opens the send-mail request
 * dialog or, for a user listed in the approval config, marks the matching salary lock rows deleted
 * and opens the confirmation dialog. The stored start date, end date and type string are passed
 * unchanged to whichever dialog follows. Exceptions raised while loading or saving are shown in an
 * error message box.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Drawing;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.PR
{
    public class FrmType_SendMail_Salary : FrmBaseForm
    {
        /// <summary>
        /// Assigned only in the NO branch of the OK handler, just before its lock rows are loaded.
        /// </summary>
        public Pr_Sa_Lock mPr_Sa_Lock;

        public string mTypeData = "";
        /// <summary>
        /// reportOptionTwo holds the period start and reportPeriodDate the period end; they stay at
        /// today only when the parameterless constructor is used.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;
        DateTime reportPeriodDate = DateTime.Today;

        public FrmType_SendMail_Salary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nhap cac obj goc trong GARRERIAMain
        /// </summary>
        public FrmType_SendMail_Salary(GARRERIAMain garreRiaMain, string typedata, DateTime Day_Start, DateTime Day_End) : base(garreRiaMain, true)
        {
            // The dates and type are stored before the controls are built, so SetControl and the
            // OK handler can rely on them.
            reportOptionTwo = Day_Start; reportPeriodDate = Day_End;
            mTypeData = typedata;
            InitializeComponent();
            SetControl();
        }
        /// <summary>
        /// Both items use the GARRERIACombo value as the key and a localized label, so the later
        /// comparisons rely on EditValue holding the key, not the label.
        /// </summary>
        public void SetControl()
        {
            List<ItemCombobox> lstitem = new List<ItemCombobox>();

            lstitem.Add(new ItemCombobox(GARRERIACombo.YES, GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIACombo.YES+"_GARRERIACombo", GARRERIAMain.Languagename)));
            lstitem.Add(new ItemCombobox(GARRERIACombo.NO, GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIACombo.NO + "_GARRERIACombo", GARRERIAMain.Languagename)));            

            garreriaComboCom_send.Set(lstitem);
        }
        private void garreriaButton_Click(object sender, EventArgs e)
        {
            // The form is closed before either branch runs, so the next dialog is opened by a form
            // that is already closing.
            Close();
            try
            {
                ///Gửi Mail
                if (garreriaComboCom_send.ComboBox.EditValue.ToString() == GARRERIACombo.YES)
                {
                    FrmPr_SendMail_Request_Salary mfrmPr_SendMail_Request_Salary = new FrmPr_SendMail_Request_Salary(GARRERIAMain, mTypeData,reportOptionTwo,reportPeriodDate);

                    DialogResult dialogResult = mfrmPr_SendMail_Request_Salary.ShowDialog();
                }

                else if (garreriaComboCom_send.ComboBox.EditValue.ToString() == GARRERIACombo.NO)
                {

                    if (VerifyUserAction(GARRERIAMain))
                    {
                        /// Cập nhật khóa bảng PR_Sa_Lock_Type-----
                        /// Cập nhật del_if = 1
                        ///------------------------------------------

                        mPr_Sa_Lock = new Pr_Sa_Lock(GARRERIAMain, false);
                        mPr_Sa_Lock.Day_Start = reportOptionTwo;
                        mPr_Sa_Lock.Day_End = reportPeriodDate;
                        // The lock type is the PR_SALARY prefix followed by mTypeData, and
                        // Filter_like is set before LoadData so the load uses that type and
                        // period.
                        mPr_Sa_Lock.Pr_SaLockType = Pr_Sa_Lock_Type.PR_SALARY + mTypeData;
                        mPr_Sa_Lock.Filter_like = true;
                        mPr_Sa_Lock.LoadData();
                        foreach (DataRow dr in mPr_Sa_Lock.DataTable.Rows)
                        {
                            // Every loaded row is marked in memory, and nothing is saved until
                            // UpdateData; with no matching rows nothing changes, but the
                            // confirmation dialog still opens.
                            dr["DEL_IF"] = "1";
                        }
                        mPr_Sa_Lock.UpdateData();

                        DialogResult dialogResult = new FrmPr_SendMail_Confirm_Salary(GARRERIAMain, mTypeData, reportOptionTwo, reportPeriodDate).ShowDialog();
                    }
                    else
                    {
                        // Users who fail the permission check get only this message, and no lock
                        // row is changed.
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIAMessageBox8_1", GARRERIAMain.Languagename));
                    }
                }
            }
                catch (Exception ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                
            }
            
        }
        /// <summary>
        /// Reads the DUYET_PERMISSION config row and treats SYS_VAL102 as a comma-separated list of
        /// employee IDs; for example "A01,B02" with user "B02" returns true, but " B02" would not
        /// match because the parts are not trimmed. If the config has no row, Rows[0] throws, the
        /// error is shown, and the result is false.
        /// </summary>
        private bool VerifyUserAction(GARRERIAMain garreRiaMain)
        {
            try
            {
                Job_Tran_Config objJob_Tran_Config = new Job_Tran_Config(garreRiaMain);
                objJob_Tran_Config.Condittion = " SYS_CODE like 'DUYET_PERMISSION'";

                objJob_Tran_Config.LoadData();
                string ma_nvs = objJob_Tran_Config.DataTable.Rows[0]["SYS_VAL102"].ToString();

                if (ma_nvs.Length > 0)
                {
                    string[] ma_nv = ma_nvs.Split(new char[] { ',' });

                    for (int i = 0; i < ma_nv.Length; i++)
                    {
                        // The ID is compared with the form's own GARRERIAMain, not the
                        // garreRiaMain parameter used to load the config.
                        if (GARRERIAMain.UserInfo.EmployeeId == ma_nv[i])
                        {
                            return true;
                        }
                    }
                }
            }

            catch(Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

           
            return false;
            
        }

        /// <summary>
        /// Cancel only closes the form, so no dialog opens and no lock row changes.
        /// </summary>
        private void garreriaButton_Click_1(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Releases the designer components container, if there is one, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region  Khởi tạo
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmType_SendMail_Salary));
            this.garreriaComboCom_send = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreriaButton_OK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton_Cancel = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Controls.Add(this.garreriaButton_OK);
            this.groupBox.Controls.Add(this.garreriaButton_Cancel);
            this.groupBox.Controls.Add(this.garreriaComboCom_send);
            this.groupBox.Location = new System.Drawing.Point(12, 13);
            this.groupBox.LookAndFeel.SkinName = "Blue";
            this.groupBox.NoBorderColor = false;
            this.groupBox.Size = new System.Drawing.Size(437, 115);
            // 
            // garreriaComboCom_send
            // 
            this.garreriaComboCom_send.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboCom_send.HelpText = "";
            this.garreriaComboCom_send.IsChanged = false;
            this.garreriaComboCom_send.LabelText = "Gửi thư";
            this.garreriaComboCom_send.Location = new System.Drawing.Point(0, 0);
            this.garreriaComboCom_send.Name = "garreriaComboCom_send";
            this.garreriaComboCom_send.Size = new System.Drawing.Size(437, 40);
            this.garreriaComboCom_send.TabIndex = 0;
            this.garreriaComboCom_send.Text = "Gửi thư";
            // 
            // garreriaButton_OK
            // 
            this.garreriaButton_OK.Appearance.Options.UseTextOptions = true;
            this.garreriaButton_OK.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.garreriaButton_OK.HelpText = "";
            this.garreriaButton_OK.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton_OK.Image")));
            this.garreriaButton_OK.Location = new System.Drawing.Point(265, 87);
            this.garreriaButton_OK.Name = "garreriaButton_OK";
            this.garreriaButton_OK.Size = new System.Drawing.Size(80, 23);
            this.garreriaButton_OK.TabIndex = 1;
            this.garreriaButton_OK.Text = "Đồng ý";
            this.garreriaButton_OK.Click += new System.EventHandler(this.garreriaButton_Click);
            // 
            // garreriaButton_Cancel
            // 
            this.garreriaButton_Cancel.Appearance.Options.UseTextOptions = true;
            this.garreriaButton_Cancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.garreriaButton_Cancel.HelpText = "";
            this.garreriaButton_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton_Cancel.Image")));
            this.garreriaButton_Cancel.Location = new System.Drawing.Point(351, 87);
            this.garreriaButton_Cancel.Name = "garreriaButton_Cancel";
            this.garreriaButton_Cancel.Size = new System.Drawing.Size(80, 23);
            this.garreriaButton_Cancel.TabIndex = 2;
            this.garreriaButton_Cancel.Text = "Bỏ qua";
            this.garreriaButton_Cancel.Click += new System.EventHandler(this.garreriaButton_Click_1);
            // 
            // FrmType_SendMail_Salary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 140);
            this.Name = "FrmType_SendMail_Salary";
            this.Text = "FrmType_SendMail_Salary";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboCom_send;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton_OK;
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton_Cancel;
    }
}
