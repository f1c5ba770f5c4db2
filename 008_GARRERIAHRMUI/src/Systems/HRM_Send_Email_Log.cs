/*
 * Sends queued mail rows from the last fifteen days by server clock, attaching a salary slip PDF
 * for payroll rows and password-protecting it when system settings ask for it. Send loads the rows
 * through the cached Sys_Log_Email and reuses one Sys_SendMail for the whole batch. Each row goes
 * through Functions.SendMailByServer when the from-address setting is longer than ten characters,
 * and through Sys_SendMail otherwise. Each row is saved right after it is processed. A finally
 * block saves the table again and deletes the last temporary file, and errors are logged and
 * rethrown to the caller.
 */
using DevExpress.XtraPrinting;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.PR;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Mail;


namespace GARRERIA.HRMUI.Systems
{
    /// <summary>
    /// Keeps state across calls: the mail log object is built on the first Send and reused, and the
    /// report and stream fields are overwritten for every row.
    /// </summary>
    public class HRM_Send_Email_Log
    {
        #region Contructor
        /// <summary>
        /// Main application context; it supplies server time, system variables and the exception
        /// manager, and it is passed to every business and report object created here.
        /// </summary>
        private GARRERIAMain _ftsmain;

        /// <summary>
        /// Created on the first Send and kept for later calls, so each call reloads data into the
        /// same object instead of building a new one.
        /// </summary>
        private Sys_Log_Email _HRM_Email_Log;

        public HRM_Send_Email_Log(GARRERIAMain ftsmain)
        {
            _ftsmain = ftsmain;
        }
        #endregion

        #region Variable
        /// <summary>
        /// Report for the current row; it is set to null whenever a required password cannot be
        /// derived, and that null is what stops the attachment from being built.
        /// </summary>
        private DevExpress.XtraReports.UI.XtraReport _rpt;
        /// <summary>
        /// Holds the exported PDF of the current salary row. The server path reads it with ToArray,
        /// and the Gmail path reads it through the Attachment that wraps it.
        /// </summary>
        private MemoryStream _mystream;
        /// <summary>
        /// Filled from DATE_FROM of each row and passed to the report constructors together with
        /// reportPeriodDate, which comes from DATE_TO.
        /// </summary>
        private DateTime reportOptionTwo = System.DateTime.Today;
        private DateTime reportPeriodDate = System.DateTime.Today;
        #endregion


        /// <summary>
        /// LimitRow is forwarded unchanged as LimitCount. The method returns nothing; its outcome
        /// shows only in the saved SENT_DATE and STATUS_ID_SEND columns and in the log.
        /// </summary>
        public void Send(int LimitRow = 0)
        {
            // Declared outside the try so it stays in scope for the whole method; it holds the
            // employee of the row being processed.
            decimal _employee_id = 0;
            try
            {
                // The window is based on the server clock, not the local clock, although SENT_DATE
                // below uses local time.
                DateTime _dateserver = Functions.GetDateTimeServer(_ftsmain);
                if (_HRM_Email_Log == null)
                {
                    _HRM_Email_Log = new Sys_Log_Email(_ftsmain, true);
                }
                _HRM_Email_Log.LimitCount = LimitRow;
                // Both ends are cut to midnight. A server time of 14:30 on day D gives a
                // Date_Start of D−15 at 00:00 and a Date_End of D at 00:00.
                _HRM_Email_Log.Date_Start = _dateserver.AddDays(-15).Date;
                _HRM_Email_Log.Date_End = _dateserver.Date;

                // Fills DataTable with the rows to send; everything after this reads only that
                // table.
                _HRM_Email_Log.LoadDataSendMail();

                string ls_from_email = string.Empty;

                // With no rows, nothing is sent and the else branch only logs a marker line.
                if (_HRM_Email_Log.DataTable.Rows.Count > 0)
                {
                    _ftsmain.ExceptionManager.LogError
                        (Translate.SendEmailLog   // Send Email Log
                        + _HRM_Email_Log.DataTable.Rows.Count.ToString()
                        + FormText.ListItem    // List Item :
                        + DateTime.Now.ToLongTimeString()
                            );
                    // This setting only chooses the transport below. The cast requires the stored
                    // value to be a string.
                    ls_from_email = ((string)_ftsmain.SystemVars[SessionVars.FROM_GMAIL]).ToString();
                    string _DesName = string.Empty;

                    Sys_SendMail l_Sys_SendMail = null;

                    // Per-row success flag, reset at the start of each row; only a true value
                    // updates the row's status.
                    bool ls_issendmail = false;

                    #region Send Mail
                    // While this is false, every row goes through the send block. If it were true,
                    // rows would still be saved, but no mail would go out and no status would
                    // change.
                    bool inDevelopment = false;

                    string _email = string.Empty;
                    string _file_name_new = string.Empty;

                    // Reset for each row so that a row without a report is sent with no attachment
                    // instead of the previous row's file.
                    Attachment ls_attachment = null;

                    try
                    {
                        // One sender object serves the whole batch; its recipient, subject and
                        // body fields are overwritten for each row.
                        if (l_Sys_SendMail == null)
                        {
                            l_Sys_SendMail = new Sys_SendMail(_ftsmain);
                        }

                        foreach (DataRow _row in _HRM_Email_Log.DataTable.Rows)
                        {
                            // Rows marked deleted are skipped, because reading fields of a deleted
                            // DataRow throws.
                            if (_row.RowState != DataRowState.Deleted)
                            {
                                ls_attachment = null;
                                ls_issendmail = false;

                                _email = _row["email"].ToString();
                                _DesName = _row["CODE"].ToString();
                                // Convert.ToDecimal and the Convert.ToDateTime calls below throw
                                // on DBNull. Such an exception leaves the loop through the catch
                                // below, so later rows are not processed in this call.
                                _employee_id = Convert.ToDecimal(_row["employee_id"]);
                                // File path for this employee, handed to the report constructor.
                                // It is overwritten for each row, so the finally block deletes
                                // only the last one.
                                _file_name_new = FrmTranPrint.GetFile(_ftsmain, _employee_id);
                                reportOptionTwo = Convert.ToDateTime(_row["DATE_FROM"]);
                                reportPeriodDate = Convert.ToDateTime(_row["DATE_TO"]);

                                // Rows with a zero or negative employee_id, or with a TYPE_EMAIL
                                // other than the two salary types, get no report and are mailed
                                // without an attachment.
                                if (_employee_id > 0)
                                {
                                    if (_row["TYPE_EMAIL"].ToString() == Email_Tran_Type.EMAIL_SALARY)
                                    {
                                        _rpt = null;
                                        _mystream = null;
                                        // A new stream for each salary row; the Attachment created
                                        // below wraps this stream.
                                        _mystream = new MemoryStream();

                                        // Here _DesName follows the employee name directly. The V3
                                        // constructor below puts an empty string in that position
                                        // and _DesName after it.
                                        _rpt = new Rpt_Pr_Employee_Salary_New(_ftsmain, _file_name_new, 0, _row[Cst_tbPr_Employee.NAME].ToString(), _DesName, "", reportOptionTwo, reportPeriodDate, false, false, false);

                                        // With payslip locking on, every branch that cannot
                                        // produce a password sets _rpt to null. A password type
                                        // that matches none of the four values keeps the report
                                        // with permission changes disabled but no password set.
                                        if (Convert.ToBoolean(_ftsmain.SystemVars[ShareSystemVars.PaySlipPasswordLock]))
                                        {
                                            _rpt.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsOptions.ChangingPermissions = ChangingPermissions.None;
                                            // The date of birth in yyyyMMdd form becomes both the
                                            // open and the permissions password. The format gives
                                            // a four-digit year and a two-digit month and day,
                                            // eight characters in all, and a DBNull birth date
                                            // makes Convert throw.
                                            if (((string)_ftsmain.SystemVars[SessionVars.PaySlip_PasswordType]).ToString().Equals(Format_Pasword_Payslip.Format_DOB))
                                            {
                                                string passworrd = Convert.ToDateTime(_row["DATE_OF_BIRTH"]).ToString("yyyyMMdd");
                                                if (passworrd.Length > 6)
                                                {
                                                    _rpt.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = passworrd;
                                                    _rpt.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = passworrd;
                                                }
                                                else
                                                {
                                                    _rpt = null;
                                                }
                                            }
                                            else if (((string)_ftsmain.SystemVars[SessionVars.PaySlip_PasswordType]).ToString().Equals(Format_Pasword_Payslip.Format_Indentify))
                                            {
                                                // IDs of 8 characters or fewer drop the report, so
                                                // no unprotected PDF is exported.
                                                if (_row["ID_NUMBER"].ToString().Trim().Length > 8)
                                                {
                                                    // The untrimmed value is used. More than twelve
                                                    // characters keeps only the last twelve; exactly
                                                    // twelve or fewer drops the report. For example, a
                                                    // 15-character value has Remove(0, 3) applied, which
                                                    // leaves its last twelve characters.
                                                    string p_Users = _row["ID_NUMBER"].ToString();
                                                    if (p_Users.Length > 12)
                                                    {
                                                        _rpt.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = p_Users.Remove(0, p_Users.Length - 12);
                                                        _rpt.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = p_Users.Remove(0, p_Users.Length - 12);
                                                    }
                                                    else
                                                    {
                                                        _rpt = null;
                                                    }
                                                }
                                                else
                                                {
                                                    _rpt = null;
                                                }
                                            }
                                            else if (((string)_ftsmain.SystemVars[SessionVars.PaySlip_PasswordType]).ToString().Equals(Format_Pasword_Payslip.Format_LoginPassword))
                                            {
                                                // An empty CODE gives nothing to look up a login
                                                // password with, so the report is dropped.
                                                if (!_row["CODE"].ToString().Trim().Equals(string.Empty))
                                                {
                                                    // Password looked up by the employee CODE. It must
                                                    // be longer than six characters to be used;
                                                    // otherwise the report is dropped.
                                                    string _password_payslip = Pr_Salary_Functions.GetPasswordTypeUserPassword(_ftsmain, _row["CODE"].ToString().Trim(), "");
                                                    if (_password_payslip.Length > 6)
                                                    {
                                                        _rpt.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = _password_payslip;
                                                        _rpt.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = _password_payslip;
                                                    }
                                                    else
                                                    {
                                                        _rpt = null;
                                                    }
                                                }
                                                else
                                                {
                                                    _rpt = null;
                                                }
                                            }
                                            else if (((string)_ftsmain.SystemVars[SessionVars.PaySlip_PasswordType]).ToString().Equals(Format_Pasword_Payslip.Format_LoginPassword_Other))
                                            {
                                                if (!_row["CODE"].ToString().Trim().Equals(string.Empty))
                                                {
                                                    // Same rules as the branch above, but the lookup
                                                    // goes through GetPasswordTypeUserPasswordWeb.
                                                    string _password_payslip = Pr_Salary_Functions.GetPasswordTypeUserPasswordWeb(_ftsmain, _row["CODE"].ToString().Trim(), "");
                                                    if (_password_payslip.Length > 6)
                                                    {
                                                        _rpt.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = _password_payslip;
                                                        _rpt.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = _password_payslip;
                                                    }
                                                    else
                                                    {
                                                        _rpt = null;
                                                    }
                                                }
                                                else
                                                {
                                                    _rpt = null;
                                                }
                                            }
                                        }

                                        // Only a report that passed the password checks is
                                        // exported. A dropped report leaves ls_attachment null, so
                                        // the mail still goes out, without the payslip.
                                        if (_rpt != null)
                                        {
                                            _rpt.ExportToPdf(_mystream);

                                            // Export leaves the position at the end of the stream,
                                            // so this rewind lets the Attachment read the PDF from
                                            // its first byte.
                                            long ll_pos = _mystream.Seek(0, SeekOrigin.Begin); //Go to begin of the Stream

                                            // The second argument is the attachment name, so the
                                            // attached file is named after the row's email value
                                            // and carries the PDF media type.
                                            ls_attachment = new Attachment(_mystream, _email, "application/pdf");
                                        }
                                    }
                                    else if (_row["TYPE_EMAIL"].ToString() == Email_Tran_Type.EMAIL_SALARY_V3)
                                    {
                                        // _rpt is not cleared first here, but the next line always
                                        // replaces it.
                                        _mystream = new MemoryStream();
                                        _rpt = new Rpt_Pr_Employee_Salary(_ftsmain, _file_name_new, 0, _row[Cst_tbPr_Employee.NAME].ToString(), "", _DesName, reportOptionTwo, reportPeriodDate, false, "");

                                        if (Convert.ToBoolean(_ftsmain.SystemVars[ShareSystemVars.PaySlipPasswordLock]))
                                        {
                                            _rpt.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsOptions.ChangingPermissions = ChangingPermissions.None;
                                            if (((string)_ftsmain.SystemVars[SessionVars.PaySlip_PasswordType]).ToString().Equals(Format_Pasword_Payslip.Format_DOB))
                                            {
                                                // Unlike the branch above, there is no length check
                                                // here; the formatted birth date is used directly.
                                                _rpt.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = Convert.ToDateTime(_row["DATE_OF_BIRTH"]).ToString("yyyyMMdd");
                                                _rpt.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = Convert.ToDateTime(_row["DATE_OF_BIRTH"]).ToString("yyyyMMdd");
                                            }
                                            else if (((string)_ftsmain.SystemVars[SessionVars.PaySlip_PasswordType]).ToString().Equals(Format_Pasword_Payslip.Format_Indentify))
                                            {
                                                if (_row["ID_NUMBER"].ToString().Trim().Length > 8)
                                                {
                                                    string p_Users = _row["ID_NUMBER"].ToString();
                                                    // Here twelve characters are enough. A value of
                                                    // exactly twelve is used whole, since Remove(0, 0)
                                                    // removes nothing, and shorter values drop the
                                                    // report.
                                                    if (p_Users.Length >= 12)
                                                    {
                                                        _rpt.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = p_Users.Remove(0, p_Users.Length - 12);
                                                        _rpt.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = p_Users.Remove(0, p_Users.Length - 12);
                                                    }
                                                    else
                                                    {
                                                        _rpt = null;
                                                    }
                                                }
                                                else
                                                {
                                                    _rpt = null;
                                                }
                                            }
                                            else if (((string)_ftsmain.SystemVars[SessionVars.PaySlip_PasswordType]).ToString().Equals(Format_Pasword_Payslip.Format_LoginPassword) || ((string)_ftsmain.SystemVars[SessionVars.PaySlip_PasswordType]).ToString().Equals(Format_Pasword_Payslip.Format_LoginPassword_Other))
                                            {
                                                string _password_payslip = string.Empty;
                                                if (!_row["CODE"].ToString().Trim().Equals(string.Empty))
                                                {
                                                    // The password type picks between the two lookups.
                                                    // With an empty CODE the password stays empty, fails
                                                    // the length test below and drops the report.
                                                    _password_payslip = ((string)_ftsmain.SystemVars[SessionVars.PaySlip_PasswordType]).ToString().Equals(Format_Pasword_Payslip.Format_LoginPassword) ? Pr_Salary_Functions.GetPasswordTypeUserPassword(_ftsmain, _row["CODE"].ToString().Trim(), "") : Pr_Salary_Functions.GetPasswordTypeUserPasswordWeb(_ftsmain, _row["CODE"].ToString().Trim(), "");
                                                }
                                                if (_password_payslip.Length > 6)
                                                {
                                                    _rpt.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = _password_payslip;
                                                    _rpt.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = _password_payslip;
                                                }
                                                else
                                                {
                                                    _rpt = null;
                                                }
                                            }
                                        }

                                        if (_rpt != null)
                                        {
                                            _rpt.ExportToPdf(_mystream);

                                            long ll_pos = _mystream.Seek(0, SeekOrigin.Begin); //Go to begin of the Stream

                                            ls_attachment = new Attachment(_mystream, _email, "application/pdf");
                                        }
                                    }
                                }

                                // Recipient, subject and body are filled from the row whatever
                                // happened to the report, and the stored body is decrypted with
                                // Functions.Decrypt first.
                                if (!inDevelopment)
                                {
                                    l_Sys_SendMail.list_to = _row["MAIL_SENT"].ToString();
                                    l_Sys_SendMail.list_cc = _row["MAIL_CC"].ToString();
                                    l_Sys_SendMail.list_bcc = _row["MAIL_BCC"].ToString();
                                    l_Sys_SendMail.subject_mail = _row["SUBJECT"].ToString();
                                    l_Sys_SendMail.htmlBody = Functions.Decrypt(_row["LOG_BODY"].ToString());

                                    // The row's email value is passed to SendMailByServer after
                                    // the body; the Gmail path does not use it.
                                    string MailSent = _row["email"].ToString();

                                    // A from-address setting over ten characters selects server
                                    // sending. That call gets list_to, the PDF bytes or null, the
                                    // body, MailSent and the subject, but not the CC and BCC lists
                                    // set above.
                                    if (ls_from_email.Length > 10)
                                    {
                                        // Send from SMTP server
                                        if (ls_attachment == null)
                                        {
                                            if (Functions.SendMailByServer(_ftsmain, l_Sys_SendMail.list_to, null, l_Sys_SendMail.htmlBody, MailSent, l_Sys_SendMail.subject_mail))
                                            {
                                                ls_issendmail = true;
                                            }
                                        }
                                        else
                                        {
                                            // ToArray copies the whole stream whatever its
                                            // position, so the earlier rewind does not matter on
                                            // this path.
                                            byte[] array = _mystream.ToArray();
                                            if (Functions.SendMailByServer(_ftsmain, l_Sys_SendMail.list_to, array, l_Sys_SendMail.htmlBody, MailSent, l_Sys_SendMail.subject_mail))
                                            {
                                                ls_issendmail = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Send from Gmail
                                        if (ls_attachment == null)
                                        {
                                            // A failure of this send is caught, logged with the
                                            // row CODE and treated as not sent, so the loop goes
                                            // on to the next row.
                                            try
                                            {
                                                ls_issendmail = l_Sys_SendMail.Send_Mail(false);
                                            }
                                            catch (Exception ex)
                                            {
                                                ls_issendmail = false;
                                                _ftsmain.ExceptionManager.LogError(
                                                    "SendMailByGmail Error: "
                                                    + _DesName
                                                    + " : "
                                                    + ex.Message
                                                    + FormText.ListItem
                                                    + DateTime.Now.ToLongTimeString()
                                                        );
                                            }
                                        }
                                        else
                                        {
                                            // Log lines before and after the attachment send
                                            // record the row CODE, the time and the result.
                                            try
                                            {
                                                _ftsmain.ExceptionManager.LogError(
                                                    "SendMailByGmail Start: "
                                                    + _DesName
                                                    + FormText.ListItem
                                                    + DateTime.Now.ToLongTimeString()
                                                        );

                                                ls_issendmail = l_Sys_SendMail.Send_Mail(ls_attachment, false, false);

                                                _ftsmain.ExceptionManager.LogError(
                                                    "SendMailByGmail End: "
                                                    + _DesName
                                                    + FormText.ListItem
                                                    + DateTime.Now.ToLongTimeString()
                                                    + " Result: "
                                                    + ls_issendmail.ToString()
                                                        );
                                            }
                                            catch (Exception ex)
                                            {
                                                // This failure goes to the static SaveLogError
                                                // instead of the main context's manager, and the row
                                                // counts as not sent.
                                                ExceptionManager.SaveLogError("ERROR" + ex.Message);
                                                ls_issendmail = false;
                                            }
                                        }
                                    }
                                }

                                // Only a successful send stamps SENT_DATE with local time and sets
                                // STATUS_ID_SEND to 2; a failed row keeps its earlier values.
                                if (ls_issendmail)
                                {
                                    _row["SENT_DATE"] = DateTime.Now;
                                    _row["STATUS_ID_SEND"] = 2;
                                }
                                // Each row is ended and handed to UpdateData at once, so rows
                                // already processed are passed on before a later row can throw.
                                _row.EndEdit();
                                _HRM_Email_Log.UpdateData();
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Failures outside the per-send try blocks, such as report building or
                        // value conversion, stop the loop. They are logged and rethrown once the
                        // finally block has run.
                        ExceptionManager.SaveLogError("ERROR" + ex.Message);
                        throw ex;
                    }
                    finally
                    {
                        // Runs on both success and failure. Each cleanup step logs and swallows
                        // its own exception, so the other step still runs and the exception being
                        // rethrown is not replaced.
                        try
                        {
                            _HRM_Email_Log.UpdateData();
                        }
                        catch (Exception ex)
                        {
                            _ftsmain.ExceptionManager.LogError("ERROR HRM_Send_Email_Log" + ex.Message);
                        }
                        try
                        {
                            // _file_name_new holds the path from the last row read, so that is the
                            // only file deleted.
                            Functions.FileDelete(_file_name_new);
                        }
                        catch (Exception ex)
                        {
                            _ftsmain.ExceptionManager.LogError("ERROR HRM_Send_Email_Log" + ex.Message);
                        }
                    }

                    #endregion
                }
                else
                {
                    // Reached when the load returned no rows.
                    _ftsmain.ExceptionManager.LogError("Start Stop");
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows to the caller. Exceptions already rethrown by the inner catch
                // are therefore logged a second time, this time through the main context's
                // manager.
                _ftsmain.ExceptionManager.LogError("ERROR HRM_Send_Email_Log" + ex.Message);
                throw ex;
            }
        }
    }
}
