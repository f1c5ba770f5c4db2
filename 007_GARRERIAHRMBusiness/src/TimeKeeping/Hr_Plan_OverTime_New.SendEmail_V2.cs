/*
 * Sends notification emails for an overtime plan document. SendEmail_V2 passes two configuration
 * gates, picks recipients from the rows that GetFullEmailStep returns according to the template
 * id, renders the title and body from an HTML template, adds CC addresses and sends, logging
 * failures and an optional trace. SendMailSync is a separate path that runs only when a skip-login
 * system variable is set, and hands the rendered template to one of two step-based senders.
 * Exceptions thrown inside SendEmail_V2's try block are logged, not rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{

    public partial class Hr_Plan_OverTime_New : ObjectBase
    {
        public void SendEmail_V2(GARRERIAMain GarreriaMain, DataRow Row, string TemplateId)
        {
            string list_to = string.Empty;
            string list_cc = string.Empty;
            string email_title = string.Empty;
            string email_content = string.Empty;

            try
            {
                // When this system variable parses as true, the method returns before any
                // recipient lookup, with nothing sent or logged.
                if (GarreriaMain.SystemVars["TRG_HR_JOB_TRAN_CONFIG"].Value2_Parse<bool>())
                    return;
                // The per-document check uses DOCNO, COMPANY_ID and BRANCH_ID from the row; a
                // false result also ends the method silently.
                if (!JobOfferManagement.Job_Tran_Config.IsSendEmail(GarreriaMain, Convert.ToString(Row["DOCNO"]), Convert.ToString(Row["COMPANY_ID"]), Convert.ToString(Row["BRANCH_ID"])))
                    return;

                // The rows carry an email_type code and an email address. Codes 00_t and 01_t are
                // joined with ";", while 01_e keeps only the first match, so email_nextLeader_emp
                // is null when no 01_e row exists.
                var dtEmailStep = GetFullEmailStep(Row);
                
                // [00_t]: Step_Type
                var email_employee = string.Join(";", dtEmailStep.AsEnumerable().Where(x => x.Field<string>("email_type") == "00_t").Select(x => x.Field<string>("email")).ToList());
                // [01_t]: Step_Type
                var email_nextLeader = string.Join(";", dtEmailStep.AsEnumerable().Where(x => x.Field<string>("email_type") == "01_t").Select(x => x.Field<string>("email")).ToList());
                // [01_e]: Step_Emp_Type
                var email_nextLeader_emp = dtEmailStep.AsEnumerable().Where(x => x.Field<string>("email_type") == "01_e").Select(x => x.Field<string>("email")).FirstOrDefault();

                // For the base template, employee addresses win and leader addresses are used only
                // when the joined employee string is empty. Any template id not listed here leaves
                // list_to empty, which sends the flow to the logging branch below.
                if (TemplateId == "HR_PLAN_OVERTIME_NEW_TEMPLATE_0")
                {
                    if (!string.IsNullOrEmpty(email_employee))
                    {
                        list_to = email_employee;
                    }
                    else
                    {
                        list_to = email_nextLeader;
                    }

                }
                else if (TemplateId == "HR_PLAN_OVERTIME_NEW_TEMPLATE_0_END_EMP")
                {
                    list_to = email_nextLeader_emp;
                }
                else if (TemplateId == "HR_PLAN_OVERTIME_NEW_TEMPLATE_0_END_LEADER")
                {
                    list_to = email_nextLeader;
                }

                if (!string.IsNullOrEmpty(list_to))
                {
                    // The template is loaded by DOCNO. GetHtml runs first, and the title and body
                    // are then bound against its mDataSet using mtitle and mContent.
                    TempHtml.TemplateHtm tempFromData = new TempHtml.Rpt_Hr_Plan_OverTime_New_Mail(GarreriaMain, Row["DOCNO"].ToString());

                    // Email
                    tempFromData.GetHtml(string.Empty, TemplateId);
                    email_title = tempFromData.bindTitle(tempFromData.mDataSet, tempFromData.mtitle);
                    email_content = tempFromData.bindSource(tempFromData.mDataSet, tempFromData.mContent);

                    ShareBusiness.HR.Sys_SendMail send_mail = new ShareBusiness.HR.Sys_SendMail(GarreriaMain, list_to, email_title, email_content);
                    // The recipient list is passed to the constructor and also set on the
                    // property.
                    send_mail.list_to = list_to;

                    // CC addresses come from the job transfer configuration for this company,
                    // branch, employee, document and division.
                    string email_main_below = JobOfferManagement.Job_Tran_Config.GetListEmailCC(
                        GarreriaMain, Row["COMPANY_ID"].ToString(), Row["BRANCH_ID"].ToString(), Row["EMPLOYEE_ID"].ToString(), Row["DOCNO"].ToString(), Row["DIVISION_ID"].ToString());

                    if (!string.IsNullOrEmpty(email_main_below))
                    {
                        list_cc = string.IsNullOrEmpty(list_cc) ? email_main_below : list_cc + ";" + email_main_below;
                        // list_cc is empty on entry here, so it simply takes the configured value,
                        // which is then split, stripped of empty entries and de-duplicated with
                        // case-sensitive comparison. For example, "a@x;;b@x;a@x" becomes
                        // "a@x;b@x".
                        list_cc = string.Join(";", list_cc.Split(';').Where(x => x != string.Empty).Distinct().ToList());
                    }

                    send_mail.list_cc = list_cc;

                    int logProcess = 0;
                    try
                    {
                        // If the variable is missing or not convertible, the exception is
                        // swallowed and logProcess stays 0, so no trace is written.
                        logProcess = Convert.ToInt32(GarreriaMain.SystemVars["@LOG_PROCESS"]);
                    }
                    catch (Exception) { }

                    // The trace includes the full email body along with the recipients and caller
                    // details, with fields separated by "§".
                    if (logProcess == 1)
                    {
                        string class_call = "Hr_Plan_OverTime_New.SendEmail_V2";
                        string class_function = "LOG_PROCESS";
                        string class_note = string.Concat(new string[]
                        {
                            "TemplateId: ",
                            TemplateId,
                            "§ IsWeb: ",
                            GarreriaMain.IsWeb.ToString(),
                            "§ UserID: ",
                            GarreriaMain.UserInfo.UserID,
                            "§ Local_network: ",
                            GarreriaMain.UserInfo.Local_network,
                            "§ list_to: ",
                            send_mail.list_to,
                            "§ list_cc: ",
                            send_mail.list_cc,
                            "§ email_title: ",
                            email_title,
                            "§ email_content: ",
                            email_content
                        });
                        JobOfferManagement.Error_Log.Logging(GarreriaMain, class_call, class_function, class_note);
                    }

                    // A failed send is logged with the recipients and title but without the body;
                    // the method does not retry.
                    if (!send_mail.Send_Mail(true))
                    {
                        JobOfferManagement.Error_Log.Logging(GarreriaMain
                            , "Hr_Plan_OverTime_New._SendEmail"
                            , Row["COMPANY_ID"].ToString()
                            , string.Concat(new string[]
                            {
                                "list_to: ",
                                list_to,
                                "§ list_cc: ",
                                list_cc,
                                "§ email_title: ",
                                email_title,
                                "§ TEST AFTER RUN EMAIL"
                            })
                        );
                    }
                }
                else
                {
                    // Reached when no recipient was resolved. It logs the same fields as a failed
                    // send, with list_to empty or null.
                    JobOfferManagement.Error_Log.Logging(GarreriaMain
                        , "Hr_Plan_OverTime_New._SendEmail"
                        , Row["COMPANY_ID"].ToString()
                        , string.Concat(new string[]
                        {
                            "list_to: ",
                            list_to,
                            "§ list_cc: ",
                            list_cc,
                            "§ email_title: ",
                            email_title,
                            "§ TEST AFTER RUN EMAIL"
                        })
                    );
                }
            }
            catch (Exception ex)
            {
                // Logs whatever recipient and title values had been built before the failure, plus
                // the exception message.
                JobOfferManagement.Error_Log.Logging(GarreriaMain
                    , "Hr_Plan_OverTime_New._SendEmail"
                    , Row["COMPANY_ID"].ToString()
                    , string.Concat(new string[]
                    {
                        "list_to: ",
                        list_to,
                        "§ list_cc: ",
                        list_cc,
                        "§ email_title: ",
                        email_title,
                        "§ ",
                        ex.Message
                    })
                );
            }
        }

        /// <summary>
        /// Alternative send path for a document row. It returns early on a null row, on a
        /// skip-login setting of 0, or on a DOCNO equal to the empty Guid's string form.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            if (Row == null)
                return;

            int skipLogin = 0;
            try
            {
                // A missing or unparsable variable leaves skipLogin at 0, which disables this
                // path.
                skipLogin = this.GARRERIAMain.SystemVars["REQUEST_SKIP_LOGIN_FROM_MAIL"].Value2_Parse<int>();
            }
            catch (Exception ex) { }
            if (skipLogin == 0)
                return;

            var docNo = Row["DOCNO"].ToString();

            if (docNo.Equals(Guid.Empty.ToString()))
                return;

            // The template is created before the sender is chosen, and both senders receive this
            // same instance.
            TempHtml.TemplateHtm tempFromData = new TempHtml.Rpt_Hr_Plan_OverTime_New_Mail(GARRERIAMain, docNo);

            int IsDCIForce = 0;
            try
            {
                IsDCIForce = this.GARRERIAMain.SystemVars["REQUEST_SKIP_LOGIN_FROM_DCI"].Value2_Parse<int>();
            }
            catch (Exception ex) { }
            // Only a value of exactly 1 selects SendEmailSkipLogin; any other value falls through
            // to SendEmailStep.
            if (IsDCIForce == 1)
            {
                JobOfferManagement.Job_Tran_Config_Employee_Step.SendEmailSkipLogin(this.GARRERIAMain, RowTransfer, Row, tempFromData, TemplateId);
                return;
            }
            
            // SendEmailStep is called with two null arguments and true, along with the transfer
            // row, the document row, the template and the template id.
            JobOfferManagement.Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowTransfer, Row, tempFromData, TemplateId, null, null, true);
        }
    }
}
