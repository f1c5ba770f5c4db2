/*
 * Previews, prints or e-mails a recruitment report, choosing either an interview result report or
 * a matriculated candidates report from the transaction type given to the constructor. Each action
 * gets a report layout file through the base form's GetFile, builds the report from the stored key
 * lists and then deletes the local file. Preview and the per-candidate e-mail also store the file
 * back when its write time has changed. The Send email button pairs each address in list_email_to
 * with the key at the same position, while the output button turns the mail group picked in cboTo
 * into one address list and sends a single HTML message. SetControl must run after
 * InitializeComponent, because it fills cboTo and the group mail table that the output button
 * later searches.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Net.Mail;
using System.Net.Mime;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.ShareBusiness.HR;
using System.IO;

namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>
    /// Extends FrmTranPrint, which supplies listReport, txtNoCopy, groupBox, m_sTranPrintKey,
    /// GetFile and StoreReportFile used throughout this form.
    /// </summary>
    public class FrmHr_Rc_Result_Print : FrmTranPrint
    {
        /// <summary>
        /// Keys separated by semicolons, spaces or commas. They are passed whole to reports in
        /// preview, print and the output mail, and split one by one in cmd_email_Click.
        /// </summary>
        string m_list_pr_key;
        /// <summary>
        /// Holds the candidate id list from the constructor; only the interview report in preview
        /// and print receives it.
        /// </summary>
        string m_list_sale_quote_id;
        /// <summary>
        /// Compared with eRC.INTERVIEW_SUCCESS and eRC.INTERVIEW_FAILED to choose the report class;
        /// any other value gives the matriculated candidates report.
        /// </summary>
        string m_sTranType = string.Empty;
        /// <summary>
        /// Loaded in SetControl; cmdOutput_Click later gives its table a primary key and looks up
        /// the chosen group in it.
        /// </summary>
        Dm_Hr_Group_Mail dm_hr_group_mail;
        /// <summary>
        /// Read by Group_Receive_Mail. In the second constructor an empty value makes the Send
        /// email button visible.
        /// </summary>
        string m_level_user_login = string.Empty;
        /// <summary>
        /// Recipient list split by cmd_email_Click. Group_Receive_Mail clears and rebuilds it, so
        /// calling that method replaces the addresses set by the third constructor.
        /// </summary>
        string list_email_to = string.Empty;
        /// <summary>
        /// Shared by cmd_email_Click and Send_Mail_Google_SMPT, each of which overwrites it with a
        /// new report before exporting.
        /// </summary>
        DevExpress.XtraReports.UI.XtraReport rpt_result;

        private System.ComponentModel.IContainer components;
        GARRERIAButton cmdOutput;
        GARRERIACheckCom txtSaveDefStatus;
        GARRERIAButton cmd_email;
        GARRERIAComboCom cboTo;
        /// <summary>
        /// Parameterless constructor: only builds the controls, so the key lists and the group mail
        /// table stay unset.
        /// </summary>
        public FrmHr_Rc_Result_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// !Boolean.Parse("false") is simply true, so this overload passes true to the base form
        /// and keeps groupBox visible. SetControl has to follow InitializeComponent because cboTo
        /// is created there.
        /// </summary>
        public FrmHr_Rc_Result_Print(GARRERIAMain ftsmain, string list_pr_key, string list_candidates_id, string sTranType): base(ftsmain, null, sTranType, !Boolean.Parse("false"))
        {
            m_list_pr_key = list_pr_key;
            m_list_sale_quote_id = list_candidates_id;
            m_sTranType = sTranType;

            this.InitializeComponent();
            this.LoadLayout();

            SetControl();

            // Sets the checkbox from the stored system variable; its change handler writes the
            // same variable back.
            txtSaveDefStatus.CheckBox.Checked = System.Convert.ToBoolean(GARRERIAMain.SystemVars.Get(Sys_Vars.cs_System_Name, Sys_Vars.cs_System_allowtoprinttransonitemlevel));

            groupBox.Visible = !Boolean.Parse("false");
        }

        /// <summary>
        /// Same setup as the previous overload, plus the login level; the Send email button is
        /// shown only when that level is an empty string.
        /// </summary>
        public FrmHr_Rc_Result_Print(GARRERIAMain ftsmain, string list_pr_key, string list_candidates_id, string sTranType, string _level_user_login) : base(ftsmain, null, sTranType, !Boolean.Parse("false"))
        {
            m_list_pr_key = list_pr_key;
            m_list_sale_quote_id = list_candidates_id;
            m_level_user_login = _level_user_login;
            m_sTranType = sTranType;

            this.InitializeComponent();
            this.LoadLayout();
            SetControl();
            txtSaveDefStatus.CheckBox.Checked = System.Convert.ToBoolean(GARRERIAMain.SystemVars.Get(Sys_Vars.cs_System_Name, Sys_Vars.cs_System_allowtoprinttransonitemlevel));

            groupBox.Visible = !Boolean.Parse("false");
            if (_level_user_login == string.Empty)
            {
                cmd_email.Visible = !Boolean.Parse("false");
            }
        }

        /// <summary>
        /// Passes false to the base form and hides groupBox and the Send email button, keeping the
        /// supplied recipient list in list_email_to.
        /// </summary>
        public FrmHr_Rc_Result_Print(GARRERIAMain ftsmain, string list_pr_key, string list_candidates_id, string sTranType, string _level_user_login, string _list_email_to) : base(ftsmain, null, sTranType, Boolean.Parse("false"))
        {
            m_list_pr_key = list_pr_key;
            m_list_sale_quote_id = list_candidates_id;
            m_level_user_login = _level_user_login;
            m_sTranType = sTranType;
            list_email_to = _list_email_to;

            this.InitializeComponent();
            this.LoadLayout();
            SetControl();
            txtSaveDefStatus.CheckBox.Checked = System.Convert.ToBoolean(GARRERIAMain.SystemVars.Get(Sys_Vars.cs_System_Name, Sys_Vars.cs_System_allowtoprinttransonitemlevel));

            groupBox.Visible = Boolean.Parse("false");
            cmd_email.Visible = Boolean.Parse("false");
        }

        /// <summary>
        /// Creates a new group mail table object and binds a copy of its DataTable to cboTo, keyed
        /// by Pr_Key and showing only the group name. The copy means later changes to one table do
        /// not reach the other.
        /// </summary>
        public void SetControl()
        {
            //Load group mail list.
            dm_hr_group_mail = new Dm_Hr_Group_Mail(GARRERIAMain, Boolean.Parse("false"));
            cboTo.Set(GARRERIAMain, dm_hr_group_mail.DataTable.Copy(), Dm_Hr_Group_Mail.cs_Pr_Key, Dm_Hr_Group_Mail.cs_Group_Mail_Name, GARRERIA.Base.Controls.ComboComType.NameOnly, Boolean.Parse("true"));
        }
        #region Print

        /// <summary>
        /// Runs only when a report is selected. The layout file's UTC write time is taken before
        /// the preview dialog so that any change saved during preview can be detected afterwards.
        /// </summary>
        public override void PreviewTransaction()
        {
            TransactionOutputObject oOut = listReport.SelectedItem as TransactionOutputObject;
            if (oOut != null)
            {
                // Get rp file path.
                string g_file_path = base.GetFile(oOut.Pr_Key);

                //Get last change file rp in server.
                DateTime g_time_old = File.GetLastWriteTimeUtc(g_file_path);
                DevExpress.XtraReports.UI.XtraReport oRpt;

                if (m_sTranType == eRC.INTERVIEW_SUCCESS || m_sTranType == eRC.INTERVIEW_FAILED)
                {
                    oRpt = new Rpt_Result_Interview(GARRERIAMain, null, null, g_file_path, m_sTranPrintKey, m_list_pr_key, m_list_sale_quote_id);
                }
                else
                {
                    oRpt = new Rpt_Candidates_Matriculated(GARRERIAMain, null, null, g_file_path, m_sTranPrintKey, m_list_pr_key);
                }

                // The third argument is true; the copy count comes from txtNoCopy. The dialog is
                // modal, so the write-time check below runs only after it closes.
                FrmTranPrintOutput printOutput = new FrmTranPrintOutput(GARRERIAMain, oRpt, !Boolean.Parse("false"), Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                DialogResult res = printOutput.ShowDialog();
                // Any difference in write time, earlier or later, sends the changed layout back
                // through StoreReportFile before the local file is deleted.
                if (DateTime.Compare(g_time_old, File.GetLastWriteTimeUtc(g_file_path)) != 0)
                {
                    base.StoreReportFile(oOut.Pr_Key, g_file_path);
                }

                Functions.FileDelete(g_file_path);
            }
        }

        /// <summary>
        /// Builds the same report as PreviewTransaction, but creates the output form with the flag
        /// set to true and closes it without showing it. No write-time check is made, so layout
        /// changes are not stored here.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject oOut = listReport.SelectedItem as TransactionOutputObject;
            if (oOut != null)
            {
                string g_file_path = base.GetFile(oOut.Pr_Key);
                DevExpress.XtraReports.UI.XtraReport oRpt;

                if (m_sTranType == eRC.INTERVIEW_SUCCESS || m_sTranType == eRC.INTERVIEW_FAILED)
                {
                    oRpt = new Rpt_Result_Interview(GARRERIAMain, null, null, g_file_path, m_sTranPrintKey, m_list_pr_key, m_list_sale_quote_id);
                }
                else
                {
                    oRpt = new Rpt_Candidates_Matriculated(GARRERIAMain, null, null, g_file_path, m_sTranPrintKey, m_list_pr_key);
                }

                FrmTranPrintOutput printOutput = new FrmTranPrintOutput(GARRERIAMain, oRpt, Boolean.Parse("true"), Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                printOutput.Close();

                Functions.FileDelete(g_file_path);
            }
        }

        /// <summary>
        /// Persists the checkbox state as the default so that later instances of the form start
        /// with the same value.
        /// </summary>
        private void txtSaveDefStatus_CheckedChanged(object sender, EventArgs e)
        {
            //Save default value.
            GARRERIAMain.SystemVars.ChangeValue(Sys_Vars.cs_System_allowtoprinttransonitemlevel, System.Convert.ToBoolean(txtSaveDefStatus.CheckBox.Checked.ToString()));
        }

        /// <summary>
        /// Sends one HTML report per recipient. Addresses and keys are both split on semicolon,
        /// space and comma, and matched by index. For example, "a@x;b@x" with keys "1;2" sends key
        /// 1 to a@x and key 2 to b@x. Entries whose key or address trims to empty are skipped.
        /// </summary>
        private void cmd_email_Click(object sender, EventArgs e)
        {
            int count_file = 0;
            string err_sent = string.Empty;
            string err_unsent = string.Empty;

            if (list_email_to.Length > 0 && m_list_pr_key.Length > 0)
            {
                TransactionOutputObject oOut = listReport.SelectedItem as TransactionOutputObject;
                if (oOut != null)
                {
                    // Get rp file path.
                    string g_file_path = base.GetFile(oOut.Pr_Key);
                    //Get last change file rp in server.
                    DateTime g_time_old = File.GetLastWriteTimeUtc(g_file_path);

                    // Consecutive separators such as "; " produce empty entries; these still count
                    // toward emailto.Length and shift the positions used for pairing.
                    string[] emailto = list_email_to.Split(new char[] { ';', ' ', ',' });
                    string[] list_pr_key = m_list_pr_key.Split(new char[] { ';', ' ', ',' });
                    int start = 0;

                    for (int i = start; i < emailto.Length; i++)
                    {
                        if (list_pr_key[i].Trim().Length > 0)
                        {
                            if (emailto[i].Trim().Length > 0)
                            {
                                if (m_sTranType == eRC.INTERVIEW_SUCCESS || m_sTranType == eRC.INTERVIEW_FAILED)
                                {
                                    // Builds the report for one key only and passes an empty
                                    // candidate list, unlike preview, which passes
                                    // m_list_sale_quote_id.
                                    rpt_result = new Rpt_Result_Interview(GARRERIAMain, null, null, g_file_path, m_sTranPrintKey, list_pr_key[i], "");
                                }
                                else
                                {
                                    rpt_result = new Rpt_Candidates_Matriculated(GARRERIAMain, null, null, g_file_path, m_sTranPrintKey, list_pr_key[i]);
                                }

                                MemoryStream stream_file = new MemoryStream();
                                // Exports to HTML in UTF-16 and rewinds the stream so the reader
                                // starts at the beginning; without the Seek, ReadToEnd would
                                // return an empty string.
                                rpt_result.ExportToHtml(stream_file, System.Text.Encoding.Unicode);
                                stream_file.Seek(0, SeekOrigin.Begin);

                                string result_file = new StreamReader(stream_file).ReadToEnd();

                                string subject = oOut.Output_Name.ToString();

                                Sys_SendMail sendMail = new Sys_SendMail(GARRERIAMain, emailto[i], subject, result_file);

                                // Each successful send adds one to count_file and appends the
                                // address with a trailing semicolon to err_sent; each failure goes
                                // to err_unsent.
                                if (sendMail.Send_Mail(Boolean.Parse("true")))
                                {
                                    count_file += 1;
                                    err_sent = err_sent + emailto[i] + ";";
                                }
                                else
                                {
                                    err_unsent = err_unsent + emailto[i] + ";";
                                }
                            }
                        }
                    }
                    // The layout file is checked and deleted once, after all recipients, because
                    // every report in the loop shares it.
                    if (DateTime.Compare(g_time_old, File.GetLastWriteTimeUtc(g_file_path)) != 0)
                    {
                        base.StoreReportFile(oOut.Pr_Key, g_file_path);
                    }

                    Functions.FileDelete(g_file_path);

                    // Joins label tokens and values into one string with no separators. The
                    // unreceived figure is emailto.Length minus the success count, so skipped
                    // empty entries count as unreceived. With two addresses and one success it
                    // shows 1.
                    string[] resourceToReplace = new string[8];
                    resourceToReplace[0] = "total_file";
                    resourceToReplace[1] = count_file.ToString();
                    resourceToReplace[2] = "email_sent";
                    resourceToReplace[3] = err_sent;
                    resourceToReplace[4] = "emails_unreceived";
                    resourceToReplace[5] = (emailto.Length - count_file).ToString();
                    resourceToReplace[6] = "count_account_unreceived";
                    resourceToReplace[7] = err_unsent;

                    GARRERIAMessageBox.ShowInfoMessage(string.Concat(resourceToReplace));
                }
            }
            else
            {
                // Shown when either the recipient list or the key list is empty.
                GARRERIAMessageBox.ShowErrorMessage("Chưa chọn sender nào hoặc bạn chưa chọn group theo sale.\nVui lòng chọn!");
            }
        }

        /// <summary>
        /// Lấy danh sách email người nhận.
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <returns></returns>
        public string Group_Receive_Mail(GARRERIAMain ftsmain)
        {
            // Clears the field first so the result holds only addresses found in this call, each
            // entry prefixed with ";" and made of an e-mail, Functions.cs_Separator and a name.
            list_email_to = string.Empty;
            string t_emp_range = string.Empty;

            // Continues only when the last "-" in the level string is at index 0; any other level,
            // including one with no hyphen, returns an empty string.
            if(m_level_user_login.LastIndexOf("-") == 0)
            {
                // Returns empty when the number read from the first character plus one is greater
                // than 4. Otherwise the range is the character at index 1 followed by the number
                // at index 3 plus one.
                if ((Convert.ToInt16(m_level_user_login.Substring(0, 1)) + 1) > 4)
                    return string.Empty;
                else
                {
                    string t_from_emp = m_level_user_login.Substring(1, 1);
                    int t_to_emp = Convert.ToInt16(m_level_user_login.Substring(3, 1)) + 1;
                    t_emp_range = t_from_emp + t_to_emp.ToString();
                }
                    
            }
            else
            {
                return string.Empty;
            }

            String sSql = String.Empty;
            
            sSql = SQLUtil.cs_HR_Group_Mail_Select_To_Interview_Candidate + ftsmain.BuildParameterName("%1");
            System.Data.Common.DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sSql);

            // The range string is bound as an Int32 parameter to the group mail query, so it must
            // be numeric.
            ftsmain.DbMain.AddInParameter(dbCommand, "%1", DbType.Int32, t_emp_range);
            DataRowCollection rows = ftsmain.DbMain.LoadDataTable(dbCommand, "group_rows").Rows;

            foreach (DataRow row in rows)
            {
                // Rows with an emp_key are kept only if the candidate query, filtered by that key
                // and by m_list_pr_key, returns rows. Rows without one are added directly when
                // they carry an e-mail.
                if (row["emp_key"].ToString() != string.Empty)
                {
                    String sSql2 = SQLUtil.cs_HR_Candidate_Select_To_Interview_Candidate
                        + ftsmain.BuildParameterName("emp_key")
                        + SQLUtil.cs_HR_Candidate_Select_To_Interview_Candidate_Filter
                        + m_list_pr_key.Replace("'", "''")
                        + SQLUtil.cs_HR_Candidate_Select_To_Interview_Candidate_End;
                    dbCommand = ftsmain.DbMain.GetSqlStringCommand(sSql2);

                    ftsmain.DbMain.AddInParameter(dbCommand, "emp_key", DbType.String, row["emp_key"].ToString());
                    DataRowCollection can_rows = ftsmain.DbMain.LoadDataTable(dbCommand, "can_rows").Rows;

                    // Appends the group row's e-mail and name once for each candidate row
                    // returned, so one group row can appear several times.
                    foreach (DataRow can_row in can_rows)
                    {
                        list_email_to = list_email_to + ";" + row[Dm_Hr_Candidate.cs_PpID_Email].ToString() + Functions.cs_Separator + row[Dm_Hr_Group_Mail.cs_Emp_Name].ToString();
                    }
                }
                else if (row[Dm_Hr_Candidate.cs_PpID_Email].ToString() != string.Empty)
                {
                    list_email_to = list_email_to + ";" + row[Dm_Hr_Candidate.cs_PpID_Email].ToString() + Functions.cs_Separator + row[Dm_Hr_Group_Mail.cs_Emp_Name].ToString();
                }
            }
            return list_email_to;
        }

        // Exports the report to an HTML string.
        private string cmdSendMail_Click(DevExpress.XtraReports.UI.XtraReport _result)
        {
            if (_result != null)
            {
                MemoryStream m_stream = new MemoryStream();
                try
                {
                    _result.ExportToHtml(m_stream, System.Text.Encoding.Unicode);
                    m_stream.Seek(0, SeekOrigin.Begin);

                    string result = new StreamReader(m_stream).ReadToEnd();
                    return result;
                }
                catch (GARRERIAException garreriaEx)
                {
                    throw garreriaEx;
                }
                finally
                {
                    m_stream.Close();
                    m_stream.Flush();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Gửi email kết quả qua SMTP.
        /// </summary>
        private string Send_Mail_Google_SMPT(string mail_list, string ccList, string file_path, ArrayList list_file_path, string subject)
        {
            try
            {
                bool isHTML = false;
                try
                {
                    // If the HTML setting is missing or unreadable, the empty catch leaves isHTML
                    // false and the SMTP branch is used.
                    isHTML = Convert.ToBoolean(GARRERIAMain.SystemVars.Get(Sys_Vars.cs_System_Name, Sys_Vars.cs_System_HTML).ToString());
                }
                catch { }

                string host = GARRERIAMain.SystemVars.Get(Sys_Vars.cs_System_Name, Sys_Vars.cs_System_Host).ToString();
                string smtpserver = GARRERIAMain.SystemVars.Get(Sys_Vars.cs_System_Name, Sys_Vars.cs_System_Smtp_Server).ToString();
                string authEmailId = GARRERIAMain.SystemVars.Get(Sys_Vars.cs_System_Name, Sys_Vars.cs_System_User_Email).ToString();
                // Convert.ToInt16 limits the port to 32767; larger values throw and end in the
                // failure message.
                int port = Convert.ToInt16(GARRERIAMain.SystemVars.Get(Sys_Vars.cs_System_Name, Sys_Vars.cs_system_smpt_port));
                int timeout = Convert.ToInt32(GARRERIAMain.SystemVars.Get(Sys_Vars.cs_System_Name, Sys_Vars.cs_system_smpt_time_out));
                bool isSSL = Convert.ToBoolean((object)GARRERIAMain.SystemVars.Get(Sys_Vars.cs_System_Name, Sys_Vars.cs_System_ISSSL));
                // The stored password is passed through Functions.Decrypt before being used as the
                // SMTP credential.
                string authPasswordNo = Functions.Decrypt(GARRERIAMain.SystemVars.Get(Sys_Vars.cs_System_Name, Sys_Vars.cs_System_Password).ToString());

                if (m_sTranType == eRC.INTERVIEW_SUCCESS || m_sTranType == eRC.INTERVIEW_FAILED)
                {
                    // file_path is the report layout file, not an attachment; it builds the report
                    // for every key in m_list_pr_key.
                    rpt_result = new Rpt_Result_Interview(GARRERIAMain, null, null, file_path, m_sTranPrintKey, m_list_pr_key, "");
                }
                else
                {
                    rpt_result = new Rpt_Candidates_Matriculated(GARRERIAMain, null, null, file_path, m_sTranPrintKey, m_list_pr_key);
                }

                string tableResult = cmdSendMail_Click(rpt_result);

                using (MailMessage msg = new MailMessage())
                {
                    msg.From = new MailAddress(authEmailId, host);

                    // Entries are kept only if they are non-empty and contain "@". For example,
                    // "a@x, b@x;bob" adds a@x and b@x and drops "bob".
                    foreach (string rec in mail_list.Split(';', ' ', ','))
                    {
                        if (rec.Length > 0)
                        {
                            if (rec.Contains("@"))
                            {
                                msg.To.Add(new MailAddress(rec));
                            }
                        }

                    }
                    foreach (string rec in ccList.Split(';', ' ', ','))
                    {
                        if (rec.Length > 0)
                        {
                            if (rec.Contains("@"))
                            {
                                msg.CC.Add(new MailAddress(rec));
                            }
                        }
                    }
                    msg.Subject = subject;
                    msg.Body = tableResult;
                    msg.IsBodyHtml = Boolean.Parse("true");

                    List<Attachment> attachments = new List<Attachment>();

                    //Thêm mới file dính kèm.
                    foreach (string file_name in list_file_path)
                    {
                        // Each picked file is attached as application/octet-stream. In HTML mode
                        // the attachments go to a separate list for Sys_SendMail instead of onto
                        // msg.
                        Attachment att = new Attachment(file_name, MediaTypeNames.Application.Octet);

                        if (isHTML)
                        {
                            attachments.Add(att);
                        }
                        else
                        {
                            msg.Attachments.Add(att);
                        }
                    }

                    // In HTML mode, msg is used only for its subject and Sys_SendMail sends the
                    // unfiltered mail_list and ccList. Otherwise SmtpClient sends msg with the
                    // configured server, port, SSL, timeout and credentials.
                    if (isHTML)
                    {
                        Sys_SendMail sendMailSvr = new Sys_SendMail(GARRERIAMain, mail_list, msg.Subject, tableResult);
                        sendMailSvr.list_cc = ccList;
                        sendMailSvr.Send_Mail_Multiple_Attachments(attachments, Boolean.Parse("true"), Boolean.Parse("false"));
                    }
                    else
                    {
                        System.Net.Mail.SmtpClient smtpsvr = new System.Net.Mail.SmtpClient(smtpserver);
                        smtpsvr.Port = port;
                        smtpsvr.EnableSsl = isSSL;
                        smtpsvr.Timeout = timeout;
                        smtpsvr.UseDefaultCredentials = Boolean.Parse("false");
                        smtpsvr.Credentials = new System.Net.NetworkCredential(authEmailId, authPasswordNo);
                        smtpsvr.Send(msg);
                    }
                }

                return GARRERIAMain.ResourceManager.GetLocalizedText("ProcessSucess", "Process Sucess");
            }
            catch (System.Exception)
            {
                return GARRERIAMain.ResourceManager.GetLocalizedText("SendMailFailed", "SendMailFailed");
            }
        }

        /// <summary>
        /// Resolves the group chosen in cboTo into a comma-separated address list, optionally
        /// collects attachments through a file dialog, then sends one message through
        /// Send_Mail_Google_SMPT and shows its returned text.
        /// </summary>
        private void cmdOutput_Click(object sender, EventArgs e)
        {
            ArrayList list_file_path = new ArrayList();
            string list_email_file = string.Empty;
            string m_user_name = string.Empty;
            string m_email = string.Empty;

            #region kiểm tra điều kiện
            if (cboTo.ComboBox.EditValue == null || cboTo.ComboBox.EditValue.ToString() == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("choose_email_receipt", "Vui lòng chọn email người nhận!"));
                return;
            }
            else
            {
                // Rows.Find below needs a primary key on the table; without this line it would
                // throw instead of looking up the group.
                dm_hr_group_mail.DataTable.PrimaryKey = new DataColumn[] { dm_hr_group_mail.DataTable.Columns[Dm_Hr_Group_Mail.cs_Pr_Key] };
            }
            #endregion

            #region Get Email Address
            DataRow oRow = dm_hr_group_mail.DataTable.Rows.Find(cboTo.ComboBox.EditValue.ToString());

            if (oRow != null)
            {
                m_email = oRow[Dm_Hr_Group_Mail.cs_Emp_Email].ToString();
                m_user_name = oRow[Dm_Hr_Group_Mail.cs_Email_List].ToString();

                if (m_email.Length > 0)
                {
                    // Commas in the employee e-mail field become semicolons before it is quoted
                    // into the group query.
                    m_email = m_email.Replace(Functions.cs_Comma, Functions.cs_Semicolon);
                }
                //Lấy email list và emp_key list từ group mail key.
                String strSQlSelectEmail = Dm_SQL.cs_Hr_Group_Mail_Select_Email_By_Group_Key + Functions.PopulateString(m_email.Replace("'", "''"));
                System.Data.Common.DbCommand dbCmdSelectEmail = GARRERIAMain.DbMain.GetSqlStringCommand(strSQlSelectEmail);

                DataTable table_email = GARRERIAMain.DbMain.LoadDataTable(dbCmdSelectEmail, "row_email");

                if (table_email.Rows.Count > 0)
                {
                    foreach (DataRow row in table_email.Rows)
                    {
                        if (row[Dm_Hr_Candidate.cs_PpID_Email] != null)
                        {
                            if (row[Dm_Hr_Candidate.cs_PpID_Email].ToString() != string.Empty)
                            {
                                list_email_file = list_email_file + row[Dm_Hr_Candidate.cs_PpID_Email].ToString() + Functions.cs_Comma;
                            }
                        }
                    }
                }
                // Every query address ends with a comma, then the group's own list is appended
                // with semicolons turned into commas. Rows "a@x" and "b@x" with list "c@x;d@x"
                // give "a@x,b@x,c@x,d@x". With an empty list, the trailing comma is removed,
                // giving "a@x,b@x".
                list_email_file = list_email_file + m_user_name.Replace(Functions.cs_Semicolon, Functions.cs_Comma);
                if (m_user_name == string.Empty && list_email_file.Length > 0)
                {
                    list_email_file = list_email_file.Remove(list_email_file.Length - 1);
                }

                if (list_email_file.Length > 0)
                {
                    TransactionOutputObject oOut = listReport.SelectedItem as TransactionOutputObject;
                    if (oOut != null)
                    {
                        string g_file_path = base.GetFile(oOut.Pr_Key);

                        // A Yes answer opens a multi-select file dialog; a No answer still sends,
                        // just with no attachments.
                        if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Dm_Hr_Release_Reason.cs_Table_Name, Dm_Hr_Release_Reason.cs_pr_header)) == DialogResult.Yes)
                        {
                            try
                            {
                                OpenFileDialog openFileDialog = new OpenFileDialog();
                                openFileDialog.Multiselect = true;
                                openFileDialog.Filter = Functions.cs_Filter_OpenFileDialog;
                                openFileDialog.FilterIndex = 2;

                                DialogResult dlr = openFileDialog.ShowDialog();

                                string[] fileNames = openFileDialog.FileNames;

                                foreach (string fileName in fileNames)
                                {
                                    // A cancelled dialog leaves FileNames empty, so nothing is
                                    // added and the mail still goes out.
                                    int rst = list_file_path.Add(fileName);
                                }
                            }
                            catch (Exception ex)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                                // The error is shown and then rethrown, so the send below does not
                                // run.
                                throw;
                            }
                        }
                        // No mail is sent when no report is selected in listReport.
                        GARRERIAMessageBox.ShowInfoMessage(Send_Mail_Google_SMPT(list_email_file, "", g_file_path, list_file_path, oOut.Output_Name.ToString()));
                        return;
                    }
                }
                else
                {
                    // Reached when neither the group query nor the group's own list produced an
                    // address.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("unclear_email_chart_reciever", "Không rõ người nhân email trong sơ đồ!"));
                }
            }
            #endregion
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Rc_Result_Print));
            this.txtSaveDefStatus = new GARRERIACheckCom();
            this.cmd_email = new GARRERIAButton();
            this.cmdOutput = new GARRERIAButton();
            this.cboTo = new GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(272, 332);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Controls.Add(this.cmdOutput);
            this.groupCommand.Location = new System.Drawing.Point(280, 349);
            this.groupCommand.Size = new System.Drawing.Size(312, 72);
            this.groupCommand.Controls.SetChildIndex(this.cmdPrint, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdPreview, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdDelete, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdImport, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdExport, 0);
            this.groupCommand.Controls.SetChildIndex(this.txtNoCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdOutput, 0);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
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
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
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
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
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
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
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
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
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
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            this.cmdExport.Appearance.Options.UseTextOptions = true;
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.cboTo);
            this.groupBox.Controls.Add(this.cmd_email);
            this.groupBox.Controls.Add(this.txtSaveDefStatus);
            this.groupBox.Location = new System.Drawing.Point(280, 248);
            this.groupBox.LookAndFeel.SkinName = "DevExpress Dark Style";
            this.groupBox.Size = new System.Drawing.Size(352, 93);
            // 
            // txtSaveDefStatus
            // 
            this.txtSaveDefStatus.BackColor = System.Drawing.Color.Transparent;
            this.txtSaveDefStatus.HelpText = "";
            this.txtSaveDefStatus.LabelLenght = 0;
            this.txtSaveDefStatus.LabelText = "Luôn chọn trạng thái này";
            this.txtSaveDefStatus.Location = new System.Drawing.Point(8, 21);
            this.txtSaveDefStatus.Name = "txtSaveDefStatus";
            this.txtSaveDefStatus.Size = new System.Drawing.Size(316, 18);
            this.txtSaveDefStatus.TabIndex = 0;
            this.txtSaveDefStatus.Text = "Luôn chọn trạng thái này";
            this.txtSaveDefStatus.CheckedChanged += new System.EventHandler(this.txtSaveDefStatus_CheckedChanged);
            // 
            // cmd_email
            // 
            this.cmd_email.HelpText = "";
            this.cmd_email.Location = new System.Drawing.Point(8, 75);
            this.cmd_email.Name = "cmd_email";
            this.cmd_email.Size = new System.Drawing.Size(75, 18);
            this.cmd_email.TabIndex = 6;
            this.cmd_email.Text = "Send email";
            this.cmd_email.Click += new System.EventHandler(this.cmd_email_Click);
            // 
            // cmdOutput
            // 
            this.cmdOutput.Appearance.Options.UseTextOptions = true;
            this.cmdOutput.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdOutput.HelpText = "";
            this.cmdOutput.Image = ((System.Drawing.Image)(resources.GetObject("cmdOutput.Image")));
            this.cmdOutput.Location = new System.Drawing.Point(320, 8);
            this.cmdOutput.Name = "cmdOutput";
            this.cmdOutput.Size = new System.Drawing.Size(80, 39);
            this.cmdOutput.TabIndex = 0;
            this.cmdOutput.Text = "Đầu ra";
            this.cmdOutput.Click += new System.EventHandler(this.cmdOutput_Click);
            // 
            // cboTo
            // 
            this.cboTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTo.HelpText = "";
            this.cboTo.IsChanged = true;
            this.cboTo.LabelText = "To";
            this.cboTo.Location = new System.Drawing.Point(8, 46);
            this.cboTo.Name = "cboTo";
            this.cboTo.Size = new System.Drawing.Size(336, 23);
            this.cboTo.TabIndex = 3;
            this.cboTo.Text = "To";
            // 
            // FrmHr_Rc_Result_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 421);
            this.Name = "FrmHr_Rc_Result_Print";
            this.Text = "FrmHr_Rc_Result_Print";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
