/*
 * Sends attendance notice emails for the rows in the class's DataTable and marks each mailed row
 * so it is not mailed again. Sent_Email reads SMTP and routing settings from
 * GARRERIAMain.SystemVars. It can also load a manager table for Day_Start to supply a CC address.
 * It then walks the rows, building one body per row from the late-arrival, early-leave or
 * forgotten-swipe columns, in that order of priority. Each successful send sets the row's
 * InOut_Flag to 1, and if anything was sent the edits go to UpdateData and the run is logged
 * through Hr_Calculate_Timer_Log. Failures are collected into the returned text, except SMTP
 * errors, which end the run.
 */
#region namespace

using HtmlAgilityPack;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Net;
using System.Net.Mail;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Security.Cryptography;

#endregion namespace
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3_1 : ObjectBase
    {

        /// <summary>
        /// Returns an empty string when there is nothing to process or every notice was mailed;
        /// otherwise it returns the failures prefixed with "Unsuccessful delivery". The ref
        /// parameters report what was sent, and the three flags choose which notice kinds are
        /// checked.
        /// </summary>
        public string Sent_Email(ref string list_sent, ref int num_em_sent, bool is_in_late, bool is_out_early, bool is_forget)
        {
            if (DataTable != null)
            {
                if (DataTable.Rows.Count > 0)
                {
                    // Holds the code of the last employee a notice was built for. Rows are skipped
                    // while their code matches it, so only adjacent rows of one employee collapse
                    // into one mail.
                    string Employee_Code_Son = string.Empty;
                    string Employee_Name = string.Empty;
                    string Email_Employee = string.Empty;
                    string Email_CC_Employee = string.Empty;
                    string Employee_Name_CC = string.Empty;
                    DateTime Period_Day = DateTime.Today;
                    // Captured before any mail is sent so the run log at the end covers the whole
                    // duration.
                    DateTime date_time_start = DateTime.Now;
                    string mess_err = "";

                    num_em_sent = 0;
                    list_sent = "NotificationEmailHasBeenSent";

                    string email_host = ((object)GARRERIAMain.SystemVars["email_host"]).ToString();
                    string Email_Address = ((object)GARRERIAMain.SystemVars["Email_Address"]).ToString();

                    // The stored password goes through Functions.Decrypt and is used only as the
                    // SMTP credential below.
                    string Email_Pass = Functions.Decrypt(((object)GARRERIAMain.SystemVars["Email_Pass"]).ToString());
                    // Convert.ToInt16 throws OverflowException for values above 32767. A value of
                    // zero or below leaves the client on its default port further down.
                    int email_port = Convert.ToInt16(((object)GARRERIAMain.SystemVars["email_port"]).ToString());
                    // Passed straight to SmtpClient.Timeout, which counts milliseconds.
                    int email_time_out = Convert.ToInt32(((object)GARRERIAMain.SystemVars["email_time_out"]).ToString());
                    bool email_ssl = Convert.ToBoolean(((object)GARRERIAMain.SystemVars["email_ssl"]).ToString());
                    string Email_Name_Admin = ((object)GARRERIAMain.SystemVars["Email_Name_Admin"]).ToString();
                    string Email_To_Redirect = ((object)GARRERIAMain.SystemVars["Email_To_Redirect"]).ToString();
                    string Email_CC_Admin = ((object)GARRERIAMain.SystemVars["Email_CC_Admin"]).ToString();
                    string[] Col_Email_CC = Email_CC_Admin.Split(';');


                    // When true, each employee's manager from Hr_Department_Manager for Day_Start
                    // is added as a CC address.
                    bool use_har_notification = Convert.ToBoolean(((object)GARRERIAMain.SystemVars["use_har_notification"]).ToString());
                    DataTable Dt_Swipe_Data = new DataTable();
                    if (use_har_notification)
                    {
                        string cmd_txt = 
                            "Select Employee_Code,Employee_Name,Manager_Mail,Manager_Name,Period_Day\r\n" +
                            "From Hr_Department_Manager\r\n" +
                            "Where Period_Day = " + GARRERIAMain.BuildParameterName("Period_Day");
                        DbCommand cmd_Select_Data = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_txt);
                        GARRERIAMain.DbMain.AddInParameter(cmd_Select_Data, "Period_Day", DbType.DateTime, Day_Start);
                        Dt_Swipe_Data = GARRERIAMain.DbMain.LoadDataTable(cmd_Select_Data, "Select_Data");
                        // Keying on Employee_Code lets Rows.Find look up a manager inside the
                        // loop. Setting the key throws if the query returned the same or a null
                        // Employee_Code twice for that day.
                        Dt_Swipe_Data.PrimaryKey = new DataColumn[] { Dt_Swipe_Data.Columns["Employee_Code"] };
                    }

                    foreach (DataRow row in DataTable.Rows)
                    {
                        // Rows already mailed carry InOut_Flag 1 and are skipped, so a second call
                        // on the same table does not repeat them.
                        if (Convert.ToInt16(row["InOut_Flag"]) == 0)
                        {
                            if (!Employee_Code_Son.Equals(row["Employee_Code"].ToString()))
                            {
                                string body = string.Empty;
                                bool has_notice = false;
                                // The three checks run in order and the first match wins, so a row
                                // that is both late and early reports only the late arrival.
                                if (is_in_late)
                                {
                                    if (Convert.ToInt16(row["Late_In_Status"]) == 1)
                                    {
                                        Period_Day = Convert.ToDateTime(row["Period_Day"]);

                                        object[] args = new object[8];

                                        args[0] = Email_Name_Admin.ToString();
                                        args[1] = "<br />";
                                        args[2] = GARRERIAMain.ResourceManager.GetLocalizedText("You arrived late at", "You arrived late at");
                                        args[3] = " ";
                                        args[4] = Period_Day.ToString("dd/MM/yyyy");
                                        args[5] = ": ";
                                        decimal L_In = Convert.ToDecimal(row["Late_In_Minutes"]);
                                        // The custom format groups thousands and rounds to whole
                                        // minutes: 1250.4 gives "1,250 Minutes" and 12.6 gives "13
                                        // Minutes".
                                        args[6] = L_In.ToString("#,### Minutes");
                                        args[7] = "<br />";

                                        body = String.Concat(args);
                                        has_notice = true;
                                    }
                                }

                                if (!has_notice && is_out_early)
                                {
                                    if (Convert.ToInt16(row["Early_Out_Status"]) == 1)
                                    {
                                        Period_Day = Convert.ToDateTime(row["Period_Day"]);

                                        object[] args = new object[8];

                                        args[0] = Email_Name_Admin.ToString();
                                        args[1] = "<br />";
                                        args[2] = GARRERIAMain.ResourceManager.GetLocalizedText("You went home early at", "You went home early at");
                                        args[3] = " ";
                                        args[4] = Period_Day.ToString("dd/MM/yyyy");
                                        args[5] = ": ";
                                        decimal E_Out = Convert.ToDecimal(row["Early_Out_Minutes"]);
                                        args[6] = E_Out.ToString("#,### Minutes");
                                        args[7] = "<br />";

                                        body = String.Concat(args);
                                        has_notice = true;
                                    }
                                }

                                if (!has_notice && is_forget)
                                {
                                    // Even values of Is_Foget_Update (0, 2, ...) raise this notice
                                    // and odd values do not. The body then carries the In_Out_Flag
                                    // column's text and the day.
                                    if ((Convert.ToInt16(row["Is_Foget_Update"]) % 2) == 0)
                                    {
                                        object[] args = new object[7];
                                        args[0] = Email_Name_Admin.ToString();
                                        args[1] = "<br />";
                                        args[2] = GARRERIAMain.ResourceManager.GetLocalizedText("You forget Timekeeping Data at", "You forget Timekeeping Data at");
                                        args[3] = " ";
                                        args[4] = row["In_Out_Flag"].ToString();
                                        args[5] = " ";
                                        DateTime today = Convert.ToDateTime(row["Period_Day"]);
                                        args[6] = today.ToString("dd/MM/yyyy");

                                        body = String.Concat(args);
                                        has_notice = true;
                                    }
                                }

                                // A row with no matching notice leaves Employee_Code_Son
                                // unchanged, so the next row of the same employee is still checked
                                // on its own.
                                if (!has_notice)
                                {
                                    continue;
                                }

                                Employee_Code_Son = row["Employee_Code"].ToString();
                                Employee_Name = row["Employee_Name"].ToString();
                                Email_Employee = row["Email_Employee"].ToString();
                                // An address is accepted only if it is non-blank, contains "@" and
                                // does not contain the text "null". The same three tests apply to
                                // the redirect, manager and admin CC addresses, and a rejected
                                // employee address is recorded in mess_err below.
                                if (Email_Employee.Trim().Length > 0)
                                {
                                    if (Email_Employee.Contains("@"))
                                    {
                                        if (!Email_Employee.Trim().Contains("null"))
                                        {
                                            // Cleared for each mail so a manager found for an
                                            // earlier employee is not carried over to one with no
                                            // manager row.
                                            Email_CC_Employee = string.Empty;
                                            Employee_Name_CC = string.Empty;
                                            if (use_har_notification)
                                            {
                                                if (Dt_Swipe_Data != null)
                                                {
                                                    DataRow dr = Dt_Swipe_Data.Rows.Find(new object[] { Employee_Code_Son });
                                                    if (dr != null)
                                                    {
                                                        Email_CC_Employee      = dr["Manager_Mail"].ToString().Trim();
                                                        Employee_Name_CC       = dr["Manager_Name"].ToString().Trim();
                                                    }
                                                }
                                            }

                                            MailMessage Em = new MailMessage();
                                            Em.From = new MailAddress(Email_Address, Email_Name_Admin);
                                            // A usable redirect address replaces the employee as
                                            // recipient, keeping the employee's name as display
                                            // name. It also suppresses the manager CC, while the
                                            // admin CC list is added either way.
                                            bool is_redirect = false;
                                            if (Email_To_Redirect.Trim().Length > 0)
                                            {
                                                if (Email_To_Redirect.Contains("@"))
                                                {
                                                    if (!Email_To_Redirect.Trim().Contains("null"))
                                                    {
                                                        Em.To.Add(new MailAddress(Email_To_Redirect.Trim(), Employee_Name));
                                                        is_redirect = true;
                                                    }
                                                }
                                            }

                                            if (!is_redirect)
                                            {
                                                Em.To.Add(new MailAddress(Email_Employee, Employee_Name));

                                                if (Email_CC_Employee.Trim().Length > 0)
                                                {
                                                    if (Email_CC_Employee.Contains("@"))
                                                    {
                                                        if (!Email_CC_Employee.Trim().Contains("null"))
                                                        {
                                                            Em.CC.Add(new MailAddress(Email_CC_Employee, Employee_Name_CC));
                                                        }
                                                    }
                                                }
                                            }

                                            if (Col_Email_CC.Length > 0)
                                            {
                                                foreach (string value in Col_Email_CC)
                                                {
                                                    if ((!string.Empty.Equals(value)) && (value.Trim().Length > 0))
                                                    {
                                                        if (value.Contains("@"))
                                                        {
                                                            if (!value.Trim().Contains("null"))
                                                            {
                                                                // The address itself is also used as the display
                                                                // name.
                                                                Em.CC.Add(new MailAddress(value, value));
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // The localized text is followed directly by name and
                                            // code, so name A with code E001 ends in "A - E001".
                                            Em.Subject = GARRERIAMain.ResourceManager.GetLocalizedText("{0} for Employee", "{0} for Employee") + Employee_Name + " - " + Employee_Code_Son;

                                            Em.Body = body;

                                            // A new client is built for each message, with its
                                            // host, port, SSL, timeout and credentials taken from
                                            // the settings read above.
                                            SmtpClient client = new SmtpClient(email_host);
                                            client.UseDefaultCredentials = false;
                                            if (email_port > 0)
                                            {
                                                client.Port = email_port;
                                            }
                                            client.EnableSsl = email_ssl;
                                            client.Timeout = email_time_out;
                                            client.Credentials = new NetworkCredential(Email_Address, Email_Pass);

                                            try
                                            {
                                                // Only after a successful send is the row counted
                                                // and given InOut_Flag 1. EndEdit commits that edit
                                                // on the row before the table is handed to
                                                // UpdateData.
                                                client.Send(Em);
                                                Em.Dispose();
                                                num_em_sent = num_em_sent + 1;
                                                list_sent = String.Concat(new string[] { list_sent, Employee_Code_Son, " to ", Email_Employee, ";" });
                                                row["InOut_Flag"] = 1;
                                                row.EndEdit();
                                                continue;
                                            }
                                            catch (SmtpException ex)
                                            {
                                                throw new System.ApplicationException("SmtpException has occured: " + ex.Message);
                                            }
                                            catch (Exception ex)
                                            {
                                                Em.Dispose();
                                                mess_err = String.Concat(new string[] { mess_err, Employee_Code_Son, " - ", Employee_Name, " to ", Email_Employee, ": ", ex.Message, ";" });
                                                continue;
                                            }
                                        }
                                    }
                                }
                                // Reached when the employee address fails validation. The entry
                                // has no reason text, and the row stays unmarked.
                                mess_err = String.Concat(new string[] { mess_err, Employee_Code_Son, " - ", Employee_Name, " to ", Email_Employee, ";" });
                            }
                        }
                    }

                    // The table and a run log are written only when at least one mail went out; a
                    // run with only failures writes nothing here.
                    if (num_em_sent > 0)
                    {
                        /// Lưu hàng đợi chấm công thành công
                        this.UpdateData();
                        /// Ghi nhật ký gửi nhắn tin
                        Hr_Calculate_Timer_Log Calculate_Timer_Log = new Hr_Calculate_Timer_Log(GARRERIAMain, false);
                        DateTime date_time_end = DateTime.Now;
                        // The log text holds Day_Start's weekday and dd/MM/yyyy date on one line,
                        // then "Sent: " with the count and list_sent.
                        Calculate_Timer_Log.Logging(date_time_start, date_time_end, GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP, "Hr_Send_Email", "Hr_Time_Work_V3_1", "Sent_Email", String.Concat(new string[] { Day_Start.DayOfWeek.ToString(), " ", Day_Start.ToString("dd/MM/yyyy"), System.Environment.NewLine, "Sent: ", num_em_sent.ToString(), ";", list_sent }));
                        Calculate_Timer_Log.UpdateData();
                    }

                    if (mess_err.Length > 0)
                    {
                        // The prefix is joined with no separator, so the first entry follows
                        // "Unsuccessful delivery" directly.
                        mess_err = String.Concat("Unsuccessful delivery", mess_err);
                    }

                    return mess_err;
                }
            }
            // Reached when DataTable is null or empty, in which case the ref outputs keep the
            // values the caller passed.
            return string.Empty;
        }

    }
}
