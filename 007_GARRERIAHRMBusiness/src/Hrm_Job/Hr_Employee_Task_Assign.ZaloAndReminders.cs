/*
 * Sends task-assignment notices and reminders over Zalo, and reloads one task-assignment record.
 * SendZalo loads the rows chosen by a list of keys, builds a Zalo message for each row through
 * Job_Tran_Message.GetDetailZalo and sends it to every phone number returned, using one shared
 * Hr_Zalo_Oa instance. RemindersApi gets a bearer token from a remote service and then asks that
 * service to send the reminder template, while RemindersService passes the same template to
 * Rpt_Email_TaskAssign. Each method first reads the HR_TASK_ASSIGN_REMIND_DAY system setting and
 * may stop there. The two reminder methods report failure as a returned message instead of
 * throwing.
 */
using HtmlAgilityPack;
using Newtonsoft.Json;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Zalo;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public partial class Hr_Employee_Task_Assign : ObjectBase
    {

        /// <summary>
        /// Collects problems into MsgError_Log and throws them at the end only when isThrow is
        /// true. A failure to send to a single phone number is written to Error_Log only, so it
        /// never causes the final throw.
        /// </summary>
        public void SendZalo(string TemplateId, string lisIdKey, bool isThrow = true)
        {
            string MsgError_Log = string.Empty;
            string Msg_Log = string.Empty;

            try
            {

                // The fallback is kept when reading or converting the setting throws. It is
                // nonzero, so SendZalo still goes on, while the reminder methods below treat it as
                // off because it is negative.
                int v_day = -8;
                try
                {
                    v_day = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(GARRERIA.Global.VectorKeys.HR_TASK_ASSIGN_REMIND_DAY));

                }
                catch (Exception)
                {
                }
                // Only zero stops the send; a setting of 3 or -2 both continue.
                if (v_day == 0)
                {
                    return;
                }

                // The statement text is joined from the key constants and this object's IdField.
                // The caller's key list is bound as the pContent parameter, not placed into the
                // text.
                string[] arrParam = new string[5];
                arrParam[0] = GARRERIA.Global.VectorKeys.HR_TASK_ASSIGN;
                arrParam[1] = string.Empty;
                arrParam[2] = GARRERIA.Global.VectorKeys.HR_TASK_ASSIGN_KEYS;
                arrParam[3] = IdField;
                arrParam[4] = GARRERIA.Global.VectorKeys.HR_TASK_ASSIGN_LIS_KEY;
                string SqlCommand = string.Concat(arrParam);

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, ComVar.pContent, DbType.String, lisIdKey);
                DataTable dtb = GARRERIAMain.DbMain.LoadDataTable(dbCommand, GARRERIA.Global.VectorKeys.HR_TASK_ASSIGN);

                // One Zalo OA client is reused for every row and every phone number.
                Hr_Zalo_Oa oaObj = new Hr_Zalo_Oa(GARRERIAMain);
                foreach (DataRow row in dtb.Rows)
                {
                    // Builds the extra search text for the message template by alternating row
                    // values (applicant name, task assignment, applicant code) with the two
                    // constant separators.
                    string[] arrParamSearch = new string[5];
                    arrParamSearch[0] = row[Job_Transaction.HR_APPLICANT_NAME].ToString();
                    arrParamSearch[1] = Job_Transaction.HR_WORK_DATE_ONNOW;
                    arrParamSearch[2] = row[Job_Transaction.HR_EMPLOYEE_TASK_ASSIGN].ToString();
                    arrParamSearch[3] = Job_Transaction.HR_WORK_TIME_ONNOW;
                    arrParamSearch[4] = row[Job_Transaction.HR_APPLICANT_CODE].ToString();
                    string SearchAdditional = string.Concat(arrParamSearch);

                    Zalo_Detail zaloDetail = Job_Tran_Message.GetDetailZalo(GARRERIAMain, Job_Transaction.AddFakeRow(GARRERIAMain, GARRERIA.Global.VectorKeys.JOB_TASK_CODE), row, TemplateId, SearchAdditional);
                    // A null phone list means there is no recipient. The row is logged and
                    // skipped, and the text added to MsgError_Log makes the method throw at the
                    // end when isThrow is set.
                    if (zaloDetail.PhoneNumber == null)
                    {
                        MsgError_Log = string.Concat(MsgError_Log, Msg_Log, "Không có người nhận tin");
                        Error_Log.Logging(GARRERIAMain, GARRERIA.Global.VectorKeys.HR_ERROR_LOG_TYPE, GARRERIA.Global.VectorKeys.JOB_TASK_CODE, "Applicant không có checkin zalo đầu có số điện thoại");
                        continue;
                    }
                    foreach (string phoneNumber in zaloDetail.PhoneNumber)
                    {
                        // Catching per phone lets the remaining numbers and rows still be sent
                        // after one fails.
                        try
                        {
                            oaObj.SendMsgZalo(phoneNumber, zaloDetail.Messages, zaloDetail.FilePath, null, RalsaTia.TransactionType.Text);
                        }
                        catch (Exception ex)
                        {
                            Error_Log.Logging(GARRERIAMain, GARRERIA.Global.VectorKeys.HR_ERROR_LOG_TYPE, GARRERIA.Global.VectorKeys.JOB_TASK_CODE, ex.Message);
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // Any unexpected failure stops the loop, and its message is added to the collected
                // errors so the finally block can rethrow it.
                string[] arrParam = new string[5];
                arrParam[0] = MsgError_Log;
                arrParam[1] = Msg_Log;
                arrParam[2] = "Lỗi chung";
                arrParam[3] = ex.Message;
                arrParam[4] = " và ";
                MsgError_Log = string.Concat(arrParam);

                Error_Log.Logging(GARRERIAMain, GARRERIA.Global.VectorKeys.HR_ERROR_LOG_TYPE, GARRERIA.Global.VectorKeys.JOB_TASK_CODE, string.Concat("Send zalo Error: ", ex.Message));
            }
            finally
            {
                // This runs after both normal completion and a caught failure, so recipient errors
                // and general errors both reach the caller as one combined exception.
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(MsgError_Log))
                    {
                        throw new Exception(MsgError_Log);
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string when nothing was attempted or the send succeeded with no catch,
        /// the remote response body on success, and otherwise the exception message.
        /// </summary>
        public string RemindersApi(string TemplateId = "MSG_TASK_ASSIGN_REMINDERS")
        {
            Exception err = null;
            string token = string.Empty;
            try
            {

                int v_day = -8;
                try
                {
                    v_day = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(GARRERIA.Global.VectorKeys.HR_TASK_ASSIGN_REMIND_DAY));

                }
                catch (Exception)
                {
                }
                // Unlike SendZalo, only a positive setting proceeds, so zero, the fallback and any
                // negative value return an empty string.
                if (v_day > 0)
                {

                    var hosting = string.Empty;
                    try
                    {
                        // If the address cannot be read, hosting stays empty and the request URIs
                        // below are built from the path alone.
                        hosting = (string)GARRERIAMain.SystemVars.GetSystemVar(GARRERIA.Global.VectorKeys.ZALO_ADDRESS);

                    }
                    catch (Exception)
                    {
                    }
                    // Looks up the mail address and its mail-setting account. The inner joins drop
                    // users that have no shift meal time or no matching mail setting.
                    var SqlCommand =
@"SELECT  S.E_MAIL AS [EMail]
      , R.SERVER_PATH AS [Host]
      , R.[ACCOUNT] AS [User]
      , R.[PASSWORD] AS [Pwd]
      , R.[DOMAIN] AS [Domain]
  FROM dbo.GARRERIA_SYS_USER AS A

  LEFT JOIN dbo.HR_EMPLOYEE AS B ON A.ID = B.BLOCK 
  LEFT JOIN dbo.HR_EMPLOYEE_ORG_STRUCTURE AS C ON C.EMP_ID = B.EMP_ID
  LEFT JOIN dbo.HR_SHIFT_WORK D ON C.SHIFT_KEY = D.KEY_ID
  INNER JOIN dbo.HR_SHIFT_WORK_MEALTIME E ON D.KEY_ID = E.SHIFT_KEYS
  LEFT JOIN dbo.HR_EMPLOYEE_PERSONAL_INFO S ON S.EMP_NUM = B.EMP_NUM
  INNER JOIN GARRERIA_SYS_MAIL_SETTING R ON R.[EMAIL_KEY] = S.E_MAIL";
                    var domain = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand), VectorKeys.GARRERIA_SYS_USER);

                    // With no matching row, no request is made and the method returns an empty
                    // string.
                    if (domain.Rows.Count > 0)
                    {                        
                        using (HttpClient client = new HttpClient())
                        {
                            
                            // Only the first row is used. Its account is stored encrypted and is
                            // decrypted before it is placed in the form body.
                            var values = new[]
                            {
                                "pkOrSecret=<PK_OR_SECRET>&mailAddress=",
                                domain.Rows[0]["EMail"].ToString(),
                                "&address=",
                                GARRERIA.Base.Utilities.Functions.Decrypt(domain.Rows[0]["User"].ToString()),
                                "&pwd=<PASSWORD>",
                            };


                            using (StringContent content = new StringContent(string.Concat(values), Encoding.UTF8, "application/x-www-form-urlencoded"))
                            {
                                // TrimEnd removes any trailing single quotes from the configured
                                // address before the path is appended.
                                var requestUri = new Uri(hosting.TrimEnd('\'') + "/employees/token");

                                // Result blocks the calling thread until the token request
                                // finishes.
                                var responseToken = client.PostAsync(requestUri, content).Result;
                                if (responseToken.IsSuccessStatusCode)
                                {
                                    var resultString = responseToken.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                                    var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(resultString);
                                    // The token is taken from the "success" field of the JSON
                                    // reply; a missing or empty value falls through to the throw
                                    // after this block.
                                    if (result.ContainsKey("success"))
                                    {
                                        if (!string.IsNullOrEmpty(result["success"].ToString()))
                                        {
                                            token = result["success"].ToString();

                                            var values2 = new Dictionary<string, string>
                                            {
                                                { "simpleCode", TemplateId },
                                            };
                                            using (HttpClient client2 = new HttpClient())
                                            {
                                                using (var content2 = new FormUrlEncodedContent(values2))
                                                {
                                                    // The token from the first call authorises the send
                                                    // request as a Bearer header.
                                                    client2.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                                                    
                                                    var requestUri2 = new Uri(hosting.TrimEnd('\'') + "/zalo/zns/message/employee/send-send");

                                                    var response2 = client2.PostAsync(requestUri2, content2).Result;
                                                    // On success the raw response body of the send call
                                                    // is the method's return value.
                                                    if (response2.IsSuccessStatusCode)
                                                    {
                                                        return response2.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                                                    }
                                                    else
                                                    {
                                                        throw new Exception(string.Concat(new string[] { "Lỗi Server(API) requestUri: "
                                                        , requestUri2.OriginalString
                                                        , " StatusCode: "
                                                        , response2.StatusCode.ToString()
                                                        , " ReasonPhrase: "
                                                        , response2.ReasonPhrase
                                                        , " Content: "
                                                        , resultString
                                                        }));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Reached when the token reply has no usable "success" value;
                                    // the reply's "error" field becomes the returned message.
                                    throw new Exception(result["error"].ToString());
                                }
                                else
                                {
                                    throw new Exception(string.Concat(new string[] { 
                                        "Lỗi Account IDP: " 
                                      , requestUri.OriginalString
                                      , " StatusCode: "
                                      , responseToken.StatusCode.ToString()
                                      , " ReasonPhrase: "
                                      , responseToken.ReasonPhrase
                                      , " Token: "
                                      , token
                                    }));
                                }
                            }
                        }
                    }
                }

            }
            catch (GARRERIAException ex)
            {
                err = ex;
            }
            catch (Exception ex)
            {
                err = ex;
            }
            // Both catch blocks store the exception the same way, so any failure ends up as the
            // returned message.
            if (err == null)
            {
                return string.Empty;
            }
            else
            {
                return err.Message;
            }


        }


        /// <summary>
        /// Uses the same remind-day rule as RemindersApi but sends through the report class instead
        /// of the HTTP service. Returns an empty string on success or when skipped, and otherwise
        /// the exception message.
        /// </summary>
        public string RemindersService(string TemplateId = "MSG_TASK_ASSIGN_REMINDERS")
        {
            Exception err = null;
            try
            {

                int v_day = -8;
                try
                {
                    v_day = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(GARRERIA.Global.VectorKeys.HR_TASK_ASSIGN_REMIND_DAY));

                }
                catch (Exception)
                {
                }
                if (v_day > 0)
                {
                    // The instance is not kept, so any effect comes from its construction.
                    new Rpt_Email_TaskAssign(GARRERIAMain, TemplateId, string.Empty, false, false, "");
                }

            }
            catch (GARRERIAException ex)
            {
                err = ex;
            }
            catch (Exception ex)
            {
                err = ex;
            }
            if (err == null)
            {
                return string.Empty;
            }
            else
            {
                return err.Message;
            }


        }


        /// <summary>
        /// Reloads the single HR_EMPLOYEE_TASK_ASSIGN row whose KEY_ID matches this object's KEY,
        /// bound as a Guid parameter.
        /// </summary>
        public void LoadDataByKey()
        {
            string SqlCommand = "SELECT * FROM HR_EMPLOYEE_TASK_ASSIGN WHERE KEY_ID = @KEY_ID";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, ComVar.pKEY_ID, DbType.Guid, KEY);
            // Clearing first keeps rows from an earlier key out of the table that LoadDataSet
            // fills under the same name.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is pointed at the table in DataSet so later reads see the freshly loaded
            // row.
            DataTable = DataSet.Tables[TableName];
        }


    }
}
