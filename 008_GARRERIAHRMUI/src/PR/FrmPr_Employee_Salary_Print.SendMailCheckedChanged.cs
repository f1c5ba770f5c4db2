/*
 * Mails each eligible employee a PDF salary report for the period once the user confirms, then
 * records and reports the outcome. The handler reads the mail settings from
 * GARRERIAMain.SystemVars once and builds a semicolon list from mainDataTable. It then walks the
 * rows of primaryDataObject, or of secondaryDataObject when there is no primary object. For each
 * employee it renders Rpt_Pr_Employee_Salary into a MemoryStream and sends it through Sys_SendMail
 * when UseMailKit is set, or through SmtpClient otherwise. Each success bumps a per-row counter,
 * removes the employee from mainDataTable, adds a row to detailDataTable and increments
 * firstValue, while each failure increments secondValue and appends to two text logs. A second
 * round over the same table handles only employees still in mainDataTable, so it retries the
 * failed ones, after which a timer log entry is saved and the user sees a success message or a
 * failure dialog backed by a summary mail to the sender's own address.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMUI.PR;
using GARRERIA.ShareUI.HRM;
using DevExpress.XtraGrid;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid.Columns;
using System.IO;
using DevExpress.LookAndFeel;
using GARRERIA.Base.Systems;
using DevExpress.XtraBars;
using System.Windows.Forms;
using System.Security.Cryptography;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.TimeKeeping;
using DevExpress.XtraReports.UI;
using MimeKit;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Mail;
using System.Net.Security;
using DevExpress.XtraPdfViewer;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Print : FrmTranPrint
    {
        #region Events
        /// <summary>
        /// The whole run executes on the UI thread, so the form stays busy until every mail has
        /// been tried. Control returns to the message loop only through the DoEvents calls after
        /// each success. The settings are parsed before the outer try, so an unparsable SystemVars
        /// value throws straight out of the handler instead of reaching its catch.
        /// </summary>
        private void ceSendMail_CheckedChanged(object sender, EventArgs e)
        {
            // CheckBoxChecked is captured before any early return, so it follows the check box
            // even when nothing is sent; the captured value is handed to every report constructed
            // below.
            CheckBoxChecked = CheckCombo.CheckBox.Checked;
            // With neither data object loaded there are no rows to walk, so the handler stops
            // before asking the user anything.
            if(primaryDataObject == null && secondaryDataObject == null) { return; }
            // Any answer other than Yes leaves the data, the counters and the tables untouched.
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetString("FRPR_SEND_MAIL"), GARRERIAMain.ResourceManager.GetString("FRPR_SEND_QUESTION_MAIL")) == DialogResult.Yes)
            {
                // The template chosen in listReport drives the report file. When nothing is
                // selected, or the item is not a TransactionOutputObject, the cast yields null and
                // the handler ends without a message.
                TransactionOutputObject _objTemplate = listReport.SelectedItem as TransactionOutputObject;
                if (_objTemplate != null)
                {
                    // Pending edits on the primary data are saved before any report is built; the
                    // secondary object gets no such save at this point.
                    if (primaryDataObject != null && primaryDataObject.HasChanged())
                        primaryDataObject.UpdateData();
                    // GetFile maps the template's Pr_Key to a file path, and the same path is
                    // reused for every employee's report in all rounds.
                    string templateFileName = GetFile(_objTemplate.Pr_Key);
                    DateTime timestamp = System.IO.File.GetLastWriteTimeUtc(templateFileName);

                    //Server Field
                    string _strSmtpHost = GARRERIAMain.SystemVars["M_SMTP_CLIENT"].ToString();
                    string _strFromEmailId = GARRERIAMain.SystemVars["M_EMAIL"].ToString();
                    // The stored password passes through Functions.DecryptString once and is
                    // reused as the SmtpClient credential for every employee and for the summary
                    // mail.
                    string _strFromEmailIdPassword = (Functions.DecryptString(GARRERIAMain.SystemVars["M_EMAIL_PASSWORD"].ToString()));
                    // The port goes through Convert.ToInt16, so a value above 32767, or text that
                    // is not a number, throws here before the outer try begins.
                    int _intPort = Convert.ToInt16(GARRERIAMain.SystemVars["M_SMTP_PORT"].ToString());
                    // SmtpClient.Timeout is measured in milliseconds, so a setting of 30000 lets
                    // each send wait up to thirty seconds.
                    int _intCheckTime = Convert.ToInt32(GARRERIAMain.SystemVars["M_SMTP_CHECK_TIMEOUT"].ToString());
                    // Convert.ToBoolean accepts only "True" or "False" in any letter case; any
                    // other text throws FormatException here.
                    bool _boolCheckSSL = Convert.ToBoolean(GARRERIAMain.SystemVars["M_SMTP_CHECK_SSL"].ToString());
                    // _strMessageEmail holds the HTML body of the mail currently being built and
                    // is overwritten for each employee.
                    string _strMessageEmail = string.Empty;
                    // _strCC collects the COLUMN_USER_EMAIL values of mainDataTable joined with
                    // semicolons. When no recipientFilter is set, every round checks employee ids
                    // against this list.
                    string _strCC = string.Empty;
                    // _strMessageInfo and _bodyInfo accumulate across all rounds. The first
                    // receives the full text of each exception and the second a compact id-name
                    // entry per failure, and a non-empty _bodyInfo later selects the failure path.
                    string _strMessageInfo = string.Empty;
                    // _rpt_prt starts as the shared template from GARRERIAMain, but a fresh report
                    // replaces it for each employee before any export.
                    XtraReport _rpt_prt = GARRERIAMain.ReportTemplate;
                    string _bodyInfo = string.Empty;
                    try
                    {

                        // The list is built once from mainDataTable as it stands now. Later
                        // removals from that table do not shrink _strCC, so the retry round still
                        // checks against the original list.
                        foreach (DataRow _dr in mainDataTable.Rows)
                        {
                            if (_dr.RowState != DataRowState.Detached)
                            {
                                // Cells are read with ToString, so a DBNull cell contributes an
                                // empty string.
                                string _sendCC = _dr[SystemParameter.COLUMN_USER_EMAIL].ToString();
                                // Joining values A, B and C gives "A;B;C". An empty value in the
                                // middle still adds a separator, as in "A;;C", while empty leading
                                // values leave the list empty and vanish.
                                if (_strCC.Length == 0)
                                    _strCC = _sendCC;
                                else
                                    _strCC = _strCC + ";" + _sendCC;
                            }
                        }
                        // An empty list means mainDataTable has no rows or only empty values in
                        // that column. The handler then returns without a message, a log entry or
                        // any mail.
                        if (_strCC.Length == 0) { return; }

                        // The primary data object takes precedence: when it exists, the secondary
                        // one is not read at all, neither here nor in the retry round.
                        if (primaryDataObject != null)
                        {
                            // First round over the primary rows. A row must pass every nested
                            // check, in order, before a report is built, and rows that fail a
                            // check are skipped without counting as failures.
                            foreach (DataRow dr in primaryDataObject.DataTable.Rows)
                            {
                                if (dr.RowState != DataRowState.Detached)
                                {
                                    // Only rows whose department status equals
                                    // GARRERIAConstant.Active go on. This check sits outside the
                                    // per-employee try, so a DBNull or non-numeric status throws
                                    // to the outer catch and ends the whole run.
                                    if (Convert.ToInt16(dr[HR_Department.Col_HR_Department_Status]) == GARRERIAConstant.Active)
                                    {
                                        // An empty employee id is skipped, because the id keys the
                                        // report, the filter and the mainDataTable lookups.
                                        if (dr[HR_Employee.COLUMN_EMPLOYEE_ID].ToString().Length > 0)
                                        {
                                            // A salary that Functions.ToDecimal turns into 0 is
                                            // skipped; negative amounts are non-zero and still
                                            // pass.
                                            if (Functions.ToDecimal(dr[Hr_Calculate.COLUMN_CALCULATE_SALARY], 0) != 0)
                                            {
                                                if (dr[HR_Employee.COLUMN_EMAIL].ToString().Length > 9)
                                                {
                                                    if (dr[HR_Employee.COLUMN_EMAIL].ToString().Contains("@"))
                                                    {
                                                        // The id, address and full name captured here feed
                                                        // the report, the recipient, the filter and any
                                                        // failure entry for this employee.
                                                        string _sendEmployeeId = dr[HR_Employee.COLUMN_EMPLOYEE_ID].ToString();
                                                        string _sendCC = dr[HR_Employee.COLUMN_EMAIL].ToString();
                                                        string _sendName = dr[HR_Employee.COLUMN_FULLNAME].ToString();
                                                        string _sendEmployee = dr[HR_Employee.COLUMN_CM_EMPLOYEE_ID].ToString();
                                                        // && binds tighter than ||, so a row qualifies in
                                                        // two cases. Either recipientFilter is longer than
                                                        // ten characters and equals this employee id, or
                                                        // recipientFilter is empty and
                                                        // Functions.InListAbsolute accepts the id against
                                                        // _strCC. A recipientFilter of one to ten characters
                                                        // satisfies neither side, so no employee is mailed.
                                                        if (recipientFilter.Length > 10 && recipientFilter == _sendEmployeeId || recipientFilter.Length == 0 && Functions.InListAbsolute(_sendEmployeeId, _strCC))
                                                        {
                                                            // The PDF exists only in this stream, and both
                                                            // attachment forms read from it, so each send must
                                                            // finish before the using block disposes the stream.
                                                            using (MemoryStream ms = new MemoryStream())
                                                            {
                                                                // Everything for one employee sits in this try. A
                                                                // bad address, report or send is therefore counted
                                                                // and logged, and the loop moves on to the next row.
                                                                try
                                                                {
                                                                    // The MailMessage is filled in both modes, but only
                                                                    // the SmtpClient branch sends it. The MailKit branch
                                                                    // hands the recipient, subject and body to
                                                                    // Sys_SendMail separately.
                                                                    MailMessage _MailMessage = new MailMessage();
                                                                    // A new report is built for this employee id. It
                                                                    // receives the shared template path, FromDate and
                                                                    // SalaryDate, the check box state, FilterText and
                                                                    // the fixed value 810 as it stands.
                                                                    _rpt_prt = new Rpt_Pr_Employee_Salary(this.GARRERIAMain, templateFileName, 810, ReportName, string.Empty, _sendEmployeeId, FromDate, SalaryDate, CheckBoxChecked, FilterText);

                                                                    // Exactly one of these two is filled below, chosen
                                                                    // by UseMailKit, and the other stays null.
                                                                    System.Net.Mail.Attachment _attachment = null;
                                                                    MimePart _mimeBodyPart = null;
                                                                    if (_rpt_prt != null)
                                                                    {
                                                                        // ExportToPdf leaves the stream positioned at its
                                                                        // end, which is why the seek below is needed.
                                                                        // Without it, the attachment readers would start at
                                                                        // the end and attach an empty file.
                                                                        _rpt_prt.ExportToPdf(ms);

                                                                        //Reset Export Stream to Beginning
                                                                        ms.Seek(0, System.IO.SeekOrigin.Begin);

                                                                        // UseMailKit decides the transport for the whole
                                                                        // run, because every round and the summary mail
                                                                        // check the same property.
                                                                        if (this.UseMailKit)
                                                                        {
                                                                            // In MailKit mode the PDF becomes a MIME part marked
                                                                            // as an attachment and Base64 transfer-encoded,
                                                                            // because raw binary cannot travel in a mail body;
                                                                            // the part reads straight from ms.
                                                                            MimePart _att = new MimePart("application", "pdf")
                                                                            {
                                                                                Content = new MimeContent(ms, ContentEncoding.Default),
                                                                                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                                                                                ContentTransferEncoding = ContentEncoding.Base64,
                                                                                FileName = "PhieuLuong.pdf"
                                                                            };
                                                                            _mimeBodyPart = _att;
                                                                        }
                                                                        else
                                                                        {
                                                                            // For SmtpClient, the same stream is wrapped as a
                                                                            // System.Net.Mail attachment with a PDF content
                                                                            // type.
                                                                            _attachment = new System.Net.Mail.Attachment(ms, "PhieuLuong.pdf", "application/pdf");
                                                                        }
                                                                    }
                                                                    // Only the SmtpClient path produces _attachment, so
                                                                    // in MailKit mode the MailMessage carries no
                                                                    // attachment.
                                                                    if (_attachment != null)
                                                                        _MailMessage.Attachments.Add(_attachment);
                                                                    // The sender address comes from M_EMAIL with
                                                                    // M_USER_NAME as its display name. The recipient is
                                                                    // the employee's own address, shown with their full
                                                                    // name.
                                                                    _MailMessage.From = new MailAddress(_strFromEmailId, GARRERIAMain.SystemVars["M_USER_NAME"].ToString());
                                                                    _MailMessage.To.Add(new MailAddress(_sendCC, _sendName));
                                                                    // The subject is the FRPR_SEND_MAIL resource text
                                                                    // followed by the salary month as two digits. A
                                                                    // SalaryDate in March, for example, gives that text
                                                                    // plus "03".
                                                                    _MailMessage.Subject = string.Concat(GARRERIAMain.ResourceManager.GetString("FRPR_SEND_MAIL"), SalaryDate.Month.ToString("00"));

                                                                    // The HTML body is built from a fixed title, the
                                                                    // sender's display name and the employee's name, and
                                                                    // the same string serves as the body in both
                                                                    // transport modes.
                                                                    _strMessageEmail = Sys_SendMail.CreateHTMLEmailBodyMailKit("PHIẾU THÔNG BÁO THU NHẬP", GARRERIAMain.SystemVars["M_USER_NAME"].ToString(), _sendName);
                                                                    _MailMessage.Body = _strMessageEmail;
                                                                    if (UseMailKit)
                                                                    {
                                                                        // Success is counted only when this call returns
                                                                        // true; a false result is handled as a failure.
                                                                        bool _isSendMail = new Sys_SendMail(this.GARRERIAMain, _sendCC, string.Concat(GARRERIAMain.ResourceManager.GetString("FRPR_SEND_MAIL"), SalaryDate.Month.ToString("00")), _strMessageEmail).Send_MailKit(_mimeBodyPart, true, true);
                                                                        // Throwing here sends a false result into the catch
                                                                        // below, so it is counted and logged exactly like an
                                                                        // exception from the transport.
                                                                        if (!_isSendMail)
                                                                            throw new Exception(string.Concat(GARRERIAMain.ResourceManager.GetString("MC_ERROR"), _sendCC));
                                                                    }
                                                                    else
                                                                    {
                                                                        // A new SmtpClient is configured for every employee
                                                                        // from the settings read once at the top.
                                                                        SmtpClient mail = new SmtpClient(_strSmtpHost);
                                                                        mail.Port = _intPort;
                                                                        mail.EnableSsl = _boolCheckSSL;
                                                                        mail.Timeout = _intCheckTime;
                                                                        mail.Credentials = new NetworkCredential(_strFromEmailId, _strFromEmailIdPassword);
                                                                        // ServicePointManager is process-wide, so this
                                                                        // callback governs every later TLS connection the
                                                                        // application makes, not only this client's. It
                                                                        // accepts a server certificate only when validation
                                                                        // reports no policy errors.
                                                                        ServicePointManager.ServerCertificateValidationCallback = (envSender, certificate, chain, sslPolicyErrors) =>
                                                                        {
                                                                            return (sslPolicyErrors == SslPolicyErrors.None);
                                                                        };


                                                                        // Send blocks until the server accepts the message
                                                                        // or the timeout elapses, and any failure throws
                                                                        // into the catch below.
                                                                        mail.Send(_MailMessage);
                                                                        // The stream is closed only after Send has read it;
                                                                        // in the MailKit branch, closing is left to the
                                                                        // using block.
                                                                        ms.Close();
                                                                        ms.Flush();
                                                                    }

                                                                    // After a successful send, the row's
                                                                    // COLUMN_NOT_SALARY_KEY count goes up by one, so 2
                                                                    // becomes 3. A DBNull there makes Convert.ToInt32
                                                                    // throw after the mail has already gone out. The
                                                                    // employee is then counted as a failure and stays in
                                                                    // mainDataTable.
                                                                    dr[HR_Employee.COLUMN_NOT_SALARY_KEY] = (Convert.ToInt32(dr[HR_Employee.COLUMN_NOT_SALARY_KEY]) + 1);
                                                                    dr.EndEdit();
                                                                    // Find searches mainDataTable by its primary key, so
                                                                    // that table needs a key on the employee id.
                                                                    // Removing the found row marks this employee as
                                                                    // done, which is what keeps the retry round from
                                                                    // mailing them again.
                                                                    DataRow drr = mainDataTable.Rows.Find(_sendEmployeeId);
                                                                    mainDataTable.Rows.Remove(drr);

                                                                    // detailDataTable gets one row per successful send,
                                                                    // holding the id and the address in its first two
                                                                    // columns, in that order.
                                                                    detailDataTable.Rows.Add(_sendEmployeeId, _sendCC);


                                                                    // firstValue counts successes. DoEvents lets the
                                                                    // form repaint and process input between employees,
                                                                    // and RefreshTotals runs after each counter change.
                                                                    firstValue += 1;
                                                                    System.Windows.Forms.Application.DoEvents();
                                                                    RefreshTotals();
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // secondValue counts failures. An employee who fails
                                                                    // in both the first round and the retry round is
                                                                    // counted twice.
                                                                    secondValue += 1;
                                                                    RefreshTotals();
                                                                    // Each failure appends "id-name:" with no separator.
                                                                    // Failures of E01 named NameA and E02 named NameB
                                                                    // give "E01-NameA:E02-NameB:".
                                                                    _bodyInfo = string.Concat(new string[]
                                                                    {
                                                            _bodyInfo,
                                                            _sendEmployeeId,
                                                            "-",
                                                            _sendName,
                                                            ":"
                                                                    });
                                                                    // The full exception text, stack included, goes on
                                                                    // its own line for the log entry and the final error
                                                                    // message.
                                                                    _strMessageInfo = string.Concat(_strMessageInfo, System.Environment.NewLine, ex.ToString());
                                                                    // The stream is closed here as well, so a failure in
                                                                    // either transport branch leaves it closed before
                                                                    // the next employee.
                                                                    ms.Close();
                                                                    ms.Flush();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The primary object is saved after the round so the incremented
                            // counters persist. IsCheckLock is cleared for the save and set back
                            // afterwards; if UpdateData throws, the reset is skipped and control
                            // goes to the outer catch.
                            if (primaryDataObject.HasChanged())
                            {
                                primaryDataObject.IsCheckLock = false;
                                primaryDataObject.UpdateData();
                                primaryDataObject.IsCheckLock = true;
                            }

                        }
                        else if (secondaryDataObject != null)
                        {
                            // Runs only when there is no primary object. It applies the same
                            // checks and send steps as the primary round, to the secondary rows.
                            foreach (DataRow dr in secondaryDataObject.DataTable.Rows)
                            {
                                if (dr.RowState != DataRowState.Detached)
                                {
                                    // The status check again sits outside the per-employee try, so
                                    // a non-numeric status here also aborts the entire run.
                                    if (Convert.ToInt16(dr[HR_Department.Col_HR_Department_Status]) == GARRERIAConstant.Active)
                                    {
                                        if (dr[HR_Employee.COLUMN_EMPLOYEE_ID].ToString().Length > 0)
                                        {
                                            if (Functions.ToDecimal(dr[Hr_Calculate.COLUMN_CALCULATE_SALARY], 0) != 0)
                                            {
                                                if (dr[HR_Employee.COLUMN_EMAIL].ToString().Length > 9)
                                                {
                                                    if (dr[HR_Employee.COLUMN_EMAIL].ToString().Contains("@"))
                                                    {
                                                        string _sendEmployeeId = dr[HR_Employee.COLUMN_EMPLOYEE_ID].ToString();
                                                        string _sendCC = dr[HR_Employee.COLUMN_EMAIL].ToString();
                                                        string _sendName = dr[HR_Employee.COLUMN_FULLNAME].ToString();
                                                        string _sendEmployee = dr[HR_Employee.COLUMN_CM_EMPLOYEE_ID].ToString();
                                                        // This is the same eligibility rule as in the
                                                        // primary round; membership in mainDataTable is
                                                        // checked only in the retry round.
                                                        if (recipientFilter.Length > 10 && recipientFilter == _sendEmployeeId || recipientFilter.Length == 0 && Functions.InListAbsolute(_sendEmployeeId, _strCC))
                                                        {
                                                            using (MemoryStream ms = new MemoryStream())
                                                            {
                                                                try
                                                                {
                                                                    MailMessage _MailMessage = new MailMessage();
                                                                    // Each qualifying secondary row gets its own freshly
                                                                    // built report, exactly as in the primary round.
                                                                    _rpt_prt = new Rpt_Pr_Employee_Salary(this.GARRERIAMain, templateFileName, 810, ReportName, string.Empty, _sendEmployeeId, FromDate, SalaryDate, CheckBoxChecked, FilterText);

                                                                    System.Net.Mail.Attachment _attachment = null;
                                                                    MimePart _mimeBodyPart = null;
                                                                    if (_rpt_prt != null)
                                                                    {
                                                                        // The export and the rewind that follows must stay
                                                                        // in this order for the attachment to contain the
                                                                        // PDF.
                                                                        _rpt_prt.ExportToPdf(ms);

                                                                        //Reset Export Stream to Beginning
                                                                        ms.Seek(0, System.IO.SeekOrigin.Begin);

                                                                        if (this.UseMailKit)
                                                                        {
                                                                            MimePart _att = new MimePart("application", "pdf")
                                                                            {
                                                                                Content = new MimeContent(ms, ContentEncoding.Default),
                                                                                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                                                                                ContentTransferEncoding = ContentEncoding.Base64,
                                                                                FileName = "PhieuLuong.pdf"
                                                                            };
                                                                            _mimeBodyPart = _att;
                                                                        }
                                                                        else
                                                                        {
                                                                            // As in the primary round, the SmtpClient attachment
                                                                            // reads the rewound stream.
                                                                            _attachment = new System.Net.Mail.Attachment(ms, "PhieuLuong.pdf", "application/pdf");
                                                                        }
                                                                    }
                                                                    if (_attachment != null)
                                                                        _MailMessage.Attachments.Add(_attachment);
                                                                    _MailMessage.From = new MailAddress(_strFromEmailId, GARRERIAMain.SystemVars["M_USER_NAME"].ToString());
                                                                    _MailMessage.To.Add(new MailAddress(_sendCC, _sendName));
                                                                    _MailMessage.Subject = string.Concat(GARRERIAMain.ResourceManager.GetString("FRPR_SEND_MAIL"), SalaryDate.Month.ToString("00"));

                                                                    _strMessageEmail = Sys_SendMail.CreateHTMLEmailBodyMailKit("PHIẾU THÔNG BÁO THU NHẬP", GARRERIAMain.SystemVars["M_USER_NAME"].ToString(), _sendName);
                                                                    _MailMessage.Body = _strMessageEmail;
                                                                    if (UseMailKit)
                                                                    {
                                                                        // The success rule matches the primary round: a
                                                                        // false result is turned into an exception so the
                                                                        // catch counts it.
                                                                        bool _isSendMail = new Sys_SendMail(this.GARRERIAMain, _sendCC, string.Concat(GARRERIAMain.ResourceManager.GetString("FRPR_SEND_MAIL"), SalaryDate.Month.ToString("00")), _strMessageEmail).Send_MailKit(_mimeBodyPart, true, true);
                                                                        if (!_isSendMail)
                                                                            throw new Exception(string.Concat(GARRERIAMain.ResourceManager.GetString("MC_ERROR"), _sendCC));
                                                                    }
                                                                    else
                                                                    {
                                                                        SmtpClient mail = new SmtpClient(_strSmtpHost);
                                                                        mail.Port = _intPort;
                                                                        mail.EnableSsl = _boolCheckSSL;
                                                                        mail.Timeout = _intCheckTime;
                                                                        mail.Credentials = new NetworkCredential(_strFromEmailId, _strFromEmailIdPassword);
                                                                        // This reassigns the same process-wide certificate
                                                                        // check before each secondary send.
                                                                        ServicePointManager.ServerCertificateValidationCallback = (envSender, certificate, chain, sslPolicyErrors) =>
                                                                        {
                                                                            return (sslPolicyErrors == SslPolicyErrors.None);
                                                                        };


                                                                        mail.Send(_MailMessage);
                                                                        ms.Close();
                                                                        ms.Flush();
                                                                    }

                                                                    // The counter on the secondary row rises only after
                                                                    // the send has returned without error.
                                                                    dr[HR_Employee.COLUMN_NOT_SALARY_KEY] = (Convert.ToInt32(dr[HR_Employee.COLUMN_NOT_SALARY_KEY]) + 1);
                                                                    dr.EndEdit();
                                                                    DataRow drr = mainDataTable.Rows.Find(_sendEmployeeId);
                                                                    // Removing the employee from mainDataTable here is
                                                                    // what the retry round relies on to skip them.
                                                                    mainDataTable.Rows.Remove(drr);

                                                                    detailDataTable.Rows.Add(_sendEmployeeId, _sendCC);


                                                                    firstValue += 1;
                                                                    System.Windows.Forms.Application.DoEvents();
                                                                    RefreshTotals();
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // Secondary failures feed the same counters and logs
                                                                    // as primary ones, so the final messages cover
                                                                    // whichever object was used.
                                                                    secondValue += 1;
                                                                    RefreshTotals();
                                                                    _bodyInfo = string.Concat(new string[]
                                                                    {
                                                            _bodyInfo,
                                                            _sendEmployeeId,
                                                            "-",
                                                            _sendName,
                                                            ":"
                                                                    });
                                                                    _strMessageInfo = string.Concat(_strMessageInfo, System.Environment.NewLine, ex.ToString());
                                                                    ms.Close();
                                                                    ms.Flush();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The secondary object is saved with a plain UpdateData, without
                            // toggling IsCheckLock.
                            if (secondaryDataObject.HasChanged())
                            {
                                secondaryDataObject.UpdateData();
                            }
                        }

                        // Retry round. The same choice of data object and the same checks run
                        // again, but a row is processed only while its employee id is still in
                        // mainDataTable. After the first round, that means its earlier attempt
                        // failed.
                        if (primaryDataObject != null)
                        {
                            foreach (DataRow dr in primaryDataObject.DataTable.Rows)
                            {
                                if (dr.RowState != DataRowState.Detached)
                                {
                                    if (Convert.ToInt16(dr[HR_Department.Col_HR_Department_Status]) == GARRERIAConstant.Active)
                                    {
                                        if (dr[HR_Employee.COLUMN_EMPLOYEE_ID].ToString().Length > 0)
                                        {
                                            if (Functions.ToDecimal(dr[Hr_Calculate.COLUMN_CALCULATE_SALARY], 0) != 0)
                                            {
                                                if (dr[HR_Employee.COLUMN_EMAIL].ToString().Length > 9)
                                                {
                                                    if (dr[HR_Employee.COLUMN_EMAIL].ToString().Contains("@"))
                                                    {
                                                        string _sendEmployeeId = dr[HR_Employee.COLUMN_EMPLOYEE_ID].ToString();
                                                        string _sendCC = dr[HR_Employee.COLUMN_EMAIL].ToString();
                                                        string _sendName = dr[HR_Employee.COLUMN_FULLNAME].ToString();
                                                        string _sendEmployee = dr[HR_Employee.COLUMN_CM_EMPLOYEE_ID].ToString();
                                                        // The added Find condition limits this round to
                                                        // employees not yet removed. An employee mailed
                                                        // successfully above yields null here and is
                                                        // skipped.
                                                        if ((recipientFilter.Length > 10 && recipientFilter == _sendEmployeeId || recipientFilter.Length == 0 && Functions.InListAbsolute(_sendEmployeeId, _strCC)) && mainDataTable.Rows.Find(_sendEmployeeId) != null)
                                                        {
                                                            using (MemoryStream ms = new MemoryStream())
                                                            {
                                                                try
                                                                {
                                                                    MailMessage _MailMessage = new MailMessage();
                                                                    // The report is rebuilt from scratch on retry, so
                                                                    // rendering is repeated as well as sending.
                                                                    _rpt_prt = new Rpt_Pr_Employee_Salary(this.GARRERIAMain, templateFileName, 810, ReportName, string.Empty, _sendEmployeeId, FromDate, SalaryDate, CheckBoxChecked, FilterText);

                                                                    System.Net.Mail.Attachment _attachment = null;
                                                                    MimePart _mimeBodyPart = null;
                                                                    if (_rpt_prt != null)
                                                                    {
                                                                        _rpt_prt.ExportToPdf(ms);

                                                                        //Reset Export Stream to Beginning
                                                                        ms.Seek(0, System.IO.SeekOrigin.Begin);

                                                                        if (this.UseMailKit)
                                                                        {
                                                                            MimePart _att = new MimePart("application", "pdf")
                                                                            {
                                                                                Content = new MimeContent(ms, ContentEncoding.Default),
                                                                                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                                                                                ContentTransferEncoding = ContentEncoding.Base64,
                                                                                FileName = "PhieuLuong.pdf"
                                                                            };
                                                                            _mimeBodyPart = _att;
                                                                        }
                                                                        else
                                                                        {
                                                                            _attachment = new System.Net.Mail.Attachment(ms, "PhieuLuong.pdf", "application/pdf");
                                                                        }
                                                                    }
                                                                    if (_attachment != null)
                                                                        _MailMessage.Attachments.Add(_attachment);
                                                                    _MailMessage.From = new MailAddress(_strFromEmailId, GARRERIAMain.SystemVars["M_USER_NAME"].ToString());
                                                                    _MailMessage.To.Add(new MailAddress(_sendCC, _sendName));
                                                                    _MailMessage.Subject = string.Concat(GARRERIAMain.ResourceManager.GetString("FRPR_SEND_MAIL"), SalaryDate.Month.ToString("00"));

                                                                    _strMessageEmail = Sys_SendMail.CreateHTMLEmailBodyMailKit("PHIẾU THÔNG BÁO THU NHẬP", GARRERIAMain.SystemVars["M_USER_NAME"].ToString(), _sendName);
                                                                    _MailMessage.Body = _strMessageEmail;
                                                                    if (UseMailKit)
                                                                    {
                                                                        // A false result on retry is also turned into an
                                                                        // exception and counted as a failure.
                                                                        bool _isSendMail = new Sys_SendMail(this.GARRERIAMain, _sendCC, string.Concat(GARRERIAMain.ResourceManager.GetString("FRPR_SEND_MAIL"), SalaryDate.Month.ToString("00")), _strMessageEmail).Send_MailKit(_mimeBodyPart, true, true);
                                                                        if (!_isSendMail)
                                                                            throw new Exception(string.Concat(GARRERIAMain.ResourceManager.GetString("MC_ERROR"), _sendCC));
                                                                    }
                                                                    else
                                                                    {
                                                                        SmtpClient mail = new SmtpClient(_strSmtpHost);
                                                                        mail.Port = _intPort;
                                                                        mail.EnableSsl = _boolCheckSSL;
                                                                        mail.Timeout = _intCheckTime;
                                                                        mail.Credentials = new NetworkCredential(_strFromEmailId, _strFromEmailIdPassword);
                                                                        // The certificate callback is reassigned again
                                                                        // before each retry send.
                                                                        ServicePointManager.ServerCertificateValidationCallback = (envSender, certificate, chain, sslPolicyErrors) =>
                                                                        {
                                                                            return (sslPolicyErrors == SslPolicyErrors.None);
                                                                        };
                                                                        mail.Send(_MailMessage);
                                                                        ms.Close();
                                                                        ms.Flush();
                                                                    }

                                                                    // An employee who failed before and succeeds now
                                                                    // gets the counter raised once, just as in a
                                                                    // first-round success.
                                                                    dr[HR_Employee.COLUMN_NOT_SALARY_KEY] = (Convert.ToInt32(dr[HR_Employee.COLUMN_NOT_SALARY_KEY]) + 1);
                                                                    dr.EndEdit();
                                                                    DataRow drr = mainDataTable.Rows.Find(_sendEmployeeId);
                                                                    // After this removal, the employee cannot be
                                                                    // processed again in this run.
                                                                    mainDataTable.Rows.Remove(drr);

                                                                    detailDataTable.Rows.Add(_sendEmployeeId, _sendCC);
                                                                    firstValue += 1;
                                                                    System.Windows.Forms.Application.DoEvents();
                                                                    RefreshTotals();
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // A second failure appends another entry, so that
                                                                    // employee appears twice in _bodyInfo and
                                                                    // _strMessageInfo.
                                                                    secondValue += 1;
                                                                    RefreshTotals();
                                                                    _bodyInfo = string.Concat(new string[]
                                                                    {
                                                            _bodyInfo,
                                                            _sendEmployeeId,
                                                            "-",
                                                            _sendName,
                                                            ":"
                                                                    });
                                                                    _strMessageInfo = string.Concat(_strMessageInfo, System.Environment.NewLine, ex.ToString());
                                                                    ms.Close();
                                                                    ms.Flush();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The save after the retry round runs without clearing IsCheckLock,
                            // unlike the save after the first primary round.
                            if (primaryDataObject.HasChanged())
                            {
                                primaryDataObject.UpdateData();
                            }
                        }
                        else if (secondaryDataObject != null)
                        {
                            // Secondary retry round, used only without a primary object, with the
                            // same mainDataTable condition as the primary retry.
                            foreach (DataRow dr in secondaryDataObject.DataTable.Rows)
                            {
                                if (dr.RowState != DataRowState.Detached)
                                {
                                    if (Convert.ToInt16(dr[HR_Department.Col_HR_Department_Status]) == GARRERIAConstant.Active)
                                    {
                                        if (dr[HR_Employee.COLUMN_EMPLOYEE_ID].ToString().Length > 0)
                                        {
                                            if (Functions.ToDecimal(dr[Hr_Calculate.COLUMN_CALCULATE_SALARY], 0) != 0)
                                            {
                                                if (dr[HR_Employee.COLUMN_EMAIL].ToString().Length > 9)
                                                {
                                                    if (dr[HR_Employee.COLUMN_EMAIL].ToString().Contains("@"))
                                                    {
                                                        string _sendEmployeeId = dr[HR_Employee.COLUMN_EMPLOYEE_ID].ToString();
                                                        string _sendCC = dr[HR_Employee.COLUMN_EMAIL].ToString();
                                                        string _sendName = dr[HR_Employee.COLUMN_FULLNAME].ToString();
                                                        string _sendEmployee = dr[HR_Employee.COLUMN_CM_EMPLOYEE_ID].ToString();
                                                        // As above, rows already removed from mainDataTable
                                                        // after a successful send are skipped here.
                                                        if ((recipientFilter.Length > 10 && recipientFilter == _sendEmployeeId || recipientFilter.Length == 0 && Functions.InListAbsolute(_sendEmployeeId, _strCC)) && mainDataTable.Rows.Find(_sendEmployeeId) != null)
                                                        {
                                                            using (MemoryStream ms = new MemoryStream())
                                                            {
                                                                try
                                                                {
                                                                    MailMessage _MailMessage = new MailMessage();
                                                                    // The report is built again for this secondary
                                                                    // employee before the second attempt.
                                                                    _rpt_prt = new Rpt_Pr_Employee_Salary(this.GARRERIAMain, templateFileName, 810, ReportName, string.Empty, _sendEmployeeId, FromDate, SalaryDate, CheckBoxChecked, FilterText);

                                                                    System.Net.Mail.Attachment _attachment = null;
                                                                    MimePart _mimeBodyPart = null;
                                                                    if (_rpt_prt != null)
                                                                    {
                                                                        _rpt_prt.ExportToPdf(ms);

                                                                        //Reset Export Stream to Beginning
                                                                        ms.Seek(0, System.IO.SeekOrigin.Begin);

                                                                        if (this.UseMailKit)
                                                                        {
                                                                            MimePart _att = new MimePart("application", "pdf")
                                                                            {
                                                                                Content = new MimeContent(ms, ContentEncoding.Default),
                                                                                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                                                                                ContentTransferEncoding = ContentEncoding.Base64,
                                                                                FileName = "PhieuLuong.pdf"
                                                                            };
                                                                            _mimeBodyPart = _att;
                                                                        }
                                                                        else
                                                                        {
                                                                            _attachment = new System.Net.Mail.Attachment(ms, "PhieuLuong.pdf", "application/pdf");
                                                                        }
                                                                    }
                                                                    if (_attachment != null)
                                                                        _MailMessage.Attachments.Add(_attachment);
                                                                    _MailMessage.From = new MailAddress(_strFromEmailId, GARRERIAMain.SystemVars["M_USER_NAME"].ToString());
                                                                    _MailMessage.To.Add(new MailAddress(_sendCC, _sendName));
                                                                    _MailMessage.Subject = string.Concat(GARRERIAMain.ResourceManager.GetString("FRPR_SEND_MAIL"), SalaryDate.Month.ToString("00"));

                                                                    _strMessageEmail = Sys_SendMail.CreateHTMLEmailBodyMailKit("PHIẾU THÔNG BÁO THU NHẬP", GARRERIAMain.SystemVars["M_USER_NAME"].ToString(), _sendName);
                                                                    _MailMessage.Body = _strMessageEmail;
                                                                    if (UseMailKit)
                                                                    {
                                                                        // The retried MailKit send follows the same rule of
                                                                        // true for success and an exception otherwise.
                                                                        bool _isSendMail = new Sys_SendMail(this.GARRERIAMain, _sendCC, string.Concat(GARRERIAMain.ResourceManager.GetString("FRPR_SEND_MAIL"), SalaryDate.Month.ToString("00")), _strMessageEmail).Send_MailKit(_mimeBodyPart, true, true);
                                                                        if (!_isSendMail)
                                                                            throw new Exception(string.Concat(GARRERIAMain.ResourceManager.GetString("MC_ERROR"), _sendCC));
                                                                    }
                                                                    else
                                                                    {
                                                                        SmtpClient mail = new SmtpClient(_strSmtpHost);
                                                                        mail.Port = _intPort;
                                                                        mail.EnableSsl = _boolCheckSSL;
                                                                        mail.Timeout = _intCheckTime;
                                                                        mail.Credentials = new NetworkCredential(_strFromEmailId, _strFromEmailIdPassword);
                                                                        ServicePointManager.ServerCertificateValidationCallback = (envSender, certificate, chain, sslPolicyErrors) =>
                                                                        {
                                                                            return (sslPolicyErrors == SslPolicyErrors.None);
                                                                        };


                                                                        mail.Send(_MailMessage);
                                                                        ms.Close();
                                                                        ms.Flush();
                                                                    }

                                                                    // The counter rises only when this retry succeeds.
                                                                    dr[HR_Employee.COLUMN_NOT_SALARY_KEY] = (Convert.ToInt32(dr[HR_Employee.COLUMN_NOT_SALARY_KEY]) + 1);
                                                                    dr.EndEdit();
                                                                    // The lookup and removal keep mainDataTable equal to
                                                                    // the set of employees not yet mailed.
                                                                    DataRow drr = mainDataTable.Rows.Find(_sendEmployeeId);
                                                                    mainDataTable.Rows.Remove(drr);

                                                                    detailDataTable.Rows.Add(_sendEmployeeId, _sendCC);


                                                                    firstValue += 1;
                                                                    System.Windows.Forms.Application.DoEvents();
                                                                    RefreshTotals();
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // Retry failures on the secondary rows also add to
                                                                    // secondValue and to both logs.
                                                                    secondValue += 1;
                                                                    RefreshTotals();
                                                                    _bodyInfo = string.Concat(new string[]
                                                                    {
                                                            _bodyInfo,
                                                            _sendEmployeeId,
                                                            "-",
                                                            _sendName,
                                                            ":"
                                                                    });
                                                                    _strMessageInfo = string.Concat(_strMessageInfo, System.Environment.NewLine, ex.ToString());
                                                                    ms.Close();
                                                                    ms.Flush();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Any counters raised in the secondary retry are saved here.
                            if (secondaryDataObject.HasChanged())
                            {
                                secondaryDataObject.UpdateData();
                            }
                        }
                        // The log times come from Functions.GetDateTimeServer rather than the
                        // local clock.
                        DateTime dtSystemDate = Functions.GetDateTimeServer(this.GARRERIAMain);

                        // Log writing has its own try, but its catch rethrows. A logging failure
                        // therefore still lands in the outer catch and skips the result dialogs
                        // below.
                        try
                        {
                            Hr_Calculate_Timer_Log cal = new Hr_Calculate_Timer_Log(this.GARRERIAMain, false);
                            //Chi tiết log kết quả tính toán theo phút
                            DateTime _dtmFromtime = new DateTime(dtSystemDate.Year, dtSystemDate.Month, dtSystemDate.Day, dtSystemDate.Hour, dtSystemDate.Minute, 0);
                            // The entry records the client machine name and IP, a fixed
                            // description, "Result" followed by every exception text, and a
                            // heading followed by the id-name list of failures. Both lists are
                            // empty when every send succeeded.
                            cal.Logging(_dtmFromtime,
                                        dtSystemDate,
                                        GARRERIAMain.UserInfo.ClientMachineName,
                                        GARRERIAMain.UserInfo.ClientIP,
                                        "Tính kết quả công và Chi tiết log kết quả tính toán theo phút",
                                        string.Empty,
                                        string.Concat("Result", _strMessageInfo),
                                        string.Concat("Gửi mail bảng lương", System.Environment.NewLine, _bodyInfo));
                            // UpdateData stores the entry, and it runs even when no employee
                            // qualified.
                            cal.UpdateData();
                        }
                        catch (Exception ex)
                        {
                            // The rethrown exception is handled by the outer catch, which shows
                            // MS_COMMON_001 with the failure list and passes the exception to the
                            // exception manager.
                            throw ex;
                        }
                        // An empty _bodyInfo means no send failed in any round. That includes the
                        // case where no row qualified at all, so the success message also appears
                        // when nobody was mailed.
                        if (_bodyInfo.Length == 0)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MS_COMMON_001"));
                        }
                        else
                        {
                            //Send Admin
                            MailMessage _MailMessage = new MailMessage();
                            // The summary goes from the configured sender address back to that
                            // same address.
                            _MailMessage.From = new MailAddress(_strFromEmailId, GARRERIAMain.SystemVars["M_USER_NAME"].ToString());
                            _MailMessage.To.Add(new MailAddress(_strFromEmailId, GARRERIAMain.SystemVars["M_USER_NAME"].ToString()));
                            _MailMessage.Subject = string.Concat(GARRERIAMain.ResourceManager.GetString("FRPR_SEND_MAIL"), SalaryDate.Month.ToString("00"));
                            // The summary body is the sender's display name, a heading, the
                            // id-name failure list, and then "Result" with the full exception
                            // texts, with line breaks after the heading and after the list.
                            string _bodyEmailAdmin = string.Concat(new string[]
                            {
                                GARRERIAMain.SystemVars["M_USER_NAME"].ToString(),
                                "Gửi mail bảng lương",
                                System.Environment.NewLine,
                                _bodyInfo,
                                System.Environment.NewLine,
                                "Result",
                                _strMessageInfo
                            });
                            _MailMessage.Body = _bodyEmailAdmin;

                            // In MailKit mode the summary is sent through the overload without an
                            // attachment, and its returned flag does not change what happens next.
                            if (UseMailKit)
                            {
                                bool _isSendMail = new Sys_SendMail(this.GARRERIAMain, _strFromEmailId, string.Concat(GARRERIAMain.ResourceManager.GetString("FRPR_SEND_MAIL"), SalaryDate.Month.ToString("00")), _bodyEmailAdmin).Send_MailKit(true);
                            }
                            else
                            {
                                // The SmtpClient summary uses the same host, port, SSL flag,
                                // timeout and credentials as the employee mails.
                                SmtpClient mailAdmin = new SmtpClient(_strSmtpHost);
                                mailAdmin.Port = _intPort;
                                mailAdmin.EnableSsl = _boolCheckSSL;
                                mailAdmin.Timeout = _intCheckTime;
                                mailAdmin.Credentials = new NetworkCredential(_strFromEmailId, _strFromEmailIdPassword);
                                ServicePointManager.ServerCertificateValidationCallback = (envSender, certificate, chain, sslPolicyErrors) =>
                                {
                                    return (sslPolicyErrors == SslPolicyErrors.None);
                                };
                                // Any exception from the summary send is caught and discarded, so
                                // the failure dialog below is shown whether or not the summary
                                // arrived.
                                try
                                {
                                    mailAdmin.Send(_MailMessage);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // The dialog lists the id-name entries of every failed employee under
                            // the FRTS_INFO caption, and its result is not used.
                            GARRERIAMessageBox_Send_PayRoll_Info ferror = new GARRERIAMessageBox_Send_PayRoll_Info(this.GARRERIAMain, GARRERIAMain.ResourceManager.GetString("FRTS_INFO"), _bodyInfo);
                            DialogResult re = ferror.ShowDialog();
                        }
                        // Failures fill both logs together, so whenever the failure dialog was
                        // shown, this message follows with the full exception texts. After a clean
                        // run it stays silent.
                        if (_strMessageInfo.Length > 0)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetString("MC_ERROR"), _strMessageInfo));
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catches exceptions from anywhere in the outer try that the
                        // per-employee catches do not cover, such as a bad status value, a save or
                        // a log write. The user sees MS_COMMON_001 with the failures gathered so
                        // far, the exception goes to BackgroundProcessException, and sends that
                        // already succeeded are not undone.
                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.MsgManager.Localize("MS_COMMON_001"), _bodyInfo));
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }
            }
        }
        #endregion
    }
}
