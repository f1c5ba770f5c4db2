/*
 * Shows a print dialog for a bank-transfer voucher. The constructor reads the partner id from the
 * voucher's first row, looks that partner up in DM_PR_DETAIL, and fills the name, bank and
 * attachment boxes. Before preview or print, the attachments text is written back to the voucher
 * row. The edited bank fields are then saved to the cached partner row and the database, but only
 * if the partner name is unchanged. An Rpt_Voucher is then built from the selected layout file and
 * the on-screen values, and handed to FrmTranPrintOutput.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA.AccBusiness.Voucher;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
namespace GARRERIA.AccUI.Voucher
{
    public class FrmBankTransfer_Print : FrmTranPrint
    {
        VoucherManager voucherManager;
        /// <summary>
        /// Partner id taken once in the constructor; SaveBankDetails uses it both to look up the
        /// row and as the key of the UPDATE.
        /// </summary>
        string mPrDetailId;
        private Base.Controls.GARRERIATextCom txtBank_Name;
        private Base.Controls.GARRERIATextCom txtBank_Account;
        private Base.Controls.GARRERIATextCom txtBank_Branch;
        private Base.Controls.GARRERIATextCom txtPr_Detail_Name;
        private Base.Controls.GARRERIATextCom txtAttachments;
        private Base.Controls.GARRERIATextCom txtBank_Account_Orig;
        private Base.Controls.GARRERIATextCom txt_Bank_NameOrig;
        /// <summary>
        /// Only builds the controls; voucherManager and mPrDetailId stay unset, so only the other
        /// constructor prepares the form for preview or print.
        /// </summary>
        public FrmBankTransfer_Print()
        {
            InitializeComponent();
        }
        public FrmBankTransfer_Print(GARRERIAMain ftsmain, VoucherManager vouchermanager)
            : base(ftsmain, vouchermanager)
        {
            // Controls must exist before the lines below fill their text boxes.
            InitializeComponent();
            base.LoadLayout();
            voucherManager = (VoucherManager)base.ManagerBase;            
            // Requires the voucher table to have at least one row, because Rows[0] throws on an
            // empty table.
            mPrDetailId = voucherManager.voucher.DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
            DataRow row = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", mPrDetailId);
            // With no matching partner row, the name and bank boxes keep whatever
            // InitializeComponent left in them.
            if (row != null)
            {
                txtPr_Detail_Name.Textbox.Text = row["PR_DETAIL_NAME"].ToString();
                txtBank_Name.Textbox.Text = row["BANK_NAME"].ToString();
                txtBank_Account.Textbox.Text = row["BANK_ACCOUNT"].ToString();
                txtBank_Branch.Textbox.Text = row["BANK_BRANCH"].ToString();
            }
            txtAttachments.Textbox.Text = voucherManager.voucher.DataTable.Rows[0]["ATTACHED_DOCUMENTS"].ToString();
        }
        //Thông tin tài khoản đối tác
        private void SaveBankDetails()
        {
            DataRow row = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", mPrDetailId);
            // Saving is skipped when the displayed name differs from the stored PR_DETAIL_NAME, so
            // editing the name only changes what is printed, not the stored partner.
            if (row != null && row["PR_DETAIL_NAME"].ToString() == txtPr_Detail_Name.Textbox.Text)
            {
                row["BANK_NAME"] = txtBank_Name.Textbox.Text;
                row["BANK_ACCOUNT"] = txtBank_Account.Textbox.Text;
                row["BANK_BRANCH"]=txtBank_Branch.Textbox.Text;
                // Marks the cached row unchanged, since the database is written by the explicit
                // command below rather than through this row.
                row.AcceptChanges();

                // Placeholders come from BuildParameterName so their names match the four
                // AddInParameter calls that follow.
                string sql = "update DM_PR_DETAIL SET BANK_NAME="+GARRERIAMain.BuildParameterName("BANK_NAME")
                    +",BANK_ACCOUNT=" + GARRERIAMain.BuildParameterName("BANK_ACCOUNT") 
                    + ",BANK_BRANCH=" + GARRERIAMain.BuildParameterName("BANK_BRANCH")
                    + " where PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID");
                DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(myCommand, "BANK_NAME", DbType.String, txtBank_Name.Textbox.Text);
                GARRERIAMain.DbMain.AddInParameter(myCommand, "BANK_ACCOUNT", DbType.String, txtBank_Account.Textbox.Text);
                GARRERIAMain.DbMain.AddInParameter(myCommand, "BANK_BRANCH", DbType.String, txtBank_Branch.Textbox.Text);
                GARRERIAMain.DbMain.AddInParameter(myCommand, "PR_DETAIL_ID", DbType.String, mPrDetailId);
                GARRERIAMain.DbMain.ExecuteNonQuery(myCommand);
            }
        }
        public override void PreviewTransaction()
        {
            TransactionOutputObject aTranObject = listReport.SelectedItem as TransactionOutputObject;
            if (aTranObject != null)
            {
                // Changes the voucher row only when the text differs, so an unchanged value leaves
                // the row untouched.
                if(voucherManager.voucher.DataTable.Rows[0]["ATTACHED_DOCUMENTS"].ToString()!=txtAttachments.Textbox.Text)
                {
                    voucherManager.voucher.DataTable.Rows[0]["ATTACHED_DOCUMENTS"]=txtAttachments.Textbox.Text; 
                }
                // Runs before the report is built; the report takes its bank values from the text
                // boxes rather than from the database.
                SaveBankDetails();
                string fullpath = GetFile(aTranObject.Pr_Key);

                // Write time is taken before the output dialog opens, so edits to the layout file
                // made during preview can be detected afterwards.
                DateTime myDateTime = File.GetLastWriteTimeUtc(fullpath);
                DevExpress.XtraReports.UI.XtraReport rptTran = new Rpt_Voucher(GARRERIAMain ,this.voucherManager, fullpath, 0, txtPr_Detail_Name.Textbox.Text, txtBank_Account.Textbox.Text, txtBank_Name.Textbox.Text, txtBank_Branch.Textbox.Text, false, txt_Bank_NameOrig.Textbox.Text, txtBank_Account_Orig.Textbox.Text);

                // The false flag is the preview mode of FrmTranPrintOutput; PrintTransaction
                // passes true instead.
                FrmTranPrintOutput a_frmPrintOutput = new FrmTranPrintOutput(GARRERIAMain, rptTran, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                a_frmPrintOutput.ShowDialog();
                // Any change in write time, earlier or later, sends the layout file back to
                // storage under the report's Pr_Key.
                if (DateTime.Compare(myDateTime, File.GetLastWriteTimeUtc(fullpath)) != 0)
                {
                    base.StoreReportFile(aTranObject.Pr_Key, fullpath);
                }
            }
        }
        public override void PrintTransaction()
        {
            TransactionOutputObject aTranObject = listReport.SelectedItem as TransactionOutputObject;
            if (aTranObject != null)
            {
                if (voucherManager.voucher.DataTable.Rows[0]["ATTACHED_DOCUMENTS"].ToString() != txtAttachments.Textbox.Text)
                {
                    voucherManager.voucher.DataTable.Rows[0]["ATTACHED_DOCUMENTS"] = txtAttachments.Textbox.Text;
                }
                // Same order as in preview: attachments first, then bank details, then the report.
                SaveBankDetails();
                string fullpath = GetFile(aTranObject.Pr_Key);
                DevExpress.XtraReports.UI.XtraReport rptTran = new Rpt_Voucher(GARRERIAMain, this.voucherManager, fullpath, 0,txtPr_Detail_Name.Textbox.Text,txtBank_Account.Textbox.Text, txtBank_Name.Textbox.Text, txtBank_Branch.Textbox.Text, false, txt_Bank_NameOrig.Textbox.Text, txtBank_Account_Orig.Textbox.Text);
                // The output form is created with true and closed at once without being shown, and
                // no layout write time is checked here.
                FrmTranPrintOutput a_frmPrintOutput = new FrmTranPrintOutput(GARRERIAMain, rptTran, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                a_frmPrintOutput.Close();
            }
        }
        #region code generated by Microsoft .NET
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only when the designer
            // created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            txtBank_Name = new Base.Controls.GARRERIATextCom();
            txtBank_Account = new Base.Controls.GARRERIATextCom();
            txtPr_Detail_Name = new Base.Controls.GARRERIATextCom();
            txtBank_Branch = new Base.Controls.GARRERIATextCom();
            txtAttachments = new Base.Controls.GARRERIATextCom();
            txt_Bank_NameOrig = new Base.Controls.GARRERIATextCom();
            txtBank_Account_Orig = new Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(387, 132);
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(278, 76);
            this.txtNoCopy.TabIndex = 5;
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Location = new System.Drawing.Point(387, 0);
            this.groupCommand.Size = new System.Drawing.Size(104, 320);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.txtPr_Detail_Name);
            this.groupBox.Controls.Add(this.txtBank_Account);
            this.groupBox.Controls.Add(this.txtBank_Name);
            this.groupBox.Controls.Add(this.txtBank_Branch);
            this.groupBox.Controls.Add(this.txtAttachments);
            this.groupBox.Controls.Add(this.txt_Bank_NameOrig);
            this.groupBox.Controls.Add(this.txtBank_Account_Orig);
            this.groupBox.Location = new System.Drawing.Point(0, 144);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new System.Drawing.Size(387, 176);
            // 
            // txtBank_Name
            // 
            this.txtBank_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Name.HelpText = "";
            this.txtBank_Name.LabelLength = 75;
            this.txtBank_Name.LabelText = "Tên ngân hàng";
            this.txtBank_Name.Location = new System.Drawing.Point(6, 53);
            this.txtBank_Name.Name = "txtBank_Name";
            this.txtBank_Name.Size = new System.Drawing.Size(368, 20);
            this.txtBank_Name.TabIndex = 3;
            this.txtBank_Name.Text = "Tên ngân hàng";
            // 
            // txtBank_Account
            // 
            this.txtBank_Account.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Account.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Account.HelpText = "";
            this.txtBank_Account.LabelLength = 75;
            this.txtBank_Account.LabelText = "Số tài khoản"; 
            this.txtBank_Account.Location = new System.Drawing.Point(6, 30);
            this.txtBank_Account.Name = "txtBank_Account";
            this.txtBank_Account.Size = new System.Drawing.Size(266, 20);
            this.txtBank_Account.TabIndex = 2;
            this.txtBank_Account.Text = "Số tài khoản";
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelLength = 75;
            this.txtPr_Detail_Name.LabelText = "Tên khách";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(6, 7);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(368, 20);
            this.txtPr_Detail_Name.TabIndex = 1;
            this.txtPr_Detail_Name.Text = "Tên khách";
            // 
            // txtBank_Branch
            // 
            this.txtBank_Branch.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Branch.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Branch.HelpText = "";  
            this.txtBank_Branch.LabelLength = 75;
            this.txtBank_Branch.LabelText = "Chi nhánh"; 
            this.txtBank_Branch.Location = new System.Drawing.Point(6, 76);
            this.txtBank_Branch.Name = "txtBank_Branch";
            this.txtBank_Branch.Size = new System.Drawing.Size(266, 20);
            this.txtBank_Branch.TabIndex = 4;
            this.txtBank_Branch.Text = "Chi nhánh";
            // 
            // txtAttachments
            // 
            this.txtAttachments.BackColor = System.Drawing.Color.Transparent;
            this.txtAttachments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAttachments.HelpText = "";
            this.txtAttachments.LabelLength = 75;
            this.txtAttachments.LabelText = "Kèm theo:";
            this.txtAttachments.Location = new System.Drawing.Point(6, 99);
            this.txtAttachments.Name = "txtAttachments";
            this.txtAttachments.Size = new System.Drawing.Size(266, 20);
            this.txtAttachments.TabIndex = 6;
            this.txtAttachments.Text = "Kèm theo:";
            // 
            // txt_Bank_NameOrig
            // 
            this.txt_Bank_NameOrig.BackColor = System.Drawing.Color.Transparent;
            this.txt_Bank_NameOrig.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Bank_NameOrig.HelpText = "";
            this.txt_Bank_NameOrig.LabelText = "Ngân hàng đv";
            this.txt_Bank_NameOrig.Location = new System.Drawing.Point(4, 126);
            this.txt_Bank_NameOrig.Name = "txt_Bank_NameOrig";
            this.txt_Bank_NameOrig.Size = new System.Drawing.Size(268, 20);
            this.txt_Bank_NameOrig.TabIndex = 7;
            this.txt_Bank_NameOrig.Text = "Ngân hàng đv";
            // 
            // txtBank_Account_Orig
            // 
            this.txtBank_Account_Orig.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Account_Orig.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Account_Orig.HelpText = "";
            this.txtBank_Account_Orig.LabelText = "Tài khoản đv ";
            this.txtBank_Account_Orig.Location = new System.Drawing.Point(4, 153);
            this.txtBank_Account_Orig.Name = "txtBank_Account_Orig";
            this.txtBank_Account_Orig.Size = new System.Drawing.Size(268, 20);
            this.txtBank_Account_Orig.TabIndex = 8;
            this.txtBank_Account_Orig.Text = "Tài khoản đv ";
            // 
            // FrmBankTransfer_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 320);
            this.Name = "FrmBankTransfer_Print";
            this.Text = "FrmBankTransfer_Print";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
  }
}
