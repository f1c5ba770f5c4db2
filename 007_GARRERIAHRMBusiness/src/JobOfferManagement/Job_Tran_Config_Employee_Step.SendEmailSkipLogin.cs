/*
 * Sends notification e-mails for one employee step of a job transaction, choosing recipients by
 * the step's status. SendEmailSkipLogin first logs a diagnostic trace of the call. It then checks
 * the mail-enable setting and builds a Job_Tran_Email from the step row and job row, which
 * supplies the recipient tables, addresses, CC list and attachment. For check and submit statuses
 * it renders and sends one message per checker, or per approver when there are no checkers. For
 * withdraw and final statuses it builds one recipient list and sends a single rendered message.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;
using System.Linq;
using System.Net.Mail;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config_Employee_Step : ObjectBase
    {
        #region "SEND INFORMATION MAIL"
        /// <summary>
        /// SEND MAIL CHECKER AND APPROVER
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="Rowjob"></param>
        /// <param name="Row"></param>
        /// <param name="tempHTML"></param>
        /// <param name="TemplateId"></param>
        public static void SendEmailSkipLogin(GARRERIAMain ftsmain, DataRow Rowjob, DataRow Row, GARRERIA.HRMBusiness.TempHtml.TemplateHtm tempHTML, string TemplateId, Attachment attachment = null)
        {
            // These locals are declared before both try blocks so the final catch and the
            // no-recipient log can report whatever address and title were reached before a
            // failure.
            string emailTo = string.Empty;
            string title = string.Empty;
            string content = string.Empty;
            string email_CC = string.Empty;

            // This diagnostic block has an empty catch, so a failure while reading the row or
            // building the trace never stops the mail logic that follows.
            try
            {
                string jobTranId = Row != null && Row.Table.Columns.Contains(HR.Job_Tran_Config_Employee_Step.JOB_TRAN_ID) ? Row[HR.Job_Tran_Config_Employee_Step.JOB_TRAN_ID].ToString() : String.Empty;
                string candiadateId = Row != null && Row.Table.Columns.Contains(HR.INFO_Candidate_Finished.C_ID) ? Row[HR.INFO_Candidate_Finished.C_ID].ToString() : String.Empty;
                string stepStatus = Row != null && Row.Table.Columns.Contains(HR.Job_Tran_Config_Employee_Step.STEP_STATUS) ? Row[HR.Job_Tran_Config_Employee_Step.STEP_STATUS].ToString() : String.Empty;
                // The frame skip of 1 leaves this method out of the trace, so it starts at the
                // caller; false means file and line details are not collected.
                string trace = new System.Diagnostics.StackTrace(1, false).ToString();
                Error_Log.Logging(ftsmain, "Job_Tran_Config_Employee_Step", "Step 01", "|Datarow_Job_Trans_ID :" + jobTranId + "|Datarow_Candidate_ID :" + candiadateId + "|StepStatus :" + stepStatus + "|TemplateId :" + TemplateId + "|TemplateHtm :" + (tempHTML?.GetType().Name ?? "null") + "|Trace :\r\n" + trace);

            }
            catch { }

            try
            {
                // The method returns without sending anything when IsNullOrEmpty reports the
                // IS_SEND_MAIL system variable as unset.
                if (ftsmain.SystemVars[HR.CONFIG.IS_SEND_MAIL].IsNullOrEmpty())
                {
                    return;
                }

                // If MATCH_MEMBER is missing or not numeric, the empty catch leaves this at 0.
                // Verbose mail logging then runs only if Is_Config_Employee.Match_Member is also
                // 0.
                int macthMember = 0;
                try
                {
                    macthMember = Convert.ToInt32(ftsmain.SystemVars[HR.CONFIG.MATCH_MEMBER]);

                }
                catch (Exception)
                {

                }

                // Job_Tran_Email derives everything used below from Row and Rowjob: the send flag,
                // the checker and approver tables, the per-role addresses, the CC list and any
                // file attachment.
                Job_Tran_Email jobText = new Job_Tran_Email(ftsmain, Row, Rowjob,null);
                if (jobText.Is_Send_Email == false)
                {
                    return;
                }
                // This indexes the column directly, unlike the guarded read in the diagnostic
                // block. A Row without STEP_STATUS throws here and is handled by the outer catch.
                string StepStatus = Row[HR.Job_Tran_Config_Employee_Step.STEP_STATUS].ToString();
                if (StepStatus == Job_Tran_Status.CHECK || StepStatus == Job_Tran_Status.CHECKED || StepStatus == Job_Tran_Status.SUBMIT)
                {
                    // Checkers take priority. Approvers are mailed only when the checker table has
                    // no rows, so the two groups are never both notified in one call.
                    if (jobText.TableChecker.Rows.Count > 0) //Checker
                    {
                        #region "1. Checker"

                        foreach (DataRow dr in jobText.TableChecker.Rows)
                        {
                            // Rows whose e-mail is DBNull or empty are skipped without logging.
                            if (dr[HR.HR_Approver.EMAIL] != DBNull.Value &&
                                dr[HR.HR_Approver.EMAIL].ToString() != string.Empty)
                            {
                                // SetParamNext gets this recipient's username before GetHtml. This
                                // way the title and body are rendered separately for each person.
                                tempHTML.SetParamNext("ChkLogin", Rowjob, Row, dr["username"].ToString());
                                tempHTML.GetHtml("", TemplateId);
                                title = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                                content = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);

                                // The constructor receives emailTo, which is still empty in this
                                // branch. The real recipient is assigned to list_to on the next
                                // line, and list_cc is cleared so no CC goes out.
                                Sys_SendMail senmail = new Sys_SendMail(ftsmain, emailTo, title, content);
                                senmail.list_to = dr[HR.HR_Approver.EMAIL].ToString();
                                senmail.list_cc = string.Empty;

                                if (macthMember == Is_Config_Employee.Match_Member)
                                {
                                    // The full title and body are written to the error log only
                                    // when the parsed MATCH_MEMBER equals
                                    // Is_Config_Employee.Match_Member.
                                    string dataTran = "TemplateId: " + TemplateId + "|IsWeb: " + ftsmain.IsWeb.ToString() + "|UserID: " + ftsmain.UserInfo.UserID.ToString() + "|Local_network: " + ftsmain.UserInfo.Local_network + "|Email_to: " + senmail.list_to + "|Email_cc: " + senmail.list_cc + "|Title: " + title + "|Content: " + content;
                                    Error_Log.Logging(ftsmain, "Check and Save Email ", "Step 01", dataTran);
                                }

                                // Attachment precedence: the job's own file attachment when
                                // Is_Attachment is set, then the caller's attachment, then a plain
                                // send. The continue moves straight to the next recipient once the
                                // job attachment is sent.
                                if (jobText.Is_Attachment)
                                {
                                    if (jobText.FileAttachment != null)
                                    {
                                        // The boolean result of every Send_Mail call is stored but
                                        // never checked, so a failed send is not reported here.
                                        bool bl = senmail.Send_Mail(jobText.FileAttachment, true, true);
                                        continue;
                                    }
                                }
                                if (attachment != null)
                                {
                                    bool bl = senmail.Send_Mail(attachment, true, true);
                                }
                                else
                                {
                                    bool bl = senmail.Send_Mail(true);
                                }
                            }
                        #endregion
                        }
                    }
                    else if (jobText.TableApprover.Rows.Count > 0)
                    {
                        #region "2. Approver"
                        // This loop mirrors the checker loop step for step, including
                        // per-recipient rendering, cleared CC, verbose logging and attachment
                        // precedence.
                        foreach (DataRow dr in jobText.TableApprover.Rows)
                        {
                            if (dr[HR.HR_Approver.EMAIL] != DBNull.Value &&
                                dr[HR.HR_Approver.EMAIL].ToString() != string.Empty)
                            {
                                tempHTML.SetParamNext("ChkLogin", Rowjob, Row, dr["username"].ToString());
                                tempHTML.GetHtml("", TemplateId);
                                title = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                                content = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);
                                Sys_SendMail senmail = new Sys_SendMail(ftsmain, emailTo, title, content);
                                senmail.list_to = dr[HR.HR_Approver.EMAIL].ToString();
                                senmail.list_cc = string.Empty;
                                if (macthMember == Is_Config_Employee.Match_Member)
                                {
                                    string dataTran = "TemplateId: " + TemplateId + "|IsWeb: " + ftsmain.IsWeb.ToString() + "|UserID: " + ftsmain.UserInfo.UserID.ToString() + "|Local_network: " + ftsmain.UserInfo.Local_network + "|Email_to: " + senmail.list_to + "|Email_cc: " + senmail.list_cc + "|Title: " + title + "|Content: " + content;
                                    Error_Log.Logging(ftsmain, "Check and Save Email ", "Step 01", dataTran);
                                }
                                if (jobText.Is_Attachment)
                                {
                                    if (jobText.FileAttachment != null)
                                    {
                                        bool bl = senmail.Send_Mail(jobText.FileAttachment, true, true);
                                        continue;
                                    }
                                }
                                if (attachment != null)
                                {
                                    bool bl = senmail.Send_Mail(attachment, true, true);
                                }
                                else
                                {
                                    bool bl = senmail.Send_Mail(true);
                                }
                            #endregion

                            }
                        }
                    }
                }
                else if (StepStatus == Job_Tran_Status.WITHDRAW)
                {
                    //cho gửi đến checker nếu thu hồi
                    if (!String.IsNullOrEmpty(jobText.Email_Checker))
                    {
                        // Withdraw with a checker: the checker is merged with the over-step
                        // addresses. Example: over-step "a@x;b@x" plus checker "b@x" gives
                        // "a@x;b@x" after Distinct.
                        emailTo = jobText.Email_Checker;

                        // This compares against string.Empty rather than IsNullOrEmpty, so the
                        // merge runs whenever Email_OverStep is anything other than the empty
                        // string.
                        if (jobText.Email_OverStep != string.Empty)
                        {
                            var listOverStep = jobText.Email_OverStep.Split(';').ToList();
                            listOverStep.Add(emailTo);
                            emailTo = string.Join(";", listOverStep.Distinct());
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(jobText.Email_OverStep))
                        {
                            // Here emailTo is still empty, so an empty entry is added to the list.
                            // Example: "a@x;b@x" becomes "a@x;b@x;" with a trailing separator.
                            var listOverStep = jobText.Email_OverStep.Split(';').ToList();
                            listOverStep.Add(emailTo);
                            emailTo = string.Join(";", listOverStep.Distinct());
                        }

                        //CHẠY VỀ ĐƯỜNG NẾU KO CÓ CHECKER 
                        if (string.IsNullOrEmpty(emailTo.Trim()))
                        {
                            // Falls back to the approver only when no checker and no over-step
                            // addresses produced anything after trimming.
                            emailTo = jobText.Email_Approver;
                        }
                    }
                }
                else if (StepStatus == Job_Tran_Status.APPROVED || StepStatus == Job_Tran_Status.CANCEL || StepStatus == Job_Tran_Status.REJECT || StepStatus == Job_Tran_Status.ACCEPT)
                {
                    // For final outcomes (approved, cancelled, rejected, accepted), only the
                    // registering person is notified.
                    emailTo = jobText.Email_Reg;
                }

                // This is reached with a non-empty emailTo only from the withdraw and
                // final-outcome branches. The checker and approver branch never assigns emailTo,
                // so it ends in the no-recipient log below.
                if (!String.IsNullOrEmpty(emailTo))
                {
                    if (StepStatus != Job_Tran_Status.CHECK && StepStatus != Job_Tran_Status.CHECKED)
                    {
                        // Unlike the per-recipient loops, SetParamNext is not called here. The
                        // template renders with whatever parameters tempHTML already holds.
                        tempHTML.GetHtml("", TemplateId);
                        title = tempHTML.bindTitle(tempHTML.mDataSet, tempHTML.mtitle);
                        content = tempHTML.bindSource(tempHTML.mDataSet, tempHTML.mContent);
                        Sys_SendMail senmail = new Sys_SendMail(ftsmain, emailTo, title, content);
                        senmail.list_to = emailTo;
                        // Only this single-message path sends a CC, taken from the job's
                        // listEmailCC.
                        senmail.list_cc = jobText.listEmailCC;
                        if (macthMember == Is_Config_Employee.Match_Member)
                        {
                            string dataTran = "TemplateId: " + TemplateId + "|IsWeb: " + ftsmain.IsWeb.ToString() + "|UserID: " + ftsmain.UserInfo.UserID.ToString() + "|Local_network: " + ftsmain.UserInfo.Local_network + "|Email_to: " + senmail.list_to + "|Email_cc: " + senmail.list_cc + "|Title: " + title + "|Content: " + content;
                            Error_Log.Logging(ftsmain, "Check and Save Email ", "Step 01", dataTran);
                        }
                        if (jobText.Is_Attachment)
                        {
                            if (jobText.FileAttachment != null) 
                            {
                                bool bl = senmail.Send_Mail(jobText.FileAttachment, true, true);
                                // Sending the job attachment returns immediately, so the caller's
                                // attachment and the plain send are skipped.
                                return;
                            }
                        }
                        if (attachment != null)
                        {
                            bool bl = senmail.Send_Mail(attachment, true, true);
                        }
                        else
                        {
                            bool bl = senmail.Send_Mail(true);
                        }
                    }
                }
                else
                {
                    // Logs a no-recipient entry keyed by candidate id. It indexes C_ID directly,
                    // so a Row without that column throws into the outer catch.
                    Error_Log.Logging(ftsmain, "Job_Tran_Email", Row[HR.INFO_Candidate_Finished.C_ID].ToString(), "|Email_to: " + emailTo + "|Email_CC: " + email_CC + "|Email_Title: " + title + "|Status: no recipient");

                }
            }
            catch (Exception ex)
            {
                // Any exception from the sending path is logged with the candidate id and the
                // recipient and title reached so far, and is not rethrown. If Row itself is null,
                // this logging line throws.
                Error_Log.Logging(ftsmain, "Job_Tran_Email", Row[HR.INFO_Candidate_Finished.C_ID].ToString(), "|Email_to: " + emailTo + "|Email_CC: " + email_CC + "|Email_Title: " + title + "|Error: " + ex.Message);

            }
        }
    }
}
        #endregion
