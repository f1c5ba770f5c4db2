/*
 * Sends timekeeping warning emails for the attendance rows already loaded in DataTable. It covers
 * late check-in, early check-out and missed punches, each only when its flag argument is set. SMTP
 * settings, test-mode redirection and fixed CC addresses come from SystemVars, and the direct
 * supervisor is optionally looked up per employee for CC. Each successful send marks its row in
 * memory. UpdateData then persists the marks and a Hr_Calculate_Timer_Log entry records the run.
 * Per-employee problems are collected into the returned string, while an SMTP failure saves
 * progress and throws.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Net;
using System.Net.Mail;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Text;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : ObjectBase
    {
        /// <summary>
        /// Gửi mail cảnh báo chấm vào muộn, ra sớm hoặc quên chấm công cho nhân viên
        /// </summary>
        /// <param name="list_sent">Danh sách nhân viên đã được gửi mail, mỗi nhân viên cách nhau dấu ";"</param>   
        /// <param name="num_em_sent">Số lượng nhân viên được gửi mail</param>
        public string Sent_Email(ref string list_sent, ref int num_em_sent, bool is_in_late, bool is_out_early, bool is_forget)
        {
            // With no table or no rows the method returns an empty string and leaves list_sent and
            // num_em_sent exactly as the caller passed them, because they are only reset inside.
            if (DataTable != null)
            {
                if (DataTable.Rows.Count > 0)
                {
                    // m_em_sent holds the last employee code that passed the warning check, so a
                    // following row for the same code is skipped; only repeats adjacent to that
                    // row are suppressed, which makes the result depend on row order.
                    string m_em_sent = string.Empty;
                    string m_em_name = string.Empty;
                    string m_supervisor_em_cc = string.Empty;
                    string m_supervisor_name_cc = string.Empty;
                    // Only the late and early branches overwrite this; the missed-punch branch
                    // formats work_date from the row instead.
                    DateTime m_do_work = DateTime.Today;
                    // Captured before any sending so the log entry can record how long the whole
                    // run took.
                    DateTime m_now = DateTime.Now;

                    string error_mess = string.Empty;

                    ///Số lượng nhân viên được gửi mail
                    num_em_sent = 0;
                    /// Danh sách nhân viên đã được gửi mail, mỗi nhân viên cách nhau dấu ";"
                    list_sent = string.Empty;

                    string emailHost = GARRERIAMain.SystemVars["email_host"].ToString();
                    string emailSend = GARRERIAMain.SystemVars["email_Send"].ToString();
                    // The password is stored encrypted under the email_Address key and decrypted
                    // here for the SMTP credential.
                    string emailPassword = Functions.Decrypt(GARRERIAMain.SystemVars["email_Address"].ToString());

                    // Convert.ToInt16 throws OverflowException for port values above 32767, and
                    // every conversion here throws if its setting is missing or not parseable.
                    int emailPort = Convert.ToInt16(GARRERIAMain.SystemVars["email_port"].ToString());
                    int emailTimeout = Convert.ToInt32(GARRERIAMain.SystemVars["email_timeout"].ToString());
                    bool emailEnableSsl = Convert.ToBoolean(GARRERIAMain.SystemVars["email_enableSsl"].ToString());

                    string emailDisplayName = GARRERIAMain.SystemVars["email_display_name"].ToString();
                    // When this setting holds something shaped like an address, every message is
                    // redirected to it instead of the employee.
                    string is_test_mode = GARRERIAMain.SystemVars["testmode"].ToString();

                    string email_addres_cc = GARRERIAMain.SystemVars["email_address_cc"].ToString();
                    // Split keeps empty pieces, so "a@x;;b@y" yields three entries; blanks are
                    // filtered in the CC loop below.
                    string[] arr_email_addres_cc = email_addres_cc.Split(new char[] { ';' });

                    // Convert.ToBoolean accepts only "True" or "False" (case-insensitive), so any
                    // other text throws FormatException before any mail is sent.
                    bool is_cc_superior = Convert.ToBoolean(GARRERIAMain.SystemVars["is_cc_superior"].ToString());

                    #region Lấy thông tin quản lý trực tiếp của nhân viên
                    DataTable dt_config = null;
                    if (is_cc_superior)
                    {
                        // Joins each employee active on Work_Date to its department through
                        // system_parent_id and takes that department's direct-supervisor email and
                        // name.
                        string strSQLConfig = "SELECT e.em_code, d.em_supervisor_direct_email AS superior_email, d.em_supervisor_direct_name AS superior_name"
                                              + " FROM HRM_Employee e WITH (NOLOCK) INNER JOIN HRM_Department d WITH (NOLOCK) ON d.system_id = e.system_parent_id"
                                              + " WHERE e.date_start <= " + GARRERIAMain.BuildParameterName("work_date")
                                              + " AND (e.date_end IS NULL OR e.date_end >= " + GARRERIAMain.BuildParameterName("work_date")
                                              + ")";
                        DbCommand cmdConfig = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLConfig);

                        GARRERIAMain.DbMain.AddInParameter(cmdConfig, "work_date", DbType.DateTime, Work_Date);
                        dt_config = GARRERIAMain.DbMain.LoadDataTable(cmdConfig, "tblSuperior");
                        // The key on em_code lets Rows.Find look up the supervisor per employee;
                        // setting it fails if the query returns the same em_code twice.
                        dt_config.PrimaryKey = new DataColumn[] { dt_config.Columns["em_code"] };
                    }

                    #endregion

                    foreach (DataRow dr in DataTable.Rows)
                    {
                        // Rows already marked as sent, in an earlier run or earlier in this loop,
                        // are never mailed again.
                        if (Convert.ToInt16(dr["is_email_sent"]) == 0)
                        {
                            if (dr["em_code"].ToString() != m_em_sent)
                            {
                                string subject = string.Empty;

                                // The checks run in priority order, so a row flagged both late and
                                // early only produces the late warning.
                                if (is_in_late && Convert.ToInt16(dr["in_late"]) == 1)
                                {
                                    m_do_work = Convert.ToDateTime(dr["do_work"]);

                                    subject = emailDisplayName.ToString() + " " + GARRERIAMain.ResourceManager.GetLocalizedText("chamcong_dimuon", "Bạn chấm công đi muộn ngày")
                                                        + " " + m_do_work.ToString("dd/MM/yyyy") + " thời gian chấm công vào muộn " + Convert.ToDecimal(dr["num_late"]).ToString("n0") + " phút";
                                }
                                else if (is_out_early && Convert.ToInt16(dr["out_early"]) == 1)
                                {
                                    m_do_work = Convert.ToDateTime(dr["do_work"]);

                                    subject = emailDisplayName.ToString() + " " + GARRERIAMain.ResourceManager.GetLocalizedText("chamcong_dira", "Bạn chấm công ra ngày")
                                                    + " " + m_do_work.ToString("dd/MM/yyyy") + " thời gian chấm công ra sớm " + Convert.ToDecimal(dr["num_out_early"]).ToString("n0") + " phút";
                                }
                                else if (is_forget && Convert.ToInt16(dr["is_miss_log"]) % 2 > 0)
                                {
                                    subject = emailDisplayName.ToString() + " " + GARRERIAMain.ResourceManager.GetLocalizedText
                                                    ("canhbaoquenchamcong", "Hệ thống chấm công ghi nhận bạn chưa chấm công ra")
                                                    + " " + dr["shift_name"].ToString() + " ngày " + Convert.ToDateTime(dr["work_date"]).ToString("dd/MM/yyyy");
                                }
                                else
                                {
                                    // Skipping here leaves m_em_sent unchanged, so a non-matching
                                    // row does not break the duplicate check for the next row.
                                    continue;
                                }

                                // Set before the address is validated, so an employee with a bad
                                // address is reported once, not once per adjacent row.
                                m_em_sent = dr["em_code"].ToString();
                                m_em_name = dr["em_name"].ToString();
                                string m_em_email = dr["email_direct_management"].ToString();

                                // An address counts as usable only if it is non-blank, contains
                                // "@" and, after trimming, has no spaces.
                                if (m_em_email.Trim().Length > 0 && m_em_email.Contains("@") && !m_em_email.Trim().Contains(" "))
                                {
                                    if (is_cc_superior && dt_config != null)
                                    {
                                        // Cleared for every employee so the previous employee's
                                        // supervisor is not copied when this one has no match.
                                        m_supervisor_em_cc = string.Empty;
                                        m_supervisor_name_cc = string.Empty;

                                        DataRow rSuperior = dt_config.Rows.Find(m_em_sent);
                                        if (rSuperior != null)
                                        {
                                            m_supervisor_em_cc = rSuperior["superior_email"].ToString().Trim();
                                            m_supervisor_name_cc = rSuperior["superior_name"].ToString().Trim();
                                        }
                                    }

                                    MailMessage mail = new MailMessage();

                                    mail.From = new MailAddress(emailSend, emailDisplayName);

                                    #region Email receiver
                                    // In test mode the employee and supervisor are not addressed;
                                    // the fixed CC list below is still applied.
                                    if (is_test_mode.Trim().Length > 0 && is_test_mode.Contains("@") && !is_test_mode.Trim().Contains(" "))
                                    {
                                        mail.To.Add(new MailAddress((is_test_mode.Trim()), m_em_name));
                                    }
                                    else
                                    {
                                        mail.To.Add(new MailAddress(m_em_email, m_em_name));

                                        // The supervisor address gets the same blank, "@" and
                                        // space checks as the employee address; failing it
                                        // silently drops the CC.
                                        if (m_supervisor_em_cc.Trim().Length > 0)
                                        {
                                            if (m_supervisor_em_cc.Contains("@"))
                                            {
                                                if (!m_supervisor_em_cc.Trim().Contains(" "))
                                                {
                                                    mail.CC.Add(new MailAddress(m_supervisor_em_cc, m_supervisor_name_cc));
                                                }
                                            }
                                        }
                                    }
                                    #endregion

                                    #region Email CC Receiver
                                    if (arr_email_addres_cc != null && arr_email_addres_cc.Length > 0)
                                    {

                                        foreach (string s in arr_email_addres_cc)
                                        {
                                            if (s.Trim().Length > 0)
                                            {
                                                if (s.Contains("@"))
                                                {
                                                    if (!s.Trim().Contains(" "))
                                                    {
                                                        // The fixed CC addresses have no names, so each
                                                        // address doubles as its display name.
                                                        mail.CC.Add(new MailAddress(s, s));
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    #endregion

                                    // The localized text may use {0}, {1} and {2} for name,
                                    // separator and code; the fallback has no placeholders, so it
                                    // becomes just "Kiểm tra chấm công".
                                    mail.Subject = string.Format(
                                        GARRERIAMain.ResourceManager.GetLocalizedText("tb_check_timekeeping", "Kiểm tra chấm công"),
                                         m_em_name, " - ", m_em_sent);

                                    // The warning text built above, despite its variable name,
                                    // becomes the message body.
                                    mail.Body = subject;

                                    SmtpClient smtp = new SmtpClient(emailHost);
                                    smtp.UseDefaultCredentials = false;
                                    // A port of 0 or less keeps SmtpClient's default port.
                                    if (emailPort > 0)
                                    {
                                        smtp.Port = emailPort;
                                    }

                                    smtp.EnableSsl = emailEnableSsl;
                                    // SmtpClient.Timeout is in milliseconds, so the setting must
                                    // be given in milliseconds.
                                    smtp.Timeout = emailTimeout;
                                    smtp.Credentials = new NetworkCredential(emailSend, emailPassword);

                                    try
                                    {
                                        smtp.Send(mail);

                                        mail.Dispose();

                                        num_em_sent = num_em_sent + 1;
                                        list_sent = list_sent + m_em_sent + ": " + m_em_email + ";";

                                        // Marking the row and calling EndEdit only changes the
                                        // in-memory table; nothing is persisted until UpdateData
                                        // runs.
                                        dr["is_email_sent"] = 1;
                                        // EndEdit commits the change to the row's current version,
                                        // so UpdateData later sees it as a modified row.
                                        dr.EndEdit();

                                    }
                                    catch (System.Net.Mail.SmtpException ex)
                                    {
                                        // An SMTP failure aborts the whole run: rows already
                                        // marked as sent in memory are saved first, so those
                                        // employees are not mailed again on the next run.
                                        if (num_em_sent > 0)
                                        {
                                            UpdateData();
                                        }
                                        // Throwing ends the loop, so the remaining rows are not
                                        // processed and no log entry is written for this run.
                                        throw new System.ApplicationException("Gửi mail thất bại: " + ex.Message);
                                    }
                                    catch (Exception ex)
                                    {
                                        mail.Dispose();
                                        // Other failures, such as an address MailAddress cannot
                                        // parse, are recorded and the loop moves to the next row.
                                        error_mess = error_mess + m_em_sent + " - " + m_em_name + " <" + m_em_email + ">: " + "Error (Problem): " + ex.Message + ";";
                                    }
                                }
                                else
                                {
                                    // Rows whose address fails the shape check are reported here,
                                    // and nothing is sent for them.
                                    error_mess = error_mess + m_em_sent + " - " + m_em_name + " - Email không hợp lệ: " + m_em_email + ";";
                                }
                            }
                        }
                    }

                    // Persistence and logging happen only when at least one message went out, so a
                    // run with only errors changes nothing in storage.
                    if (num_em_sent > 0)
                    {
                        UpdateData();
                        Hr_Calculate_Timer_Log hcl = new Hr_Calculate_Timer_Log(GARRERIAMain, true);

                        // The log records start and end time, client machine and IP, and the
                        // Day_Start weekday and date followed by the sent count and list.
                        hcl.Logging(m_now, DateTime.Now,
                                       GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP,
                                       "email Error", string.Empty, string.Empty, Day_Start.DayOfWeek.ToString() + "," + Day_Start.ToString("dd/MM/yyyy") + Environment.NewLine + "Number email Sent" + "," + num_em_sent + ";" + list_sent);

                        // The log object has its own UpdateData, so the entry is saved separately
                        // from the timekeeping rows.
                        hcl.UpdateData();
                    }


                    if (error_mess.Length > 0)
                    {
                        // The prefix is added only when there is at least one error.
                        error_mess = "Lỗi: " + error_mess;
                    }

                    // An empty string tells the caller that every matching row was handled without
                    // error.
                    return error_mess;
                }
            }
            return string.Empty;
        }
    }
}
