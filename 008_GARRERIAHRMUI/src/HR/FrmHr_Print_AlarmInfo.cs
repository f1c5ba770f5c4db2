/*
 * Provides a print window for employee alarm reports, built on FrmTranPrint. Preview and direct
 * print both build Rpt_Alarm_Info from the layout file of the selected listReport entry. The Email
 * button sends that report as an HTML body to each flagged row of the alarm object's DataTable.
 * Each path gets the file with GetFile for the entry's Pr_Key and deletes it at the end. Mail goes
 * through either Sys_SendMail.Send_MailKit or SmtpClient, chosen by a system setting. Each attempt
 * is added to a Sys_Log_Email table that is saved once after the loop, and a status text is
 * written into the employee row's description column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.Common;
using System.IO;
using DevExpress.XtraReports.UI;
using System.Data;
using DevExpress.XtraReports;
using DevExpress.XtraPrinting;
using System.Net.Mail;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.Common;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Uses listReport, txtNoCopy, groupBox and GetFile/StoreReportFile from FrmTranPrint.
    /// PreviewTransaction and PrintTransaction override base members.
    /// </summary>
    public class FrmHr_Print_AlarmInfo : FrmTranPrint
    {
        /// <summary>
        /// Supplies TableName for the report, the DataTable rows that are the mail recipients, and
        /// TYPE_ALARM for log rows. It stays null with the parameterless constructor, so the report
        /// paths then fail when reading TableName.
        /// </summary>
        private HRMBusiness.HR.Hr_Employee_Alarm hr_employee_alarm;
        private object objPrint;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Placed inside groupBox; its Click runs btnImportdataNhanVien_Click.
        /// </summary>
        private GARRERIAButton btnImportdataNhanVien;
        /// <summary>
        /// Passed to every Rpt_Alarm_Info. With "EMPL_" removed, it also builds the placeholder
        /// that is replaced in each mail subject.
        /// </summary>
        private string employee_id = String.Empty;
        /// <summary>
        /// Only set by its initializer in this class, so it stays empty and the report-building
        /// branches are always taken; it is also handed to FrmSelectEmployeeTax.
        /// </summary>
        private string employee_code = String.Empty;

        /// <summary>
        /// Builds only the controls; the alarm object and employee id stay unset.
        /// </summary>
        public FrmHr_Print_AlarmInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If ftsmain is not an IFTSViewNewMain form, the as-casts yield null and reading
        /// ShowOutLookBar throws NullReferenceException before the body runs. The base gets a null
        /// second argument, the localized caption and the negated ShowOutLookBar flag.
        /// </summary>
        public FrmHr_Print_AlarmInfo(
            GARRERIAMain ftsmain,
             HRMBusiness.HR.Hr_Employee_Alarm _hr_employee_alarm, string _employee_id
            )
            : base(ftsmain, null, GARRERIALanguage.GetString("FrmHr_Print_AlarmInfo_CAPTION"),
            !(ftsmain as System.Windows.Forms.Form as IFTSViewNewMain).ShowOutLookBar)
        {
            InitializeComponent();
            // Called after InitializeComponent, once the controls exist.
            LoadLayout();
            hr_employee_alarm = _hr_employee_alarm;
            employee_id = _employee_id;
            // groupBox holds the Email button, so this value decides whether that button can be
            // reached.
            groupBox.Visible = GARRERIAConvert.ToBoolean(0);
        }

        #region [PreviewTransaction]

        /// <summary>
        /// Renders the report for the selected layout in a modal preview. It stores the layout back
        /// if the file changed while the preview was open, then deletes the file.
        /// </summary>
        public override void PreviewTransaction()
        {
            // Nothing happens if no entry is selected or the item is not a
            // TransactionOutputObject.
            FrmTranPrint.TransactionOutputObject ftrantp = listReport.SelectedItem
                as FrmTranPrint.TransactionOutputObject;

            if (ftrantp != null)
            {
                String fileName = base.GetFile(ftrantp.Pr_Key);
                // Captured before the preview opens so that a write to the file during preview can
                // be detected afterwards.
                DateTime dtLastCheck = System.IO.File.GetLastWriteTimeUtc(fileName);
                XtraReport report = null;
                if (employee_code.Length == 0)
                {
                    report = new GARRERIA.HRMUI.HR.Rpt_Alarm_Info(base.GARRERIAMain, null, hr_employee_alarm.TableName, fileName, GARRERIAConvert.ToInt32("1"), employee_id);
                }


                // Convert.ToInt32 turns a null EditValue into 0 and throws FormatException on
                // non-numeric text. The output form gets the result of the CMD_PRINT_REPORT
                // permission check.
                FrmTranPrintOutput frmp = new FrmTranPrintOutput(base.GARRERIAMain,
                report, GARRERIA.Base.Utilities.GARRERIAFuncSecurity.IsUser(base.GARRERIAMain, "CMD_PRINT_REPORT_HR_HR_EMPLOYEE_ALARM"),
                Convert.ToInt32(txtNoCopy.UpDown.EditValue));

                // ShowDialog blocks until the preview closes, so the timestamp comparison below
                // sees any write made while it was open; the dialog result itself is not used.
                DialogResult iResultPreview = frmp.ShowDialog();

                // Compare returns 0 only for identical timestamps. Any rewrite of the file during
                // preview therefore stores it under the same Pr_Key.
                if (System.DateTime.Compare(dtLastCheck, System.IO.File.GetLastWriteTimeUtc(fileName)) != 0)
                {
                    // report was changed by user, so save it in report
                    base.StoreReportFile(ftrantp.Pr_Key, fileName);
                }

                // Runs after StoreReportFile, which is given this same path, so the file is
                // removed only once it has been stored.
                GARRERIA.Base.Utilities.Functions.FileDelete(fileName);
            }
        }
        #endregion

        #region [PrintTransaction]
        /// <summary>
        /// Builds the same report as the preview, but checks the CMD_DIRECTPRINT permission key.
        /// The output form is constructed and then closed without ShowDialog, and no timestamp
        /// comparison or StoreReportFile follows.
        /// </summary>
        public override void PrintTransaction()
        {
            FrmTranPrint.TransactionOutputObject ftrantp =
                listReport.SelectedItem as FrmTranPrint.TransactionOutputObject;
            if (ftrantp != null)
            {
                String fileName = this.GetFile(ftrantp.Pr_Key);
                DateTime dtLastCheck = System.IO.File.GetLastWriteTimeUtc(fileName);
                XtraReport report = null;
                if (employee_code.Length == 0)
                {
                    report = new GARRERIA.HRMUI.HR.Rpt_Alarm_Info(base.GARRERIAMain, null, hr_employee_alarm.TableName, fileName, GARRERIAConvert.ToInt32("1"), employee_id);
                }
                FrmTranPrintOutput frmp = new FrmTranPrintOutput(base.GARRERIAMain,
                report,
                GARRERIAFuncSecurity.IsUser(base.GARRERIAMain, "CMD_DIRECTPRINT_REPORT_HR_HR_EMPLOYEE_ALARM"),
                Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                // Closed right after construction; no dialog is shown to the user here.
                frmp.Close();

                // The layout file is removed once the output form is closed.
                GARRERIA.Base.Utilities.Functions.FileDelete(fileName);
            }
        }

        /// <summary>
        /// Asks for confirmation, optionally collects CC addresses, then mails the report to every
        /// eligible alarm row and logs each attempt.
        /// </summary>
        private void btnImportdataNhanVien_Click(object sender, EventArgs e)
        {
            bool bEmail = false;
            try
            {
                // Convert.ToBoolean accepts "True" or "false" in any case. A missing key, a null
                // value or text like "1" throws and is swallowed, which leaves false and selects
                // the SmtpClient path.
                bEmail = Convert.ToBoolean(base.GARRERIAMain.SystemVars["CFG_HRNHANSU_EMAILENABLE"].ToString());
            }
            catch { }
            // Created only after the confirmation and CC dialogs, so those dialogs are not
            // covered. It is hidden and disposed on success, in the catch, and when no report is
            // selected.
            DevExpress.Utils.WaitDialogForm dlg = null;
            // Answering No leaves everything unchanged.
            if (GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Print_AlarmInfo_00004", "GARRERIAMessageBox_CAPTION_WARNING"), "FrmHr_Print_AlarmInfo_00004") == DialogResult.Yes)
            {
                // A single list shared by every mail sent in this run.
                List<string> list_cc = new List<string>();
                // Only the SELREBEX customer is asked for extra CC recipients. Cancelling that
                // dialog leaves the CC list empty but still sends.
                if (base.GARRERIAMain.Customer == GARRERIACustomer.SELREBEX)
                {
                    // Both date arguments are today's date. The
                    // CMD_HR_EMPLOYEE_ALARM_SENDMAILALL_WITHADDRESS permission result and the
                    // empty employee_code are passed in.
                    FrmSelectEmployeeTax frm = new FrmSelectEmployeeTax(this.GARRERIAMain, DateTime.Today, DateTime.Today, "", GARRERIA.Base.Utilities.GARRERIAFuncSecurity.IsUser(GARRERIAMain, "CMD_HR_EMPLOYEE_ALARM_SENDMAILALL_WITHADDRESS"), "", "", employee_code);
                    frm.MdiParent = GARRERIAMainForm.ParentForm;
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        foreach (DataRow dr in frm.TblResult.Rows)
                        {
                            // Blank email cells add empty strings. For example, rows "a@x" and "
                            // b@y " give a CC string of "a@x;b@y" after the join below.
                            list_cc.Add(dr["email"].ToString().Trim());
                        }
                    }
                }
                // Stays open while the rows are processed.
                dlg = new DevExpress.Utils.WaitDialogForm();
                TransactionOutputObject ftrantp =
               listReport.SelectedItem as TransactionOutputObject;
                if (ftrantp != null)
                {
                    String fileName = this.GetFile(ftrantp.Pr_Key);
                    DateTime dtLastCheck = File.GetLastWriteTimeUtc(fileName);

                    // These reads sit before the try block. A missing key throws
                    // NullReferenceException here, and the catch below does not handle it.
                    string vmailserver = base.GARRERIAMain.SystemVars["CFG_EMAILSERVER"].ToString();
                    string vemail = base.GARRERIAMain.SystemVars["CFG_EMAIL"].ToString();
                    // The stored password is passed through Functions.Decrypt before being used
                    // for SmtpClient credentials.
                    string vpassword = Functions.Decrypt(base.GARRERIAMain.SystemVars["CFG_PASSWORD"].ToString());
                    // Convert.ToInt16 limits the port to -32768..32767; "587" parses, while
                    // "70000" throws OverflowException.
                    int vemailsport = Convert.ToInt16(base.GARRERIAMain.SystemVars["CFG_EMAILSPORT"].ToString());
                    string vname = base.GARRERIAMain.SystemVars["CFG_NAME"].ToString();
                    // For example, "EMPL_12" becomes "12"; Replace removes every occurrence of the
                    // prefix, not only a leading one.
                    string name = employee_id.Replace("EMPL_", "");

                    // Log rows build up in memory and are written only by UpdateData after the
                    // loop.
                    Sys_Log_Email logEmail = new Sys_Log_Email(base.GARRERIAMain);
                    try
                    {

                        string _fulltemp_ = string.Empty;
                        string _subject_ = string.Empty;
                        string _mail_ = string.Empty;
                        // Reassigned from each row; the initial values are never read.
                        Boolean _error_ = true;

                        // Every row is visited. Deleted rows are skipped because reading their
                        // fields throws DeletedRowInaccessibleException.
                        foreach (DataRow employee in hr_employee_alarm.DataTable.Rows)
                        {
                            if (employee.RowState != System.Data.DataRowState.Deleted)
                            {
                                _fulltemp_ = employee["employee_code"].ToString();
                                _subject_ = employee["subject"].ToString();
                                // A DBNull sendmail value makes Convert.ToBoolean throw
                                // InvalidCastException. That ends the loop in the outer catch
                                // before the log is saved.
                                _error_ = Convert.ToBoolean(employee["sendmail"]);
                                _mail_ = employee["email"].ToString();

                                // Rows whose sendmail is false are left without any description
                                // change.
                                if (_error_)
                                {
                                    // Rows with an empty employee_code are skipped with no
                                    // description set.
                                    if (!string.IsNullOrEmpty(_fulltemp_))
                                    {

                                        // An empty address gets the 00112 description. A non-empty
                                        // one without "@", such as "abc", gets 00111 in the else
                                        // branch below.
                                        if (_mail_.Length > 0)
                                        {
                                            if (_mail_.Contains("@"))
                                            {
                                                // With TableName "T" and name "12", the text
                                                // "{table:T_DETAIL/employee_code:@12}" inside
                                                // employee_code is replaced by the row's subject.
                                                _fulltemp_ = _fulltemp_.Replace("{table:" + hr_employee_alarm.TableName + "_DETAIL/employee_code:@" + name + "}", _subject_);

                                                Rpt_Alarm_Info report = null;


                                                // Built for every row with the same arguments, from
                                                // the same layout file.
                                                report = new GARRERIA.HRMUI.HR.Rpt_Alarm_Info(base.GARRERIAMain, null, hr_employee_alarm.TableName, fileName, GARRERIAConvert.ToInt32("1"), employee_id);

                                                // Built on both paths. On the Send_MailKit path only
                                                // its Subject and Body are reused, for the log row.
                                                MailMessage mailMessage = new MailMessage();
                                                mailMessage.From = (new MailAddress(vemail, vname));
                                                try
                                                {
                                                    // MailAddress can still reject a string containing
                                                    // "@", for example "a@@b". The row then gets 00111
                                                    // and no mail or log row is produced.
                                                    mailMessage.To.Add(new MailAddress(_mail_, _subject_));
                                                }
                                                catch (FormatException)
                                                {
                                                    employee["description"] = base.GARRERIAMain.ResourceManager.GetString("FrmHr_HRList_Employee_00111");
                                                    employee.EndEdit();
                                                    continue;
                                                }
                                                // The format is employee text, sender name and
                                                // subject, separated by single spaces.
                                                mailMessage.Subject = _fulltemp_.ToString() + " " + vname + " " + _subject_;
                                                mailMessage.IsBodyHtml = true;
                                                MemoryStream stream = new MemoryStream();
                                                // The export leaves the stream position at the end.
                                                // Without the Seek back to 0, ReadToEnd would return
                                                // an empty body.
                                                report.ExportToHtml(stream, new HtmlExportOptions());
                                                long position = stream.Seek(0, SeekOrigin.Begin);
                                                StreamReader reader = new StreamReader(stream);
                                                string htmlBody = reader.ReadToEnd();
                                                mailMessage.Body = htmlBody;

                                                // A true setting sends through Sys_SendMail with the
                                                // CC list; otherwise SmtpClient sends without CC.
                                                if (bEmail)
                                                {
                                                    // Extra recipients chosen on the SELREBEX path are
                                                    // joined with ";" and passed as CC. When the list is
                                                    // empty an empty string is passed.
                                                    bool _ok_ = new Sys_SendMail(base.GARRERIAMain, _mail_, _fulltemp_.ToString() + " " + vname + " " + _subject_, htmlBody) { list_cc = string.Join(";", list_cc) }.Send_MailKit();

                                                    // The success and failure rows fill the same
                                                    // columns. They differ only in send_status and in
                                                    // the resource key used for email_sender_response
                                                    // and the employee description.
                                                    if (_ok_)
                                                    {
                                                        // AddNew returns a row in logEmail's table; EndEdit
                                                        // ends its edit, and the row is saved at UpdateData.
                                                        DataRow newEmailRowOK = logEmail.AddNew();
                                                        newEmailRowOK["type_email"] = hr_employee_alarm.TYPE_ALARM;
                                                        // The server time is fetched separately for
                                                        // created_date and send_time, so the two can differ
                                                        // slightly.
                                                        newEmailRowOK["created_date"] = Functions.GetDateTimeServer(base.GARRERIAMain);
                                                        newEmailRowOK["send_time"] = Functions.GetDateTimeServer(base.GARRERIAMain);
                                                        newEmailRowOK["from_email_name"] = vname;
                                                        newEmailRowOK["from_email_address"] = string.Empty;
                                                        newEmailRowOK["to_email_address"] = _mail_;
                                                        newEmailRowOK["subject"] = mailMessage.Subject;
                                                        newEmailRowOK["content"] = mailMessage.Body;
                                                        newEmailRowOK["attachments_file"] = string.Empty;
                                                        newEmailRowOK["attachments_name"] = string.Empty;
                                                        newEmailRowOK["send_status"] = true;
                                                        newEmailRowOK["created_user_id"] = base.GARRERIAMain.UserInfo.UserID;
                                                        newEmailRowOK["email_sender_address"] = vemail;
                                                        newEmailRowOK["email_sender_response"] = base.GARRERIAMain.ResourceManager.GetString("GARRERIA_BUTTON_010");
                                                        newEmailRowOK.EndEdit();

                                                        // The status text goes into the alarm row, so the
                                                        // user can see per-row results after the run.
                                                        employee["description"] = base.GARRERIAMain.ResourceManager.GetString("GARRERIA_BUTTON_010");
                                                        employee.EndEdit();
                                                    }
                                                    else
                                                    {
                                                        // Same columns as the success row, but send_status
                                                        // is false and the response text is key 00081.
                                                        DataRow newEmailRowOK = logEmail.AddNew();
                                                        newEmailRowOK["type_email"] = hr_employee_alarm.TYPE_ALARM;
                                                        newEmailRowOK["created_date"] = Functions.GetDateTimeServer(base.GARRERIAMain);
                                                        newEmailRowOK["send_time"] = Functions.GetDateTimeServer(base.GARRERIAMain);
                                                        newEmailRowOK["from_email_name"] = vname;
                                                        newEmailRowOK["from_email_address"] = string.Empty;
                                                        newEmailRowOK["to_email_address"] = _mail_;
                                                        newEmailRowOK["subject"] = mailMessage.Subject;
                                                        newEmailRowOK["content"] = mailMessage.Body;
                                                        newEmailRowOK["attachments_file"] = string.Empty;
                                                        newEmailRowOK["attachments_name"] = string.Empty;
                                                        newEmailRowOK["send_status"] = false;
                                                        newEmailRowOK["created_user_id"] = base.GARRERIAMain.UserInfo.UserID;
                                                        newEmailRowOK["email_sender_address"] = vemail;
                                                        newEmailRowOK["email_sender_response"] = base.GARRERIAMain.ResourceManager.GetString("FrmHr_HRList_Employee_00081");
                                                        newEmailRowOK.EndEdit();

                                                        employee["description"] = base.GARRERIAMain.ResourceManager.GetString("FrmHr_HRList_Employee_00081");
                                                        employee.EndEdit();
                                                    }
                                                }
                                                else
                                                {
                                                    // This path always uses SSL, with the port from
                                                    // CFG_EMAILSPORT and credentials from CFG_EMAIL and
                                                    // the decrypted password.
                                                    SmtpClient smtpClient = new SmtpClient(vmailserver);
                                                    smtpClient.Port = vemailsport;
                                                    smtpClient.Credentials = new System.Net.NetworkCredential(vemail, vpassword);
                                                    smtpClient.EnableSsl = true;
                                                    try //using net mail
                                                    {
                                                        // Any exception from Send goes to the catch below.
                                                        // The row is logged as failed and the loop continues
                                                        // with the next employee.
                                                        smtpClient.Send(mailMessage);

                                                        //Write Log info

                                                        DataRow newEmailRowOK = logEmail.AddNew();
                                                        newEmailRowOK["type_email"] = hr_employee_alarm.TYPE_ALARM;
                                                        newEmailRowOK["created_date"] = Functions.GetDateTimeServer(base.GARRERIAMain);
                                                        newEmailRowOK["send_time"] = Functions.GetDateTimeServer(base.GARRERIAMain);
                                                        newEmailRowOK["from_email_name"] = vname;
                                                        newEmailRowOK["from_email_address"] = string.Empty;
                                                        newEmailRowOK["to_email_address"] = _mail_;
                                                        newEmailRowOK["subject"] = mailMessage.Subject;
                                                        newEmailRowOK["content"] = mailMessage.Body;
                                                        newEmailRowOK["attachments_file"] = string.Empty;
                                                        newEmailRowOK["attachments_name"] = string.Empty;
                                                        newEmailRowOK["send_status"] = true;
                                                        newEmailRowOK["created_user_id"] = base.GARRERIAMain.UserInfo.UserID;
                                                        newEmailRowOK["email_sender_address"] = vemail;
                                                        newEmailRowOK["email_sender_response"] = base.GARRERIAMain.ResourceManager.GetString("GARRERIA_BUTTON_010");
                                                        newEmailRowOK.EndEdit();

                                                        employee["description"] = base.GARRERIAMain.ResourceManager.GetString("GARRERIA_BUTTON_010");
                                                        employee.EndEdit();
                                                        // The HTML stream is closed on both the success and
                                                        // the failure branch of this path.
                                                        stream.Close();
                                                        stream.Flush();
                                                    }
                                                    catch
                                                    {
                                                        // Failure row: same columns as the success row, but
                                                        // send_status is false and the response text is key
                                                        // 00081.
                                                        DataRow newEmailRowError = logEmail.AddNew();
                                                        newEmailRowError["type_email"] = hr_employee_alarm.TYPE_ALARM;
                                                        newEmailRowError["created_date"] = Functions.GetDateTimeServer(base.GARRERIAMain);
                                                        newEmailRowError["send_time"] = Functions.GetDateTimeServer(base.GARRERIAMain);
                                                        newEmailRowError["from_email_name"] = vname;
                                                        newEmailRowError["from_email_address"] = string.Empty;
                                                        newEmailRowError["to_email_address"] = _mail_;
                                                        newEmailRowError["subject"] = mailMessage.Subject;
                                                        newEmailRowError["content"] = mailMessage.Body;
                                                        newEmailRowError["attachments_file"] = string.Empty;
                                                        newEmailRowError["attachments_name"] = string.Empty;
                                                        newEmailRowError["send_status"] = false;
                                                        newEmailRowError["created_user_id"] = base.GARRERIAMain.UserInfo.UserID;
                                                        newEmailRowError["email_sender_address"] = vemail;
                                                        newEmailRowError["email_sender_response"] = base.GARRERIAMain.ResourceManager.GetString("FrmHr_HRList_Employee_00081");
                                                        newEmailRowError.EndEdit();

                                                        employee["description"] = base.GARRERIAMain.ResourceManager.GetString("FrmHr_HRList_Employee_00081");
                                                        employee.EndEdit();
                                                        stream.Close();
                                                        stream.Flush();
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                employee["description"] = base.GARRERIAMain.ResourceManager.GetString("FrmHr_HRList_Employee_00111");
                                                employee.EndEdit();
                                            }
                                        }
                                        else
                                        {
                                            employee["description"] = base.GARRERIAMain.ResourceManager.GetString("FrmHr_HRList_Employee_00112");
                                            employee.EndEdit();
                                        }
                                    }
                                }

                            }
                        }

                        // Writes all log rows of this run at once. If anything above throws, this
                        // call is skipped and none of the run's log rows are written here.
                        logEmail.UpdateData();

                        // EndEdit on the alarm object is called only when HasChanged reports
                        // edits, such as the description updates above.
                        if ((hr_employee_alarm as ObjectBase).HasChanged())
                        {
                            (hr_employee_alarm as ObjectBase).EndEdit();
                        }
                        // The wait dialog is removed before the completion message appears. The
                        // message is shown even if some rows failed; per-row results are in the
                        // description column.
                        if (dlg != null) { dlg.Hide(); dlg.Dispose(); }
                        GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_HRList_Employee_00099", "FrmHr_HRList_Employee_00080"));
                    }
                    catch (Exception ex)
                    {
                        // An exception ends processing of the remaining rows. Mails already sent
                        // stay sent, and the exception goes to BackgroundProcessException after
                        // the message.
                        if (dlg != null) { dlg.Hide(); dlg.Dispose(); }
                        GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_HRList_Employee_00100", "FrmHr_HRList_Employee_00081"));
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }



                    // Reached after both success and the catch, since the catch does not rethrow.
                    GARRERIA.Base.Utilities.Functions.FileDelete(fileName);
                }
                else if (dlg != null)
                {
                    // No layout selected: the wait dialog is disposed, and nothing is sent or
                    // logged.
                    dlg.Hide();
                    dlg.Dispose();
                }
            }
        }
        #endregion
        #region [Dispose]
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when disposing is true; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region [Component Designer generated code]
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
              new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Print_AlarmInfo));
            this.btnImportdataNhanVien = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(496, 216);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Size = new System.Drawing.Size(504, 48);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.
                FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Arial", 8.25F,
                 System.Drawing.FontStyle.Bold);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Arial", 8.25F,
                 System.Drawing.FontStyle.Bold);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            // 
            // cmdCopy 
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Arial", 8.25F,
                 System.Drawing.FontStyle.Bold);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Arial", 8.25F,
                 System.Drawing.FontStyle.Bold);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Arial", 8.25F,
                System.Drawing.FontStyle.Bold);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Arial", 8.25F,
                System.Drawing.FontStyle.Bold);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.btnImportdataNhanVien);
            this.groupBox.Location = new System.Drawing.Point(8, 280);
            this.groupBox.LookAndFeel.SkinName = "McSkin";
            // 
            // btnImportdataNhanVien
            // 
            this.btnImportdataNhanVien.HelpText = "";
            this.btnImportdataNhanVien.Image = ((System.Drawing.Image)(resources.GetObject("btnImportdataNhanVien.Image")));
            this.btnImportdataNhanVien.Location = new Point(4, 4);
            this.btnImportdataNhanVien.Name = "btnImportdataNhanVien";
            this.btnImportdataNhanVien.Size = new Size(88, 24);
            this.btnImportdataNhanVien.TabIndex = 5;
            this.btnImportdataNhanVien.Text = "Email";
            this.btnImportdataNhanVien.ToolTip = "Gửi email.";
            this.btnImportdataNhanVien.Click += new EventHandler(this.btnImportdataNhanVien_Click);
            // 
            // FrmHr_Print_AlarmInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 354);
            this.Name = "FrmHr_Print_AlarmInfo";
            this.Text = "Xem trước và in ấn Bảng chấm công";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
