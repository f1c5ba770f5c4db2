/*
 * A Windows Forms print dialog for contract-expiry warnings. It builds one report from either a
 * data table or a single key, and can preview it, print it, or export it to HTML and pass it to a
 * mail-sending form. Preview, print and both mail paths share the same steps: each fetches a file
 * for the item selected in listReport and builds the report, and preview and print then delete
 * that file. The send-mail checkbox is loaded from, and written back to, the "CheckSendMail"
 * system variable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Utilities;
using DevExpress.XtraReports.UI;
using System.Data;
using System.Data.OleDb;
using System.IO;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Derives from FrmTranPrint, which supplies listReport, txtNoCopy, groupBox and the
    /// GARRERIAMain reference used by every action below.
    /// </summary>
    public  class FrmHr_Warning_Contract_Exp_Print : FrmTranPrint
    {
        /// <summary>
        /// Rows for the table-based report; the mail paths read the employee code from its first
        /// row.
        /// </summary>
        private DataTable _tbl;
        /// <summary>
        /// Decides which report constructor every action uses: null selects the table-based one,
        /// anything else the key-based one.
        /// </summary>
        private object _pr_key;
        
         /// <summary>
         /// String copy of the key passed to the keyed constructor; it stays empty when that key is
         /// null.
         /// </summary>
         private string Pr_key = string.Empty;
        private IContainer components;
        private GARRERIAButton BtnDel;
        private GARRERIAButton BtnShowList;
        private GARRERIACheckCom _chkmail;
        public FrmHr_Warning_Contract_Exp_Print()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Table-only constructor: _pr_key stays null, so every action builds the table-based
        /// report.
        /// </summary>
        public FrmHr_Warning_Contract_Exp_Print(GARRERIAMain ftsmain, DataTable tbl, string tranid): base(ftsmain, null, tranid, true)
		{
            this.InitializeComponent();
            this.LoadLayout();
            this._tbl = tbl;
		}
        /// <summary>
        /// Keyed constructor: a non-null pr_key switches every action to the key-based report and
        /// also shows groupBox with the mail buttons.
        /// </summary>
        public FrmHr_Warning_Contract_Exp_Print(GARRERIAMain ftsmain, string tranid,  DataTable tbl, string pr_key)
            : base(ftsmain, null, tranid, true)
        {
            this.InitializeComponent();
            this._pr_key = pr_key;
            if (pr_key != null)
            {
                this.Pr_key = pr_key.ToString();
            }
            this._tbl = tbl;
            this.LoadLayout();
            this.groupBox.Visible = true;
        }     
        /// <summary>
        /// After the base layout loads, restores the send-mail checkbox from the stored system
        /// variable.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Convert.ToBoolean accepts only "True" or "False" (any case, surrounding whitespace
            // allowed); any other stored text throws FormatException here.
            this._chkmail.CheckBox.Checked = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("CheckSendMail").ToString());
        }
		/// <summary>
		/// Shows the report modally, then writes the working file back to storage only if it was
		/// changed while the dialog was open.
		/// </summary>
		public override void PreviewTransaction()
		{
			var ftran = listReport.SelectedItem as TransactionOutputObject;
            if (ftran!=null)
            {
                string fileName = GetFile(ftran.Pr_Key);
                // The UTC write time is taken before the dialog opens so the later comparison can
                // detect edits made during preview.
                DateTime LastWriteTime = System.IO.File.GetLastWriteTimeUtc(fileName);
                DevExpress.XtraReports.UI.XtraReport report = GARRERIAMain.ReportTemplate;
                // The report key has no trailing underscore for the table source and has one for
                // the key source; print and the mail button make the same choice.
                if (this._pr_key == null)
                    report = new Rpt_Warning_Contract_Exp(GARRERIAMain, Hr_Notifications_Type.CONTRACT_EXP, fileName, "WN_CONTRACT_EXP", _tbl);
                else
                    report = new Rpt_Warning_Contract_Exp(GARRERIAMain, Hr_Notifications_Type.CONTRACT_EXP, fileName, "WN_CONTRACT_EXP_", _pr_key);
                if (report != null)
                {
                    FrmTranPrintOutput f = new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                    DialogResult dlg = f.ShowDialog();
                    // Compare returns 0 only for identical timestamps, so an unchanged file is not
                    // stored again.
                    if (DateTime.Compare(LastWriteTime, System.IO.File.GetLastWriteTimeUtc(fileName)) != 0)
                    {
                        this.StoreReportFile(ftran.Pr_Key, fileName);
                    }
                }
                // The local copy is deleted whether or not it was stored back.
                GARRERIA.Base.Utilities.Functions.FileDelete(fileName);                
            }            
		}
		/// <summary>
		/// Builds the same report as preview, but passes false instead of true to
		/// FrmTranPrintOutput and closes it without showing it. Unlike preview, it never stores the
		/// file back.
		/// </summary>
		public override void PrintTransaction()
		{
            var ftran = listReport.SelectedItem as TransactionOutputObject;
            if (ftran != null)
            {
                string fileName = GetFile(ftran.Pr_Key);
                DevExpress.XtraReports.UI.XtraReport report = GARRERIAMain.ReportTemplate;
                if (this._pr_key == null)
                    report = new Rpt_Warning_Contract_Exp(GARRERIAMain, Hr_Notifications_Type.CONTRACT_EXP, fileName, "WN_CONTRACT_EXP", _tbl);
                else
                    report = new Rpt_Warning_Contract_Exp(GARRERIAMain, Hr_Notifications_Type.CONTRACT_EXP, fileName, "WN_CONTRACT_EXP_", _pr_key);
                // The copy count comes from the txtNoCopy spinner, as in preview.
                FrmTranPrintOutput f = new FrmTranPrintOutput(GARRERIAMain, report, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                f.Close();

                GARRERIA.Base.Utilities.Functions.FileDelete(fileName);                
            }            
		}  

        /// <summary>
        /// After a yes/no confirmation, exports the report to HTML and opens the mail form for the
        /// employee in the first table row. Any exception shows the localized send-error message
        /// and is passed to the background exception handler.
        /// </summary>
        private void BtnDel_Click(object sender, EventArgs e)
        {
            DialogResult result = GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Warning_Contract_Exp_Print.ResourceManager.Update", "FrmHr_Warning_Contract_Exp_Print.ResourceManager.Currfunction"));
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                TransactionOutputObject dtran = listReport.SelectedItem as TransactionOutputObject;
                if (dtran != null)
                {
                    string fileName = GetFile(dtran.Pr_Key);
                    DevExpress.XtraReports.UI.XtraReport report = GARRERIAMain.ReportTemplate;
                    try
                    {
                        string err = string.Empty;
                        string pr_key = string.Empty;
                        string email=string.Empty;
                        string strError = string.Empty;
                        // With no table, nothing is sent, but the info message below is still
                        // shown.
                        if (this._tbl != null)
                        {                           
                            // An empty table throws here; the outer catch turns that into the
                            // send-error message.
                            DataRow dr = this._tbl.Rows[0];
                            if (this._pr_key == null)
                                report = new Rpt_Warning_Contract_Exp(GARRERIAMain, Hr_Notifications_Type.CONTRACT_EXP, fileName, "WN_CONTRACT_EXP", _tbl);
                            else
                                report = new Rpt_Warning_Contract_Exp(GARRERIAMain, Hr_Notifications_Type.CONTRACT_EXP, fileName, "WN_CONTRACT_EXP_", _pr_key);                           

                            pr_key = this._tbl.Rows[0]["emp_code"].ToString();
                            // The recipient is taken from the strError out value, not from email;
                            // nothing is sent unless that value contains an "@".
                            Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, pr_key, out strError, out email);
                            if (strError.Length > 0)
                            {
                                if (strError.Contains("@"))
                                {
                                    System.IO.MemoryStream MemoryStream = new System.IO.MemoryStream();
                                    try
                                    {
                                        string subject = dtran.ToString() + "Nhắc nhở đi ca" + DateTime.Today.ToShortDateString();
                                        // The report renders into memory. Seeking back to the
                                        // start lets the reader return the whole HTML, which
                                        // becomes the mail body.
                                        report.ExportToHtml(MemoryStream);
                                        long size = MemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                                        System.IO.StreamReader reader = new System.IO.StreamReader(MemoryStream);
                                        string message = reader.ReadToEnd();
                                        // The mail form gets the file name, the recipient, a
                                        // subject built from the selected item's text and today's
                                        // short date, and the HTML body.
                                        Frm_Config_SendMail From_Config_Mail = new Frm_Config_SendMail(GARRERIAMain, fileName, strError, subject, message);
                                        // The dialog opens only if the form's DialogResult is not
                                        // already Yes right after construction.
                                        if (From_Config_Mail.DialogResult != DialogResult.Yes)
                                        {
                                            DialogResult dlg = From_Config_Mail.ShowDialog();
                                        }
                                        MemoryStream.Close();
                                        MemoryStream.Flush();
                                    }
                                    catch { MemoryStream.Close(); MemoryStream.Flush(); throw; }
                                }
                            }
                        }
                        // Shown after every run that raises no exception, including runs that skip
                        // the mail form.
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Warning_Contract_Exp_Print.ResourceManager.display", "FrmHr_Warning_Contract_Exp_Print.ResourceManager.Currfunction"));
                    }
                    catch (Exception e2)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Warning_Contract_Exp_Print.ResourceManager.sendEmailError", "FrmHr_Warning_Contract_Exp_Print.ResourceManager.Currfunction"));
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(e2);
                    }
                }
            }
        }

        private void Btn_ShowList_Click(object sender, EventArgs e)
        {
            string pr_key = string.Empty;
        }

        /// <summary>
        /// Follows the same steps as the mail button but without the confirmation or any messages,
        /// and builds the report under the timekeeping keys instead. Because the outer catch is
        /// empty, errors such as an empty table end the call silently.
        /// </summary>
        public void Send_Mail()
        {
            var ftran = listReport.SelectedItem as TransactionOutputObject;
            if (ftran != null)
            {
                string fileName = GetFile(ftran.Pr_Key);
                DevExpress.XtraReports.UI.XtraReport report = GARRERIAMain.ReportTemplate;
                try
                {
                    string err = string.Empty;
                    string pr_key = string.Empty;
                    string email = string.Empty;
                    string strError = string.Empty;
                    if (this._tbl != null)
                    {
                        DataRow dr = this._tbl.Rows[0];
                        if (this._pr_key == null)
                            report = new Rpt_Warning_Contract_Exp(GARRERIAMain, Hr_Notifications_Type.CONTRACT_EXP, fileName, "WN_TIMEKEEPING_EXP", _tbl);
                        else
                            report = new Rpt_Warning_Contract_Exp(GARRERIAMain, Hr_Notifications_Type.CONTRACT_EXP, fileName, "WN_TIMEKEEPING_EXP_", _pr_key);

                        pr_key = this._tbl.Rows[0]["emp_code"].ToString();
                        Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, pr_key, out strError, out email);
                        if (strError.Length > 0)
                        {
                            if (strError.Contains("@"))
                            {
                                System.IO.MemoryStream MemoryStream = new System.IO.MemoryStream();
                                try
                                {
                                    string subject = ftran.ToString() + "Nhắc nhở đi ca" + DateTime.Today.ToShortDateString();
                                    report.ExportToHtml(MemoryStream);
                                    long size = MemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                                    System.IO.StreamReader reader = new System.IO.StreamReader(MemoryStream);
                                    string message = reader.ReadToEnd();
                                    Frm_Config_SendMail From_Config_Mail = new Frm_Config_SendMail(GARRERIAMain, fileName, strError, subject, message);
                                    if (From_Config_Mail.DialogResult != DialogResult.Yes)
                                    {
                                        DialogResult dlg = From_Config_Mail.ShowDialog();
                                    }
                                    MemoryStream.Close();
                                    MemoryStream.Flush();
                                }
                                catch { MemoryStream.Close(); MemoryStream.Flush(); }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Runs the unconfirmed mail path.
        /// </summary>
        private void BtnSendMail_Click(object sender, EventArgs e)
        {
            this.Send_Mail();
        }

        /// <summary>
        /// Passes the checkbox's current value under the same "CheckSendMail" key that LoadLayout
        /// reads.
        /// </summary>
        private void _chkmail_CheckedChanged(object sender, EventArgs e)
        {
            GARRERIAMain.SystemVars.ModuleName("CheckSendMail", this._chkmail.CheckBox.EditValue.ToString());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Warning_Contract_Exp_Print));
            this.BtnShowList = new GARRERIAButton();
            this.BtnDel = new GARRERIAButton();
            this._chkmail = new GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.ItemHeight = 15;
            this.listReport.Location = new System.Drawing.Point(7, 20);
            this.listReport.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.listReport.Size = new System.Drawing.Size(327, 274);
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(178, 449);
            this.txtNoCopy.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Location = new System.Drawing.Point(364, 11);
            this.groupCommand.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupCommand.Size = new System.Drawing.Size(195, 369);
            // 
            // cmdPrint
            // 
            this.cmdPrint.AppearanceDisabled.Options.UseFont = true;
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            this.cmdPrint.Appearance.Options.UseTextOptions = true;
            this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
           
            // 
            // cmdPreview
            // 
            this.cmdPreview.AppearanceDisabled.Options.UseFont = true;
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            this.cmdPreview.Appearance.Options.UseTextOptions = true;
            this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
          
            // 
            // cmdCopy
            // 
            this.cmdCopy.AppearanceDisabled.Options.UseFont = true;
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            this.cmdCopy.Appearance.Options.UseTextOptions = true;
            this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
           
            // 
            // cmdDelete
            // 
            this.cmdDelete.AppearanceDisabled.Options.UseFont = true;
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            this.cmdDelete.Appearance.Options.UseTextOptions = true;
            this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
           
            // 
            // cmdImport
            // 
            this.cmdImport.AppearanceDisabled.Options.UseFont = true;
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            this.cmdImport.Appearance.Options.UseTextOptions = true;
            this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
           
            // 
            // cmdExport
            // 
            this.cmdExport.AppearanceDisabled.Options.UseFont = true;
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            this.cmdExport.Appearance.Options.UseTextOptions = true;
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this._chkmail);
            this.groupBox.Controls.Add(this.BtnShowList);
            this.groupBox.Controls.Add(this.BtnDel);
            this.groupBox.Location = new System.Drawing.Point(364, 380);
            this.groupBox.LookAndFeel.SkinName = "Money Twins";
            this.groupBox.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.groupBox.Size = new System.Drawing.Size(195, 123);
            // 
            // btnShowList
            // 
            this.BtnShowList.HelpText = "";
            this.BtnShowList.Image = global::GARRERIA.HRMUI.Properties.Resources.edit_tags;
            this.BtnShowList.Location = new System.Drawing.Point(7, 23);
            this.BtnShowList.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.BtnShowList.Name = "BtnShowList";
            this.BtnShowList.Size = new System.Drawing.Size(178, 46);
            this.BtnShowList.TabIndex = 3;
            this.BtnShowList.Text = "Danh sách gửi";
            this.BtnShowList.ToolTip = "Hiển thị danh sách thông tin email gửi mail";
            this.BtnShowList.Click += new System.EventHandler(this.Btn_ShowList_Click);
            // 
            // btnDel
            // 
            this.BtnDel.HelpText = "";
            this.BtnDel.Image = global::GARRERIA.HRMUI.Properties.Resources.Mail_b;
            this.BtnDel.Location = new System.Drawing.Point(7, 74);
            this.BtnDel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.BtnDel.Name = "BtnDel";
            this.BtnDel.Size = new System.Drawing.Size(178, 46);
            this.BtnDel.TabIndex = 3;
            this.BtnDel.Text = "Gửi mail";
            this.BtnDel.ToolTip = "Gửi Message tới email cho nhân viên tiến trình và cha con được chọn.";
            this.BtnDel.Click += new System.EventHandler(this.BtnDel_Click);
            // 
            // _chkmail
            // 
            this._chkmail.BackColor = System.Drawing.Color.Transparent;
            this._chkmail.HelpText = "";
            this._chkmail.LabelLenght = 120;
            this._chkmail.LabelText = "Check_Send_Mail";
            this._chkmail.Location = new System.Drawing.Point(7, 431);
            this._chkmail.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this._chkmail.Name = "_chkmail";
            this._chkmail.Size = new System.Drawing.Size(343, 35);
            this._chkmail.TabIndex = 149;
            this._chkmail.Text = "Check_Send_Mail";
            this._chkmail.CheckedChanged += new System.EventHandler(this._chkmail_CheckedChanged);
            // 
            // FrmHr_Warning_Contract_Exp_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 539);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "FrmHr_Warning_Contract_Exp_Print";
            this.Text = "FrmHr_Warning_Contract_Exp_Print";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion	
    }
}
