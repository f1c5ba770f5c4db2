/*
 * Lets a user preview or print an employee salary evaluation slip from a stored report layout, and
 * email each employee a PDF of their own slip. The constructor stores the filter values: data
 * type, organization, single employee with name and email, and a date range. Every action passes
 * these to Rpt_Pr_Employee_Salary_Eva_Phieu. Each action writes the selected layout to a temporary
 * file with GetFile and deletes it afterwards. The send button picks recipients by organization,
 * by one employee, or from a query over all employees, then calls SendMail once per recipient;
 * failures are gathered in two strings that are logged and then shown.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Wizard;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using System.IO;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;

using System.Net;
using DevExpress.XtraTreeList.Nodes;
using System.Net.Mail;
using GARRERIA.ShareBusiness.HR;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using GARRERIA.Base.Classes;
 
using GARRERIA.Base.Business;
using System.Security.Cryptography.X509Certificates;
using GARRERIA.ShareUI.HRM;
using MimeKit;

using GARRERIA.Base;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Print form built on FrmTranPrint that adds a send-email button to the base group box; the
    /// report list, copy count and print buttons come from the base form.
    /// </summary>
    public class FrmPr_Employee_Salary_Eva_Print : GARRERIA.Base.Forms.FrmTranPrint
    {
        #region

        /// <summary>
        /// Holds designer components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton cmdOK;
        /// <summary>
        /// Organization filter from the caller; when it is non-empty, sending goes to every
        /// employee of that organization and its child organizations.
        /// </summary>
        private string _pr_Oganization_id = string.Empty;
        /// <summary>
        /// Employee id from the caller; when no organization is given and this is non-empty, only
        /// this employee is mailed.
        /// </summary>
        private string recipientFilter = string.Empty;
        private string _employee_name = string.Empty;
        private string _email = string.Empty;
        private string reportOptionOne = string.Empty;
        private DateTime reportOptionTwo;
        private DateTime reportPeriodDate;
        #endregion

        #region ----- CONSTRUCTION -----
        
        /// <summary>
        /// Only builds the controls, so the filter fields stay empty and the dates stay at DateTime
        /// default.
        /// </summary>
        public FrmPr_Employee_Salary_Eva_Print()
        {
            this.Init();
        }
        /// <summary>
        /// Takes the period, type, organization and single-employee details used by preview, print
        /// and send.
        /// </summary>
        public FrmPr_Employee_Salary_Eva_Print(GARRERIAMain ftsmain,DateTime day_start,DateTime day_end,string typeData,string pr_oganization_id, string employee_id,string employee_name,string email)

            : base(ftsmain, null, GARRERIAMessageBox.Send_Email_Title, !false)
        {
            // Init must run before LoadLayout so that cmdOK already exists inside groupBox when
            // the saved layout is applied.
            this.Init();
            this.LoadLayout();
            reportOptionOne = typeData;
            _pr_Oganization_id = pr_oganization_id;
            recipientFilter = employee_id;
            _employee_name = employee_name;
            _email = email;
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
            // Showing groupBox makes the send-email button visible on this form.
            this.groupBox.Visible = true;
        }
        #endregion

        #region ----- OVERRIDE FUNCTION -----

        /// <summary>
        /// xem
        /// </summary>
        public override void PreviewTransaction()
        {
            // Nothing happens when no layout is selected in the list.
            TransactionOutputObject selectedItem = this.listReport.SelectedItem as TransactionOutputObject;

            if (selectedItem != null)
            {

                // GetFile materializes the stored layout for this key as a file on disk, which the
                // report then loads.
                string currentFile = this.GetFile(selectedItem.Pr_Key);
                // The UTC write time is recorded so that edits made to the layout inside the
                // preview window can be detected afterwards.
                DateTime dtLastWriteTime = File.GetLastWriteTimeUtc(currentFile);

                XtraReport report = null;
                // Mode 1 is used for preview here, while print and send use mode 2.
                report = new Rpt_Pr_Employee_Salary_Eva_Phieu(this.GARRERIAMain, currentFile, 1, reportOptionOne, _pr_Oganization_id, recipientFilter, reportOptionTwo, reportPeriodDate);
                FrmTranPrintOutput frm = new FrmTranPrintOutput(this.GARRERIAMain, report, true,
                            Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
              
                // Modal, so the timestamp check below runs only after the user closes the preview.
                DialogResult rs = frm.ShowDialog();

                // Save modify file
                if (DateTime.Compare(dtLastWriteTime, File.GetLastWriteTimeUtc(currentFile)) != 0)
                {
                    this.StoreReportFile(selectedItem.Pr_Key, currentFile);
                }

                // The temporary layout file is removed whether or not it was stored.
                Functions.FileDelete(currentFile);

            }
        }

        /// <summary>
        /// In luôn
        /// </summary>
        public override void PrintTransaction()
        {
            // Same selection rule as preview: no selected layout, no output.
            TransactionOutputObject selectedItem = this.listReport.SelectedItem as TransactionOutputObject;
            if (selectedItem != null)
            {
                string currentFile = this.GetFile(selectedItem.Pr_Key);
                XtraReport report = null;
                // Mode 2 with the same filters as preview.
                report = new Rpt_Pr_Employee_Salary_Eva_Phieu(this.GARRERIAMain, currentFile, 2, reportOptionOne, _pr_Oganization_id, recipientFilter, reportOptionTwo, reportPeriodDate);
                FrmTranPrintOutput frm = new FrmTranPrintOutput(this.GARRERIAMain, report, true,
                            Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                
                // The output form is closed straight away without ShowDialog, then the temporary
                // file is deleted.
                frm.Close();
                Functions.FileDelete(currentFile);

            }
        }

        #endregion
        private void cmdOK_Click(object sender, EventArgs e)
        {
            WaitDialogForm waitDialogForm = null;
            // Nothing is sent unless the user answers Yes to the confirmation.
            if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize(GARRERIAMessageBox.Send_Mail_Confirm)) == DialogResult.Yes)
            {
                // The wait dialog stays up for the whole batch and is closed on every path that
                // reaches the sending code.
                waitDialogForm = new DevExpress.Utils.WaitDialogForm(GARRERIAMessageBox.Send_Email_Confirm,
                    this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.UI.Forms.Pr.FrmPr_Employee_Salary_Eva_Print", "Sending Email"),
                                new System.Drawing.Size(420, 40));

                TransactionOutputObject selectedItem = this.listReport.SelectedItem as TransactionOutputObject;

                // With no layout selected, the dialog is simply closed and no mail is sent.
                if (selectedItem == null && waitDialogForm != null)
                {
                    waitDialogForm.Hide(); waitDialogForm.Dispose();
                }

                if (selectedItem != null)
                {

                    // One temporary layout file serves every recipient in the batch; each SendMail
                    // call builds its own report from it.
                    string currentFile = this.GetFile(selectedItem.Pr_Key);
                    System.DateTime dtLastWriteTime = File.GetLastWriteTimeUtc(currentFile);

                    // Mail settings are read once here and passed into each SendMail call rather
                    // than re-read per recipient.
                    string smtpAddress = this.GARRERIAMain.SystemVars["Sys_EmailAddress"].ToString();
                    string strMyPass = this.GARRERIAMain.SystemVars["Sys_MyPass"].ToString();
                    // The stored mail password goes through Functions.Decrypt before use as the
                    // SMTP credential.
                    string mailpass = Functions.Decrypt(this.GARRERIAMain.SystemVars["Sys_EmailPass"].ToString());
                    int portNumber = Convert.ToInt16(this.GARRERIAMain.SystemVars["Sys_EmailPort"].ToString());
                    int timeout = Convert.ToInt32(this.GARRERIAMain.SystemVars["Sys_EmailSendTimeOut"].ToString());
                    bool enableSSL = Convert.ToBoolean(this.GARRERIAMain.SystemVars["Sys_EmailSendSSL"]);

                    // Accumulates one "id/email;" or "id/name;" entry per recipient that was
                    // skipped or failed; an empty value at the end means every mail went out.
                    string m_resultString = string.Empty;
                    // Accumulates the exception messages of failed sends, each prefixed with "; ".
                    string m_result_valid_Email = string.Empty;


                    string pr_oganization_id_List = _pr_Oganization_id.Replace("#", "");

                    string m_Ex_Employee_Id = string.Empty;

                    try
                    {
                        // First of three recipient modes: an organization filter takes precedence
                        // over the single-employee values.
                        if (_pr_Oganization_id.Trim().Length > 0)
                        {
                            string strSql = string.Empty;
                            string sOganization_Id = string.Empty;
                            DataSet ds = new DataSet();
                            if (_pr_Oganization_id.Trim().Length > 0)
                            {
                                // The child organization list from GetChildOrganization_HR is
                                // concatenated directly into the IN clause below, so it must
                                // already be in SQL list form.
                                sOganization_Id = Dm_HR_Organization.GetChildOrganization_HR(this.GARRERIAMain, _pr_Oganization_id);//Lay cac bo phan con cua bo phan do ra.
                            }

                            // Queries the table function Hr_Summary_Eva_Employee_By_Dates for the
                            // type and date range; "WHERE 1 = 1" lets later filters be appended
                            // with a plain " AND ".
                            strSql = string.Concat(new string[]
                            {
                                "SELECT * FROM Hr_Summary_Eva_Employee_By_Dates(@PR_TYPE_DATA, ",
                                this.GARRERIAMain.BuildParameterName("@D_FORM"),
                                ", ",
                                this.GARRERIAMain.BuildParameterName("@D_TO"),
                                ") WHERE 1 = 1"
                            });

                            if (_pr_Oganization_id.Trim().Length > 0)
                            {
                                strSql = string.Concat(strSql, " AND Organization_Id IN (", sOganization_Id, ")");
                            }

                            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                            // The three parameters bind the stored type and date range; the dates
                            // use DbType.Date.
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_TYPE_DATA", DbType.String, reportOptionOne);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@D_FORM", DbType.Date, reportOptionTwo);
                            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@D_TO", DbType.Date, reportPeriodDate);
                            if (ds.Tables["List_Employee"] != null)
                            {
                                ds.Tables["List_Employee"].Clear();
                            }
                            // Load danh sách nhân viên đủ điều kiện gửi mail
                            this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "List_Employee");

                            // Every row yields one SendMail call with that row's id, name and
                            // email; rows in Deleted state are skipped.
                            foreach (DataRow dr in ds.Tables["List_Employee"].Rows)
                            {
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    bool temp = SendMail(dr["Employee_Id"].ToString(), dr["Employee_Name"].ToString(), ref m_resultString, ref m_result_valid_Email, dr["Email"].ToString(), reportPeriodDate, currentFile, smtpAddress, strMyPass, mailpass, portNumber, timeout, enableSSL);

                                }
                            }
                        }
                        else
                        {
                            // Second mode: no organization but an employee id, so only the name
                            // and email given to the constructor are used and no query is made.
                            if (recipientFilter.Length > 0)
                            {
                                bool temp = SendMail(recipientFilter, _employee_name, ref m_resultString, ref m_result_valid_Email, _email, reportPeriodDate, currentFile, smtpAddress, strMyPass, mailpass, portNumber, timeout, enableSSL);

                            }
                            else
                            {
                                // Third mode: neither organization nor employee id, so every
                                // employee returned for the period is mailed.
                                string strSql = string.Empty;
                                string sOganization_Id = string.Empty;
                                DataSet ds = new DataSet();

                                strSql = string.Concat(new string[]
                                {
                                    "SELECT * FROM Hr_Summary_Eva_Employee_By_Dates(@PR_TYPE_DATA, ",
                                    this.GARRERIAMain.BuildParameterName("@D_FORM"),
                                    ", ",
                                    this.GARRERIAMain.BuildParameterName("@D_TO"),
                                    ") WHERE 1 = 1"
                                });

                                // For users whose OrganizationID is anything but "00", a filter
                                // built from the localized organization table narrows the rows;
                                // otherwise there is no organization restriction.
                                if (this.GARRERIAMain.UserInfo.OrganizationID != "00")
                                {
                                    this.GARRERIAMain.TableManager.LoadLocalizedTable(ds, "List_Organization", "Dm_Organization", "Organization_Id");
                                    pr_oganization_id_List = Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, ds.Tables["List_Organization"]);
                                    strSql = string.Concat(strSql, " AND ", pr_oganization_id_List);
                                }

                                // Sorting by Employee_Id makes the failure list follow employee
                                // order.
                                strSql = string.Concat(strSql, " ORDER BY Employee_Id");

                                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_TYPE_DATA", DbType.String, reportOptionOne);
                                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@D_FORM", DbType.Date, reportOptionTwo);
                                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@D_TO", DbType.Date, reportPeriodDate);
                                if (ds.Tables["List_Employee"] != null)
                                {
                                    ds.Tables["List_Employee"].Clear();
                                }
                                // Load danh sách nhân viên đủ điều kiện gửi mail
                                this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "List_Employee");

                                foreach (DataRow dr in ds.Tables["List_Employee"].Rows)
                                {
                                    if (dr.RowState != DataRowState.Deleted)
                                    {
                                        bool temp = SendMail(dr["Employee_Id"].ToString(), dr["Employee_Name"].ToString(), ref m_resultString, ref m_result_valid_Email, dr["Email"].ToString(), reportPeriodDate, currentFile, smtpAddress, strMyPass, mailpass, portNumber, timeout, enableSSL);

                                    }
                                }
                            }
                        }

                        // Server time is used for the log entry; the first value drops the
                        // seconds, e.g. 14:37:52 becomes 14:37:00, while the second keeps the full
                        // time.
                        DateTime dtDate = Functions.GetDateTimeServer(this.GARRERIAMain);
                        DateTime dtDateTime =
                            new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, dtDate.Hour, dtDate.Minute, 00);
                        // Logging failures are swallowed so that the send results are still shown
                        // to the user.
                        try
                        {
                            Hr_Calculate_Timer_Log logging = new Hr_Calculate_Timer_Log(this.GARRERIAMain, false);
                            // The log entry carries the client machine and IP plus both
                            // accumulated strings under the task name
                            // "Task_Bang_Luong_Send_PayRoll".
                            logging.Logging(dtDateTime, dtDate,
                                this.GARRERIAMain.UserInfo.ClientMachineName, this.GARRERIAMain.UserInfo.ClientIP,
                                "Task_Bang_Luong_Send_PayRoll", "", m_result_valid_Email, m_resultString);
                            logging.UpdateData();

                        }
                        catch
                        {
                            // Ignore log error
                        }
                        // The wait dialog is closed before any result message so it does not cover
                        // them.
                        if (waitDialogForm != null)
                        {
                            waitDialogForm.Hide(); waitDialogForm.Dispose();
                        }

                        // An empty failure list shows "Completed"; otherwise a dialog lists each
                        // failed id with its email or name.
                        if (m_resultString.Length == 0)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("Completed"));
                        }
                        else
                        {
                            GARRERIAMessageBox_Send_PayRoll_Info f = new GARRERIAMessageBox_Send_PayRoll_Info(this.GARRERIAMain, this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.UI.Forms.Pr.FrmPr_Employee_Salary_Eva_Print", "Check Before Send"), m_resultString);

                            DialogResult ret = f.ShowDialog();
                        }

                        // Exception messages are shown as a separate message after the failure
                        // list, prefixed by the localized "Invalid email" text.
                        if (m_result_valid_Email.Length > 0)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.UI.Forms.Pr.FrmPr_Employee_Salary_Eva_Print", "Invalid email"), m_result_valid_Email));
                        }
                    }

                    catch (System.Exception ex)
                    {
                        // Any exception from the query or the loop ends the batch; whatever
                        // failures were collected so far are still shown before the exception goes
                        // to the ExceptionManager.
                        if (waitDialogForm != null)
                        {
                            waitDialogForm.Hide(); waitDialogForm.Dispose();
                        }
                        GARRERIAMessageBox_Send_PayRoll_Info f = new GARRERIAMessageBox_Send_PayRoll_Info(this.GARRERIAMain, this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.UI.Forms.Pr.FrmPr_Employee_Salary_Eva_Print", "Check Before Send"), m_resultString);
                        DialogResult ret = f.ShowDialog();
                        this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }

            }
        }

        /// <summary>
        /// Builds one employee's slip as a PDF and sends it by MailKit or System.Net.Mail according
        /// to Sys_EmailUseMailKit. A send failure appends "employee_id/email;" plus a newline to
        /// sErrorSend, appends the exception message to sErrorEmailValid and returns false. An
        /// empty email, or one without "@", sends nothing, appends "employee_id/employee_name;"
        /// plus a newline and returns true.
        /// </summary>
        bool SendMail(string employee_id,string employee_name, ref string sErrorSend,ref string  sErrorEmailValid,string email,DateTime date_to, string m_Current_Report_File, string smtpAddress, string strMyPass, string mailpass, int portNumber, int timeout, bool enableSSL)
        {

            if (email.Length > 0)
            {
                if (email.Contains("@"))
                {
                   
                    bool useMailKit = false;
                    try
                    {
                        // A missing or non-boolean Sys_EmailUseMailKit value leaves useMailKit
                        // false, so the System.Net.Mail path is used.
                        useMailKit = Convert.ToBoolean(this.GARRERIAMain.SystemVars["Sys_EmailUseMailKit"].ToString());
                    }
                    catch
                    {
                    }

                    XtraReport test = null;
                    Attachment attach = null;
                    MimeKit.MimePart m_attach = null;
                    // One memory stream holds the exported PDF for whichever attachment type is
                    // built.
                    MemoryStream mem = new MemoryStream();
                    try
                    {
                        // The empty organization argument and this employee's id limit the report
                        // to this employee's slip, using mode 2 and the form's period.
                        test = new Rpt_Pr_Employee_Salary_Eva_Phieu(this.GARRERIAMain, m_Current_Report_File, 2, reportOptionOne, "", employee_id, reportOptionTwo, reportPeriodDate);
                        if (test != null)
                        {
                            test.ExportToPdf(mem, new PdfExportOptions());
                            // Rewinds the stream after the export so the attachment reads the PDF
                            // from its first byte rather than from the end.
                            long temp = mem.Seek(0, System.IO.SeekOrigin.Begin);

                            if (useMailKit)
                            {
                                m_attach = new MimePart("text", "pdf")
                                {
                                    Content = new MimeContent(mem, MimeKit.ContentEncoding.Default),
                                    ContentDisposition = new MimeKit.ContentDisposition(MimeKit.ContentDisposition.Attachment),
                                    ContentTransferEncoding = MimeKit.ContentEncoding.Base64,
                                    FileName = "EmployeeID_SalaryReport.pdf"

                                };
                            }
                            else
                            {
                                // System.Net.Mail attachment over the same stream, typed
                                // application/pdf.
                                attach = new Attachment(mem, "EmployeeID_SalaryReport.pdf", "application/pdf");
                            }
                        }
                        // The MailMessage is filled on both paths, but only the SMTP path sends
                        // it; the MailKit call gets the recipient, a rebuilt subject and the body
                        // string.
                        MailMessage mail = new MailMessage();
                        if (attach != null)
                        {
                            mail.Attachments.Add(attach);
                        }
                        // The sender address is the Sys_MyPass value with Sys_MySign as display
                        // name; the same value is the SMTP user name below.
                        mail.From = new MailAddress(strMyPass, this.GARRERIAMain.SystemVars["Sys_MySign"].ToString());
                        mail.To.Add(new MailAddress(email, employee_name));
                        MailMessage msg = mail;
                        // Subject is the localized "Labor Cost Report" text followed by the end
                        // date's month padded to two digits, e.g. a March end date gives "...03".
                        msg.Subject = string.Concat(this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.UI.Forms.Pr.FrmPr_Employee_Salary_Eva_Print", "Labor Cost Report"), date_to.Month.ToString("00"));
                        // Body is the Sys_MySign text, "; ", the localized "Salary Report for"
                        // text and the employee name.
                        var bodyString = string.Concat(this.GARRERIAMain.SystemVars["Sys_MySign"].ToString(), "; ", this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.UI.Forms.Pr.FrmPr_Employee_Salary_Eva_Print", "Salary Report for"), employee_name);
                        mail.Body = bodyString;

                        if (useMailKit)
                        {
                            // A false result from Send_MailKit is turned into an exception whose
                            // message is the recipient's address, so MailKit failures are recorded
                            // by the same catch as SMTP failures.
                            if (!new Sys_SendMail(this.GARRERIAMain, email, string.Concat(this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRM.UI.Forms.Pr.FrmPr_Employee_Salary_Eva_Print", "Labor Cost Report"), date_to.Month.ToString("00")), bodyString).Send_MailKit(m_attach, false, false))
                                throw new Exception(email);
                           
                        }
                        else
                        {
                            // A new SmtpClient is configured per recipient from the settings read
                            // once by the caller.
                            SmtpClient SmtpServer = new SmtpClient(smtpAddress);
                            SmtpServer.Port = portNumber;
                            SmtpServer.EnableSsl = enableSSL;
                            SmtpServer.Timeout = timeout;
                            SmtpServer.Credentials = new System.Net.NetworkCredential(strMyPass, mailpass);
                            SmtpServer.Send(mail);
                            mem.Close(); mem.Flush();
                        }
                    }

                    catch (System.Exception ex)
                    {
                        // Records this recipient in the failure list that the caller shows and
                        // logs.
                        sErrorSend = string.Concat(new string[] { sErrorSend, employee_id, "/", email, ";", System.Environment.NewLine });
                        sErrorEmailValid = string.Concat(sErrorEmailValid, "; ", ex.Message);
                        mem.Close(); mem.Flush();
             
                        return false;
                    }
                    return true;
                }
            }
            // Reached only when the address is empty or lacks "@"; the name is recorded here
            // because there is no usable address.
            sErrorSend = string.Concat(new string[] { sErrorSend, employee_id, "/", employee_name, ";", System.Environment.NewLine });

            return true;
        }
        #region ----- DISPOSE -----

        /// <summary>
        /// Releases designer components before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ----- DESIGN CONTROLS -----

        /// <summary>
        /// Creates the send button, restyles the inherited command buttons, and docks the send
        /// button into groupBox. The BeginInit and SuspendLayout calls on groupCommand, groupBox
        /// and the form are matched by EndInit and ResumeLayout at the end.
        /// </summary>
        private void Init()
        {
            // Resource manager for this form type, used to load the send button's image.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPr_Employee_Salary_Eva_Print));
            this.cmdOK = new GARRERIAButton();

            ((ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();

            this.SuspendLayout();

            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(440, 235);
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
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // The send button sits inside groupBox, which the full constructor makes visible.
            this.groupBox.Controls.Add(this.cmdOK);


            // Sets the skin for groupBox alone; the form keeps its own look.
            this.groupBox.LookAndFeel.SkinName = "Office 2007 Blue";

            this.cmdOK.HelpText = "";
            // Loads the image stored under "cmdOK.Image" in this form's resources.
            this.cmdOK.Image = ((System.Drawing.Image)(resources.GetObject("cmdOK.Image")));
            this.cmdOK.Location = new System.Drawing.Point(1000, 10);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(80, 26);
            this.cmdOK.TabIndex = 502;
            this.cmdOK.Text = "&Gửi email";
            this.cmdOK.ToolTip = "";
            // Connects the button to cmdOK_Click, which runs the confirm, query and send sequence.
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
           
            // 
            // FrmPr_Employee_Salary_Eva_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Base client size; the layout loaded by LoadLayout may change the arrangement later.
            this.ClientSize = new System.Drawing.Size(500, 380);
            this.Name = "FrmPr_Employee_Salary_Eva_Print";
            this.Text = "FrmPr_Employee_Salary_Eva_Print";


            ((ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);

    
            this.ResumeLayout(false);
        }
        #endregion
    }
}
