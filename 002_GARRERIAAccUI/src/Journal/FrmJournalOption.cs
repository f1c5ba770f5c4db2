/*
 * Lets the user edit the options of one journal transaction type: four config values (duplicate
 * and automatic transaction numbers, bank-transfer printing, debit/credit posting) and two default
 * field values (account and currency). The constructor builds the controls, binds the two lookup
 * combos and the debit/credit list, fills every control from the shared ManagerBase, then runs the
 * OPTION security check. On OK, SaveValues writes each value twice: to config and default tables
 * reloaded for the manager's TranId and saved with UpdateData, and into the ManagerBase itself.
 * Cancel closes without writing anything.
 */
using System;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using System.Data;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.AccUI.Journal
{
    public class FrmJournalOption : FrmBaseForm
    {
        /// <summary>
        /// Shared with the caller; it is both the source of the initial values and the target of
        /// the saved ones, and supplies DataSet, TranId and ObjectList.
        /// </summary>
        private ManagerBase mManagerBase;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupDefault;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupConfig;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkAllow_Duplicate_Tran_No;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTran_Debit_Credit;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkPrint_Bank_Transfer;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkAuto_Tran_No;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtAccount_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtCurrency_Id;

        public FrmJournalOption(GARRERIAMain ftsmain, ManagerBase managerbase) : base(ftsmain, true)
        {
            mManagerBase = managerbase;
            InitializeComponent();
            LoadLayout();
            // SetControls binds the combos to their lists before LoadValues assigns their
            // EditValue.
            SetControls();
            LoadValues();
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.OPTION, DataAction.ExecuteAction, string.Empty);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SaveValues();
            // SaveValues runs first, so if it throws, DialogResult is never set and the dialog
            // stays open.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void SetControls()
        {
      
            txtAccount_Id.Set(GARRERIAMain, "DM_ACCOUNT", mManagerBase.DataSet, "ACCOUNT_ID", "ACCOUNT_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            txtCurrency_Id.Set(GARRERIAMain, "DM_CURRENCY", mManagerBase.DataSet, "CURRENCY_ID", "CURRENCY_NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            cboTran_Debit_Credit.Set(GARRERIA.ShareBusiness.Acc.DebitCredit.GetDebitCreditList(GARRERIAMain));
        }

        private void LoadValues()
        {
            txtAccount_Id.ComboBox.EditValue = mManagerBase.GetDefaultValue("ACCOUNT_ID");
            txtCurrency_Id.ComboBox.EditValue = mManagerBase.GetDefaultValue("CURRENCY_ID");
            // These unboxing casts need each stored value to be a bool; a null or a value of
            // another type throws here and the form is not built.
            chkAllow_Duplicate_Tran_No.CheckBox.Checked = (bool)mManagerBase.GetConfigValue("ALLOW_DUPLICATE_TRAN_NO");
            chkAuto_Tran_No.CheckBox.Checked = (bool)mManagerBase.GetConfigValue("AUTO_TRAN_NO");
            chkPrint_Bank_Transfer.CheckBox.Checked = (bool)mManagerBase.GetConfigValue("PRINT_BANK_TRANSFER");
            cboTran_Debit_Credit.ComboBox.EditValue = mManagerBase.GetConfigValue("TRAN_DEBIT_CREDIT");
        }

        private void SaveValues()
        {
            //Config Value
            Sys_Tran_Config objConfig = new Sys_Tran_Config(GARRERIAMain, true);
            objConfig.Tran_Id = mManagerBase.TranId;
            objConfig.LoadData();
            // Keys the reloaded rows by CONFIG_ID so they can be found by key; setting the key
            // throws if the loaded rows repeat a CONFIG_ID.
            objConfig.DataTable.PrimaryKey = new DataColumn[] { objConfig.DataTable.Columns["CONFIG_ID"] };
            objConfig.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", chkAllow_Duplicate_Tran_No.CheckBox.Checked);
            objConfig.SetConfigValue("AUTO_TRAN_NO", chkAuto_Tran_No.CheckBox.Checked);
            objConfig.SetConfigValue("PRINT_BANK_TRANSFER", chkPrint_Bank_Transfer.CheckBox.Checked);
            // ToString throws if no debit/credit item is selected, because EditValue is then null;
            // the value is stored as a string.
            objConfig.SetConfigValue("TRAN_DEBIT_CREDIT", cboTran_Debit_Credit.ComboBox.EditValue.ToString());
            objConfig.UpdateData();
            // The manager copies are updated only after UpdateData returns, so a failed save
            // leaves the in-memory values unchanged.
            mManagerBase.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", chkAllow_Duplicate_Tran_No.CheckBox.Checked);
            mManagerBase.SetConfigValue("AUTO_TRAN_NO", chkAuto_Tran_No.CheckBox.Checked);
            mManagerBase.SetConfigValue("PRINT_BANK_TRANSFER", chkPrint_Bank_Transfer.CheckBox.Checked);
            mManagerBase.SetConfigValue("TRAN_DEBIT_CREDIT", cboTran_Debit_Credit.ComboBox.EditValue.ToString());

            //Default Value
            Sys_Tran_Default lineDefault = new Sys_Tran_Default(GARRERIAMain, true);
            lineDefault.Tran_Id = mManagerBase.TranId;
            lineDefault.LoadData();
            lineDefault.DataTable.PrimaryKey = new DataColumn[] { lineDefault.DataTable.Columns["FIELD_NAME"] };
            // Default rows are tied to the table name of the first managed object, so ObjectList
            // must hold at least one entry.
            lineDefault.SetValueDefault(mManagerBase.ObjectList[0].TableName, "ACCOUNT_ID", txtAccount_Id.ComboBox.EditValue);
            lineDefault.SetValueDefault(mManagerBase.ObjectList[0].TableName, "CURRENCY_ID", txtCurrency_Id.ComboBox.EditValue);
            lineDefault.UpdateData();
            mManagerBase.SetDefaultValue("ACCOUNT_ID", txtAccount_Id.ComboBox.EditValue);
            mManagerBase.SetDefaultValue("CURRENCY_ID", txtCurrency_Id.ComboBox.EditValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// AcceptButton and CancelButton map Enter to btnOk_Click and Esc to Cancel; groupBox is
        /// inherited from FrmBaseForm and hosts both group boxes and the buttons.
        /// </summary>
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
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupConfig)).BeginInit();
            this.groupConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDefault)).BeginInit();
            this.groupDefault.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BlankWidth = 3;
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Controls.Add(this.groupDefault);
            this.groupBox.Controls.Add(this.groupConfig);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(476, 316);
            // 
            // groupConfig
            // 
            this.groupConfig.Controls.Add(this.chkAllow_Duplicate_Tran_No);
            this.groupConfig.Controls.Add(this.chkAuto_Tran_No);
            this.groupConfig.Controls.Add(this.chkPrint_Bank_Transfer);
            this.groupConfig.Controls.Add(this.cboTran_Debit_Credit);
            this.groupConfig.Location = new System.Drawing.Point(12, 12);
            this.groupConfig.Name = "groupConfig";
            this.groupConfig.Size = new System.Drawing.Size(452, 118);
            this.groupConfig.TabIndex = 37;
            this.groupConfig.Text = "Các tùy chọn";
            // 
            // chkAllow_Duplicate_Tran_No
            // 
            this.chkAllow_Duplicate_Tran_No.BackColor = System.Drawing.Color.Transparent;
            this.chkAllow_Duplicate_Tran_No.HelpText = "";
            this.chkAllow_Duplicate_Tran_No.LabelLenght = 170;
            this.chkAllow_Duplicate_Tran_No.LabelText = "Cho phép nhập trùng số chứng từ";
            this.chkAllow_Duplicate_Tran_No.Location = new System.Drawing.Point(14, 34);
            this.chkAllow_Duplicate_Tran_No.Name = "chkAllow_Duplicate_Tran_No";
            this.chkAllow_Duplicate_Tran_No.Size = new System.Drawing.Size(190, 20);
            this.chkAllow_Duplicate_Tran_No.TabIndex = 6;
            this.chkAllow_Duplicate_Tran_No.Text = "Cho phép nhập trùng số chứng từ";
            // 
            // chkAuto_Tran_No
            // 
            this.chkAuto_Tran_No.BackColor = System.Drawing.Color.Transparent;
            this.chkAuto_Tran_No.HelpText = "";
            this.chkAuto_Tran_No.LabelLenght = 170;
            this.chkAuto_Tran_No.LabelText = "Tự động đánh số chứng từ";
            this.chkAuto_Tran_No.Location = new System.Drawing.Point(14, 60);
            this.chkAuto_Tran_No.Name = "chkAuto_Tran_No";
            this.chkAuto_Tran_No.Size = new System.Drawing.Size(190, 20);
            this.chkAuto_Tran_No.TabIndex = 7;
            this.chkAuto_Tran_No.Text = "Tự động đánh số chứng từ";
            // 
            // chkPrint_Bank_Transfer
            // 
            this.chkPrint_Bank_Transfer.BackColor = System.Drawing.Color.Transparent;
            this.chkPrint_Bank_Transfer.HelpText = "";
            this.chkPrint_Bank_Transfer.LabelLenght = 170;
            this.chkPrint_Bank_Transfer.LabelText = "In ủy nhiệm chi";
            this.chkPrint_Bank_Transfer.Location = new System.Drawing.Point(235, 34);
            this.chkPrint_Bank_Transfer.Name = "chkPrint_Bank_Transfer";
            this.chkPrint_Bank_Transfer.Size = new System.Drawing.Size(190, 20);
            this.chkPrint_Bank_Transfer.TabIndex = 8;
            this.chkPrint_Bank_Transfer.Text = "In ủy nhiệm chi";
            // 
            // cboTran_Debit_Credit
            // 
            this.cboTran_Debit_Credit.BackColor = System.Drawing.Color.Transparent;
            this.cboTran_Debit_Credit.HelpText = "";
            this.cboTran_Debit_Credit.LabelLength = 120;
            this.cboTran_Debit_Credit.LabelText = "Hạch toán tài khoản:";
            this.cboTran_Debit_Credit.Location = new System.Drawing.Point(235, 60);
            this.cboTran_Debit_Credit.Name = "cboTran_Debit_Credit";
            this.cboTran_Debit_Credit.Size = new System.Drawing.Size(190, 20);
            this.cboTran_Debit_Credit.TabIndex = 9;
            this.cboTran_Debit_Credit.Text = "Hạch toán tài khoản:";
            // 
            // groupDefault
            // 
            this.groupDefault.Controls.Add(this.txtAccount_Id);
            this.groupDefault.Controls.Add(this.txtCurrency_Id);
            this.groupDefault.Location = new System.Drawing.Point(12, 147);
            this.groupDefault.Name = "groupDefault";
            this.groupDefault.Size = new System.Drawing.Size(452, 127);
            this.groupDefault.TabIndex = 38;
            this.groupDefault.Text = "Các giá trị ngầm định";
            // 
            // txtAccount_Id
            // 
            this.txtAccount_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id.HelpText = "";
            this.txtAccount_Id.LabelLength = 110;
            this.txtAccount_Id.LabelText = "Tài khoản:";
            this.txtAccount_Id.Location = new System.Drawing.Point(14, 32);
            this.txtAccount_Id.Name = "txtAccount_Id";
            this.txtAccount_Id.Size = new System.Drawing.Size(184, 20);
            this.txtAccount_Id.TabIndex = 17;
            this.txtAccount_Id.Text = "Tài khoản:";
            // 
            // txtCurrency_Id
            // 
            this.txtCurrency_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCurrency_Id.HelpText = "";
            this.txtCurrency_Id.LabelLength = 110;
            this.txtCurrency_Id.LabelText = "Mã tiền tệ:";
            this.txtCurrency_Id.Location = new System.Drawing.Point(241, 32);
            this.txtCurrency_Id.Name = "txtCurrency_Id";
            this.txtCurrency_Id.Size = new System.Drawing.Size(184, 20);
            this.txtCurrency_Id.TabIndex = 21;
            this.txtCurrency_Id.Text = "Mã tiền tệ:";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(247, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 40;
            this.btnCancel.Text = "Bỏ qua";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(154, 280);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 39;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmJournalOption
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(476, 316);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmJournalOption";
            this.Text = "FrmJournalOption";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupConfig)).EndInit();
            this.groupConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupDefault)).EndInit();
            this.groupDefault.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
