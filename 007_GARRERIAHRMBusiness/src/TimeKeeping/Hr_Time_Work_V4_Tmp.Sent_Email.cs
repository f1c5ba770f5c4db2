/*
 * Sends one notice e-mail per employee row in the object's DataTable for a late arrival, an early
 * leave or a forgotten punch, and records each successful send in a notifications log. Mail
 * settings, the template, the forward address and the CC lists are read from
 * GARRERIAMain.SystemVars before the loop. Each row then picks at most one violation, builds a
 * body from the template, Constants markers and resource strings, resolves its recipients, and
 * sends through either Sys_SendMail.Send_MailKit or an SmtpClient. Sent counts and employee codes
 * go back through the ref parameters, and failures are collected into the returned string. The log
 * table is saved per processed row, and this table is saved when any mail went out.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Net;
using System.Net.Mail;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        /// <summary>
        /// Gui mail
        /// </summary>
        /// <param name="list_sent"></param>
        /// <param name="num_em_sent"></param>
        /// <param name="is_in_late"></param>
        /// <param name="IsSendAgain"></param>
        /// <returns></returns>
        public string Sent_Email(ref string list_sent, ref Int32 num_em_sent, bool is_in_late, bool is_out_early, bool is_forget, bool IsSendAgain)
        {
            // With no DataTable or no rows the method returns an empty string and leaves list_sent
            // and num_em_sent as the caller passed them; they are reset only once rows exist.
            if (DataTable != null)
            {
                if (DataTable.Rows.Count > 0)
                {
                    bool useMailKit = false;
                    try
                    {
                        // The empty catch swallows a missing or unreadable SEND_MAIL_USE_MAILKIT
                        // setting, so useMailKit stays false and mail then goes through
                        // SmtpClient.
                        useMailKit = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemConsts.SEND_MAIL_USE_MAILKIT].ToString());
                    }
                    catch { }
                    // Its table is passed to check_had_log and is written through Logging and
                    // UpdateData during the loop.
                    Hr_Notifications_Log notifications = new Hr_Notifications_Log(GARRERIAMain);
                    // Keying the log table on type, ref, for_date and emp code lets rows be found
                    // by that combination; setting the key throws if the table already holds two
                    // rows with the same combination.
                    notifications.DataTable.PrimaryKey = new DataColumn[] { notifications.DataTable.Columns["type"] 
                                                                            ,notifications.DataTable.Columns["ref"]
                                                                            ,notifications.DataTable.Columns["for_date"]
                                                                            ,notifications.DataTable.Columns[Hr_Work_Rule.fields.emp_code]
                                                                          };
                    DateTime tod = Functions.GetShortDateTimeServer(GARRERIAMain);
                    // Cuts the server time to midnight, e.g. 14:35 becomes 00:00 of the same day,
                    // so every row in this run is checked and logged under the same date value.
                    tod = new DateTime(tod.Year, tod.Month, tod.Day);
                    DateTime for_date = tod;
                    string ttu = string.Empty;
                    string tte = string.Empty;
                    string cc = string.Empty;
                    string empNameCC = string.Empty;
                    string sentStatus = string.Empty;
                    DateTime updated = DateTime.Today;
                    DateTime curDT = DateTime.Now;
                    string tab = "";
                    string ERROR_SENDING_MAIL = "";
                    num_em_sent = 0;
                    // list_sent starts from ID.LIST_EMPTY and grows by "code,address," for every
                    // delivered mail.
                    list_sent = ID.LIST_EMPTY;
                    // These settings are read once, before the loop, so every row in the run uses
                    // the same server, sender and template.
                    string sysMailServer = GARRERIAMain.SystemVars[SystemConsts.SEND_MAIL_SERVER_NAME].ToString();
                    string sysMailFrom = GARRERIAMain.SystemVars[SystemConsts.SEND_MAIL_MAIL_FROM].ToString();
                    // The decrypted password is used only for the SmtpClient credentials.
                    string sysMailPwd = Functions.Decrypt(GARRERIAMain.SystemVars[SystemConsts.SEND_MAIL_PASSWORD].ToString());
                    // Convert.ToInt16 throws OverflowException for a configured port above 32767;
                    // a port of 0 or less keeps the SmtpClient default.
                    int sysMailPort = Convert.ToInt16(GARRERIAMain.SystemVars[SystemConsts.SEND_MAIL_SERVER_PORT].ToString());
                    int sysMailTimeout = Convert.ToInt32(GARRERIAMain.SystemVars[SystemConsts.SEND_MAIL_TIMEOUT].ToString());
                    bool sysMailUseSSL = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemConsts.SEND_MAIL_USE_SSL]);
                    string sendMailTemplate = GARRERIAMain.SystemVars[SystemConsts.SEND_MAIL_WORKING_TIME_TEMPLATE].ToString();
                    string sendMailForward = GARRERIAMain.SystemVars[SystemConsts.SEND_MAIL_WORKING_TIME_SUBJECT].ToString();
                    
                    // Convert.ToBoolean on a null setting gives false, so a missing
                    // TIME_SEND_EMAIL_CC turns the per-employee CC lookup off.
                    bool isSendEmailCC = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemConsts.TIME_SEND_EMAIL_CC]);
                    string empMailCCConfig = GARRERIAMain.SystemVars[SystemConsts.EMP_EMAIL_CC]?.ToString();

                    // A null EMP_EMAIL_CC setting leaves splitted null; an empty one yields a
                    // single blank entry that is filtered out at 210.
                    var splitted = empMailCCConfig?.Split(
                     new char[]
                     {
                        Constants.COMMA
                     });
                    // Nếu cần, lấy ánh xạ tên hiển thị đến email
                    DbCommand cmd;
                    DataTable tableEmailEmp = null;
                    if (isSendEmailCC)
                    {
                        // One query covers the whole run. It returns each employee with a non-null
                        // company e-mail from rpt_Time_Work_By_Emp for Day_Start, and rows are
                        // later looked up by emp code instead of being queried one at a time.
                        string SQL = "SELECT [" + HR_Employee.fields.email_company + "] AS [email]"
                        + ", ISNULL([" + HR_Employee.fields.full_name + "], '') AS [full_name]"
                        + ", [" + Hr_Work_Rule.fields.emp_code + "]"
                        + " FROM rpt_Time_Work_By_Emp(@for_date)"
                        + " WHERE [" + HR_Employee.fields.email_company + "] IS NOT NULL"
                        + " ORDER BY [" + HR_Employee.fields.cost_code + "]";
                                    
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "for_date", DbType.Date, Day_Start);
                        tableEmailEmp = GARRERIAMain.DbMain.LoadDataTable(cmd, "tb_user_email");
                        // Rows.Find below relies on this emp code key; setting it throws if the
                        // query returns the same code twice.
                        tableEmailEmp.PrimaryKey = new DataColumn[] { tableEmailEmp.Columns[Hr_Work_Rule.fields.emp_code] };
                    }

                    foreach (DataRow dr in DataTable.Rows)
                    {
                        // A row is processed when check_had_log returns false for the TIME_WORK
                        // type, this emp_id and for_date, or when IsSendAgain forces a resend of
                        // rows that were already logged.
                        if (check_had_log(notifications.DataTable, Hr_Notifications_Type.TIME_WORK, dr[Hr_Work_Rule.fields.emp_id], for_date) == false || IsSendAgain == true)
                        {
                            string mailBody = string.Empty;
                            // The three checks run in order, so a row flagged both late and early
                            // gets only the late notice; each check also needs its caller switch
                            // on. The body is the template, then the violation date from chk_date
                            // as dd/MM/yyyy, then late_time formatted with #0.#0, e.g. 1.5 becomes
                            // 1.50.
                            if (is_in_late && Convert.ToInt16(dr[Hr_Work_Rule.fields.is_in_late]) == 1)
                            {
                                //ngay vi pham
                                updated = Convert.ToDateTime(dr[Hr_Work_Rule.fields.chk_date]);
                                mailBody = string.Join(Constants.NEW_LINE, new string[]
                                {
                                sendMailTemplate.ToString(),
                                Constants.DIV_BEGIN,
                                Constants.SIGN_STX,
                                Constants.SIGN_STX,
                                Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + GARRERIAMain.ResourceManager.GetString("id_145") + Constants.SIGN_TWODOT,
                                Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + updated.ToString("dd/MM/yyyy"),
                                Constants.DIV_END,
                                Constants.DIV_BEGIN,
                                Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + GARRERIAMain.ResourceManager.GetString("id_276") + Constants.SIGN_TWODOT,
                                Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Convert.ToDecimal(dr[Hr_Work_Rule.fields.late_time]).ToString("#0.#0"),
                                Constants.DIV_END
                                });
                            }
                            else if (is_out_early && Convert.ToInt16(dr[Hr_Work_Rule.fields.is_out_early]) == 1)
                            {
                                //ngay vi pham
                                updated = Convert.ToDateTime(dr[Hr_Work_Rule.fields.chk_date]);
                                // Same layout as the late notice, but the second block shows
                                // resource id_277 and out_early_time.
                                mailBody = string.Join(Constants.NEW_LINE, new string[]
                                 {
                                    sendMailTemplate.ToString(),
                                    Constants.DIV_BEGIN,
                                    Constants.SIGN_STX,
                                    Constants.SIGN_STX,
                                    Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + GARRERIAMain.ResourceManager.GetString("id_145") + Constants.SIGN_TWODOT,
                                    Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + updated.ToString("dd/MM/yyyy"),
                                    Constants.DIV_END,
                                    Constants.DIV_BEGIN,
                                    Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + GARRERIAMain.ResourceManager.GetString("id_277") + Constants.SIGN_TWODOT,
                                    Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Convert.ToDecimal(dr[Hr_Work_Rule.fields.out_early_time]).ToString("#0.#0"),
                                    Constants.DIV_END
                                 });
                            }
                            else if (is_forget && Convert.ToInt16(dr[Hr_Work_Rule.fields.is_forget]) != 0 && Convert.ToInt16(dr[Hr_Work_Rule.fields.is_forget]) % 3 == 0)
                            {
                                //ngay vi pham
                                updated = Convert.ToDateTime(dr[Hr_Work_Rule.fields.chk_date]);
                                // Reached only when is_forget is a nonzero multiple of 3, e.g. 3
                                // or 6 builds a notice while 1, 2 or 4 skip the row; the second
                                // block shows forget_code and forget_time in 24-hour HH:mm:ss.
                                mailBody = string.Join(Constants.NEW_LINE, new string[]
                                 {
                                    sendMailTemplate.ToString(),
                                    Constants.DIV_BEGIN,
                                    Constants.SIGN_STX,
                                    Constants.SIGN_STX,
                                    Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + GARRERIAMain.ResourceManager.GetString("id_145") + Constants.SIGN_TWODOT,
                                    Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + updated.ToString("dd/MM/yyyy"),
                                    Constants.DIV_END,
                                    Constants.DIV_BEGIN,
                                    Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + GARRERIAMain.ResourceManager.GetString("id_746") + Constants.SIGN_TWODOT,
                                    Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + dr[Hr_Work_Rule.fields.forget_code],
                                    Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Constants.SIGN_SPACE + Convert.ToDateTime(dr[Hr_Work_Rule.fields.forget_time]).ToString("HH:mm:ss"),
                                    Constants.DIV_END
                                 });
                            }
                            else
                            {
                                // A row with no selected violation skips everything below,
                                // including the log save for that row.
                                continue;
                            }

                            ttu = dr[Hr_Work_Rule.fields.emp_code].ToString();
                            tte = dr[Hr_Work_Rule.fields.emp_name].ToString();
                            tab = dr[Hr_Work_Rule.fields.email_company].ToString();
                            // An address counts as usable when it is not blank, contains
                            // Constants.SIGN_ENTER_CODE and has no space after trimming; the same
                            // test is applied to the forward address and every CC entry.
                            if (tab.Trim().Length > 0 && tab.Contains(Constants.SIGN_ENTER_CODE) && tab.Trim().Contains(Constants.SIGN_SPACE) == false)
                            {
                                //---Create address
                                MailMessage msg;
                                // cc, empNameCC and sentStatus are reset for each row so that a
                                // previous employee's CC or Sent status cannot carry over.
                                cc = string.Empty;
                                empNameCC = string.Empty;
                                sentStatus = string.Empty;
                                if (isSendEmailCC)
                                {
                                    if (tableEmailEmp != null)
                                    {
                                        // When no row matches, cc and empNameCC stay empty.
                                        DataRow drr = tableEmailEmp.Rows.Find(new object[] { ttu });
                                        if (drr != null)
                                        {
                                            cc = drr["email"].ToString().Trim();
                                            empNameCC = drr["full_name"].ToString().Trim();
                                        }
                                    }
                                }
                                msg = new MailMessage();
                                // The template text also serves as the sender's display name.
                                msg.From = new MailAddress(sysMailFrom, sendMailTemplate);
                                // A valid forward address replaces the employee as the only To
                                // recipient while keeping the employee's name as display name, and
                                // the per-employee cc is then not added.
                                if (sendMailForward.Trim().Length > 0 && sendMailForward.Contains(Constants.SIGN_ENTER_CODE) && sendMailForward.Trim().Contains(Constants.SIGN_SPACE) == false)
                                {
                                    msg.To.Add(new MailAddress(sendMailForward.Trim(), tte));
                                }
                                else
                                {
                                    msg.To.Add(new MailAddress(tab, tte));
                                    //---Add CC
                                    if (cc.Trim().Length > 0 && cc.Contains(Constants.SIGN_ENTER_CODE) && cc.Trim().Contains(Constants.SIGN_SPACE) == false)
                                    {
                                        msg.CC.Add(new MailAddress(cc, empNameCC));
                                    }
                                }
                                // Each valid entry of the configured EMP_EMAIL_CC list is added as
                                // CC, with the address used as its own display name.
                                if (splitted?.Length > 0)
                                {
                                    foreach (var email in splitted)
                                    {
                                        if (email.Trim().Length > 0 && email.Contains(Constants.SIGN_ENTER_CODE) && email.Trim().Contains(Constants.SIGN_SPACE) == false)
                                        {
                                            msg.CC.Add(new MailAddress(email, email));
                                        }
                                    }
                                }
                                // The subject is the resource text followed by the employee name,
                                // Constants.DASH and the emp code.
                                msg.Subject = string.Concat(new string[]{
                                                     GARRERIAMain.ResourceManager.GetString("time_work_mail_subject"),
                                                     tte,
                                                     Constants.DASH,
                                                     ttu
                                                });

                                msg.Body = mailBody;
                                // On this path the message goes out through Sys_SendMail with the
                                // forward address, or the employee's address when no forward is
                                // set, plus cc. The configured CC list is not added here.
                                if (useMailKit)
                                {
                                    // sendMailForward is used whenever it is non-empty, without
                                    // the address test applied above; the subject passed here is
                                    // the resource text alone, without name and code.
                                    string mailForward = string.IsNullOrEmpty(sendMailForward) ? tab : sendMailForward;

                                   bool isSent = new Sys_SendMail(GARRERIAMain, mailForward, GARRERIAMain.ResourceManager.GetString("time_work_mail_subject"), mailBody)
                                    {
                                        list_cc = cc
                                    }.Send_MailKit(useMailKit ? true : false);
                                    // A false return adds an error entry with no exception
                                    // message, and no log entry follows for that row.
                                    if (isSent)
                                    {
                                        num_em_sent = num_em_sent + 1;
                                        list_sent = string.Concat(new string[] { list_sent, ttu, Constants.COMMA.ToString(), tab, Constants.COMMA.ToString() });
                                        sentStatus = "Sent";
                                    }
                                    else
                                    {
                                        ERROR_SENDING_MAIL = string.Concat(new string[] { ERROR_SENDING_MAIL, ttu, Constants.DASH, tte, Constants.COMMA.ToString(), tab, Constants.COMMA.ToString() });
                                    }
                                }
                                else
                                {
                                    // A new SmtpClient is built for each mail from the settings
                                    // read before the loop; Timeout is in milliseconds.
                                    SmtpClient mClient = new SmtpClient(sysMailServer);

                                    mClient.UseDefaultCredentials = false;
                                    if (sysMailPort > 0)
                                    {
                                        mClient.Port = sysMailPort;
                                    } 
                                    mClient.EnableSsl =  sysMailUseSSL;
                                    mClient.Timeout = sysMailTimeout;
                                    mClient.Credentials = new NetworkCredential(sysMailFrom, sysMailPwd);
                                    try
                                    {
                                        // The count, list_sent and sentStatus change only after
                                        // Send returns, so a failed send leaves them as they were.
                                        mClient.Send(msg);
                                        msg.Dispose();
                                        num_em_sent = num_em_sent + 1;
                                            list_sent = string.Concat(new string[]
                                            { list_sent
                                            , ttu
                                            , Constants.COMMA.ToString()
                                            , tab
                                            , Constants.COMMA.ToString() });
                                        sentStatus = "Sent";

                                    }
                                    catch (SmtpException ex)
                                    {
                                        // An SmtpException becomes an ApplicationException that
                                        // leaves the method. Remaining rows are not processed, and
                                        // neither notifications.UpdateData for this row nor
                                        // this.UpdateData runs. The ref values already hold what
                                        // was sent so far.
                                        throw new ApplicationException("SmtpException has occured: " + ex.Message);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any other exception only appends
                                        // "code-name,address,message," to the error text, and the
                                        // loop moves on to the next row.
                                        msg.Dispose();
                                        ERROR_SENDING_MAIL = string.Concat(new string[]
                                            { ERROR_SENDING_MAIL
                                                , ttu
                                                , Constants.DASH
                                                , tte
                                                , Constants.COMMA.ToString()
                                                , tab
                                                , Constants.COMMA.ToString()
                                                , ex.Message
                                                , Constants.COMMA.ToString() });
                                    }
                                }
                                // The log entry is written only after a successful send on either
                                // path, with the recipients collected in msg at that point.
                                if (sentStatus == "Sent")
                                notifications.Logging(for_date, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, dr[Hr_Work_Rule.fields.emp_code].ToString(), dr[Hr_Work_Rule.fields.emp_name].ToString(), Hr_Notifications_Type.TIME_WORK,
                                    string.Concat(sentStatus, Constants.DOUBLE_VERTICAL_BAR, msg.Subject), msg.To.ToList(), msg.CC.ToList(), msg.Bcc.ToList(), Convert.ToInt16(Hr_Notifications_Status.IS_SUCCESS), Convert.ToInt16(Hr_Notifications_Status.NONE), new Guid(dr[Hr_Work_Rule.fields.emp_id].ToString()));
                            }
                            else
                            {
                                // A row whose company e-mail fails the address test becomes an
                                // error entry, and nothing is sent or logged for it.
                                ERROR_SENDING_MAIL = string.Concat(new string[]
                                    { ERROR_SENDING_MAIL
                                            , ttu
                                            , Constants.DASH
                                            , tte
                                            , Constants.COMMA.ToString()
                                            , tab
                                            , Constants.COMMA.ToString() });
                            }
                            // The log table is saved once per processed row, whether or not the
                            // send succeeded.
                            notifications.UpdateData();
                        }
                    }

                    if (num_em_sent > 0)
                    {
                        // The working table is saved only when at least one mail went out.
                        this.UpdateData();
                    }
                    if (ERROR_SENDING_MAIL.Length > 0)
                    {
                        // The resource id_778 text is prefixed only when at least one error entry
                        // exists, so a run where every mail succeeds returns an empty string.
                        ERROR_SENDING_MAIL = string.Concat(GARRERIAMain.ResourceManager.GetString("id_778"), ERROR_SENDING_MAIL);
                    }
                    return ERROR_SENDING_MAIL;
                }
            }
            return String.Empty;
        }
    }
}
