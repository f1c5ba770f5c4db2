/*
 * Sends HR notification e-mail and SMS, and supports the notification run with a duplicate check
 * against a log table, a department manager e-mail lookup and HTML rendering of report templates.
 * The two SendEmail overloads send through Sys_SendMail.Send_MailKit when
 * c09252092d3d31f9563096616bd1d5e0c is true, and otherwise through a System.Net.Mail SmtpClient
 * built from the given host, port and credentials. Both overloads catch every exception and return
 * an empty string on success or a formatted localized failure message. SendEmailKitNew always goes
 * through Sys_SendMail and reports "200" or "500", while SendSMS packs the message into a JSON
 * query parameter and sends one web request.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Net.Security;
using MimeKit;
using System.Data;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
 
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Notifications_Config : ObjectBase
    {
        /// <summary>
        /// Fills the department id and the config table name into a SQL template and reads a single
        /// scalar; a null scalar, such as when no row matches, becomes the empty string rather than
        /// null.
        /// </summary>
        private string DepartmentManagerEmail(string Department_id)
        {
            string SQLString = Functions.String_Format(HRMSqlSelect.Get_HrEmployees_Info, Department_id, HRMCatalogTable.Hr_Configs);
            object managerEmail = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(SQLString));
            if (managerEmail != null)
            {
                return managerEmail.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Callers test the result for emptiness: an empty string means sent, and any other value
        /// is the localized failure text, because the outer catch turns every exception into that
        /// message.
        /// </summary>
        public string SendEmail(List<MailAddress> list_to, List<MailAddress> list_cc, List<MailAddress> list_bcc,
            string Subject, System.Net.Mail.AlternateView htmlView, bool IsBodyHtml, string HostEmail, string From_Email, string PassFromEmail,
            int PortEmail, int TimeOut, bool EnableSsl, string company_name, string htmlBody = "")
        {
            string result = string.Empty;
            try
            {                
                // In this branch the host, port, credentials, timeout, SSL and IsBodyHtml
                // arguments are not passed to Sys_SendMail; only the recipients, subject, body,
                // cc, bcc and this object's bytesImg are.
                if (c09252092d3d31f9563096616bd1d5e0c)
                {

                    // Recipient lists are flattened to semicolon-separated address strings, so two
                    // recipients become their two addresses joined by one ";", and an empty list
                    // becomes the empty string.
                    string stoList = list_to.Any() ? string.Join(";", list_to.Select(s => s.Address).ToList()) : string.Empty;

                    // With no explicit body, the HTML is read from htmlView's content stream from
                    // its current position, so htmlView must be non-null here; a supplied htmlBody
                    // takes precedence and the view is not read.
                    if (string.IsNullOrWhiteSpace(htmlBody))
                    {
                        htmlBody = new StreamReader(htmlView.ContentStream).ReadToEnd();
                    }

                    bool resultSendEmail = new Sys_SendMail(GARRERIAMain, stoList, Subject, htmlBody)
                    {
                        list_cc = list_cc.Any() ? string.Join(";", list_cc.Select(s => s.Address).ToList()) : string.Empty,
                        list_bcc = list_bcc.Any() ? string.Join(";", list_bcc.Select(s => s.Address).ToList()) : string.Empty,
                        bytesImg = this.bytesImg
                    }.Send_MailKit();
                    // A false return from Send_MailKit carries no detail, so the failure message
                    // is formatted with an empty detail argument.
                    if (!resultSendEmail)
                    {
                        result = Functions.String_Format(Customize_Localized_MessageID.The_Email_Has_Not_Been_Sent_Successful, string.Empty);
                    }

                }
                else
                {
                    MailMessage mailM = new MailMessage();
                    mailM.From = new MailAddress(From_Email, company_name);
                    foreach (MailAddress email in list_to)
                    {
                        mailM.To.Add(email);
                    }
                    foreach (MailAddress email in list_cc)
                    {
                        mailM.CC.Add(email);
                    }
                    foreach (MailAddress email in list_bcc)
                    {
                        mailM.Bcc.Add(email);
                    }
                    mailM.Subject = Subject;
                    mailM.IsBodyHtml = IsBodyHtml;
                    // The HTML alternate view is attached only when IsBodyHtml is true; Body
                    // itself is never set in this overload.
                    if (IsBodyHtml)
                    {
                        mailM.AlternateViews.Add(htmlView);
                    }

                    SmtpClient client = new SmtpClient(HostEmail);
                    client.UseDefaultCredentials = false;
                    // A port of zero or below keeps SmtpClient's default port, which is 25.
                    if (PortEmail > 0)
                    {
                        client.Port = PortEmail;
                    }
                    client.EnableSsl = EnableSsl;
                    client.Timeout = TimeOut;
                    client.Credentials = new NetworkCredential(From_Email, PassFromEmail);
                    // ServicePointManager is process-wide, so this callback applies to every later
                    // TLS connection in the process, not just this send; it accepts a certificate
                    // only when there are no policy errors.
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback((sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);

                    // SmtpException and the custom exception type are handled here; any other
                    // exception from Send skips these handlers and reaches the outer catch. The
                    // finally block disposes the message in every case.
                    try
                    {
                        client.Send(mailM);
                    }
                    catch (SmtpException ex)
                    {
                        result = Functions.String_Format(Customize_Localized_MessageID.The_Email_Has_Not_Been_Sent_Successful, ex.Message);
                    }
                    catch (GARRERIAException ex)
                    {
                        result = Functions.String_Format(result, Customize_Localized_MessageID.The_Email_Has_Not_Been_Sent_Successful, ex.Message);
                    }
                    finally
                    {
                        mailM.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                result = Functions.String_Format(Customize_Localized_MessageID.The_Email_Has_Not_Been_Sent_Successful, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Address lists arrive already joined as strings and are assigned without changes. The
        /// result is "200" when Send_MailKit returns true and "500" when it returns false or
        /// throws. If building the sender throws, the empty string is returned.
        /// </summary>
        public string SendEmailKitNew(string list_to, string list_cc, string list_bcc,
            string Subject, string BodyHtml, bool IsBodyHtml, string HostEmail, string From_Email, string PassFromEmail,
            int PortEmail, int TimeOut, bool EnableSsl, string company_name)
        {
            string resultStr = string.Empty;
            try
            {
                // From_Email fills both add_email and fromMail, and the port goes into the field
                // named post.
                Sys_SendMail sendMail = new Sys_SendMail(GARRERIAMain);
                sendMail.add_email = From_Email;
                sendMail.fromMail = From_Email;
                sendMail.pass_mail = PassFromEmail;

                sendMail.hostmail = HostEmail;
                sendMail.post = PortEmail;
                sendMail.list_to = list_to;
                sendMail.list_cc = list_cc;
                sendMail.list_bcc = list_bcc;
                sendMail.subject_mail = Subject;
                sendMail.htmlBody = BodyHtml;
                bool isSend = false;

                string log_ = string.Empty;
                try
                {
                    isSend = sendMail.Send_MailKit();
                }
                catch (Exception ex)
                {
                    log_ = ex.Message;
                    // A send exception is passed to the background exception handler instead of
                    // propagating, leaving isSend false so the result becomes "500".
                    GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                }


                if (isSend)
                {
                    resultStr = "200";
                }
                else
                {
                    resultStr = "500";
                }
            }
            catch
            {
            }

            return resultStr;
        }

        /// <summary>
        /// Same contract as the AlternateView overload, but the body is a plain string that is
        /// assigned directly to the message.
        /// </summary>
        public string SendEmail(List<MailAddress> list_to, List<MailAddress> list_cc, List<MailAddress> list_bcc,
            string Subject, string BodyHtml, bool IsBodyHtml, string HostEmail, string From_Email, string PassFromEmail,
            int PortEmail, int TimeOut, bool EnableSsl, string company_name)
        {
            string result = string.Empty;
            try
            {
                if (c09252092d3d31f9563096616bd1d5e0c)
                {
                    string stoList = list_to.Any() ? string.Join(";", list_to.Select(s => s.Address).ToList()) : string.Empty;

                    bool isSend = new Sys_SendMail(GARRERIAMain, stoList, Subject, BodyHtml)
                    {
                        list_cc = list_cc.Any() ? string.Join(";", list_cc.Select(s => s.Address).ToList()) : string.Empty,
                        list_bcc = list_bcc.Any() ? string.Join(";", list_bcc.Select(s => s.Address).ToList()) : string.Empty,
                        bytesImg = this.bytesImg
                    }.Send_MailKit();

                    // In the shared-sender branch the result stays empty only when Send_MailKit
                    // succeeds.
                    if (isSend)
                    {
                        result = string.Empty;
                    }
                    else
                    {
                        result = Functions.String_Format(Customize_Localized_MessageID.The_Email_Has_Not_Been_Sent_Successful, string.Empty);
                    }
                }
                else
                {
                    MailMessage mailM = new MailMessage();
                    mailM.From = new MailAddress(From_Email, company_name);
                    foreach (MailAddress email in list_to)
                    {
                        mailM.To.Add(email);
                    }
                    foreach (MailAddress email in list_cc)
                    {
                        mailM.CC.Add(email);
                    }
                    foreach (MailAddress email in list_bcc)
                    {
                        mailM.Bcc.Add(email);
                    }
                    mailM.Subject = Subject;
                    mailM.IsBodyHtml = IsBodyHtml;
                    // Body carries the HTML text directly, and IsBodyHtml decides whether mail
                    // clients render it as HTML or as plain text.
                    mailM.Body = BodyHtml;
                             

                    SmtpClient client = new SmtpClient(HostEmail);
                    client.UseDefaultCredentials = false;
                    if (PortEmail > 0)
                    {
                        client.Port = PortEmail;
                    }
                    // SSL is always switched on in this overload; the EnableSsl argument is not
                    // read.
                    client.EnableSsl = true;
                    client.Timeout = TimeOut;
                    client.Credentials = new NetworkCredential(From_Email, PassFromEmail);
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback((sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);

                    try
                    {
                        client.Send(mailM);
                        result = string.Empty;
                    }
                    catch (SmtpException ex)
                    {
                        result = Functions.String_Format(Customize_Localized_MessageID.The_Email_Has_Not_Been_Sent_Successful, ex.Message);
                    }
                    catch (GARRERIAException ex)
                    {
                        result = Functions.String_Format(result, Customize_Localized_MessageID.The_Email_Has_Not_Been_Sent_Successful, ex.Message);
                    }
                    finally
                    {
                        mailM.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                result = Functions.String_Format(Customize_Localized_MessageID.The_Email_Has_Not_Been_Sent_Successful, ex.Message);
            }
            return result;
        }


        /// <summary>
        /// Gui tin SMS
        /// </summary>
        /// <param name="authenticateUser"> "username" </param>
        /// <param name="authenticatePass"> "password" </param>
        /// <param name="message"> "tin nhan sms" </param>
        /// <param name="sendTime"> "2022-01-14 23:01:01"  </param>
        /// <returns> trang thai gui tin </returns>
        public string SendSMS(string urlAPI, string method, string alias, string authenticateUser, string authenticatePass,
            string to_mobiphone, string message, string sendTime)
        {
            // A number that fails to parse leaves mobiPhone at 0, so unparsable input, input too
            // large for int (above 2147483647) and "0" all get the same rejection message.
            int mobiPhone;
            bool checkNumberPhone = int.TryParse(to_mobiphone, out mobiPhone);
            if (mobiPhone == 0)
            {
                return "Phone number incorrect";
            }

            // Parsing to int drops leading zeros before the country prefix is added, so the input
            // "0123" becomes 123 and then "84123".
            to_mobiphone = "84" + mobiPhone;// prefix to

            // The URL is built from 14 pieces: the API URL, the method, then "?data=" followed by
            // a JSON object holding type, alias, msisdn, body, send_time, session_id and the two
            // authentication fields. Only the body is escaped; every other value is inserted
            // exactly as given.
            string[] stringParam = new string[14];
            stringParam[0] = urlAPI; stringParam[1] = method;               
            stringParam[2] = "?data={\"type\":\"1\",\"alias\":\"";
            stringParam[3] = alias;
            stringParam[4] = "\",\"msisdn\":\"";
            stringParam[5] = to_mobiphone;
            stringParam[6] = "\",\"body\":\"";
            // JsonConvert.ToString returns a quoted JSON literal with escapes, and Substring
            // removes the outer quotes. For example, a message a"b becomes "a\"b" and then a\"b,
            // and the result is URL-escaped so it fits inside the query string.
            string body = JsonConvert.ToString(Functions.ConvertStringVNtoEN(message));
            stringParam[7] = Uri.EscapeDataString(body.Substring(1, body.Length - 2));
            stringParam[8] = "\",\"send_time\":\"";
            stringParam[9] = sendTime;
            stringParam[10] = "\",\"session_id\":\"1316252\",\"authenticateUser\":\"";
            stringParam[11] = authenticateUser;
            stringParam[12] = "\",\"authenticatePass\":\"";
            stringParam[13] = authenticatePass + "\"}";
            string url = String.Concat(stringParam);

            try
            {
                // WebRequest.Create with an http URL issues a GET by default. The response body is
                // not read, so reaching this point without an exception counts as success and the
                // method returns the empty string.
                WebRequest request = WebRequest.Create(url);
                WebResponse response = request.GetResponse();

                Object objStatus = response.GetLifetimeService();
                StreamReader sr = new StreamReader(response.GetResponseStream());
                sr.Close();
                response.Close();

            }
            catch (WebException wex)
            {
                // An HTTP 401 is reported with the text for error code 400, and a 404 includes the
                // URL that was called. Other statuses return the HttpStatusCode name, such as
                // "InternalServerError". A WebException with no HTTP response ends with the empty
                // string.
                HttpWebResponse httpResponse = wex.Response as HttpWebResponse;

                if (httpResponse != null)
                {
                    switch (httpResponse.StatusCode)
                    {
                        case HttpStatusCode.Unauthorized:
                            return "\r\n" + "ErrorCode : 400 không xác định được request";
                        case HttpStatusCode.NotFound:
                            return "\r\n" + "ErrorCode : 404. " + "Api url = " + url;
                        default:
                            return httpResponse.StatusCode.ToString();
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns true as soon as a live row has the same type and employee id, compared trimmed
        /// and case-insensitively, and either the exact same TIME_SENT or a STATUS_SEND of SentOk
        /// or Waring. For example, a SentOk row for the same employee and type at any other time
        /// still returns true.
        /// </summary>
        public bool check_had_log(DataTable data_log, string notifications_type, string employee_id, DateTime time_sent)
        {
            foreach (DataRow row in data_log.Rows)
            {
                // Deleted rows are skipped because reading their current values throws
                // DeletedRowInaccessibleException.
                if (row.RowState != DataRowState.Deleted)
                {

                    if (row["NOTIFICATIONS_TYPE"].ToString().Trim().ToUpper() == notifications_type.Trim().ToUpper())
                    {
                        if (row["EMPLOYEE_ID"].ToString().Trim().ToUpper() == employee_id.Trim().ToUpper())
                        {
                            if(Convert.ToDateTime(row["TIME_SENT"]).CompareTo(time_sent) == 0)
                            {
                                return true;
                            }

                            if ((Convert.ToInt16(row["STATUS_SEND"]) == Hr_NotificationSatus.SentOk) || (Convert.ToInt16(row["STATUS_SEND"]) == Hr_NotificationSatus.Waring))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Picks a report class by notification type, renders it to HTML and returns the markup.
        /// Unknown types return the empty string. The fourth constructor argument is Employee_ID1
        /// for contract expiry, 0 for maternity leave and 1 for position edits.
        /// </summary>
        private string Get_Template_Print(string template_type, string Parameter, int Employee_ID1, object values)
        {
            string result = string.Empty;
            DevExpress.XtraReports.UI.XtraReport reportTemplate = GARRERIAMain.ReportTemplate;
            if (template_type == Hr_Notifications_Type.CONTRACT_EXP)
            {
                reportTemplate = new Rpt_Warning_Contract_Exp(GARRERIAMain, template_type, Parameter, Employee_ID1, values);
            }
            else if (template_type == Hr_Notifications_Type.MATERNITY_LEAVE)
            {
                reportTemplate = new Rpt_Alarm_Maternity_Leave(GARRERIAMain, template_type, Parameter, 0, values);
            }
            else if (template_type == Hr_Notifications_Type.EDIT_POSITION)
            {
                reportTemplate = new Rpt_Hr_Edit_Position(GARRERIAMain, template_type, Parameter, 1, values);
            }
            else
            {
                return string.Empty;
            }

            if (reportTemplate != null)
            {
                MemoryStream msPrint = new MemoryStream();
                try
                {
                    reportTemplate.ExportToHtml(msPrint, GARRERIAMain.ReportExport.ExportHtmlOptions);

                    // The export leaves the stream positioned at its end, so it is rewound first;
                    // reading without this seek would return an empty string.
                    long isStatus = msPrint.Seek(0, SeekOrigin.Begin);
                    result = new StreamReader(msPrint).ReadToEnd();
                    
                }
                catch (GARRERIAException fCex)
                {
                    throw fCex;
                }
                finally
                {
                    // The stream is closed even when the export throws, and a GARRERIAException is
                    // passed back to the caller.
                    msPrint.Close();
                    msPrint.Flush();
                }
            }

            return result;
        }
    }
}
