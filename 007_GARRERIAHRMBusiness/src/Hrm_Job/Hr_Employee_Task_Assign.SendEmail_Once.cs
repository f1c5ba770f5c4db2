/*
 * Sends one HTML email about a task assignment, built from rows returned by the task-assignment
 * email stored procedure. It stops silently when the "Test" system variable is "1" or when
 * "EnableMail_New_Task" is zero, missing or unparsable. It keeps only rows whose EmailTypeId is 1.
 * The To list is built from WorkEmail and empCC. The CC list is built from dptCC plus addresses
 * looked up from leankDirectListCode, with addresses already in To removed. Subject and body come
 * from the Rpt_Email_TaskAssign template. Problems are logged and collected in err, which the
 * finally block throws when isThrow is set.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;
namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public partial class Hr_Employee_Task_Assign : ObjectBase
    {
        public void SendEmail_Once(String TemplateId,String listIdKey, String Cc="",bool isThrow=true)
        {
            String mailTo = String.Empty;
            String subject = String.Empty;
            String body = String.Empty;
            String err = String.Empty;
            Sys_SendMail objSendMail = null;
            TemplateHtm objTemplateHtml = null;
            try
            {
                String isTest = GARRERIAMain.SystemVars["Test"];
                if (isTest.Equals("1"))
                {
                    return;
                }
                int enableMail = 0;
                // If the setting cannot be parsed, the exception is swallowed and enableMail stays
                // 0, so the check below returns without sending.
                try
                {
                    enableMail = Int32.Parse(GARRERIAMain.SystemVars["EnableMail_New_Task"]);
                }
                catch (Exception)
                {

                }
                if(enableMail==0)
                {
                    return;
                }    

                string command = string.Concat(GetSchemaPrefix(), "up_Rpt_Email_TaskAssign");
                
                string sqlCommand = string.Concat(new String[]{"EXEC ", FormatProcedureName(command),
                    " @TaskIdKey = @TaskIdKey",
                    ", @ListIds = @IdKey"});
                
                // The task key comes from this object's IdField, and listIdKey is passed through
                // unchanged as @ListIds.
                DbCommand sql = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(sql, "@TaskIdKey", DbType.String, this.IdField);
                GARRERIAMain.DbMain.AddInParameter(sql, "@IdKey", DbType.String, listIdKey);
                DataTable dtbl = GARRERIAMain.DbMain.LoadDataTable(sql, "Email");

                if(dtbl.Rows.Count > 0)
                {
                    // The sender is created only when the query returned rows. Its later use sits
                    // under dataResult.Rows.Count > 0, which can only hold when dtbl had rows, so
                    // it is never null there.
                    objSendMail = new Sys_SendMail(GARRERIAMain, mailTo, subject, body);
                }

                // A non-numeric EmailTypeId makes Convert.ToInt32 throw, and the outer catch then
                // logs it.
                var data= dtbl.AsEnumerable().Where(x => Convert.ToInt32(x["EmailTypeId"].ToString()) == 1).ToArray();
                var dataTo = data.Select(x => x["WorkEmail"].ToString()).Distinct().Where(x => !string.IsNullOrEmpty(x)).ToArray();
                var dataCC2 = data.Select(x => x["empCC"].ToString()).Distinct().Where(x => !string.IsNullOrEmpty(x)).ToArray();
                var dataCC3 = data.Select(x => x["dptCC"].ToString()).Distinct().Where(x => !string.IsNullOrEmpty(x)).ToArray();
                var dataCC4 =data.Select(x => x["leankDirectListCode"].ToString()).Distinct().Where(x => !string.IsNullOrEmpty(x)).ToArray();
                // The codes are joined with "|" into one string for the lookup. Its result is
                // appended to the CC list as returned.
                var strsortpeoplecomment = string.Join("|", dataCC4);
                var leankCof = Hr_Employee_Info_View.GetWork_MailList(GARRERIAMain, strsortpeoplecomment);

                mailTo = Functions.Join(",", new String[2][] { dataTo, dataCC2 });
                // The Cc argument is replaced here, so the value the caller passed does not reach
                // the sent mail.
                Cc = String.Join(",", dataCC3);

                Cc = string.Concat(Cc, ",", leankCof);
                // Wrapping the list in commas lets every address, including the first and last, be
                // matched as ",item," below. For example, ",a@x,b@y," with To address a@x becomes
                // ",b@y,".
                Cc = string.Concat(",", Cc, ",");

                string[] dataCC = Functions.Merge(new String[2][] { dataTo, dataCC2 });

                for (int i = 0; i < dataCC.Length; i++)
                {
                    string item = dataCC[i];
                    Cc = Cc.Replace("," + item + ",", ",");
                }
                
                // Splitting drops the empty entries left by the wrapping commas or an empty lookup
                // result, and Distinct removes repeated addresses.
                Cc = string.Join(",", Cc.Split(new char[] { ',' }).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray());
                // CopyToDataTable throws on an empty sequence, so an empty clone with the same
                // columns is used when no row has EmailTypeId 1.
                var dataResult = dtbl.Clone();
                if (data.Length > 0) dataResult = data.CopyToDataTable();
 
                if (dataResult.Rows.Count > 0)
                {
                    objTemplateHtml = new Rpt_Email_TaskAssign(GARRERIAMain, dataResult);
                    // GetHtml fills mDataSet, mtitle and mContent for the template id. The two
                    // bind calls below read those fields, so it must run first.
                    objTemplateHtml.GetHtml(String.Empty, TemplateId);
                    subject = objTemplateHtml.bindTitle(objTemplateHtml.mDataSet, objTemplateHtml.mtitle);
                    body = objTemplateHtml.bindSource(objTemplateHtml.mDataSet, objTemplateHtml.mContent);
                    if (!string.IsNullOrEmpty(mailTo))
                    {

                        objSendMail.list_to = mailTo;
                        objSendMail.list_cc = Cc;
                        objSendMail.subject_mail = subject;
                        objSendMail.htmlBody = body;
                        bool resultSend = objSendMail.Send_Mail(enableMail!=0);
      
                    }
                    else
                    {
                        // With rows but no To address, nothing is sent. The message is added to
                        // err and logged.
                        err = string.Concat(err, "Lỗi gửi mail, không có người nhận \r\n");
                         
                        Error_Log.Logging(GARRERIAMain, "SendEmaill_Err", "SendEmail", string.Concat(new string[]{
                                                                                        "Receiver", mailTo,
                                                                                        "HeadEmail_cc", Cc,
                                                                                        "content", subject,
                                                                                        "Don't have mail receiver",
                        }));
                    }
                }
                else
                {
                    // This branch covers both an empty query result and a result with no
                    // EmailTypeId 1 rows.
                    err = string.Concat(err,"Lỗi gửi mail, dữ liệu không có \r\n");
                     
                    Error_Log.Logging(GARRERIAMain, "SendEmaill_Err", "SendEmail", string.Concat(new string[]{
                                                                                            "Receiver", mailTo,
                                                                                            "HeadEmail_cc", Cc,
                                                                                            "Don't have mail receiver",
                    }));
                }

            }
            catch (Exception ex)
            {
                err = string.Concat(err, "相", ex.Message, "\r\n");
                 
                Error_Log.Logging(GARRERIAMain, "SendEmaill_Err", "SendEmail", string.Concat(new string[]{
                                                                                            "Receiver", mailTo,
                                                                                            "HeadEmail_cc", Cc,
                                                                                            "content", subject,
                                                                                            "Content Mail",ex.Message,
                    }));
            }
            finally
            {
                // Early returns also pass through here, but err is still empty then, so no
                // exception is raised.
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(err))
                        throw new Exception(err);

                }
            }
        }
    }
}
