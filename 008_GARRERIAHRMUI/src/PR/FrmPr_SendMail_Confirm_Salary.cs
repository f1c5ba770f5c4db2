/*
 * Lets the user pick a report layout from the list, then either preview it or email it as HTML to
 * each employee returned for the current user. Preview builds the salary-confirmation report from
 * the layout file, shows it, stores the file back if its timestamp changed, and deletes it.
 * Sending builds one report per recipient row from the form's type and date range, converts it to
 * HTML and sends it through either the MailKit helper or SmtpClient, as the system settings
 * choose. The _report field is shared by both paths and is replaced on each build.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using System.Net.Mail;
using GARRERIA.Base.Classes;
using DevExpress.XtraReports.UI;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.PR;
using System.IO;
using DevExpress.Utils;
using System.Drawing;
using System.Data;
using System.Resources;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_SendMail_Confirm_Salary : FrmTranPrint
    {
        private WaitDialogForm _mywaitDialogInstance;
        /// <summary>
        /// Holds the last report built by PreviewTransaction or SendMail; each build overwrites it.
        /// </summary>
        private XtraReport _report;
        public string mType = string.Empty;
        /// <summary>
        /// Start and end of the period passed to every report built here; both stay at today's date
        /// when the parameterless constructor is used.
        /// </summary>
        private DateTime _StartDate = DateTime.Today;
        private DateTime _EndDate = DateTime.Today;
        private GARRERIAButton cmdSendMail;
        private IContainer _components;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _components?.Dispose();
            }
            base.Dispose(disposing);
        }
        public FrmPr_SendMail_Confirm_Salary()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The fields are set before InitializeComponent and LoadLayout so the dates and type are
        /// ready before the layout loads; the design group box shows only when visual report design
        /// is enabled.
        /// </summary>
        public FrmPr_SendMail_Confirm_Salary(GARRERIAMain ftsmain, string mType, DateTime Start_Date, DateTime End_Date) :
            base(ftsmain, null, Rpt_Cash_Advance_View_Request.FileName, GARRERIAMain.ReportDesignMode)
        {
            _StartDate = Start_Date;
            _EndDate = End_Date;
            this.mType = mType;
            InitializeComponent();
            LoadLayout();
            groupBox.Visible = GARRERIABaseMain.HasVisualReportDesign;
        }

        public override void PreviewTransaction()
        {
            if (listReport.SelectedItem is TransactionOutputObject item)
            {
                // The UTC last-write time is taken before the preview opens so that edits saved
                // from inside the preview dialog can be detected afterwards.
                var fileName = GetFile(item.Pr_Key);
                var lastWrite = File.GetLastWriteTimeUtc(fileName);

                _report = new Rpt_Pr_SendMail_Request_Confirm_Salary(
                    GARRERIAMain,
                    Rpt_Cash_Advance_View_Request.FileName,
                    fileName,
                    DesignPath,
                    mType,"", _StartDate, _EndDate);

                if (_report != null)
                {
                    var f = new FrmTranPrintOutput(GARRERIAMain, _report, PreviewDesignMode, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                    var r = f.ShowDialog();
                    // Compare is non-zero only if the file was written while the dialog was open,
                    // e.g. 10:00:00 before and 10:05:12 after means the layout was saved from the
                    // designer.
                    if (DateTime.Compare(lastWrite, File.GetLastWriteTimeUtc(fileName)) != 0)
                    {
                        //Store luôn report sau khi đã sửa
                        StoreReportFile(item.Pr_Key, fileName);
                    }
                    Functions.FileDelete(fileName);
                }
            }
        }
        /// <summary>
        /// Returns an empty string for a null report; otherwise the report is exported as HTML into
        /// memory and read back as one string.
        /// </summary>
        private string ConvertReportToHTML(XtraReport _report)
        {
            string Text = string.Empty;
            if (_report != null)
            {
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                try
                {
                    _report.ExportToHtml(stream);
                    // Export leaves the stream position at its end; without rewinding, ReadToEnd
                    // would return an empty string.
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    System.IO.StreamReader sr = new System.IO.StreamReader(stream);
                    Text = sr.ReadToEnd();
                }
                catch (GARRERIAException error)
                {
                    throw error;
                }
                finally
                {
                    stream.Close();
                    stream.Flush();
                }
            }
            return Text;
        }
        /// <summary>
        /// Builds a report for one recipient and mails it as the HTML body. The Body parameter goes
        /// to the report constructor, and the click handler supplies an employee id there. All mail
        /// settings are read from SystemVars on every call.
        /// </summary>
        private void SendMail(string ToEmail,string fileName, string Body)
        {
            bool UseMailKit = false;
            try
            {
                // A missing or unparseable UseMailKit setting is swallowed, leaving false, so
                // SmtpClient is used.
                UseMailKit = Convert.ToBoolean(GARRERIAMain.SystemVars[SharDataKeyName.UseMailKit].ToString());
            }
            catch { }
            string FromMailDisplayName = GARRERIAMain.SystemVars[SharDataKeyName.FromMailDisplayName].ToString();
            string FromMailAddress = GARRERIAMain.SystemVars[SharDataKeyName.FromMailEmailAddress].ToString();

            string smtpServer = GARRERIAMain.SystemVars[SharDataKeyName.SMTPServer].ToString();
            int Port = Convert.ToInt16(GARRERIAMain.SystemVars[SharDataKeyName.SMTP_Port].ToString());
            int timeout = Convert.ToInt32(GARRERIAMain.SystemVars[SharDataKeyName.TimeOut].ToString());
            bool useSSL = Convert.ToBoolean(GARRERIAMain.SystemVars[SharDataKeyName.UseSSL]);
            // The decrypted password is used only for the SmtpClient credentials.
            string Password = Functions.Decrypt(GARRERIAMain.SystemVars[SharDataKeyName.FromMailPwd].ToString());
            var lastWrite = File.GetLastWriteTimeUtc(fileName);

            _report = new Rpt_Pr_SendMail_Request_Confirm_Salary(
                    GARRERIAMain, Rpt_Cash_Advance_View_Request.FileName,
                    fileName, DesignPath,
                    mType, Body, _StartDate, _EndDate);

            string Body_Mail = ConvertReportToHTML(_report);

            MailMessage mailObj = new MailMessage();
            mailObj.From = new MailAddress(FromMailAddress, FromMailDisplayName);

            // An address without "@" is not added. The message then has no recipient and is
            // not sent, so the loop goes on with the next employee.
            if (ToEmail.Length > 0 && ToEmail.Contains("@"))
                mailObj.To.Add(new MailAddress(ToEmail));
            if (mailObj.To.Count == 0)
                return;

            mailObj.Body = Body_Mail;
            mailObj.IsBodyHtml = true;
            // On this path the helper receives the address, subject and HTML body separately, and
            // mailObj itself is not sent.
            if (UseMailKit)
            {
                GARRERIA.ShareBusiness.HR.Sys_SendMail sys_SendMail = new Sys_SendMail(
                    GARRERIAMain, ToEmail, mailObj.Subject, Body_Mail);
                bool retS = sys_SendMail.Send_MailKit();
            }
            else
            {
                SmtpClient smtpClient = new SmtpClient(smtpServer);
                smtpClient.Port = Port;
                smtpClient.EnableSsl = useSSL;
                // SmtpClient.Timeout is in milliseconds, so a setting of 100000 waits 100 seconds.
                smtpClient.Timeout = timeout;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.Credentials = new System.Net.NetworkCredential(
                                            FromMailAddress, Password);
                // This callback is set on the process-wide ServicePointManager, so it also applies
                // to other connections; it accepts a certificate only when there are no policy
                // errors.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = delegate(object s, System.Security.Cryptography.X509Certificates.X509Certificate certificate, 
                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                {
                    return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                };
                smtpClient.Send(mailObj);
            }
        }
        /// <summary>
        /// Shows a wait dialog, then sends one mail per row that GetListMailInfo returns for the
        /// current user's employee id, all from the same layout file. On success the elapsed time
        /// is shown; any exception stops the loop, shows its message and closes the dialog.
        /// </summary>
        private void cmdSendMail_Click(object sender, EventArgs e)
        {
            _mywaitDialogInstance = null;
            _mywaitDialogInstance = new WaitDialogForm(string.Format("GARRERIA {0} ", DevExpress.Utils.DefaultBoolean.True.ToString()), GARRERIAMain.ResourceManager.GetLocalizedText("PROGRESS_LOAD_LABEL", "WAIT_TEXT"), new System.Drawing.Size(250, 50));
            Stopwatch stopWatch = new Stopwatch();
            try
            {
                stopWatch.Start();

                if (listReport.SelectedItem is TransactionOutputObject item)
                {
                    var fileName = GetFile(item.Pr_Key);

                    //Load Mail template by Document Ref
                    Job_Tran_Config job_Tran_Config = new Job_Tran_Config(GARRERIAMain, false);
                    job_Tran_Config.Condittion = " AND TranValues='Pr_SendMail_Request_Confirm_Salary' " +
                                                    " AND Tran_Type='EMT'" +
                                                    " AND IsActive=1";
                    job_Tran_Config.LoadData();

                    DataRow[]  listMailInfo = Pr_Employee_Salary.GetListMailInfo(GARRERIAMain,GARRERIAMain.UserInfo.EmployeeId);
                    if (listMailInfo.Length != 0)
                    {
                        DataRow[] row = listMailInfo;
                        for (int i = 0; i < row.Length; i++)
                        {
                            var item_mail = row[i];
                            SendMail(item_mail["WorkEmail"].ToString(), fileName, item_mail["Employee_Id"].ToString());
                        }
                        
                    }
                }
                    
                    _mywaitDialogInstance.Hide();
                    _mywaitDialogInstance.Dispose();
                    stopWatch.Stop();
                    // The count slot is filled with the text "All" rather than a number; elapsed
                    // time is formatted as hours, minutes and seconds, so 75 seconds shows as
                    // 00:01:15.
                    GARRERIAMessageBox.ShowInfoMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("SEND_INFORM_COUNT_RECORD", "SEND_INFORM_TEXT"),
                        "All", stopWatch.Elapsed.ToString(@"hh\:mm\:ss")));
            }
            catch (System.Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                _mywaitDialogInstance.Hide();
                _mywaitDialogInstance.Dispose();
                stopWatch.Stop();
            }
        }
        /// <summary>
        /// Lays out the inherited command bar and adds cmdSendMail at its right edge, wired to
        /// cmdSendMail_Click. Each SetChildIndex(…, 0) moves its control to the front, so the last
        /// one called, cmdSendMail, ends at index 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_SendMail_Confirm_Salary));
            cmdSendMail = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)groupCommand).BeginInit();
            groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBox).BeginInit();
            SuspendLayout();
            // 
            // listReport
            // 
            listReport.Size = new System.Drawing.Size(484, 226);
            // 
            // groupCommand
            // 
            groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            groupCommand.Appearance.Options.UseBackColor = true;
            groupCommand.Controls.Add(cmdSendMail);
            groupCommand.Location = new System.Drawing.Point(0, 226);
            groupCommand.Size = new System.Drawing.Size(584, 40);
            groupCommand.Controls.SetChildIndex(cmdPrint, 0);
            groupCommand.Controls.SetChildIndex(cmdPreview, 0);
            groupCommand.Controls.SetChildIndex(cmdCopy, 0);
            groupCommand.Controls.SetChildIndex(cmdDelete, 0);
            groupCommand.Controls.SetChildIndex(cmdImport, 0);
            groupCommand.Controls.SetChildIndex(cmdExport, 0);
            groupCommand.Controls.SetChildIndex(txtNoCopy, 0);
            groupCommand.Controls.SetChildIndex(cmdSendMail, 0);
            // 
            // cmdPrint
            // 
            cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdPrint.Appearance.Options.UseBackColor = true;
            cmdPrint.Appearance.Options.UseFont = true;
            cmdPrint.Appearance.Options.UseForeColor = true;
            cmdPrint.Appearance.Options.UseTextOptions = true;
            cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdPreview
            // 
            cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdPreview.Appearance.Options.UseBackColor = true;
            cmdPreview.Appearance.Options.UseFont = true;
            cmdPreview.Appearance.Options.UseForeColor = true;
            cmdPreview.Appearance.Options.UseTextOptions = true;
            cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdCopy
            // 
            cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdCopy.Appearance.Options.UseBackColor = true;
            cmdCopy.Appearance.Options.UseFont = true;
            cmdCopy.Appearance.Options.UseForeColor = true;
            cmdCopy.Appearance.Options.UseTextOptions = true;
            cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdDelete
            // 
            cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdDelete.Appearance.Options.UseBackColor = true;
            cmdDelete.Appearance.Options.UseFont = true;
            cmdDelete.Appearance.Options.UseForeColor = true;
            cmdDelete.Appearance.Options.UseTextOptions = true;
            cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdImport
            // 
            cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdImport.Appearance.Options.UseBackColor = true;
            cmdImport.Appearance.Options.UseFont = true;
            cmdImport.Appearance.Options.UseForeColor = true;
            cmdImport.Appearance.Options.UseTextOptions = true;
            cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdExport
            // 
            cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            cmdExport.Appearance.Options.UseBackColor = true;
            cmdExport.Appearance.Options.UseFont = true;
            cmdExport.Appearance.Options.UseForeColor = true;
            cmdExport.Appearance.Options.UseTextOptions = true;
            cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // groupBox
            // 
            groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            groupBox.Location = new System.Drawing.Point(484, 0);
            groupBox.LookAndFeel.SkinName = "Office 2013";
            groupBox.Size = new System.Drawing.Size(100, 226);
            // 
            // cmdSendMail
            // 
            cmdSendMail.Appearance.Options.UseTextOptions = true;
            cmdSendMail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            cmdSendMail.HelpText = "";
            cmdSendMail.Image = ((System.Drawing.Image)(resources.GetObject("cmdSendMail.Image")));
            cmdSendMail.Location = new System.Drawing.Point(486, 6);
            cmdSendMail.Name = "cmdSendMail";
            cmdSendMail.Size = new System.Drawing.Size(90, 28);
            cmdSendMail.TabIndex = 8;
            cmdSendMail.Text = "Send mail";
            cmdSendMail.ToolTipTitle = "Send mail";
            cmdSendMail.Click += new System.EventHandler(cmdSendMail_Click);
            // 
            // FrmPr_SendMail_Confirm_Salary
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(584, 266);
            Name = "FrmPr_SendMail_Confirm_Salary";
            Text = "FrmPr_SendMail_Confirm_Salary";
            ((System.ComponentModel.ISupportInitialize)groupCommand).EndInit();
            groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBox).EndInit();
            ResumeLayout(false);
        }
    }
}
