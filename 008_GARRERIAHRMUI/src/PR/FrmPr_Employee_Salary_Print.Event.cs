/*
 * Emails each eligible employee a personal salary slip as a PDF built from the selected report,
 * first for the rows of primaryDataObject and then for those of secondaryDataObject, using the
 * same row filters for both. Mail settings are read once from the system variables. Each matching
 * row then gets its own report instance, rendered into a memory stream and sent either through the
 * MailKit-based Sys_SendMail or through a System.Net.Mail SmtpClient, as UseMailKit selects; for
 * the primary table, one settings combination queues a log record instead of sending. A successful
 * send raises the row's status value by 2, moves the employee from mainDataTable to
 * detailDataTable and raises the sent counter that RefreshTotals shows, while a failure raises the
 * failure counter and adds to two error texts. After each table the run is written to a log
 * stamped with server time, and the results are shown to the user.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.HRM;
using MimeKit;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Print
    {
        /// <summary>
        /// Event handler that runs the whole send in one call on the UI thread. It needs a selected
        /// TransactionOutputObject in listReport and the user's confirmation; otherwise it returns
        /// without sending anything.
        /// </summary>
        private void SendSalarySlips(object sender, EventArgs e)
        {
            // The checkbox state is copied into a field so that every report built below receives
            // the same value, even if the user changes the control while Application.DoEvents runs
            // inside the loops.
            CheckBoxChecked = CheckCombo.CheckBox.Checked;
            // With neither employee source loaded there is nothing to send, so the method returns
            // before the confirmation prompt is shown.
            if (primaryDataObject == null && secondaryDataObject == null) return;
            WaitDialogForm waitDialog = null;
            // Only a Yes answer starts the send; any other answer skips the whole body, and no
            // wait dialog is created.
            if ((int)GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SMODULE1014", StringTable.Get(365109)))
                == (int)DialogResult.Yes)
            {
                // The wait dialog is hidden and disposed only inside the primary and secondary
                // blocks below, so it is cleaned up only when at least one of those blocks runs.
                waitDialog = new WaitDialogForm("Please wait...", GARRERIAMain.ResourceManager.GetLocalizedText("SMODULE1082", "Send Pay Sheet to all employee!"), new Size(300, 70));
                // The pattern match both checks the selection type and binds details, whose Pr_Key
                // locates the report file and is written into queued email records.
                if (listReport.SelectedItem is TransactionOutputObject details)
                {
                    // sfile1 is the report file resolved from the selected item's key, and every
                    // per-employee report built below is loaded from it.
                    var sfile1 = GetFile(details.Pr_Key);
                    var datModify = File.GetLastWriteTimeUtc(sfile1);

                    // These settings are read once, before any employee is processed. A missing
                    // key or an unconvertible value throws here, outside the try blocks, so the
                    // exception leaves the handler before any mail is sent.
                    var host = GARRERIAMain.SystemVars["HOST"].ToString();
                    var from = GARRERIAMain.SystemVars["EMAIL_ADDRESS"].ToString();
                    // The stored mail password is kept encrypted and is decrypted only for the
                    // SmtpClient credentials; the MailKit path takes its settings through
                    // Sys_SendMail instead.
                    var fromPassword = Functions.Decrypt(GARRERIAMain.SystemVars["EMAIL_PASSWORD"].ToString());
                    // The PORT value must fit a signed 16-bit integer, because Convert.ToInt16
                    // throws OverflowException for values above 32767.
                    var port = Convert.ToInt16(GARRERIAMain.SystemVars["PORT"].ToString());
                    var timeOut = Convert.ToInt32(GARRERIAMain.SystemVars["TIME_OUT"].ToString());

                    var enableSsl = Convert.ToBoolean(GARRERIAMain.SystemVars["IS_ENABLESSL"]);

                    Sys_Log_Email emailLog = null;
                    // IS_SENDMSG_EMAIL and IS_HTML together choose the path for primary rows: when
                    // the first is true and the second false, each mail is queued as a log record
                    // instead of being sent now.
                    var isSendMsg = Convert.ToBoolean(GARRERIAMain.SystemVars["IS_SENDMSG_EMAIL"]);
                    var isHtml = Convert.ToBoolean(GARRERIAMain.SystemVars["IS_HTML"]);
                    // When the open-file option is checked, only rows whose status is exactly 0
                    // are processed. Because a successful send adds 2 to the status, an employee
                    // already mailed is skipped on a later run.
                    var isPasswordProtected = chkOpenFile.CheckBox.Checked;
                    var fMessageSendMailError = string.Empty;
                    var fullName = string.Empty;
                    // This starts as the shared template but is replaced by a fresh
                    // employee-specific report for every row that is actually mailed.
                    XtraReport reportTemplate = GARRERIAMain.ReportTemplate;
                    var emailTest = string.Empty;
                    // These counters are shared fields read by RefreshTotals. They are reset only
                    // here, so when both tables are processed the totals accumulate across the
                    // two.
                    firstValue = secondValue = remainingValue = 0;
                    var fileName = string.Empty;
                    // Each localized text is looked up by a key with a fallback. The values are
                    // resolved once and reused in every employee's file name, body and subject.
                    var fileTitle = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365572), StringTable.Get(365607));
                    var fileLabel = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365622), StringTable.Get(6458));
                    var Body1 = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365667), StringTable.Get(365700));
                    var Body2 = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365709), StringTable.Get(365742));
                    var PRODUCT_NAME = GARRERIAMain.SystemVars["PRODUCT_NAME"].ToString();
                    var Subject = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(365775), StringTable.Get(365798));
                    // The primary block has its own try/catch, so an unexpected failure here
                    // closes the dialog and reports, yet the secondary block below still runs.
                    if (primaryDataObject != null)
                    {
                        try
                        {
                            // Rows are visited in table order. Rows are removed from mainDataTable
                            // inside the loop, but not from this table, so the enumeration is not
                            // disturbed.
                            foreach (DataRow rEmployee in primaryDataObject.DataTable.Rows)
                            {
                                // Deleted rows are skipped first, because reading their column
                                // values would throw.
                                if (rEmployee.RowState == DataRowState.Deleted) continue;
                                // The checks below filter rows in order: a flag column that must
                                // equal 1, a non-empty employee ID, a non-zero decimal amount
                                // column, and a non-empty address that contains "@". A row failing
                                // any of them is skipped silently and is not counted as a failure.
                                if (Convert.ToInt16(rEmployee[StringTable.Get(381588)]) != 1) continue;
                                if (rEmployee[StringTable.Get(4996)].ToString().Length <= 0) continue;
                                if (Convert.ToDecimal(rEmployee[StringTable.Get(367811)]) == 0) continue;
                                if (rEmployee[StringTable.Get(49513)].ToString().Length <= 0) continue;
                                if (!rEmployee[StringTable.Get(49513)].ToString().Contains("@")) continue;
                                // With both filters empty, every row that passed the checks is
                                // sent. Otherwise a row passes when its ID equals recipientFilter,
                                // or when it appears in employeeFilter after ", " is turned into
                                // ",". For example, "E01, E02" becomes "E01,E02", so a row with ID
                                // E02 passes.
                                if (recipientFilter.Length == 0 && employeeFilter.Length == 0 ||
                                    (recipientFilter.Length > 0 &&
                                     rEmployee[StringTable.Get(4996)].ToString() == recipientFilter) ||
                                    (employeeFilter.Length > 0 &&
                                     Functions.InListAbsolute(rEmployee[StringTable.Get(4996)].ToString(), employeeFilter.Replace(", ", ",")))
                                )
                                {
                                    // A new log object is created for each matching employee, so
                                    // each queued record is saved through its own UpdateData call.
                                    emailLog = new Sys_Log_Email(GARRERIAMain, IntConstants.Get(168744) != 0);
                                    var sHr_Employee_ID = rEmployee[StringTable.Get(4996)].ToString();
                                    var emailAddress = rEmployee[StringTable.Get(49513)].ToString();
                                    fullName = rEmployee[StringTable.Get(1110)].ToString();
                                    // The status column is converted to int here and is updated
                                    // after a successful send, so a null or non-numeric value
                                    // throws and ends the primary block through the outer catch.
                                    var status = Convert.ToInt32(rEmployee[StringTable.Get(365298)]);

                                    if (isPasswordProtected == false || status == 0)
                                    {
                                        // The body is built from fixed table texts, the product
                                        // name, an optional greeting line containing the
                                        // employee's name (only when Body1 is non-empty) and
                                        // Body2.
                                        var sBody = StringTable.Get(365972) + PRODUCT_NAME + StringTable.Get(365987);
                                        if (Body1.Length > 0)
                                        {
                                            sBody = string.Concat(sBody, StringTable.Get(366006), Body1, StringTable.Get(4915),
                                                fullName, StringTable.Get(11829));
                                        }
                                        sBody = sBody + StringTable.Get(366006) + Body2 + StringTable.Get(366006);
                                        // The file name joins the title, the employee's name
                                        // passed through Unicode2NoSign, the label, and the salary
                                        // month and year in their table formats, with separators
                                        // and a suffix between them.
                                        fileName = string.Concat(fileTitle, StringTable.Get(6469), Functions.Unicode2NoSign(fullName),
                                            StringTable.Get(6469), fileLabel, SalaryDate.Month.ToString(StringTable.Get(29728)),
                                            StringTable.Get(6469), SalaryDate.Year.ToString(StringTable.Get(78811)), StringTable.Get(366030));
                                        var emailSubject = Subject + SalaryDate.Month.ToString(StringTable.Get(29728)) +
                                                           StringTable.Get(93624) + SalaryDate.Year.ToString(StringTable.Get(78811));
                                        // In queue mode nothing is mailed here. The record stores
                                        // everything needed to send later, and the body is stored
                                        // encrypted.
                                        if (isSendMsg && !isHtml)
                                        {
                                            try
                                            {
                                                var emailTransaction = emailLog.AddNew();
                                                // The record ties the mail to this employee, to the
                                                // FromDate–SalaryDate period, to the report name and
                                                // to the selected item's Pr_Key, and marks it with
                                                // type EMAIL_SALARY_V3 and the current user.
                                                emailTransaction[StringTable.Get(93082)] = Email_Tran_Type.EMAIL_SALARY_V3;
                                                emailTransaction[StringTable.Get(4639)] = DateTime.Today;
                                                emailTransaction[StringTable.Get(93126)] = DateTime.Now;
                                                emailTransaction[StringTable.Get(4996)] = sHr_Employee_ID;
                                                emailTransaction[StringTable.Get(93145)] = FromDate;
                                                emailTransaction[StringTable.Get(93164)] = SalaryDate;
                                                emailTransaction[StringTable.Get(93179)] = ReportName;
                                                emailTransaction[StringTable.Get(93212)] = string.Empty;
                                                emailTransaction[StringTable.Get(93263)] = emailAddress;
                                                emailTransaction[StringTable.Get(93280)] = emailAddress;
                                                emailTransaction[StringTable.Get(93297)] = emailAddress;
                                                emailTransaction[StringTable.Get(93316)] = emailSubject;
                                                emailTransaction[StringTable.Get(93386)] = Functions.Encrypt(sBody);
                                                emailTransaction[StringTable.Get(93456)] = fileName;
                                                emailTransaction[StringTable.Get(93485)] = string.Empty;
                                                emailTransaction[StringTable.Get(93514)] =
                                                    rEmployee[StringTable.Get(4761)].ToString();
                                                emailTransaction[StringTable.Get(93539)] =
                                                    details.Pr_Key;
                                                emailTransaction[StringTable.Get(60065)] = StringTable.Get(152282);
                                                emailTransaction[StringTable.Get(4591)] = GARRERIAMain.UserInfo.UserID;
                                                emailTransaction[StringTable.Get(93580)] = from;
                                                // This description joins the product name with
                                                // FromDate and SalaryDate, both formatted with the
                                                // same table format string.
                                                emailTransaction[StringTable.Get(93601)] = string.Concat(PRODUCT_NAME,
                                                    StringTable.Get(93624),
                                                    FromDate.ToString(StringTable.Get(93627)),
                                                    StringTable.Get(26727),
                                                    SalaryDate.ToString(StringTable.Get(93627)));
                                                // EndEdit commits the new row before UpdateData
                                                // saves it, so a queued record is written
                                                // immediately for each employee.
                                                emailTransaction.EndEdit();
                                                if (emailLog != null)
                                                {
                                                    emailLog.UpdateData();
                                                }
                                            }
                                            catch (Exception e2)
                                            {
                                                // A failure to queue is only logged. It does not
                                                // change the failure counter or the error text shown
                                                // to the user.
                                                GARRERIAMain.ExceptionManager.LogError(e2.Message);
                                            }

                                            // Queued employees skip the send path, so their status
                                            // is not raised, they stay in mainDataTable and they
                                            // are not counted as sent.
                                            continue;
                                        }

                                        // The stream is created outside the try so that the catch
                                        // can close it when export or sending fails.
                                        var fstream = new MemoryStream();
                                        try
                                        {
                                            var myMail = new MailMessage();
                                            // A new report is built for each employee, loaded from
                                            // sfile1 and limited to this employee ID and the
                                            // FromDate–SalaryDate period, so each PDF holds only
                                            // that employee's slip.
                                            reportTemplate = new Rpt_Pr_Employee_Salary(GARRERIAMain, sfile1, 0, ReportName,
                                                "", sHr_Employee_ID, FromDate, SalaryDate,
                                                CheckBoxChecked, FilterText);
                                            Attachment attach = null;
                                            MimePart attachment = null;
                                            if (reportTemplate != null)
                                            {
                                                // After export the stream position is at the end.
                                                // The Seek back to 0 lets the attachment read the
                                                // PDF from its first byte; without it the attachment
                                                // would read nothing.
                                                reportTemplate.ExportToPdf(fstream);
                                                fstream.Seek(0, SeekOrigin.Begin);
                                                // The MailKit path needs a MimePart carrying the
                                                // stream as a Base64 PDF attachment, while the
                                                // SmtpClient path needs a System.Net.Mail
                                                // Attachment. Only one of the two is created.
                                                if (UseMailKit)
                                                {
                                                    attachment = new MimePart("application", "pdf")
                                                    {
                                                        Content = new MimeContent(fstream, ContentEncoding.Default),
                                                        ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                                                        ContentTransferEncoding = ContentEncoding.Base64,
                                                        FileName = fileName
                                                    };
                                                }
                                                else {
                                                    attach = new Attachment(fstream, fileName, "application/pdf");
                                                }
                                            }

                                            // If no report was built, the mail still goes out, but
                                            // without an attachment.
                                            if (attach != null)
                                                myMail.Attachments.Add(attach);
                                            myMail.From = new MailAddress(from, PRODUCT_NAME);
                                            myMail.To.Add(new MailAddress(emailAddress, fullName));
                                            myMail.Subject = emailSubject;
                                            myMail.Body = sBody;
                                            myMail.IsBodyHtml = true;
                                            if (UseMailKit)
                                            {
                                                // Sys_SendMail gets its address, subject and body
                                                // directly. A false result is turned into an
                                                // exception carrying the address, so that it reaches
                                                // the same failure handling as an SMTP error.
                                                var sendMailKit = new Sys_SendMail(GARRERIAMain,
                                                    emailAddress, emailSubject
                                                    , sBody);
                                                if (!sendMailKit.Send_MailKit(attachment, IntConstants.Get(168868) != 0, IntConstants.Get(168872) != 0))
                                                    throw new Exception(emailAddress);
                                            }
                                            else
                                            {
                                                // The SMTP client is built for each employee from
                                                // the settings read before the loop, with the
                                                // decrypted password as its credentials.
                                                var smtp = new SmtpClient(host);
                                                smtp.Port = port;
                                                smtp.EnableSsl = enableSsl;
                                                smtp.Timeout = timeOut;
                                                smtp.Credentials = new NetworkCredential(from, fromPassword);
                                                // This callback is set on the process-wide
                                                // ServicePointManager and accepts a server
                                                // certificate only when it has no SSL policy errors.
                                                // It stays in place after this method returns.
                                                ServicePointManager.ServerCertificateValidationCallback =
                                                    delegate (object s, X509Certificate cert, X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                                                smtp.Send(myMail);
                                                fstream.Close();
                                                fstream.Flush();
                                            }
                                            // Adding 2 to the status records the successful send
                                            // in the data row. For example, a status of 0 becomes
                                            // 2, and with the open-file option checked that row no
                                            // longer passes the status check.
                                            rEmployee[StringTable.Get(365298)] =
                                                Convert.ToInt32(rEmployee[StringTable.Get(365298)]) + 2;
                                            rEmployee.EndEdit();
                                            // Rows.Find needs a primary key on mainDataTable that
                                            // matches the employee ID. The sent employee is moved
                                            // from that table to detailDataTable as a new row of
                                            // ID and address.
                                            DataRow rmDataRow = mainDataTable.Rows.Find(sHr_Employee_ID);
                                            mainDataTable.Rows.Remove(rmDataRow);
                                            DataRow nRow = detailDataTable.Rows.Add(
                                                new object[] { sHr_Employee_ID, emailAddress });
                                            // The counters change only after the send and the row
                                            // moves succeed, so an exception in any of those steps
                                            // counts the employee as failed instead.
                                            firstValue++;
                                            // DoEvents lets the form repaint and refresh its
                                            // totals between mails, because the whole loop runs on
                                            // the UI thread.
                                            Application.DoEvents();
                                            RefreshTotals();
                                        }
                                        catch (Exception ex1)
                                        {
                                            // On failure, the employee's ID and name are appended
                                            // to the user-facing error list, and the full
                                            // exception text is appended to a separate detail
                                            // text.
                                            secondValue++;
                                            RefreshTotals();
                                            fMessageSendMailError = string.Concat(fMessageSendMailError, sHr_Employee_ID,
                                                StringTable.Get(8512), fullName, StringTable.Get(366199));

                                            emailTest = emailTest + StringTable.Get(366204) + ex1.ToString();
                                            fstream.Close();
                                            fstream.Flush();
                                        }
                                    }
                                }
                            }

                            // The status increments are saved only when the table has changes. The
                            // lock check is turned off only for this save and turned back on
                            // afterwards.
                            if (primaryDataObject.HasChanged())
                            {
                                primaryDataObject.IsCheckLock = false;
                                primaryDataObject.UpdateData();
                                primaryDataObject.IsCheckLock = true;
                            }

                            // The log uses server time. Date_Use is the same moment cut to the
                            // minute: for example, 14:37:52 becomes 14:37:00.
                            var dateServer = Functions.GetDateTimeServer(GARRERIAMain);
                            var Date_Use = new DateTime(dateServer.Year, dateServer.Month,
                                dateServer.Day, dateServer.Hour, dateServer.Minute, 0);
                            // Logging failures are swallowed, so a log problem never hides the
                            // result messages that follow.
                            try
                            {
                                var log = new Hr_Calculate_Timer_Log(GARRERIAMain, IntConstants.Get(168936) != 0);
                                log.Logging(Date_Use, dateServer,
                                    GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, "SendMailSalary", "",
                                    emailTest, fMessageSendMailError);

                                log.UpdateData();
                            }
                            catch { }
                            // The dialog is closed before any result message appears, so that it
                            // does not stay over the message boxes.
                            if ((waitDialog != null))
                            {
                                waitDialog.Hide();
                                waitDialog.Dispose();
                            }

                            // An empty error list means every attempted send in this block
                            // succeeded, or no row was attempted; otherwise the failed employees
                            // are listed in a dialog.
                            if (fMessageSendMailError.Length == 0)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(
                                    GARRERIAMain.MsgManager.Localize("HRM1010"));
                            }
                            else
                            {
                                var frmCls = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain,
                                    GARRERIAMain.ResourceManager.GetLocalizedText("STIP1003",
                                        "Information on payroll expenses"), fMessageSendMailError);
                                var dlgResult = frmCls.ShowDialog();
                            }

                            // The full exception texts are shown in a separate message, after the
                            // summary.
                            if (!string.IsNullOrEmpty(emailTest))
                            {
                                GARRERIAMessageBox.ShowInfoMessage(
                                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366544), StringTable.Get(366563)) + emailTest);
                            }
                        }
                        catch (Exception ex1)
                        {
                            // This handler covers failures outside the per-employee try blocks,
                            // such as the data save or the result dialogs. It shows whatever error
                            // list was collected so far before passing the exception on.
                            if ((waitDialog != null))
                            {
                                waitDialog.Hide();
                                waitDialog.Dispose();
                            }

                            var frmCls = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain,
                                GARRERIAMain.ResourceManager.GetLocalizedText("STIP1003",
                                    "Information on payroll expenses"), fMessageSendMailError);
                            var dlgResult = frmCls.ShowDialog();
                            GARRERIAMain.ExceptionManager.BackgroundProcessException(ex1);
                        }
                    }


                    // The secondary block repeats the primary filters and send steps, but it has
                    // no queue branch and no data save. Because the error texts are not reset, its
                    // result dialogs include any errors from the primary block.
                    if (secondaryDataObject != null)
                    {
                        try
                        {
                            foreach (DataRow rEmployee in secondaryDataObject.DataTable.Rows)
                            {
                                if (rEmployee.RowState == DataRowState.Deleted) continue;
                                if (Convert.ToInt16(rEmployee[StringTable.Get(381588)]) != 1) continue;
                                if (rEmployee[StringTable.Get(4996)].ToString().Length <= 0) continue;
                                if (Convert.ToDecimal(rEmployee[StringTable.Get(367811)]) == 0) continue;
                                if (rEmployee[StringTable.Get(49513)].ToString().Length <= 0) continue;
                                if (!rEmployee[StringTable.Get(49513)].ToString().Contains("@")) continue;
                                // This uses the same recipient and employee filtering as the
                                // primary block, including the ", " to "," normalization of
                                // employeeFilter.
                                if (recipientFilter.Length == 0 && employeeFilter.Length == 0 ||
                                    (recipientFilter.Length > 0 &&
                                     rEmployee[StringTable.Get(4996)].ToString() == recipientFilter) ||
                                    (employeeFilter.Length > 0 &&
                                     Functions.InListAbsolute(rEmployee[StringTable.Get(4996)].ToString(), employeeFilter.Replace(", ", ",")))
                                )
                                {
                                    var sHr_Employee_ID = rEmployee[StringTable.Get(4996)].ToString();
                                    var emailAddress = rEmployee[StringTable.Get(49513)].ToString();
                                    fullName = rEmployee[StringTable.Get(1110)].ToString();
                                    var status = Convert.ToInt32(rEmployee[StringTable.Get(365298)]);

                                    // The same status rule applies: with the open-file option
                                    // checked, only rows whose status is 0 are mailed.
                                    if (isPasswordProtected == false || status == 0)
                                    {
                                        var fstream = new MemoryStream();
                                        try
                                        {
                                            // Here the body is built inside the try, so an
                                            // exception while building it also counts the employee
                                            // as a failure.
                                            var sBody = StringTable.Get(365972) + PRODUCT_NAME + StringTable.Get(365987);
                                            if (Body1.Length > 0)
                                            {
                                                sBody = string.Concat(sBody, StringTable.Get(366006), Body1, StringTable.Get(4915),
                                                    fullName, StringTable.Get(11829));
                                            }
                                            // The body ends with a different table text than in
                                            // the primary block, and the file name uses different
                                            // month and year format entries. The subject formats
                                            // are the same as in the primary block.
                                            sBody = sBody + StringTable.Get(366006) + Body2 + StringTable.Get(431043);
                                            fileName = string.Concat(fileTitle, StringTable.Get(6469), Functions.Unicode2NoSign(fullName),
                                                StringTable.Get(6469), fileLabel, SalaryDate.Month.ToString(StringTable.Get(248947)),
                                                StringTable.Get(6469), SalaryDate.Year.ToString(StringTable.Get(431052)), StringTable.Get(366030));
                                            var myMail = new MailMessage();
                                            // As in the primary block, each employee gets a fresh
                                            // report built from sfile1 and limited to that
                                            // employee and period.
                                            reportTemplate = new Rpt_Pr_Employee_Salary(GARRERIAMain, sfile1, 0, ReportName,
                                                "", sHr_Employee_ID, FromDate, SalaryDate,
                                                CheckBoxChecked, FilterText);
                                            Attachment attach = null;
                                            MimePart attachment = null;
                                            if (reportTemplate != null)
                                            {
                                                // The stream is rewound after export so that the
                                                // attachment reads the PDF from its start.
                                                reportTemplate.ExportToPdf(fstream);
                                                fstream.Seek(0, SeekOrigin.Begin);
                                                if (UseMailKit)
                                                {
                                                    attachment = new MimePart("application", "pdf")
                                                    {
                                                        Content = new MimeContent(fstream, ContentEncoding.Default),
                                                        ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                                                        ContentTransferEncoding = ContentEncoding.Base64,
                                                        FileName = fileName
                                                    };
                                                }
                                                else
                                                {
                                                    attach = new Attachment(fstream, fileName, "application/pdf");
                                                }
                                            }

                                            var emailSubject = Subject + SalaryDate.Month.ToString(StringTable.Get(29728)) +
                                                               StringTable.Get(93624) + SalaryDate.Year.ToString(StringTable.Get(78811));
                                            if (attach != null)
                                                myMail.Attachments.Add(attach);
                                            myMail.From = new MailAddress(from, PRODUCT_NAME);
                                            myMail.To.Add(new MailAddress(emailAddress, fullName));
                                            myMail.Subject = emailSubject;
                                            myMail.Body = sBody;
                                            myMail.IsBodyHtml = true;
                                            if (UseMailKit)
                                            {
                                                var sendMailKit = new Sys_SendMail(GARRERIAMain,
                                                    emailAddress, emailSubject
                                                    , sBody);
                                                // A false result from the MailKit sender is turned
                                                // into an exception, so that it is counted and
                                                // reported like any other send failure.
                                                if (!sendMailKit.Send_MailKit(attachment, IntConstants.Get(169064) != 0, IntConstants.Get(169068) != 0))
                                                    throw new Exception(emailAddress);
                                            }
                                            else
                                            {
                                                var smtp = new SmtpClient(host);
                                                smtp.Port = port;
                                                smtp.EnableSsl = enableSsl;
                                                smtp.Timeout = timeOut;
                                                smtp.Credentials = new NetworkCredential(from, fromPassword);
                                                // This sets the same process-wide certificate
                                                // callback as the primary block, accepting only
                                                // certificates without policy errors.
                                                ServicePointManager.ServerCertificateValidationCallback =
                                                    delegate (object s, X509Certificate cert, X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };
                                                smtp.Send(myMail);
                                                fstream.Close();
                                                fstream.Flush();
                                            }
                                            // A successful send adds 2 to the status, the same way
                                            // as in the primary block.
                                            rEmployee[StringTable.Get(365298)] =
                                                Convert.ToInt32(rEmployee[StringTable.Get(365298)]) + 2;
                                            rEmployee.EndEdit();
                                            // The employee is moved from mainDataTable to
                                            // detailDataTable here too, so the main grid keeps
                                            // only those not yet sent.
                                            DataRow rmDataRow = mainDataTable.Rows.Find(sHr_Employee_ID);
                                            mainDataTable.Rows.Remove(rmDataRow);

                                            DataRow nRow = detailDataTable.Rows.Add(
                                                new object[] { sHr_Employee_ID, emailAddress });
                                            // Counters keep counting from the primary block's
                                            // totals, because they are not reset between the
                                            // blocks.
                                            firstValue++;
                                            Application.DoEvents();
                                            RefreshTotals();
                                        }
                                        catch (Exception ex1)
                                        {
                                            // Failures are added to the same counter and texts
                                            // that the primary block used.
                                            secondValue++;
                                            RefreshTotals();
                                            fMessageSendMailError = string.Concat(fMessageSendMailError, sHr_Employee_ID,
                                                StringTable.Get(8512), fullName, StringTable.Get(366199));

                                            emailTest = emailTest + StringTable.Get(366204) + ex1.ToString();
                                            fstream.Close();
                                            fstream.Flush();
                                        }
                                    }
                                }
                            }

                            // The secondary run gets its own log entry, again with the server time
                            // cut to the minute.
                            var dateServer = Functions.GetDateTimeServer(GARRERIAMain);
                            var Date_Use = new DateTime(dateServer.Year, dateServer.Month,
                                dateServer.Day, dateServer.Hour, dateServer.Minute, 0);
                            try
                            {
                                var log = new Hr_Calculate_Timer_Log(GARRERIAMain, IntConstants.Get(169124) != 0);
                                log.Logging(Date_Use, dateServer,
                                    GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, "SendMailSalary", "",
                                    emailTest, fMessageSendMailError);

                                log.UpdateData();
                            }
                            catch { }
                            // If the primary block has already disposed the dialog, this block
                            // calls Hide and Dispose on the same object again.
                            if ((waitDialog != null))
                            {
                                waitDialog.Hide();
                                waitDialog.Dispose();
                            }

                            // When both blocks run, the user sees a result message from each
                            // block.
                            if (fMessageSendMailError.Length == 0)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(
                                    GARRERIAMain.MsgManager.Localize("HRM1010"));
                            }
                            else
                            {
                                var frmCls = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain,
                                    GARRERIAMain.ResourceManager.GetLocalizedText("STIP1003",
                                        "Information on payroll expenses"), fMessageSendMailError);
                                var dlgResult = frmCls.ShowDialog();
                            }

                            // The exception details shown here can include text collected during
                            // the primary block.
                            if (!String.IsNullOrEmpty(emailTest))
                            {
                                GARRERIAMessageBox.ShowInfoMessage(
                                    GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(366544), StringTable.Get(366563)) + emailTest);
                            }
                        }
                        catch (Exception ex1)
                        {
                            // As in the primary block, an unexpected failure closes the dialog,
                            // shows the errors collected so far and passes the exception to the
                            // background exception handler.
                            if ((waitDialog != null))
                            {
                                waitDialog.Hide();
                                waitDialog.Dispose();
                            }

                            var frmCls = new GARRERIAMessageBox_Send_PayRoll_Info(GARRERIAMain,
                                GARRERIAMain.ResourceManager.GetLocalizedText("STIP1003",
                                    "Information on payroll expenses"), fMessageSendMailError);
                            var dlgResult = frmCls.ShowDialog();
                            GARRERIAMain.ExceptionManager.BackgroundProcessException(ex1);
                        }
                    }
                }
            }
        }
    }
}
