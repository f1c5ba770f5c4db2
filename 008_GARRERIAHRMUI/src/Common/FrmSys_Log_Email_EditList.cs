/*
 * Lists logged outgoing emails for a date range and re-sends the focused one. LoadData creates the
 * Sys_Log_Email data object once and reloads it on later calls. BindGrid maps its table onto the
 * grid, and the Find button reloads it with new date bounds. The resend handler works from the
 * focused row: salary mail types get their payslip PDF rebuilt and optionally password-protected.
 * The handler then sends through one of two routes chosen by the email_view system variable, marks
 * the row as sent on success and saves the data object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using GARRERIA.HRMUI.PR;
using System.IO;

namespace GARRERIA.HRMUI.Common
{
    public partial class FrmSys_Log_Email_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Null until the first LoadData call; the button handlers dereference it, so they depend
        /// on LoadData having already run.
        /// </summary>
        private Sys_Log_Email sys_Log_Email;
        /// <summary>
        /// Holds the start of the payslip period. Each resend overwrites it from the focused row's
        /// Date_Start before a report is built.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// Holds the end of the payslip period. Each resend overwrites it from the focused row's
        /// Date_End.
        /// </summary>
        DateTime reportPeriodDate = DateTime.Today;
        public FrmSys_Log_Email_EditList(GARRERIAMain mGARRERIAMain):base(mGARRERIAMain)
        {
            // The designer controls are created first, then the grid is configured and its saved
            // layout applied.
            InitializeComponent();
            this.ConfigGrid();
            this.LoadLayout();
        }

        /// <summary>
        /// The first call creates the data object and stores it both in the base DataObject and in
        /// the typed field. Later calls reload that same object, so the current date filter is
        /// kept.
        /// </summary>
        public override void LoadData()
        {
            if (sys_Log_Email == null)
            {
                this.DataObject = new Sys_Log_Email(GARRERIAMain, false);
                sys_Log_Email = (Sys_Log_Email)DataObject;
            }
            else
                sys_Log_Email.LoadData();
        }

        public override void BindGrid()
        {
            // The grid is built from the data object's DataSet and table. The column setups below
            // then apply to that table, and BindData must come last.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.Client_ID), true, false);

            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.Employee_ID), true, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.Employee_Name), true, false);
            
            this.grid.SetDateColumn(DataObject.GetFieldInfo(XML_Constant.Last_Updated_Date), "", "");
            this.grid.SetDateColumn(DataObject.GetFieldInfo(XML_Constant.Date_Sent), "", "");

            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.CompanyEmail));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.CompanyName), true, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.DepartmentName), true, false);

            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.To));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.CC));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.BCC));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.Subject));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.FileContent), true, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.FileAttach), true, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.FromUser), true, false);
            

            // Status is shown as a check column; the resend handler writes 1 into it after a
            // successful send.
            this.grid.SetCheckColumn(DataObject.GetFieldInfo(XML_Constant.Status), Defines.Secure_Own_Unit, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.Description));

            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.Iscompress));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(XML_Constant.Id));
            // Binding happens only after every column is declared, so the setups above take
            // effect.
            this.grid.BindData();
        }

        private void bt_Find_Click(object sender, EventArgs e)
        {
            try
            {
                
                // Sets the range bounds before reloading. A null editor value converts to
                // DateTime.MinValue rather than throwing.
                this.sys_Log_Email.Date_Start = Convert.ToDateTime(dat_s.DateTime.EditValue);
                this.sys_Log_Email.Date_End = Convert.ToDateTime(dat_e.DateTime.EditValue);
                this.sys_Log_Email.LoadData();
            }
            catch (Exception ex)
            {
                // Errors are handed to the main exception manager and not rethrown, so a failed
                // search leaves the grid unchanged.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btn_Resend_email_Click(object sender, EventArgs e)
        {
            // With an empty table it returns before the try, so the finally-block save does not
            // run.
            if (sys_Log_Email.DataTable.Rows.Count <= 0) return;
            // A non-empty value selects the SendMailByServer route below; an empty one selects
            // Sys_SendMail.
            string email_view = this.GARRERIAMain.SystemVars[XML_Constant.email_view].ToString();

            decimal id;
            Sys_SendMail sendMail;
            bool sent=false;
            string filenamesend = string.Empty;
            string employee_name = string.Empty;
            id=0;
            Attachment at = null;
            // Starts as the shared template. Only the two salary branches replace it with a
            // freshly built payslip report.
            XtraReport _report = GARRERIAMain.ReportTemplate;
            MemoryStream output = null;
            try
            {
                // Only the focused row is re-sent. With no focused row nothing is sent, but the
                // finally block still saves.
                DataRow dr_ = grid.ViewGrid.GetFocusedDataRow();
                if (dr_!=null)
                {
                    // Only Added or Unchanged rows proceed; rows with pending edits, or deleted or
                    // detached rows, return here. The finally block still calls UpdateData on this
                    // return.
                    if (dr_.RowState != DataRowState.Added && dr_.RowState != DataRowState.Unchanged)
                    {
                        return;
                    }
                    at = null;
                    filenamesend = dr_[XML_Constant.FileAttach].ToString();
                    employee_name = dr_[XML_Constant.Employee_Name].ToString();
                    id = Convert.ToDecimal(dr_[XML_Constant.Id]);
                    // The file number looked up by the row id is passed to either payslip report
                    // constructor.
                    string no_file=FrmTranPrint.GetFile(GARRERIAMain,id);
                    reportOptionTwo = Convert.ToDateTime(dr_[XML_Constant.Date_Start]);
                    reportPeriodDate = Convert.ToDateTime(dr_[XML_Constant.Date_End]);
                    // Payslips are rebuilt only when id.Compare(0) is false; otherwise at stays
                    // null and the mail goes out without an attachment.
                    if (!id.Compare(0))
                    {
                        if (dr_[XML_Constant.TranType].ToString().Equals(Email_Tran_Type.EMAIL_SALARY))
                        {
                            output = new MemoryStream();
                            // The SALARY type uses this report class, with the employee name in
                            // the fifth argument and the period from the row.
                            _report = new Rpt_Pr_Employee_Salary_New(GARRERIAMain, no_file, 0, dr_[XML_Constant.CompanyName].ToString(), employee_name, "", reportOptionTwo, reportPeriodDate, false, false, false);

                            // Password protection is applied only when UseSalaryFormatPassword is
                            // set; otherwise the PDF is exported unprotected.
                            if (Convert.ToBoolean(GARRERIAMain.SystemVars[XML_Constant.UseSalaryFormatPassword]))
                            {
                                // Forbids changes to the PDF in every password mode below.
                                _report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsOptions.ChangingPermissions = ChangingPermissions.None;
                                if (GARRERIAMain.SystemVars[XML_Constant.DEFAULT_PASSWORD_PAYSLIP].ToString().Equals(GARRERIA.HRMBusiness.PR.Format_Pasword_Payslip.Format_DOB))
                                {
                                    // The date of birth becomes the password as day, month and
                                    // four-digit year; 5 March 1990 gives "05031990".
                                    string _pass= Convert.ToDateTime(dr_[XML_Constant.DateOfBirth]).ToString("ddMMyyyy");
                                    if(_pass.Length>0)
                                    {
                                        _report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = _pass;
                                        _report.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = _pass;
                                    }
                                    else
                                    {
                                        // A null report skips the export. The mail is then sent
                                        // without an attachment through the at == null path.
                                        _report = null;
                                    }
                                }
                                else if (GARRERIAMain.SystemVars[XML_Constant.DEFAULT_PASSWORD_PAYSLIP].ToString().Equals(GARRERIA.HRMBusiness.PR.Format_Pasword_Payslip.Format_Indentify))
                                {
                                    // A blank value drops the report, so the mail is sent without
                                    // a PDF.
                                    if (dr_[XML_Constant.PlaceOfBirth].ToString().Trim().Length > 0)
                                    {
                                        string pass = dr_[XML_Constant.PlaceOfBirth].ToString();
                                        // In this branch only values longer than six characters
                                        // are used; a value of exactly six characters drops the
                                        // report.
                                        if (pass.Length > 6)
                                        {
                                            // Remove keeps the last six characters: for
                                            // "0123456789" it removes the first 4 and leaves
                                            // "456789".
                                            _report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = pass.Remove(0, pass.Length - 6);
                                            _report.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = pass.Remove(0, pass.Length - 6);
                                        }
                                        else
                                        {
                                            _report = null;
                                        }
                                    }
                                    else
                                    {
                                        _report = null;
                                    }
                                }
                                else if (GARRERIAMain.SystemVars[XML_Constant.DEFAULT_PASSWORD_PAYSLIP].ToString().Equals(GARRERIA.HRMBusiness.PR.Format_Pasword_Payslip.Format_LoginPassword))
                                {
                                    // Without an employee id no password can be looked up, so the
                                    // report is dropped.
                                    if (!dr_[XML_Constant.Employee_ID].ToString().Trim().Equals(string.Empty))
                                    {
                                        // In this mode the payslip password comes from
                                        // GetPasswordTypeUserPassword; an empty result drops the
                                        // report.
                                        string pass = GARRERIA.HRMBusiness.PR.Pr_Salary_Functions.GetPasswordTypeUserPassword(GARRERIAMain, dr_[XML_Constant.Employee_ID].ToString().Trim(), "");
                                        if (pass.Length > 0)
                                        {
                                            _report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = pass;
                                            _report.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = pass;
                                        }
                                        else
                                        {
                                            _report = null;
                                        }
                                    }
                                    else
                                    {
                                        _report = null;
                                    }
                                }
                                else if (GARRERIAMain.SystemVars[XML_Constant.DEFAULT_PASSWORD_PAYSLIP].ToString().Equals(GARRERIA.HRMBusiness.PR.Format_Pasword_Payslip.Format_LoginPassword_Other))
                                {
                                    if (!dr_[XML_Constant.Employee_ID].ToString().Trim().Equals(string.Empty))
                                    {
                                        // Same as the login mode above, but the password comes
                                        // from GetPasswordTypeUserPasswordWeb.
                                        string pass = GARRERIA.HRMBusiness.PR.Pr_Salary_Functions.GetPasswordTypeUserPasswordWeb(GARRERIAMain, dr_[XML_Constant.Employee_ID].ToString().Trim(), "");
                                        if (pass.Length > 0)
                                        {
                                            _report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = pass;
                                            _report.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = pass;
                                        }
                                        else
                                        {
                                            _report = null;
                                        }
                                    }
                                    else
                                    {
                                        _report = null;
                                    }
                                }
                            }
                            // A report left non-null by the password steps is exported into the
                            // memory stream and wrapped as a PDF attachment named by the row's
                            // FileAttach value.
                            if (_report != null)
                            {
                                _report.ExportToPdf(output);
                                // The export leaves the stream position at its end. Rewinding lets
                                // the Attachment read the PDF from its first byte instead of an
                                // empty remainder.
                                var stream_temp = output.Seek(0, SeekOrigin.Begin);
                                at = new Attachment(output, filenamesend, "application/pdf");
                            }
                        }
                        else if (dr_[XML_Constant.TranType].ToString().Equals(Email_Tran_Type.EMAIL_SALARY_V3))
                        {
                            output = new MemoryStream();
                            // The V3 type uses the other report class, with the employee name in
                            // the sixth argument rather than the fifth.
                            _report = new Rpt_Pr_Employee_Salary(GARRERIAMain, no_file, 0, dr_[XML_Constant.CompanyName].ToString(), "", employee_name, reportOptionTwo, reportPeriodDate, false, "");

                            if (Convert.ToBoolean(GARRERIAMain.SystemVars[XML_Constant.UseSalaryFormatPassword]))
                            {
                                _report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsOptions.ChangingPermissions = ChangingPermissions.None;
                                if (GARRERIAMain.SystemVars[XML_Constant.DEFAULT_PASSWORD_PAYSLIP].ToString().Equals(GARRERIA.HRMBusiness.PR.Format_Pasword_Payslip.Format_DOB))
                                {
                                    // The date of birth is formatted as in the other branch, for
                                    // example "05031990", with no length check before use.
                                    _report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = Convert.ToDateTime(dr_[XML_Constant.DateOfBirth]).ToString("ddMMyyyy");
                                    _report.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = Convert.ToDateTime(dr_[XML_Constant.DateOfBirth]).ToString("ddMMyyyy");
                                }
                                else if (GARRERIAMain.SystemVars[XML_Constant.DEFAULT_PASSWORD_PAYSLIP].ToString().Equals(GARRERIA.HRMBusiness.PR.Format_Pasword_Payslip.Format_Indentify))
                                {
                                    if (dr_[XML_Constant.PlaceOfBirth].ToString().Trim().Length > 0)
                                    {
                                        string pass = dr_[XML_Constant.PlaceOfBirth].ToString();
                                        // A value shorter than six characters drops the report.
                                        if (pass.Length >= 6)
                                        {
                                            _report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = pass.Remove(0, pass.Length - 6);
                                            _report.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = pass.Remove(0, pass.Length - 6);
                                        }
                                        else
                                        {
                                            _report = null;
                                        }
                                    }
                                }
                                else if (GARRERIAMain.SystemVars[XML_Constant.DEFAULT_PASSWORD_PAYSLIP].ToString().Equals(GARRERIA.HRMBusiness.PR.Format_Pasword_Payslip.Format_LoginPassword) || GARRERIAMain.SystemVars[XML_Constant.DEFAULT_PASSWORD_PAYSLIP].ToString().Equals(GARRERIA.HRMBusiness.PR.Format_Pasword_Payslip.Format_LoginPassword_Other))
                                {
                                    // Stays empty unless an employee id is present, so the length
                                    // check below drops the report when the id is blank.
                                    string pass = string.Empty;
                                    string employee_id = dr_[XML_Constant.Employee_ID].ToString().Trim();
                                    if (employee_id.Length > 0)
                                    {
                                        // Picks the lookup by mode: GetPasswordTypeUserPassword
                                        // for login, GetPasswordTypeUserPasswordWeb for the other
                                        // login mode.
                                        pass = GARRERIAMain.SystemVars[XML_Constant.DEFAULT_PASSWORD_PAYSLIP].ToString().Equals(GARRERIA.HRMBusiness.PR.Format_Pasword_Payslip.Format_LoginPassword) ? GARRERIA.HRMBusiness.PR.Pr_Salary_Functions.GetPasswordTypeUserPassword(GARRERIAMain, employee_id, "") : GARRERIA.HRMBusiness.PR.Pr_Salary_Functions.GetPasswordTypeUserPasswordWeb(GARRERIAMain, employee_id, "");
                                    }
                                    if (pass.Length > 0)
                                    {
                                        _report.ExportOptions.Pdf.PasswordSecurityOptions.PermissionsPassword = pass;
                                        _report.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = pass;
                                    }
                                    else
                                    {
                                        _report = null;
                                    }
                                }

                            }
                            // Exports and attaches exactly as in the SALARY branch, rewinding
                            // before the Attachment is created.
                            if (_report != null)
                            {
                                _report.ExportToPdf(output);
                                var stream_temp = output.Seek(0, SeekOrigin.Begin);
                                at = new Attachment(output, filenamesend, "application/pdf");
                            }
                        }
                    }
                    if (!sent)
                    {
                        // The message is rebuilt from the logged row's recipients, subject and
                        // body, so the resend matches what was stored.
                        sendMail = new Sys_SendMail(GARRERIAMain);
                        sendMail.list_to = dr_[XML_Constant.To].ToString();
                        sendMail.list_cc = dr_[XML_Constant.CC].ToString();
                        sendMail.list_bcc = dr_[XML_Constant.BCC].ToString();
                        sendMail.subject_mail = dr_[XML_Constant.Subject].ToString();
                        // The stored body is decrypted before use as the HTML body.
                        sendMail.htmlBody = Functions.Decrypt(dr_[XML_Constant.FileContent].ToString());

                        String EmailFrom = dr_[XML_Constant.FromUser].ToString();
                        // The company email value is passed to SendMailByServer as its user name
                        // argument.
                        String EmailUserName = dr_[XML_Constant.CompanyEmail].ToString();

                        // The server route takes the PDF as raw bytes rather than as an
                        // Attachment.
                        if (email_view.Length > 0)
                        {
                            if (at == null)
                            {
                                // No PDF was built, so a null file is passed.
                                if (Functions.SendMailByServer(GARRERIAMain, sendMail.list_to, null, sendMail.htmlBody, EmailUserName, sendMail.subject_mail))
                                {
                                    sent = true;
                                }
                            }
                            else
                            {
                                // This branch runs only when a PDF was built, so output holds it.
                                byte[] filePDF = output.ToArray();
                                if (Functions.SendMailByServer(GARRERIAMain, sendMail.list_to, filePDF, sendMail.htmlBody, EmailUserName, sendMail.subject_mail))
                                {
                                    sent = true;
                                }
                            }
                        }
                        else
                        {
                            // Send_Mail(false) is used only when id.Compare(0) is true and no
                            // attachment exists. Any failure from either call is caught and counts
                            // as not sent.
                            if (id.Compare(0) && at == null)
                            {
                                try
                                {
                                    sent = sendMail.Send_Mail(false);
                                }
                                catch
                                { 
                                    sent = false;
                                }

                            }
                            else
                            {
                                try
                                {
                                    // Used for every other case, including a non-zero id whose
                                    // report was dropped, where at is still null.
                                    sent = sendMail.Send_Mail(at, false, false);
                                }
                                catch
                                {
                                    sent = false;
                                }
                                
                            }
                        }
                    }
                    // Only a successful send stamps the current time and sets Status to 1; a
                    // failed send leaves both values as they were.
                    if (sent)
                    {
                        dr_[XML_Constant.Date_Sent] = DateTime.Now;
                        dr_[XML_Constant.Status] = 1;
                    }
                    // Ends the row edit before saving so the new values are part of the update.
                    dr_.EndEdit();
                    this.sys_Log_Email.UpdateData();
                }
            }
            catch(Exception ex)
            {
                // Logs the error with the handler name as a prefix, then rethrows; the finally
                // block still runs first.
                ExceptionManager.SaveLogError("btn_Resend_email_Click" + ex.Message);
                throw ex;
            }
            finally
            {
                // Saves the data object on every path inside the try, including the early return
                // and the error path.
                sys_Log_Email.UpdateData();
            }
        }
    }
}
