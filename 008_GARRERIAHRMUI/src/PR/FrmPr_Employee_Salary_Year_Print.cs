/*
 * Previews, prints and e-mails a yearly employee salary report built by
 * Rpt_Pr_Employee_Salary_1_Year for the span from 1 January of the start year to 1 December of the
 * end year. Preview and print fetch the file GetFile returns for the item chosen in listReport,
 * run the report on the form's organization and employee filters, then delete that file; preview
 * also stores the file back if the output dialog changed it. The send-mail handler takes
 * recipients from one of three sources: an organization with its children, one employee, or the
 * transaction query limited to the user's organizations. For each recipient, CheckAndSendMail
 * renders that employee's PDF in memory and sends it through Sys_SendMail or an SMTP client.
 * Failures are collected in two strings that the handler reports once at the end.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using MimeKit;
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using System.Data;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMReport;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Filters are fixed by the parameterised constructor and read by every report build and by the
    /// mail query, so the form serves one period and one filter set for its lifetime.
    /// </summary>
    public class FrmPr_Employee_Salary_Year_Print : Base.Forms.FrmTranPrint
    {
        #region variable
        DateTime reportOptionTwo;
        DateTime reportPeriodDate;
        /// <summary>
        /// A non-blank value routes sending to the organization branch; it is also passed to
        /// preview and print builds, but mail builds pass an empty organization instead.
        /// </summary>
        string v_PR_Oganization_ID = string.Empty;
        /// <summary>
        /// Employee id used as the report's employee filter; when no organization is set, a
        /// non-empty value sends to this one employee only.
        /// </summary>
        string recipientFilter = string.Empty;
        /// <summary>
        /// Display name and address used only on the single-employee send path.
        /// </summary>
        string v_Employee_Name = string.Empty;
        string v_Email = string.Empty;
        /// <summary>
        /// Disposed in Dispose when set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIAButton cmdSendEmail;
        #endregion
        /// <summary>
        /// Leaves dates at DateTime.MinValue and filters empty, and skips LoadLayout and the base
        /// print setup done by the other constructor.
        /// </summary>
        public FrmPr_Employee_Salary_Year_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The exact days of day_start and day_end are dropped; only their years are kept.
        /// </summary>
        public FrmPr_Employee_Salary_Year_Print(GARRERIAMain  ftsmain, DateTime day_start, DateTime day_end, string pr_oganization_id, string employee_id, string employee_name, string email)
            : base(ftsmain, null, MessageResourceSTD.Rpt__Print, false)
        {
            InitializeComponent();
            // LoadLayout runs before the filter fields are set.
            LoadLayout();
            v_PR_Oganization_ID = pr_oganization_id;
            recipientFilter = employee_id;
            v_Employee_Name = employee_name;
            v_Email = email;
            // For a start in any month of year Y this gives 1 January of Y.
            reportOptionTwo = new DateTime(day_start.Year, 1, 1);
            // For an end in any month of year Z this gives 1 December of Z, so the month sent to
            // the report and the mail subject is always 12.
            reportPeriodDate = new DateTime(day_end.Year, 12, 1);
            // groupBox holds cmdSendEmail, so this hides the send button on forms built by this
            // constructor.
            groupBox.Visible = false;
        }

        #region common

        public override void PreviewTransaction()
        {
            // listReport comes from the base form; with nothing selected, preview does nothing.
            TransactionOutputObject tranOutputObject = listReport.SelectedItem as TransactionOutputObject;
            if (tranOutputObject != null)
            {
                // Tìm File
                string file = GetFile(tranOutputObject.Pr_Key);

                // Taken before the dialog opens so that a layout edited in the preview can be
                // detected afterwards.
                DateTime lastWriteTime = File.GetLastWriteTimeUtc(file);

                // Khởi tạo report
                XtraReport xtraReport;

                xtraReport = new Rpt_Pr_Employee_Salary_1_Year(GARRERIAMain, file, (short)1, v_PR_Oganization_ID, recipientFilter, reportOptionTwo, reportPeriodDate);

                // Preview
                Base.Forms.FrmTranPrintOutput frmTranPrintOutput = new Base.Forms.FrmTranPrintOutput(GARRERIAMain, xtraReport, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                DialogResult result = frmTranPrintOutput.ShowDialog();
                // Any difference in the UTC write time, earlier or later, counts as a change and
                // the file is saved back under the same key before it is deleted.
                if (DateTime.Compare(lastWriteTime, File.GetLastWriteTimeUtc(file)) != 0)
                {
                    // Report file was updated.
                    StoreReportFile(tranOutputObject.Pr_Key, file);
                }

                // Xóa file ở Temp
                Functions.FileDelete(file);
            }
        }

        public override void PrintTransaction()
        {
            TransactionOutputObject tranOutputObject = listReport.SelectedItem as TransactionOutputObject;
            if (tranOutputObject != null)
            {
                // Tìm File
                string file = GetFile(tranOutputObject.Pr_Key);

                // Khởi tạo report
                XtraReport xtraReport;

                // Same build as preview apart from the mode argument.
                xtraReport = new Rpt_Pr_Employee_Salary_1_Year(GARRERIAMain, file, (short)2, v_PR_Oganization_ID, recipientFilter, reportOptionTwo, reportPeriodDate);

                // Print
                Base.Forms.FrmTranPrintOutput frmTranPrintOutput = new Base.Forms.FrmTranPrintOutput(GARRERIAMain, xtraReport, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                // The output form is built and closed without being shown, and no write-time check
                // is made here, so changes to the file are not stored back from this path.
                frmTranPrintOutput.Close();

                // Xóa file ở Temp
                Functions.FileDelete(file);
            }
        }
        #endregion

        #region event

        /// <summary>
        /// Every outcome closes and disposes the wait form, whether the send succeeds, fails,
        /// throws, or no report is selected.
        /// </summary>
        private void cmdSendEmail_Click(object sender, EventArgs e)
        {
            // Check user want to send the E-mail.
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(MessageResourceSTD.Cm__SendMail)) == DialogResult.Yes)
            {
                // Display waiting form.
                DevExpress.Utils.WaitDialogForm WaittingForm = new DevExpress.Utils.WaitDialogForm(MessageResourceSTD.Cm__SendMail,
                           GARRERIAMain.ResourceManager.GetLocalizedText(MessageResourceSTD.FrmSALARY_REMIND_MAIL, MessageResourceSTD.Cm__SendMail), new System.Drawing.Size(450, 45));

                // Tìm File
                TransactionOutputObject tranOutputObject = listReport.SelectedItem as TransactionOutputObject;
                // Without a selected report the handler only closes the wait form; nothing is
                // queried or sent.
                if (tranOutputObject != null)
                {
                    string file = GetFile(tranOutputObject.Pr_Key);

                    DateTime lastWriteTime = File.GetLastWriteTimeUtc(file);

                    // The Email_Address value is used as the SMTP host; the Email_Password value
                    // is the sender address and credential user name; the decrypted Email_Decrypt
                    // value is the credential password.
                    string email_address = GARRERIAMain.SystemVars[SystemVariablesSTD.Email_Address].ToString();
                    string email_password = GARRERIAMain.SystemVars[SystemVariablesSTD.Email_Password].ToString();
                    string email_decrypt = Functions.Decrypt(GARRERIAMain.SystemVars[SystemVariablesSTD.Email_Decrypt].ToString());
                    // Parsed as Int16, so a port above 32767 throws OverflowException; these reads
                    // sit outside the try below, so such an exception is not handled by its catch.
                    int smtp_port = Convert.ToInt16(GARRERIAMain.SystemVars[SystemVariablesSTD.SMTP_Port].ToString());
                    // Assigned to SmtpClient.Timeout, which counts milliseconds.
                    int mail_timeout = Convert.ToInt32(GARRERIAMain.SystemVars[SystemVariablesSTD.Mail_timeout].ToString());
                    bool smtp_ssl = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVariablesSTD.SMTP_SSL]);

                    // status gathers a line per recipient with a bad address or a failed send;
                    // notStatus gathers the exception messages of failed sends.
                    string status = string.Empty;
                    string notStatus = string.Empty;

                    var query = string.Empty;

                    // The organization filter wins over the employee filter; the employee filter
                    // is used only when the organization id is blank.
                    try
                    {
                        // Get reports of employees
                        if (v_PR_Oganization_ID.Trim().Length > 0)
                        {
                            var organizationList = string.Empty;
                            var dataSet = new DataSet();
                            if (v_PR_Oganization_ID.Trim().Length > 0)
                            {
                                // The result is spliced verbatim into the IN clause below, so it
                                // must already be a comma-separated SQL list of ids.
                                organizationList = Base.Business.Dm_HR_Organization.GetChildOrganization_HR(GARRERIAMain, v_PR_Oganization_ID);
                            }

                            // Both dates go in as parameters; only the organization list is
                            // concatenated as text.
                            query = ConstantTRN.sPR_Transaction_01 + GARRERIAMain.BuildParameterName("@AnyDate") + ConstantTRN.sPR_Transaction_02 + GARRERIAMain.BuildParameterName("@AnyDate1") + ConstantTRN.sPR_Transaction_03;

                            if (v_PR_Oganization_ID.Trim().Length > 0)
                            {
                                query = query + "AND PR_Oganization_ID IN (" + organizationList + ")";
                            }

                            var cmdReport = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                            GARRERIAMain.DbMain.AddInParameter(cmdReport, "@AnyDate", DbType.DateTime, reportOptionTwo);
                            GARRERIAMain.DbMain.AddInParameter(cmdReport, "@AnyDate1", DbType.DateTime, reportPeriodDate);

                            // Load dữ liệu xuống table
                            if (dataSet.Tables[StD.TableName.PR_TRANSACTION] != null)
                            {
                                dataSet.Tables[StD.TableName.PR_TRANSACTION].Clear();
                            }
                            // The DataSet is new, so the table holds exactly the rows this query
                            // returns.
                            GARRERIAMain.DbMain.LoadDataSet(cmdReport, dataSet, StD.TableName.PR_TRANSACTION);
                            var rows = dataSet.Tables[StD.TableName.PR_TRANSACTION].Rows;

                            foreach (DataRow dataRow in rows)
                            {
                                // Rows marked Deleted are skipped, since reading their fields
                                // would throw.
                                if (dataRow.RowState != DataRowState.Deleted)
                                {
                                    // Each row supplies its own id, name and address; the boolean
                                    // result is not used.
                                    bool rs1 = this.CheckAndSendMail(dataRow[StD.PR_Employee.Pr_Employee_ID].ToString(), dataRow[StD.PR_Employee.Pr_Employee_Name].ToString(), ref status, ref notStatus, dataRow[StD.PR_Employee.Email].ToString(), reportPeriodDate, file, email_address, email_password, email_decrypt, smtp_port, mail_timeout, smtp_ssl);
                                }
                            }
                        }
                        else if (recipientFilter.Length > 0)
                        {
                            bool res = this.CheckAndSendMail(recipientFilter, v_Employee_Name, ref status, ref notStatus, v_Email, reportPeriodDate, file, email_address, email_password, email_decrypt, smtp_port, mail_timeout, smtp_ssl);
                        }
                        else
                        {
                            // Neither filter set: recipients come from the transaction query,
                            // limited to the user's organizations unless the user's organization
                            // id equals DEFAULT_CODE_FORMAT.
                            var query1 = string.Empty;
                            var dataSet = new DataSet();
                            query1 = ConstantTRN.sPR_Transaction_01 + GARRERIAMain.BuildParameterName("@AnyDate") + ConstantTRN.sPR_Transaction_02 + GARRERIAMain.BuildParameterName("@AnyDate1") + ConstantTRN.sPR_Transaction_03;

                            // Restrict to the user's organizations
                            if (GARRERIAMain.UserInfo.OrganizationID != Constants.DEFAULT_CODE_FORMAT)
                            {
                                GARRERIAMain.TableManager.LoadLocalizedTable(dataSet, StD.TableName.DM_ORGANIZATION, StD.DM_Organization.KEY_FIELD, StD.DM_Organization.LOAD_CONDITION);
                                // The filter is written for the generic organization field; the
                                // Replace retargets it at the PR organization column before it is
                                // appended.
                                string organizationFilter = Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain, dataSet.Tables[StD.TableName.DM_ORGANIZATION]);
                                query1 = query1 + StD.Substitute.ORG_CONDITION + organizationFilter.Replace(StD.Substitute.ORGANIZATION_FIELD, StD.Substitute.PR_ORGANIZATION_FIELD);
                            }
                            // sPR_Transaction_04 is appended only on this branch, after the
                            // optional organization condition.
                            query1 = query1 + ConstantTRN.sPR_Transaction_04;

                            var cmdReport = GARRERIAMain.DbMain.GetSqlStringCommand(query1);
                            GARRERIAMain.DbMain.AddInParameter(cmdReport, "@AnyDate", DbType.DateTime, reportOptionTwo);
                            GARRERIAMain.DbMain.AddInParameter(cmdReport, "@AnyDate1", DbType.DateTime, reportPeriodDate);

                            if (dataSet.Tables[StD.TableName.PR_TRANSACTION] != null)
                            {
                                dataSet.Tables[StD.TableName.PR_TRANSACTION].Clear();
                            }
                            GARRERIAMain.DbMain.LoadDataSet(cmdReport, dataSet, StD.TableName.PR_TRANSACTION);
                            var rows = dataSet.Tables[StD.TableName.PR_TRANSACTION].Rows;

                            foreach (DataRow dataRow in rows)
                            {
                                if (dataRow.RowState != DataRowState.Deleted)
                                {
                                    bool res = this.CheckAndSendMail(dataRow[StD.PR_Employee.Pr_Employee_ID].ToString(), dataRow[StD.PR_Employee.Pr_Employee_Name].ToString(), ref status, ref notStatus, dataRow[StD.PR_Employee.Email].ToString(), reportPeriodDate, file, email_address, email_password, email_decrypt, smtp_port, mail_timeout, smtp_ssl);
                                }
                            }
                        }

                        // Close waiting form.
                        if (WaittingForm != null)
                        {
                            // The wait form is closed before any result message so that it does
                            // not cover the message boxes.
                            WaittingForm.Hide();
                            WaittingForm.Dispose();
                        }

                        // Display error messages.
                        if (status.Length == 0)
                        {
                            // An empty status means every recipient had a valid address and sent
                            // without an exception.
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MessageResourceSTD.Cm__SendMailOK));
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MessageResourceSTD.Cm__SendMailOKWithError, MessageResourceSTD.Cm__SendMailOKWithError) + status);

                        }
                        // Shown in addition to the status message whenever at least one send
                        // threw.
                        if (notStatus.Length > 0)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MessageResourceSTD.Cm__NotSendMail, MessageResourceSTD.Cm__NotSendMail) + notStatus);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Close waiting form.
                        if (WaittingForm != null)
                        {
                            // Reached for query or database errors; per-recipient send errors are
                            // caught inside CheckAndSendMail and never arrive here.
                            WaittingForm.Hide();
                            WaittingForm.Dispose();
                        }

                        // Display error message.
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MessageResourceSTD.Cm__SendMailOKWithError));

                        // Write log file
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }
                else
                {
                    // Close waiting form.
                    WaittingForm.Hide();
                    // No report selected: only the wait form is cleaned up.
                    WaittingForm.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns false only when the address is empty or lacks IN_CHAR_AT; once the address
        /// passes, it returns true whether or not the send succeeded, so failures show only through
        /// status and notStatus.
        /// </summary>
        bool CheckAndSendMail(string employee_id, string employee_name, ref string status, ref string notStatus, string email, DateTime anyDate, string file, string email_address, string email_password, string email_decrypt, int smtp_port, int mail_timeout, bool smtp_ssl)
        {
            bool send_mail_exchange = false;
            try
            {
                // A missing or unparsable setting leaves this false, which selects the SMTP path.
                send_mail_exchange = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVariablesSTD.Send_Mail_Exchange].ToString());
            }
            catch
            {
            }

            // The only validation is non-empty text containing the IN_CHAR_AT constant.
            if (email.Length > 0)
            {
                // Check an email pattern.
                if (email.Contains(Constants.IN_CHAR_AT))
                {
                    // Build MailKit
                    MimeKit.MimePart part = null;
                    System.Net.Mail.Attachment inline = null;
                    
                    using (MemoryStream memoryStream = new MemoryStream())
                    {

                        try
                        {
                            XtraReport xtraReport;
                            // Built with an empty organization and this employee's id, so each
                            // mail carries only that employee's figures.
                            xtraReport = new Rpt_Pr_Employee_Salary_1_Year(GARRERIAMain, file, (short)6, "", employee_id, reportOptionTwo, reportPeriodDate);

                            if (xtraReport != null)
                            {
                                xtraReport.ExportToPdf(memoryStream, null);

                                // Rewinds after the PDF export so that the attachment reads the
                                // stream from its start; without this the attachment would be
                                // empty.
                                long k = memoryStream.Seek(0, SeekOrigin.Begin);

                                if (send_mail_exchange == true)
                                {
                                    // Only this path builds a MIME part; the System.Net.Mail
                                    // attachment stays null here, so the MailMessage below carries
                                    // no attachment.
                                    part = new MimePart(StD.FileType.PDF, "pdf")
                                    {
                                        Content = new MimeContent(memoryStream, ContentEncoding.Default),
                                    };

                                    part.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment);
                                    part.ContentTransferEncoding = ContentEncoding.Base64;
                                    part.FileName = StD.FileExportDefault.SALARY_YEAR_FILE;
                                }
                                else
                                {
                                    // Both paths share the same memory stream, which must stay
                                    // open until the send finishes inside the using block.
                                    inline = new System.Net.Mail.Attachment(memoryStream, StD.FileExportDefault.SALARY_YEAR_FILE, System.Net.Mime.MediaTypeNames.Application.Octet);
                                }
                            }

                            // Create a new mail message.
                            MailMessage objATH = new MailMessage();

                            // Attachment the report
                            if (inline != null)
                            {
                                objATH.Attachments.Add(inline);
                            }
                            // Display name comes from the Email_Host setting, which is also the
                            // first line of the body.
                            objATH.From = new MailAddress(email_password, GARRERIAMain.SystemVars[SystemVariablesSTD.Email_Host].ToString());

                            // Construct the message to send.
                            objATH.To.Add(new MailAddress(email, employee_name));

                            // Because anyDate is always a December date, the subject always ends
                            // with 12 formatted by DEFAULT_CODE_FORMAT.
                            objATH.Subject = GARRERIAMain.ResourceManager.GetLocalizedText(MessageResourceSTD.FrmSALARY_REMIND_MAIL, MessageResourceSTD.FrmSALARY_REMIND_MAIL) + anyDate.Month.ToString(Constants.DEFAULT_CODE_FORMAT);
                            objATH.Body = GARRERIAMain.SystemVars[SystemVariablesSTD.Email_Host].ToString() + Constants.NEW_LINE + GARRERIAMain.ResourceManager.GetLocalizedText(MessageResourceSTD.FrmSALARY_SEND_MAIL2, MessageResourceSTD.FrmSALARY_SEND_MAIL2) + employee_name;

                            if (send_mail_exchange == true)
                            {
                                // Sys_SendMail receives only the recipient, subject and body; its
                                // result is ignored.
                                bool send_mail_result = new Sys_SendMail(GARRERIAMain, email, objATH.Subject, objATH.Body).Send_MailKit(true);
                            }
                            else
                            {
                                // Create a client and specify the SMTP server.
                                SmtpClient objSMTPClient = new SmtpClient(email_address);
                                objSMTPClient.Port = smtp_port;
                                objSMTPClient.EnableSsl = smtp_ssl;
                                // Port, SSL flag and timeout are taken unchanged from the system
                                // variables read by the caller.
                                objSMTPClient.Timeout = mail_timeout;

                                // Create credentials with username and password
                                objSMTPClient.Credentials = new NetworkCredential(email_password, email_decrypt);

                                // Accept only valid server certificates.
                                ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback((object p1, System.Security.Cryptography.X509Certificates.X509Certificate p2, System.Security.Cryptography.X509Certificates.X509Chain p3, System.Net.Security.SslPolicyErrors p4) => p4 == System.Net.Security.SslPolicyErrors.None);

                                // Sends the message
                                objSMTPClient.Send(objATH);

                                // The stream is closed only after Send has finished reading the
                                // attachment.
                                memoryStream.Close();
                                memoryStream.Flush();
                            }
                        }
                        catch (Exception ex)
                        {
                            // The failure is recorded with the employee name and the exception
                            // text, and the loop in the caller moves on to the next recipient.
                            status = status + employee_name + StD.SMTP.SPACE + employee_name + StD.SMTP.MAILS;
                            notStatus = notStatus + StD.SMTP.ERROR_INFOR + ex.Message;

                            // Close file
                            memoryStream.Close();
                            memoryStream.Flush();

                            // Returns true even on failure, matching the rule that only an invalid
                            // address returns false.
                            return true;
                        }
                        return true;
                    }
                }
            }

            // Reached for an empty address or one without IN_CHAR_AT; the address text is added to
            // status so that it appears in the final report.
            status = status + employee_name + StD.SMTP.SPACE + employee_name + StD.SMTP.ERROR_MAIL + email + StD.SMTP.CLOSE;
            return false;
        }

        /// <summary>
        /// Clean any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Standard dispose.
                if (components != null)
                {
                   components.Dispose();
                }
            }
            // The base form releases its own controls after this form's components.
            base.Dispose(disposing);
        }

        #region ----Designer----
        /// <summary>
        /// Khoi tao form
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Year_Print));
            this.cmdSendEmail = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.ItemHeight = 15;
            this.listReport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listReport.Size = new System.Drawing.Size(261, 251);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            this.cmdPrint.Appearance.Options.UseTextOptions = true;
            this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            this.cmdPreview.Appearance.Options.UseTextOptions = true;
            this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            this.cmdCopy.Appearance.Options.UseTextOptions = true;
            this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            this.cmdDelete.Appearance.Options.UseTextOptions = true;
            this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            this.cmdImport.Appearance.Options.UseTextOptions = true;
            this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            this.cmdExport.Appearance.Options.UseTextOptions = true;
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.groupBox.Controls.Add(this.cmdSendEmail);
            this.groupBox.LookAndFeel.SkinName = "Office 2010 Blue";
            this.groupBox.Size = new System.Drawing.Size(315, 311);
            // 
            // cmdSendEmail
            // 
            this.cmdSendEmail.HelpText = "";
            this.cmdSendEmail.Image = ((System.Drawing.Image)(resources.GetObject("cmdSendEmail.Image")));
            this.cmdSendEmail.Location = new System.Drawing.Point(3, 254);
            this.cmdSendEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdSendEmail.Name = "cmdSendEmail";
            this.cmdSendEmail.Size = new System.Drawing.Size(305, 53);
            this.cmdSendEmail.TabIndex = 15;
            this.cmdSendEmail.Text = "GỬI E-MAIL";
            this.cmdSendEmail.ToolTip = "GỬI E-MAIL";
            this.cmdSendEmail.Click += new System.EventHandler(this.cmdSendEmail_Click);
            // 
            // FrmPr_Employee_Salary_Year_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 374);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmPr_Employee_Salary_Year_Print";
            this.Text = "FrmPr_Employee_Salary_Year_Print";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
