/*
 * Sends the notification email for a job-offer workflow step. SendEmailStep first logs a start
 * entry with the caller's stack trace. It then stops if the Send_mail_disable system variable is
 * 1, or if the Job_Tran_Email built from Row, Rowjob and setVariable says sending is off. The
 * row's Job_Tran_Status chooses the recipients, the template is bound into a title and body, and
 * Sys_SendMail sends it with or without an attachment. Errors are logged through Error_Log instead
 * of being thrown.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Mail;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;
using DevExpress.XtraReports.UI;
using Base = GARRERIA.Base;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config_Employee_Step : Base.Classes.ObjectBase
    {
        // Dùng để email các step
        public static void SendEmailStep(Base.Systems.GARRERIAMain ftsmain, DataRow Rowjob, DataRow Row,
            TemplateHtm tempHTML, string TemplateId, Attachment attachment = null,
            Job_Tran_Email.SetVariable setVariable = null, bool NEW_JOB = false)
        {
            // These are declared outside the try blocks so the final catch can put them in its log
            // message; stt stays empty in this method.
            var email_cc = "";
            var stt = "";
            var title = "";
            var emailbody = "";
            try
            {
                // Each value falls back to "***" when Row is null or lacks the column, so the
                // start log can still be built.
                var empno = Row != null && Row.Table.Columns.Contains("Emp_No") ? Row["Emp_No"].ToString() : "***";
                var method_name = Row != null && Row.Table.Columns.Contains("method_name")
                    ? Row["method_name"].ToString()
                    : "***";
                var status = Row != null && Row.Table.Columns.Contains("Job_Tran_Status")
                    ? Row["Job_Tran_Status"].ToString()
                    : "***";

                // Skipping one frame records the chain of calls that led to this email.
                var step = new System.Diagnostics.StackTrace(1, true).ToString();
                // The empty catch below means a failure in this logging never blocks the send
                // attempt.
                Error_Log.Logging(ftsmain, "SendEmailStepStart", "SendEmail", string.Concat(new[]
                {
                    "Start Send Email - Empno: ", empno, ", Method_name: ", method_name, ", Status: ", status,
                    ", TemplateId: ", TemplateId, ", TempHTML: ", tempHTML?.GetType().Name ?? "", ", Step: ", step
                }));
            }
            catch
            {
            }

            try
            {
                // If this conversion throws, the outer catch logs the error and no email is sent.
                if (Convert.ToInt32(ftsmain.SystemVars["Send_mail_disable"]) == 1)
                {
                    return;
                }

                var main = new Job_Tran_Email(ftsmain, Row, Rowjob, setVariable);
                if (!main.Is_Send_Email)
                {
                    return;
                }

                // Unlike the start log, this reads Row directly, so a null Row or a missing column
                // goes to the outer catch.
                var status_code = Row["Job_Tran_Status"].ToString();
                // Check, checked, withdraw and submit go to the checker, merged with any over-step
                // addresses. With no checker, the over-step list is used, and the approver is the
                // fallback.
                if (Job_Tran_Status.CHECK.Equals(status_code) || Job_Tran_Status.CHECKED.Equals(status_code) ||
                    Job_Tran_Status.WITHDRAW.Equals(status_code) || Job_Tran_Status.SUBMIT.Equals(status_code))
                {
                    if (!string.IsNullOrEmpty(main.Email_Checker))
                    {
                        email_cc = main.Email_Checker;
                        if (!string.Empty.Equals(main.Email_OverStep))
                        {
                            // Example: Email_OverStep "a@x;b@x" with checker "a@x" gives [a@x,
                            // b@x, a@x], which Distinct joins to "a@x;b@x".
                            var mails = main.Email_OverStep.Split(new[] {';'}).ToList();
                            mails.Add(email_cc);
                            email_cc = string.Join(";", mails.Distinct());
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(main.Email_OverStep))
                        {
                            // email_cc is still empty here, so an empty entry is added: "a@x"
                            // becomes ["a@x", ""], which joins to "a@x;".
                            var mails = main.Email_OverStep.Split(new[] {';'}).ToList();
                            mails.Add(email_cc);
                            email_cc = string.Join(";", mails.Distinct());
                        }

                        // When there is no over-step list, email_cc is still empty and the
                        // approver's address is used.
                        if (string.IsNullOrEmpty(email_cc.Trim()))
                        {
                            email_cc = main.Email_Approver;
                        }
                    }
                }
                else if (Job_Tran_Status.APPROVED.Equals(status_code) || Job_Tran_Status.CANCEL.Equals(status_code) ||
                         Job_Tran_Status.REJECT.Equals(status_code) || Job_Tran_Status.ACCEPT.Equals(status_code))
                {
                    // Any other status leaves email_cc empty, which leads to the "cannot send" log
                    // below.
                    email_cc = main.Email_Reg;
                }

                if (!string.IsNullOrEmpty(email_cc))
                {
                    // GetHtml runs before the bind calls, which read tempHTML's mDataSet, mtitle
                    // and mContent.
                    tempHTML.GetHtml(string.Empty, TemplateId);
                    title = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                    emailbody = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);
                    var sendEmail = new Sys_SendMail(ftsmain, email_cc, title, emailbody);
                    sendEmail.list_to = email_cc;
                    sendEmail.list_cc = main.listEmailCC;

                    var check_send_email = 0;
                    try
                    {
                        // A missing or non-numeric Chk_Send_Email is ignored and leaves the check
                        // flag at 0.
                        check_send_email = Convert.ToInt32(ftsmain.SystemVars["Chk_Send_Email"]);
                    }
                    catch (Exception)
                    {
                        //Bỏ qua, chưa khai báo trong config
                    }

                    if (check_send_email == 1)
                    {
                        // When the flag is 1, the whole message, including the body, is logged
                        // before sending.
                        Error_Log.Logging(ftsmain, "SendEmailWithCheck", "SendEmail",
                            string.Concat(new[] {"TemplateId: ", TemplateId, ", IsWeb: ", ftsmain.IsWeb.ToString(),
                                ", UserID: ", ftsmain.UserInfo.UserID, ", Local Network: ",
                                ftsmain.UserInfo.Local_network, ", SendTo: ", sendEmail.list_to, ", SendCc: ",
                                sendEmail.list_cc, ", Title: ", title, ", Body: ", emailbody}));
                    }


                    //add attachment
                    if (main.Is_Attachment)
                    {
                        // The file from Job_Tran_Email comes first, then the caller's attachment,
                        // and otherwise the mail is sent without one. The image and remove-file
                        // flags count only when they equal 1. Send_Mail results are not checked.
                        if (main.FileAttachment != null)
                        {
                            var result =
                                sendEmail.Send_Mail(main.FileAttachment,
                                    main.Attachment_IsImage == 1,
                                    main.IsremoveFile == 1);
                        }
                        else if (attachment != null)
                        {
                            var result =
                                sendEmail.Send_Mail(
                                    attachment, main.Attachment_IsImage == 1, main.IsremoveFile == 1);
                        }
                        else
                        {
                            var result = sendEmail.Send_Mail(main.Attachment_IsImage == 1);
                        }

                        //Nếu attachment Not exists file thì vẫn send email
                    }
                    else

                    {
                        // Without the attachment flag, only the caller's attachment is considered.
                        if (attachment != null)
                        {
                            var result =
                                sendEmail.Send_Mail(
                                    attachment, main.Attachment_IsImage == 1, main.IsremoveFile == 1);
                        }
                        else
                        {
                            var result = sendEmail.Send_Mail(main.Attachment_IsImage == 1);
                        }
                    }
                }
                else
                {
                    // Reached when the status matched no branch or the chosen address source was
                    // empty.
                    Error_Log.Logging(ftsmain, "SendEmailStep",
                        Row.Table.Columns.Contains("method_name") ? Row["method_name"].ToString() : "***",
                        string.Concat(new[] {"SendTo: ", email_cc, ", Stt: ", stt, ", Title: ", title,
                            ", Cannot send email, send to is empty"}));
                }
            }
            catch (Exception ex)
            {
                // Logs the recipients and title gathered so far; the title is still empty if the
                // failure came before binding.
                Error_Log.Logging(ftsmain, "SendEmailStep",
                    Row != null && Row.Table.Columns.Contains("method_name") ? Row["method_name"].ToString() : "***",
                    string.Concat(new[]
                {
                    "SendTo: ", email_cc, ", Stt: ", stt, ", Title: ", title, ", Message: ", ex.Message
                }));
            }
        }
    }
}
