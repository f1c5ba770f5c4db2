/*
 * Sends one HTML notice per row of the timekeeping DataTable for a late arrival, an early leave or
 * an even fingerprint count. Rows already logged for today are skipped unless IsSendAgain is set.
 * Mail settings are read once before the loop. Each row is then sent either through a per-row
 * SmtpClient or through Sys_SendMail's MailKit path, chosen by the UseMailkit setting. A
 * successful send bumps num_em_sent, appends the employee id to list_sent and writes a
 * Hr_Notifications_Log entry. Failures collect into the returned text, which is empty when nothing
 * failed. The log is saved after every row that gets a message; the timekeeping table itself is
 * saved after the loop.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Web.Configuration;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4
    {
        /// <summary>
        /// Info: used for sending email
        /// </summary>
        public string Sent_Email(ref string list_sent, ref int num_em_sent, Boolean is_in_late,  Boolean is_out_early, Boolean is_forget, bool IsSendAgain )
        { 
            // Defaults to the SMTP path; a missing or unparsable UseMailkit setting is swallowed
            // by the empty catch and leaves this false.
            bool UseMailkit = false;
            try
            {
                UseMailkit = Convert.ToBoolean(GARRERIAMain.SystemVars["UseMailkit"].ToString());    
            }
            catch { }

            // A null or empty table returns an empty string at the end, and list_sent and
            // num_em_sent keep whatever values the caller passed in.
            if (DataTable != null)
            {
                if (DataTable.Rows.Count > 0)
                {
                    #region log
                    // The log is keyed on employee, work date, address and notification type, and
                    // this table is what check_had_log receives for the already-sent test.
                    Hr_Notifications_Log obj_log = new Hr_Notifications_Log(GARRERIAMain);//add log
                    obj_log.DataTable.PrimaryKey = new[] { obj_log.DataTable.Columns["employee_id"], obj_log.DataTable.Columns["work_date"], obj_log.DataTable.Columns["temp_email"], obj_log.DataTable.Columns["email_type"] };
                    #endregion log
                    //chi lay ngay dua vao ngay, thang, nam, bo di gio phut
                    DateTime start_datetime_chose = Functions.GetShortDateTimeServer(GARRERIAMain);
                    // Drops the time part so the already-sent check compares whole days, e.g. a
                    // server time of 14:35 becomes 00:00 of the same day.
                    start_datetime_chose = new DateTime(start_datetime_chose.Year, start_datetime_chose.Month, start_datetime_chose.Day);

                    // Set only when an exception position is found for a row; otherwise it keeps
                    // the value from an earlier row and that value goes into CC names and failure
                    // entries.
                    string list_cc = string.Empty;
                    string email_content = string.Empty;
                    // Overwritten by whichever notice case builds the body, then passed as the log
                    // date.
                    DateTime work_date_sent = DateTime.Today;
                    string content_result = string.Empty;
                    // Each success appends "id|", so two sends give "|id1|id2|" and every id sits
                    // between pipes.
                    list_sent = "|";
                    // Reset to zero here. It counts only successful sends.
                    num_em_sent = 0;// bien nay tra ve so email gui di
                    string smtpServer = GARRERIAMain.SystemVars["SmtpServer"].ToString();
                    string UserName = GARRERIAMain.SystemVars["UserName"].ToString();
                    string PassWord = Functions.Decrypt(GARRERIAMain.SystemVars["PassWord"].ToString());
                    // Parsed as Int16, so a stored port above 32767 throws OverflowException
                    // before any row is processed.
                    int Port = Convert.ToInt16(GARRERIAMain.SystemVars["Port"].ToString());
                    // Passed to SmtpClient.Timeout, which is in milliseconds.
                    int Timeout = Convert.ToInt32(GARRERIAMain.SystemVars["Timeout"].ToString());
                    Boolean EnableSsl = Convert.ToBoolean(GARRERIAMain.SystemVars["EnableSsl"]);

                    string email_host_name = GARRERIAMain.SystemVars["EmailHostName"].ToString();
                    string list_email_cc = GARRERIAMain.SystemVars["EmailCc"].ToString();
                    string[] list_email_cc_system = list_email_cc.Split(Convert.ToChar(";"));
                    // Unlike UseMailkit, this parse is not wrapped in a try, so a bad value throws
                    // out of the method.
                    Boolean AllowEmailException = Convert.ToBoolean(GARRERIAMain.SystemVars["AllowEmailException"].ToString());

                    DataTable dtbEmpPosition = null;
                    // Loads the positions with an active mail exception on Day_Start: start date
                    // before that day, and the day within the range or an open end date.
                    if (AllowEmailException) // loc vi tri trong MAIL EXCEPTION
                    {
                        string str_sql1 = "SELECT Sys_Com_Position_Mail_Exception.* FROM         Sys_Com_Position_Mail_Exception" +
                        " INNER JOIN  HR_Employee_Regime ON Sys_Com_Position_Mail_Exception.pos_id =HR_Employee_Regime.work_position_id " +
                        " AND Sys_Com_Position_Mail_Exception.start_date < @work_date AND  (@work_date BETWEEN Sys_Com_Position_Mail_Exception.start_date " +
                        " AND Sys_Com_Position_Mail_Exception.end_date OR  Sys_Com_Position_Mail_Exception.end_date IS NULL)";
                        DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str_sql1);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "@work_date", DbType.DateTime, Day_Start);
                        dtbEmpPosition = GARRERIAMain.DbMain.LoadDataTable(cmd, "Sys_Com_West_Country");
                        // Keys the result on employee_id so each row's employee can be found
                        // directly; a duplicate employee id in the result makes setting the key
                        // throw.
                        dtbEmpPosition.PrimaryKey = new[] { dtbEmpPosition.Columns["employee_id"] };
                    }

                    // Each row is handled independently; a row that builds no body or has a bad
                    // address does not stop the loop.
                    foreach (DataRow dtrHR_Timekeeping in DataTable.Rows)
                    {
                        //checkSend
                        if (!check_had_log(obj_log.DataTable, Hr_Notifications_Type.TIME_WORK, dtrHR_Timekeeping["employee_id"], start_datetime_chose) || IsSendAgain)
                        {
                            // Stays empty unless the send succeeds, and the log entry below is
                            // written only when it is non-empty.
                            string body_Internal = string.Empty;
                            // Reset per row so a row that matches none of the enabled cases
                            // reaches the continue with an empty body.
                            email_content = string.Empty;
                            //y/c in 
                            if (is_in_late)
                            {
                                // The cases run in order and each overwrites the body, so a row
                                // that is both late and early gets only the early-leave text when
                                // both flags are on, and a forgotten punch overrides both.
                                if (Convert.ToInt16(dtrHR_Timekeeping["late_minutes"]) > 0)
                                {
                                    // The notice date comes from the actual check-in time.
                                    work_date_sent = Convert.ToDateTime(dtrHR_Timekeeping["in_real"]);

                                    // Minutes use "##,###", e.g. 1250 prints as "1,250" and 5 as
                                    // "5"; zero cannot occur here because of the check above.
                                    email_content = new StringBuilder()
                                        .AppendFormat(EmailTemplate.HoldingTemplate, GARRERIAMain.SystemVars["HoldingName"].ToString())
                                        .Append("<br/>")
                                        .Append("Dear ")
                                        .Append("<b>")
                                        .Append(dtrHR_Timekeeping["last_name"])
                                        .Append(" ")
                                        .Append(dtrHR_Timekeeping["first_name"])
                                        .Append("</b>,")
                                        .Append("<br/>")
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("late_on", "Bạn có lỗi đi trễ vào ngày"))
                                        .Append(" <b>")
                                        .Append(work_date_sent.ToString(SystemVar.DateFormatServer))
                                        .Append("</b> ")
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("with_an_unexpired_amount_of", "với số phút là"))
                                        .Append(" <b>")
                                        .Append(Convert.ToDecimal(dtrHR_Timekeeping["late_minutes"]).ToString("##,###"))
                                        .Append("</b> ") 
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("per_row", "phút."))
                                        .Append("<br/>") .Append(GARRERIAMain.ResourceManager.GetLocalizedText("email_footer", "Nếu có bất kỳ thắc mắc nào về email này xin vui lòng liên hệ".Replace(".", "").Replace(",", ""))).AppendFormat(EmailTemplate.FooterTemplate, email_host_name, EmailTemplate.CustomerCare)
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("email_end", "Xin cám ơn."))
                                        .Append("<br/>")
                                        .ToString();
                                }
                            }
                            //y/c out
                            if (is_out_early)
                            {
                                // Same structure as the late case, but driven by early_minutes and
                                // dated from the actual check-out time.
                                if (Convert.ToInt16(dtrHR_Timekeeping["early_minutes"]) > 0)
                                {
                                    work_date_sent = Convert.ToDateTime(dtrHR_Timekeeping["out_real"]);

                                    email_content = new StringBuilder()
                                        .AppendFormat(EmailTemplate.HoldingTemplate, GARRERIAMain.SystemVars["HoldingName"].ToString())
                                        .Append("<br/>")
                                        .Append("Dear ")
                                        .Append("<b>")
                                        .Append(dtrHR_Timekeeping["last_name"])
                                        .Append(" ")
                                        .Append(dtrHR_Timekeeping["first_name"])
                                        .Append("</b>,")
                                        .Append("<br/>")
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("early_on", "Bạn có lỗi về sớm vào ngày")).Append(" <b>")
                                        .Append(work_date_sent.ToString(SystemVar.DateFormatServer))
                                        .Append("</b> ")
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("with_an_unexpired_amount_of", "với số phút là"))
                                        .Append(" <b>")
                                        .Append(Convert.ToDecimal(dtrHR_Timekeeping["early_minutes"]).ToString("##,###"))
                                        .Append("</b> ")
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("per_row", "phút."))
                                        .Append("<br/>").Append(GARRERIAMain.ResourceManager.GetLocalizedText("email_footer", "Nếu có bất kỳ thắc mắc nào về email này xin vui lòng liên hệ".Replace(".", "").Replace(",", ""))).AppendFormat(EmailTemplate.FooterTemplate, email_host_name, EmailTemplate.CustomerCare)
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("email_end", "Xin cám ơn."))
                                        .Append("<br/>")
                                        .ToString();
                                }
                            }

                            // Matches when the fingerprint row count is even, e.g. 0, 2 or 4, and
                            // not when it is 1 or 3.
                            if ((is_forget)&&(Convert.ToInt16(dtrHR_Timekeeping["rows_finger_print"])%2==0))
                            {
                                // The date comes from work_date. The body shows that value in its
                                // raw ToString form and also shows work_date_back in dd/MM/yyyy
                                // form.
                                work_date_sent = Convert.ToDateTime(dtrHR_Timekeeping["work_date"]);

                                // Payment hours use "##,##", which prints no decimals, and a value
                                // of 0 prints nothing between the bold tags.
                                email_content = new StringBuilder()
                                        .AppendFormat(EmailTemplate.HoldingTemplate, GARRERIAMain.SystemVars["HoldingName"].ToString())
                                        .Append("<br/>")
                                        .Append("Dear ")
                                        .Append("<b>")
                                        .Append(dtrHR_Timekeeping["last_name"])
                                        .Append(" ")
                                        .Append(dtrHR_Timekeeping["first_name"])
                                        .Append("</b>,")
                                        .Append("<br/>")
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("forgetting_to_record_timekeeping_on_", ",  bạn đã quên chưm công vào ngày "))
                                        .Append(dtrHR_Timekeeping["work_date"].ToString())
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("its_timekeeping_status_is_displayed", " bảng công của bạn hiển thị như sau:"))
                                        .Append("<br />")
                                        .Append("<br />")
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("work_date", "Ngày làm việc"))
                                        .Append(" : <b>")
                                        .Append(Convert.ToDateTime(dtrHR_Timekeeping["work_date_back"]).ToString("dd/MM/yyyy"))
                                        .Append("</b>. <br />")
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("forgot_to_check_in", "Quên chấm công vào:"))
                                        .Append("<b>")
                                        .Append(dtrHR_Timekeeping["in_current"].ToString())
                                        .Append(" (In)</b>, ")
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("forgot_to_check_out", "Quên chấm công ra:"))
                                        .Append("<b>")
                                        .Append(dtrHR_Timekeeping["out_current"].ToString() )
                                        .Append(" (Out)</b>. <br\\>")
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("terms_of_work_levels", "Bậc công làm việc:"))
                                        .Append(" <b>")
                                        .Append(dtrHR_Timekeeping["level"].ToString()).Append("</b>.<br />")
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("number_of_payment_hours", "Số giờ tính lương:"))
                                        .Append(" <b>")
                                        .Append(Convert.ToDecimal(dtrHR_Timekeeping["computed"]).ToString("##,##"))
                                        .Append("</b>. ")
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("status", "Trạng thái:"))
                                        .Append(" <b>")
                                        .Append(dtrHR_Timekeeping["status_name"].ToString()) .Append("</b>. <br />")
                                        .Append("<br />").Append(GARRERIAMain.ResourceManager.GetLocalizedText("email_footer", "Nếu có bất kỳ thắc mắc nào về email này xin vui lòng liên hệ".Replace(".", "").Replace(",", ""))).AppendFormat(EmailTemplate.FooterTemplate, email_host_name, EmailTemplate.CustomerCare)
                                        .Append(GARRERIAMain.ResourceManager.GetLocalizedText("email_end", "Xin cám ơn."))
                                        .Append("<br/>")
                                        .ToString();
                            }

                            // Skipping here also skips the log save at the end of the row.
                            if (email_content.Length == 0)
                            {
                                continue;
                            }
#region send email

                            // The address and the recipient both come from temp_email, and only
                            // last_name is used as the display name.
                            String ListEmail = dtrHR_Timekeeping["temp_email"].ToString();
                            String to_email = dtrHR_Timekeeping["temp_email"].ToString();//to
                            String to_name = dtrHR_Timekeeping["last_name"].ToString();//to

                            if (ListEmail.Trim().Length > 5 && ListEmail.Contains("@") && !ListEmail.Trim().Contains(";"))
                            {
                                var list_cc_send_to_emp = string.Empty;
                                if (AllowEmailException) // gui email ngoai le
                                {
                                    if (ListEmail != null && dtbEmpPosition != null)
                                    {
                                        // Looks up the employee's exception position by employee
                                        // id; no match leaves the extra CC empty.
                                        DataRow Employee_Position = dtbEmpPosition.Rows.Find(new object[] { dtrHR_Timekeeping["employee_id"] });
                                        if (Employee_Position != null)
                                        {
                                            // The position's emails value becomes the extra CC
                                            // address, and type_email_name becomes its display
                                            // name.
                                            list_cc_send_to_emp = Employee_Position["emails"].ToString().Trim();
                                            list_cc = Employee_Position["type_email_name"].ToString().Trim();
                                        }
                                    }
                                }
                               
                                 MailMessage msg = new MailMessage();
                                // The sender address is the SMTP user name, so that setting must
                                // be a valid address or MailAddress throws and the error is not
                                // caught here.
                                msg.From = new MailAddress(UserName, email_host_name);

                                // When EmailTest holds one valid address, every notice goes there
                                // instead, still carrying the employee's name; otherwise the
                                // employee's own address is used.
                                if (GARRERIAMain.SystemVars["EmailTest"] != null)
                                {
                                    if (GARRERIAMain.SystemVars["EmailTest"].ToString().Trim().Length > 5 &&
                                         GARRERIAMain.SystemVars["EmailTest"].ToString().Contains("@") &&
                                         !GARRERIAMain.SystemVars["EmailTest"].ToString().Trim().Contains(";"))
                                    {
                                        // email test
                                        msg.To.Add(new MailAddress(GARRERIAMain.SystemVars["EmailTest"].ToString().Trim(), to_name));
                                    }
                                    else
                                    {
                                        msg.To.Add(new MailAddress(ListEmail, to_name));// to
                                    }
                                }
                                else
                                {
                                    msg.To.Add(new MailAddress(ListEmail, to_name));// to 
                                }

                                //kiem tra mail CC cua nhan vien
                                if (list_cc_send_to_emp.Trim().Length > 5 && list_cc_send_to_emp.Contains("@") && !list_cc_send_to_emp.Trim().Contains(";"))
                                {
                                   
                                    // Added only when the exception address passes the same
                                    // single-address test as the recipient.
                                    msg.CC.Add(new MailAddress(list_cc_send_to_emp, list_cc));//cc
                                }

                                // tao danh sach mail cc tu mang
                                foreach (string temp_emails_cc_ in list_email_cc_system)
                                {
                                    if (temp_emails_cc_.Trim().Length > 0)
                                    {
                                        if (temp_emails_cc_.Contains("@") && !temp_emails_cc_.Trim().Contains(";"))// cc trong chuoi dau ; ngan cach
                                        {
                                            // Each system CC address is also used as its own
                                            // display name.
                                            msg.CC.Add(new MailAddress(temp_emails_cc_, temp_emails_cc_));
                                        }
                                    }
                                }

                                //subject
                                msg.Subject = GARRERIAMain.ResourceManager.GetLocalizedText("hr_timekeeping", "Thông báo đi trễ, về sớm") + "- " + to_name + "-" + DateTime.Now.ToShortDateString();
                                //body
                                msg.Body = email_content;

                                // Always true here, so each logged body ends with "<br>".
                                var IsHTML = true;
                                // On this path the message built above is not sent. num_em_sent,
                                // list_sent and body_Internal change only when the send succeeds.
                                if (UseMailkit)
                                {
                                    // Any non-empty EmailTest value redirects the mail on this
                                    // path, without the format test applied to the SMTP recipient.
                                    string email_test = GARRERIAMain.SystemVars["EmailTest"] != null ? GARRERIAMain.SystemVars["EmailTest"].ToString().Trim() : string.Empty;
                                    string send_to = string.IsNullOrEmpty(email_test) ? ListEmail : email_test;
                                   // Subject and CC differ from the SMTP message: the subject
                                   // comes from ShowSubject, and only the exception address is
                                   // passed as CC, without the system CC list.
                                   bool IsSent= new Sys_SendMail(GARRERIAMain, send_to, EmailTemplate.ShowSubject("HR_TIMEKEEPING"), email_content) { list_cc = list_cc_send_to_emp }.Send_MailKit();
                                   if (IsSent)
                                   {
                                       num_em_sent = num_em_sent + 1;
                                       list_sent = (Convert.ToString(list_sent) + (dtrHR_Timekeeping["employee_id"] + "|"));
                                       body_Internal = EmailTemplate.Body_Mail_Loging(EmailTemplate.ShowSubject("HR_TIMEKEEPING"), to_email, "", email_content) + (IsHTML ? "<br>" : "; ");
                                   }
                                   else
                                   {
                                       // A failed MailKit send is recorded with fixed text and the
                                       // loop goes on to the next row.
                                       content_result = content_result +
                                           EmailTemplate.Result_Mail_Loging("", to_email, list_cc, "Email was not sent");
                                   }
                                }
                                else
                                {
                                    // A new client is built per row from the settings read before
                                    // the loop; a port of 0 or less leaves the client's default
                                    // port.
                                    SmtpClient smtpMail = new SmtpClient(smtpServer);
                                    smtpMail.UseDefaultCredentials = false;
                                    if (Port > 0) { smtpMail.Port = Port; }
                                    smtpMail.EnableSsl = EnableSsl;
                                    smtpMail.Timeout = Timeout;
                                    smtpMail.Credentials = new System.Net.NetworkCredential(UserName, PassWord);
                                    try
                                    {
                                        // The message is disposed right after a successful send;
                                        // the log call below still reads its recipient lists.
                                        smtpMail.Send(msg);
                                        msg.Dispose();
                                        num_em_sent = num_em_sent + 1;

                                        list_sent = (Convert.ToString(list_sent) + (dtrHR_Timekeeping["employee_id"] + "|"));

                                        // Set only after a successful send; only then is the row
                                        // logged below.
                                        body_Internal = EmailTemplate.Body_Mail_Loging(EmailTemplate.ShowSubject("HR_TIMEKEEPING"), to_email, "", email_content)+ (IsHTML ? "<br>" : "; ");
                                    }
                                    catch (SmtpException ex)
                                    {
                                        // An SMTP failure leaves the method. Later rows are not
                                        // processed, and the timekeeping save and result text are
                                        // skipped, but log saves already made for earlier rows
                                        // remain.
                                        throw new ApplicationException("SmtpException: " + ex.Message);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any other send error, such as a malformed address, is
                                        // recorded in the result text, and the loop continues.
                                        msg.Dispose();
                                        content_result = content_result +
                                       EmailTemplate.Result_Mail_Loging("", to_email, list_cc, ex.Message);
                                    }
                                }

                                //add log
                                if (body_Internal != string.Empty)
                                obj_log.Logging(work_date_sent, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, dtrHR_Timekeeping["employee_id"].ToString(), dtrHR_Timekeeping["temp_email"].ToString(), Hr_Notifications_Type.TIME_WORK, body_Internal, msg.To.ToList(), msg.CC.ToList(), msg.Bcc.ToList(), (short)3, (short)0, Guid.Parse(dtrHR_Timekeeping["employee_id"].ToString()));
#endregion send email
                            }
                            else
                            {
                                // Rows whose temp_email fails the single-address test are reported
                                // here and get no message.
                                content_result = content_result +
                                    EmailTemplate.Result_Mail_Loging("", to_email, list_cc, "Invalid email address");
                            }
                            // Saves the log after every row that built a body, including rows with
                            // a bad address or a failed send, so entries written so far persist
                            // even if a later row throws.
                            obj_log.UpdateData();
                        }
                    }

                    // The timekeeping table is saved only when at least one send succeeded.
                    if (num_em_sent > 0)
                    {
                        // Runs after the loop, once, so a run whose sends all failed leaves the
                        // timekeeping table unsaved.
                        UpdateData();
                    }
                    if (content_result.Length > 0)
                    {
                        // The header is added only when at least one failure was recorded, so a
                        // fully successful run returns an empty string.
                        content_result = EmailTemplate.Result_Mail_Log_Start() + content_result;
                    }
                    return content_result;
                }
            }
            // Reached only when the table is null or has no rows.
            return string.Empty;
        }
    }
}
