/*
 * Shows and saves the options of one voucher type: four settings (duplicate voucher numbers,
 * automatic numbering, bank transfer printing, debit/credit posting side) and two default field
 * values (account and currency). The constructor binds the combos to lookup tables in the
 * manager's DataSet and fills every control from the manager's in-memory values. OK writes the
 * settings to the Sys_Tran_Config rows and the defaults to the Sys_Tran_Default rows for the
 * manager's TranId, then copies the same values back into the manager. Cancel only closes the
 * dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccUI.Voucher
{
    public class FrmVoucherOption : FrmBaseForm
    {
        /// <summary>
        /// Manager passed in by the caller. It supplies TranId, ObjectList, the lookup DataSet and
        /// the current settings and defaults, and SaveValues writes the new values back into it.
        /// </summary>
        private ManagerBase mManagerBase;
        private IContainer components;
        private GARRERIAGroupBox groupDefault;
        private GARRERIAGroupBox groupConfig;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnOk;
        private GARRERIACheckCom chkAllow_Duplicate_Tran_No;
        private GARRERIAComboCom cboTran_Debit_Credit;
        private GARRERIACheckCom chkPrint_Bank_Transfer;
        private GARRERIACheckCom chkAuto_Tran_No;
        private GARRERIAComboCom txtAccount_Id;
        private GARRERIAComboCom txtCurrency_Id;

        /// <summary>
        /// InitializeComponent must create the controls before LoadLayout and SetControls use them.
        /// SetControls must bind the combo lists before LoadValues assigns their EditValue. The
        /// security check runs last, once the form is fully built.
        /// </summary>
        public FrmVoucherOption(GARRERIAMain ftsmain, ManagerBase managerbase)
            : base(ftsmain, true)
        {
            this.mManagerBase = managerbase;
            this.InitializeComponent();
            this.LoadLayout();
            this.SetControls();
            this.LoadValues();
            this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.OPTION, DataAction.ExecuteAction, string.Empty);
        }

        /// <summary>
        /// DialogResult is set only after SaveValues returns without throwing, so a failed save
        /// does not close the dialog as OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.SaveValues();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// btnCancel also has DialogResult.Cancel set in the designer, and it is the form's
        /// CancelButton, so Esc gives the same result.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void SetControls()
        {
            // Both lookups show only the name, while EditValue holds the ID column value from the
            // DM_ACCOUNT or DM_CURRENCY table of the manager's DataSet.
            this.txtAccount_Id.Set(this.GARRERIAMain, "DM_ACCOUNT", this.mManagerBase.DataSet, "ACCOUNT_ID", "ACCOUNT_NAME", ComboComType.NameOnly, false);
            this.txtCurrency_Id.Set(this.GARRERIAMain, "DM_CURRENCY", this.mManagerBase.DataSet, "CURRENCY_ID", "CURRENCY_NAME", ComboComType.NameOnly, false);
            this.cboTran_Debit_Credit.Set(DebitCredit.GetDebitCreditList(this.GARRERIAMain));
        }

        private void LoadValues()
        {
            this.txtAccount_Id.ComboBox.EditValue = this.mManagerBase.GetDefaultValue("ACCOUNT_ID");
            this.txtCurrency_Id.ComboBox.EditValue = this.mManagerBase.GetDefaultValue("CURRENCY_ID");
            // Unboxing to Boolean throws if the stored setting is null or of another type, so each
            // of these keys must hold a bool.
            this.chkAllow_Duplicate_Tran_No.CheckBox.Checked = (Boolean)this.mManagerBase.GetConfigValue("ALLOW_DUPLICATE_TRAN_NO");
            this.chkAuto_Tran_No.CheckBox.Checked = (Boolean)this.mManagerBase.GetConfigValue("AUTO_TRAN_NO");
            this.chkPrint_Bank_Transfer.CheckBox.Checked = (Boolean)this.mManagerBase.GetConfigValue("PRINT_BANK_TRANSFER");
            this.cboTran_Debit_Credit.ComboBox.EditValue = this.mManagerBase.GetConfigValue("TRAN_DEBIT_CREDIT");
        }

        private void SaveValues()
        {
            // Reloads the config rows for this TranId and keys them on CONFIG_ID. The key is
            // assigned after LoadData because it applies to the table that load fills.
            Sys_Tran_Config sys_Tran_Config = new Sys_Tran_Config(this.GARRERIAMain, true);
            sys_Tran_Config.Tran_Id = this.mManagerBase.TranId;
            sys_Tran_Config.LoadData();
            sys_Tran_Config.DataTable.PrimaryKey = new DataColumn[] { sys_Tran_Config.DataTable.Columns["CONFIG_ID"] };
            sys_Tran_Config.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", this.chkAllow_Duplicate_Tran_No.CheckBox.Checked);
            sys_Tran_Config.SetConfigValue("AUTO_TRAN_NO", this.chkAuto_Tran_No.CheckBox.Checked);
            sys_Tran_Config.SetConfigValue("PRINT_BANK_TRANSFER", this.chkPrint_Bank_Transfer.CheckBox.Checked);
            // ToString requires a selected debit/credit value; a null EditValue throws here,
            // before anything is written to the database.
            sys_Tran_Config.SetConfigValue("TRAN_DEBIT_CREDIT", this.cboTran_Debit_Credit.ComboBox.EditValue.ToString());
            sys_Tran_Config.UpdateData();
            // The in-memory copy is updated only after UpdateData returns, so if the database
            // write throws, the manager keeps its old values.
            this.mManagerBase.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", this.chkAllow_Duplicate_Tran_No.CheckBox.Checked);
            this.mManagerBase.SetConfigValue("AUTO_TRAN_NO", this.chkAuto_Tran_No.CheckBox.Checked);
            this.mManagerBase.SetConfigValue("PRINT_BANK_TRANSFER", this.chkPrint_Bank_Transfer.CheckBox.Checked);
            this.mManagerBase.SetConfigValue("TRAN_DEBIT_CREDIT", this.cboTran_Debit_Credit.ComboBox.EditValue.ToString());

            Sys_Tran_Default sys_Tran_Default = new Sys_Tran_Default(this.GARRERIAMain, true);
            sys_Tran_Default.Tran_Id = this.mManagerBase.TranId;
            sys_Tran_Default.LoadData();
            sys_Tran_Default.DataTable.PrimaryKey = new DataColumn[] { sys_Tran_Default.DataTable.Columns["FIELD_NAME"] };
            // Defaults are stored against the table name of the manager's first object and keyed
            // on FIELD_NAME. The raw EditValue is passed through, so an empty combo saves null.
            sys_Tran_Default.SetValueDefault(this.mManagerBase.ObjectList[0].TableName, "ACCOUNT_ID", this.txtAccount_Id.ComboBox.EditValue);
            sys_Tran_Default.SetValueDefault(this.mManagerBase.ObjectList[0].TableName, "CURRENCY_ID", this.txtCurrency_Id.ComboBox.EditValue);
            sys_Tran_Default.UpdateData();
            this.mManagerBase.SetDefaultValue("ACCOUNT_ID", this.txtAccount_Id.ComboBox.EditValue);
            this.mManagerBase.SetDefaultValue("CURRENCY_ID", this.txtCurrency_Id.ComboBox.EditValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupConfig = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.chkAllow_Duplicate_Tran_No = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkAuto_Tran_No = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkPrint_Bank_Transfer = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboTran_Debit_Credit = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.groupDefault = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtAccount_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtCurrency_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupBox.BeginInit();
            this.groupBox.SuspendLayout();
            this.groupConfig.BeginInit();
            this.groupConfig.SuspendLayout();
            this.groupDefault.BeginInit();
            this.groupDefault.SuspendLayout();
            this.SuspendLayout();
            this.groupBox.BlankWidth = 3;
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Controls.Add(this.groupDefault);
            this.groupBox.Controls.Add(this.groupConfig);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new System.Drawing.Size(476, 316);
            this.groupConfig.Controls.Add(this.chkAllow_Duplicate_Tran_No);
            this.groupConfig.Controls.Add(this.chkAuto_Tran_No);
            this.groupConfig.Controls.Add(this.chkPrint_Bank_Transfer);
            this.groupConfig.Controls.Add(this.cboTran_Debit_Credit);
            this.groupConfig.Location = new System.Drawing.Point(12, 12);
            this.groupConfig.Name = "groupConfig";
            this.groupConfig.Size = new System.Drawing.Size(452, 118);
            this.groupConfig.TabIndex = 37;
            this.groupConfig.Text = "Các tùy chọn";
            this.chkAllow_Duplicate_Tran_No.BackColor = System.Drawing.Color.Transparent;
            this.chkAllow_Duplicate_Tran_No.HelpText = "";
            this.chkAllow_Duplicate_Tran_No.LabelLenght = 170;
            this.chkAllow_Duplicate_Tran_No.LabelText = "Cho phép nhập trùng số chứng từ";
            this.chkAllow_Duplicate_Tran_No.Location = new System.Drawing.Point(14, 34);
            this.chkAllow_Duplicate_Tran_No.Name = "chkAllow_Duplicate_Tran_No";
            this.chkAllow_Duplicate_Tran_No.Size = new System.Drawing.Size(190, 20);
            this.chkAllow_Duplicate_Tran_No.TabIndex = 6;
            this.chkAllow_Duplicate_Tran_No.Text = "Cho phép nhập trùng số chứng từ";
            this.chkAuto_Tran_No.BackColor = System.Drawing.Color.Transparent;
            this.chkAuto_Tran_No.HelpText = "";
            this.chkAuto_Tran_No.LabelLenght = 170;
            this.chkAuto_Tran_No.LabelText = "Tự động đánh số chứng từ";
            this.chkAuto_Tran_No.Location = new System.Drawing.Point(14, 60);
            this.chkAuto_Tran_No.Name = "chkAuto_Tran_No";
            this.chkAuto_Tran_No.Size = new System.Drawing.Size(190, 20);
            this.chkAuto_Tran_No.TabIndex = 7;
            this.chkAuto_Tran_No.Text = "Tự động đánh số chứng từ";
            this.chkPrint_Bank_Transfer.BackColor = System.Drawing.Color.Transparent;
            this.chkPrint_Bank_Transfer.HelpText = "";
            this.chkPrint_Bank_Transfer.LabelLenght = 170;
            this.chkPrint_Bank_Transfer.LabelText = "In ủy nhiệm chi";
            this.chkPrint_Bank_Transfer.Location = new System.Drawing.Point(235, 34);
            this.chkPrint_Bank_Transfer.Name = "chkPrint_Bank_Transfer";
            this.chkPrint_Bank_Transfer.Size = new System.Drawing.Size(190, 20);
            this.chkPrint_Bank_Transfer.TabIndex = 8;
            this.chkPrint_Bank_Transfer.Text = "In ủy nhiệm chi";
            this.cboTran_Debit_Credit.BackColor = System.Drawing.Color.Transparent;
            this.cboTran_Debit_Credit.HelpText = "";
            this.cboTran_Debit_Credit.LabelLength = 120;
            this.cboTran_Debit_Credit.LabelText = "Hạch toán tài khoản:";
            this.cboTran_Debit_Credit.Location = new System.Drawing.Point(235, 60);
            this.cboTran_Debit_Credit.Name = "cboTran_Debit_Credit";
            this.cboTran_Debit_Credit.Size = new System.Drawing.Size(190, 20);
            this.cboTran_Debit_Credit.TabIndex = 9;
            this.cboTran_Debit_Credit.Text = "Hạch toán tài khoản:";
            this.groupDefault.Controls.Add(this.txtAccount_Id);
            this.groupDefault.Controls.Add(this.txtCurrency_Id);
            this.groupDefault.Location = new System.Drawing.Point(12, 147);
            this.groupDefault.Name = "groupDefault";
            this.groupDefault.Size = new System.Drawing.Size(452, 127);
            this.groupDefault.TabIndex = 38;
            this.groupDefault.Text = "Các giá trị ngầm định";
            this.txtAccount_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id.HelpText = "";
            this.txtAccount_Id.LabelLength = 110;
            this.txtAccount_Id.LabelText = "Tài khoản:";
            this.txtAccount_Id.Location = new System.Drawing.Point(14, 32);
            this.txtAccount_Id.Name = "txtAccount_Id";
            this.txtAccount_Id.Size = new System.Drawing.Size(184, 20);
            this.txtAccount_Id.TabIndex = 17;
            this.txtAccount_Id.Text = "Tài khoản:";
            this.txtCurrency_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCurrency_Id.HelpText = "";
            this.txtCurrency_Id.LabelLength = 110;
            this.txtCurrency_Id.LabelText = "Mã tiền tệ:";
            this.txtCurrency_Id.Location = new System.Drawing.Point(241, 32);
            this.txtCurrency_Id.Name = "txtCurrency_Id";
            this.txtCurrency_Id.Size = new System.Drawing.Size(184, 20);
            this.txtCurrency_Id.TabIndex = 21;
            this.txtCurrency_Id.Text = "Mã tiền tệ:";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(247, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 40;
            this.btnCancel.Text = "Bỏ qua";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(154, 280);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 39;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(476, 316);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVoucherOption";
            this.Text = "FrmVoucherOption";
            this.groupBox.EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupConfig.EndInit();
            this.groupConfig.ResumeLayout(false);
            this.groupDefault.EndInit();
            this.groupDefault.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
