/*
 * Sends task-assignment emails, one for each row that the CMD_SEND_MAIL query returns for the
 * given key list, but only when the SendMail and TemplateMailId system variables allow it. For
 * each row, the To list comes from two address columns. The Cc list comes from the caller's value
 * or the row's Email, plus the employee's work mails, minus any To address. The subject and body
 * are rendered from a one-row copy of the data through Rpt_Email_TaskAssign and sent with
 * Sys_SendMail. Rows with no To address, and any exception, are collected into one message that is
 * thrown at the end when isThrow is set.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Global;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Web.UI;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;
using System.Web.Security;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public partial class Hr_Employee_Task_Assign : ObjectBase
    {
        public void SendEmail(string TemplateId, string listIdKey, string Cc = "", bool isThrow = true)
        {
            var to = string.Empty; string Cc1 = string.Empty; string Subj = string.Empty;string Content = string.Empty;
            var send_mail = new GARRERIA.ShareBusiness.HR.Sys_SendMail(GARRERIAMain);
            var Temp_mail = new GARRERIA.HRMBusiness.TempHtml.TemplateHtm(GARRERIAMain);

            string EmailError = string.Empty;
            try
            {
                // Only the exact string "false" turns sending off; any other value, including an
                // empty one, lets it go on.
                string allowsend = GARRERIAMain.SystemVars["SendMail"].ParseString();
                if (allowsend == "false")
                    return;

                int TempId = 0;
                // If the value fails to parse, TempId stays 0 and the next line ends the method
                // quietly.
                try { TempId = GARRERIAMain.SystemVars["TemplateMailId"].ParseInt(); }
                catch { }
                if (TempId == 0) return;



                // The SQL text is taken from the embedded resource, and then only the part between
                // the CMD_SEND_MAIL start and end tags is kept.
                string cmm = Function.SQLExtractor.SelectFromXmlTag(Properties.Resources.Hr_Employee_Task_Assign, "CMD_SEND_MAIL");
                string cmmSos = Function.SQLExtractor.GetSubSQL(cmm,
                                                        Function.SQLExtractor.GetIndexOfStartTag(cmm, "CMD_SEND_MAIL", 0),
                                                        Function.SQLExtractor.GetIndexOfEndTag(cmm, "CMD_SEND_MAIL", 0));

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmmSos);

                // The whole key list goes to the query as one string parameter.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@ListIdKeys", DbType.String, listIdKey);

                DataTable dtb = GARRERIAMain.DbMain.LoadDataTable(cmd, "");
                if (dtb.Rows.Count > 1000)
                {
                    send_mail = new GARRERIA.ShareBusiness.HR.Sys_SendMail(GARRERIAMain, to, Subj, Content);
                }
                // The caller's Cc is kept here because Cc is overwritten for every row.
                string CcInput = Cc;
                foreach (DataRow dtrow in dtb.Rows)
                {

                    var MailEmployee = GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetWork_MailList(GARRERIAMain, dtrow["EmployeeId"].ToString());
                    var mail_list = new[]
                    {
                        dtrow["MailQuanLy"].ToString(),
                        dtrow["MailHos"].ToString(),
                    };
                    // Empty values and duplicates are dropped, so if both columns hold "a@x", To
                    // becomes just "a@x".
                    mail_list = mail_list.Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray();

                    to = string.Join(";", mail_list);
                    Cc = string.IsNullOrEmpty(CcInput) ? dtrow["Email"].ToString() : CcInput;
                    Cc = GARRERIA.Base.Utilities.Functions.BuildString(Cc, ";", MailEmployee);
                    // Wrapping the list in ";" gives every address a delimiter on both sides, so
                    // the Replace below matches whole entries only. For example, "b@x;a@x" with To
                    // "a@x" becomes ";b@x;a@x;", then ";b@x;", and finally "b@x".
                    Cc = GARRERIA.Base.Utilities.Functions.BuildString(";", Cc, ";");
                    foreach (var mail in mail_list)
                    {
                        Cc = Cc.Replace(GARRERIA.Base.Utilities.Functions.BuildString(";", mail, ";"), ";");
                    }
                    // This removes the empty pieces left by the wrapping and replacing, and any
                    // repeated addresses.
                    Cc = string.Join(";", Cc.Split(';').Where(x => !string.IsNullOrEmpty(x)).Distinct());

                    Cc1 = dtrow["Email"].ToString();
                    // Clone copies only the schema, so after ImportRow the template sees just this
                    // row.
                    DataTable item = dtb.Clone();
                    item.ImportRow(dtrow);
                    Temp_mail = new Rpt_Email_TaskAssign(GARRERIAMain, item);

                    Temp_mail.GetHtml(string.Empty, TemplateId);

                    // The subject and body are bound from the template's data set and text once
                    // GetHtml has run with the passed TemplateId.
                    Subj = Temp_mail.bindTitle(Temp_mail.mDataSet, Temp_mail.mtitle);
                    Content = Temp_mail.bindSource(Temp_mail.mDataSet, Temp_mail.mContent);

                    if (!string.IsNullOrEmpty(to))
                    {
                        send_mail.list_to = to;
                        send_mail.list_cc = Cc;
                        send_mail.subject_mail = Subj;
                        send_mail.htmlBody = Content;
                        var result = send_mail.Send_Mail(TempId!=0);

                    }
                    else
                    {
                        // Each row without a recipient adds its Email to the message that is
                        // thrown later.
                        EmailError = GARRERIA.Base.Utilities.Functions.BuildString(EmailError, Cc1, " does't email to send! ");
                        GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "This", "#line 98", string.Concat(new[] { "to", to, "Cc", Cc, "subj", Subj, "Email not Exit" }));
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so rows after the failing one are not sent.
                EmailError = string.Concat(new[] { EmailError, Cc1, " - ", ex.Message, "ERROR" });

                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "This", "#line 98", string.Concat(new[] { "to", to, "Cc", Cc, "subj", Subj, "error", ex.Message }));
            }
            finally
            {
                // Finally also runs after the early returns, but EmailError is still empty then,
                // so nothing is thrown.
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(EmailError))
                    {
                        throw new Exception(EmailError);

                    }
                }
            }
        }
    }
}
