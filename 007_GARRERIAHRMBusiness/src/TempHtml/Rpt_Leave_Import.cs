/*
 * Builds an HTML leave notification for one or more leave records and sends it by email, Zalo, FCM
 * push and WeCom. The first constructor only loads data for one key. The second reads four system
 * switches and, when any is on, loads the data and calls each enabled channel in turn. LoadData
 * passes the comma-joined leave keys to two stored procedures, one returning recipient rows and
 * one returning report rows, then copies recipient logins, emails, ids and department text onto
 * each report row. Email goes out once to the merged recipient lists; Zalo, FCM and WeCom instead
 * loop over report rows, rendering each from a one-row copy of the DataSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.Zalo;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareBusiness.OA_WeCom;

namespace GARRERIA.HRMBusiness.TempHtml
{
    /// <summary>
    /// Template bound to the "Leave" table; its private fields are filled by LoadData and read by
    /// the Send methods, so LoadData must run before any Send call.
    /// </summary>
    public class Rpt_Leave_Import : TemplateHtm
    {
        /// <summary>
        /// Set only by the second constructor; when not null, LoadData takes the leave keys from
        /// its Leave_Key column instead of from the constructor key.
        /// </summary>
        DataTable m_dtDetails;
        String uniqueId;
        /// <summary>
        /// These channel switches default to false and only the second constructor sets them, so
        /// with the first constructor every Send method returns without sending.
        /// </summary>
        bool isSendEmail = false;
        bool isSendZalo = false;
        bool isSendFCM = false;
        bool isSendWeCom = false;
        /// <summary>
        /// Semicolon-joined recipient and copy lists built in LoadData and used only by SendEmail.
        /// </summary>
        string list_to = string.Empty;
        string list_cc = string.Empty;

        /// <summary>
        /// Loads fields, data and parameters for the single key pr_key (as a string) without
        /// sending, because all channel switches stay false.
        /// </summary>
        public Rpt_Leave_Import(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Leave")
        {
            Report_File_Name = "Rpt_Leave_Import.htm";
            uniqueId = pr_key.ToString();
            LoadFields();
            LoadData();
            LoadParameter();
        }

        /// <summary>
        /// Loads and sends at once for the leave keys in dt; jsonPath is used only by SendFCM.
        /// </summary>
        public Rpt_Leave_Import(GARRERIAMain garreriaMain, DataTable dt, DataTable dtTransf, string templateid, string jsonPath) : base(garreriaMain, "Leave")
        {
            // Each switch is read in its own try, so a missing or non-boolean system variable
            // turns off only that channel and leaves the others as read.
            try { isSendEmail = Convert.ToBoolean(garreriaMain.SystemVars["IsSendEmail_HRMLeave"]); } catch (Exception) { }
            try { isSendZalo = Convert.ToBoolean(garreriaMain.SystemVars["IsSendZalo_HRMLeave"]); } catch (Exception) { }
            try { isSendFCM = Convert.ToBoolean(garreriaMain.SystemVars["IsSendFCM_HRMLeave"]); } catch (Exception) { }
            try { isSendWeCom = Convert.ToBoolean(garreriaMain.SystemVars["IsSendWeCom_HRMLeave"]); } catch (Exception) { }

            // With all four switches off nothing is loaded and nothing is sent.
            if (isSendEmail || isSendZalo || isSendFCM || isSendWeCom)
            {
                m_dtDetails = dt;
                Report_File_Name = "Rpt_Leave_Import.htm";
                LoadFields();
                LoadData();
                LoadParameter();
                // Channels run in the fixed order email, Zalo, FCM, WeCom; the last three get
                // isThrow true, so an error collected by one leaves the constructor as an
                // exception and the channels after it are not called.
                if (isSendEmail)
                {
                    SendEmail(templateid);
                }
                if (isSendZalo)
                {
                    SendZalo(templateid, true);
                }
                if (isSendFCM)
                {
                    SendFCM(templateid, jsonPath, true);
                }
                if (isSendWeCom)
                {
                    SendWeCom(templateid, true);
                }
            }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // The only field definition is Leave_Key, typed as Guid on TableName.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Leave_Key", DbType.Guid, true));
        }

        public override void LoadEmptyData()
        {
            // The always-false condition returns no rows but still brings back the Leave table's
            // column schema, giving an empty table with the right columns.
            string strCommand = "select * from [Leave] where 1=2";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strCommand), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadData()
        {
            if (m_dtDetails != null)
            {
                // Keys are read with Field<Guid>, which throws on a DBNull Leave_Key; Distinct
                // drops repeats before joining.
                string[] listLeaveKey = m_dtDetails.AsEnumerable().Select(r => r.Field<Guid>("Leave_Key").ToString()).Distinct().Where(x => string.IsNullOrEmpty(x) == false).ToArray();
                uniqueId = string.Join(",", listLeaveKey);
            }

            String sqlCommand = string.Empty;
            DbCommand dbCommand;

            // Recipient rows per leave key go into a separate table, New_Table_Def, which is not
            // part of DataSet and is used only within this method.
            sqlCommand = "[dbo].[sp_Rpl_Hr_SendMail]";
            dbCommand = GARRERIAMain.DbMain.GetStoredProcCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Leave_Key", DbType.String, uniqueId);
            var dtNTD_Key = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "New_Table_Def");

            sqlCommand = "[dbo].[sp_htm_Rpt_Leave_Import]";
            dbCommand = GARRERIAMain.DbMain.GetStoredProcCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Leave_Key", DbType.String, uniqueId);
            // Rows already in the table are cleared first only when there are more than 500; at
            // 500 or fewer they are left as they are before the load.
            if (DataTable.Rows.Count > 500) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];



            // For each recipient row, en_mail is chosen when two_login_name is set and list_to
            // otherwise; a row with empty two_login_name and list_to "a@x" adds "a@x".
            string[] List_to = dtNTD_Key.AsEnumerable().Select(r => string.IsNullOrEmpty(r.Field<string>("two_login_name")) ? r.Field<string>("list_to") : r.Field<string>("en_mail")).Distinct().Where(x => string.IsNullOrEmpty(x) == false).ToArray();
            list_to = string.Join(";", List_to);

            // Copy recipients come straight from the list_cc column, deduplicated, blanks removed
            // and joined with ";".
            list_cc = string.Join(";", dtNTD_Key.AsEnumerable().Select(r => r.Field<string>("list_cc")).Distinct().Where(x => string.IsNullOrEmpty(x) == false).ToArray());

            // Each report row is matched to recipient rows by comparing the Leave_Key strings, so
            // the recipient table's Leave_Key must be a string column; the en_* and
            // hr_pri_name_dept_unit columns assigned below must already exist in the report
            // result.
            foreach (DataRow row in DataTable.Rows)
            {
                DataRow[] dtType = dtNTD_Key.AsEnumerable().Where(s => s.Field<string>("Leave_Key") == row["Leave_Key"].ToString()).ToArray();
                // en_total counts the matching recipient rows before any dedupe: three rows naming
                // the same login still give 3.
                row["en_total"] = dtType.Count();

                // Same two_login_name switch as for list_to: two_login_name when it is set,
                // login_name otherwise.
                string[] l_to = dtType.Select(o => string.IsNullOrEmpty(o.Field<string>("two_login_name")) ? o.Field<string>("login_name") : o.Field<string>("two_login_name")).Distinct().Where(x => string.IsNullOrEmpty(x) == false).ToArray();
                row["en_to"] = string.Join(",", l_to);

                // Copy logins switch the same way: three_login_name when two_login_name is set,
                // cc_login_name otherwise.
                string[] l_cc = dtType.Select(o => string.IsNullOrEmpty(o.Field<string>("two_login_name")) ? o.Field<string>("cc_login_name") : o.Field<string>("three_login_name")).Distinct().Where(x => string.IsNullOrEmpty(x) == false).ToArray();
                row["en_cc"] = string.Join(",", l_cc);

                // Joined with ";" unlike the other columns here, which use ","; the Send methods
                // later build their recipient key from en_cc_email and en_to.
                string[] v_to = dtType.Select(o => string.IsNullOrEmpty(o.Field<string>("two_login_name")) ? o.Field<string>("list_to") : o.Field<string>("en_mail")).Distinct().Where(x => string.IsNullOrEmpty(x) == false).ToArray();
                row["en_to_email"] = string.Join(";", v_to);

                // Overwrites the report row's own en_cc_email with the distinct non-empty values
                // from its recipient rows.
                string[] v_cc = dtType.Select(o => o.Field<string>("en_cc_email")).Distinct().Where(x => string.IsNullOrEmpty(x) == false).ToArray();
                row["en_cc_email"] = string.Join(",", v_cc);

                string[] id = dtType.Select(o => o.Field<string>("en_to_id")).Distinct().Where(x => string.IsNullOrEmpty(x) == false).ToArray();
                row["en_to_id"] = string.Join(",", id);

                string[] hr_pri_name_dept_unit = dtType.Select(s => s.Field<string>("hr_pri_name_dept_unit")).Distinct().Where(x => string.IsNullOrEmpty(x) == false).ToArray();
                row["hr_pri_name_dept_unit"] = string.Join(",", hr_pri_name_dept_unit);

            }
            mDataSet = DataSet;
        }

        /// <summary>
        /// Runs a SQL text formed from the fixed prefix plus the PopulateString result for
        /// Table_Name and returns the distinct Key_Field values joined with ","; an empty or null
        /// name returns "" without querying.
        /// </summary>
        private string GetListField(string Table_Name)
        {
            string Result = string.Empty;

            if (!string.IsNullOrEmpty(Table_Name))
            {
                string strCommand = "Get_List_Field_Import" + Functions.PopulateString(Table_Name);
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);

                List<string> ListField = GARRERIAMain.DbMain.LoadDataTable(dbCommand,
                "Load_Field").AsEnumerable().Select(x => x.Field<string>("Key_Field")).Distinct().ToList();
                Result = String.Join(",", ListField);
            }

            return Result;
        }

        /// <summary>
        /// Resolves template placeholders; both SystemVars reads are guarded and stripped of
        /// trailing ';' and ',', so "a,b;," becomes "a,b".
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string Json_Fields = string.Empty;
            try { Json_Fields = GARRERIAMain.SystemVars["Allow_Print"].ToString().TrimEnd(new char[] { ';', ',' }); }
            catch (Exception) { }

            string Json_Require = string.Empty;
            try { Json_Require = GARRERIAMain.SystemVars["Require_Record_Sel"].ToString().TrimEnd(new char[] { ';', ',' }); }
            catch (Exception) { }

            DataRow curRow = null;

            // curRow serves only as a has-data check: the three script placeholders yield "" when
            // no report rows were loaded.
            if (DataSet.Tables[TableName].Rows.Count > 0)
                curRow = DataSet.Tables[TableName].Rows[0];

            switch (paraname)
            {

                case "fi.util_dt_fmt_code":
                    // These lookups, unlike the two above, are not wrapped in try, so an exception
                    // from SystemVars or a null value leaves this method.
                    return GARRERIAMain.SystemVars["fi.util_dt_fmt_code"].ToString().Trim();
                case "fi.hlf_year_date":
                    // Placeholder and system variable names differ here: "fi.hlf_year_date" reads
                    // "fi.half_year_date", and below "fi.begin_date" reads "fi.begin_year_date".
                    return GARRERIAMain.SystemVars["fi.half_year_date"].ToString().Trim();
                case "fi.current_date":
                    return GARRERIAMain.SystemVars["Current_Date"].ToString().Trim();
                case "fi.lastyear_date":
                    return GARRERIAMain.SystemVars["Last_Year_Date"].ToString().Trim();
                case "fi.begin_date":
                    return GARRERIAMain.SystemVars["fi.begin_year_date"].ToString().Trim();
                case "year":
                    return GARRERIAMain.SystemVars["year"].ToString().Trim();
                case "fromDate":
                    return GARRERIAMain.SystemVars["fromDate"].ToString().Trim();

                case "currentDate":
                    // Server local time in the current culture's default format.
                    return DateTime.Now.ToString();
                case "getData":
                    if (curRow != null)
                    {
                        // With Json_Fields "a,b" this yields <script type="text/javascript">var
                        // json_fields = 'a,b';getData();</script>.
                        string result = Json_Fields + "';";
                        return "<script type=\"text/javascript\">var json_fields = '" + result + "getData();</script>";
                    }
                    else
                        return "";
                case "sendmail":
                    if (curRow != null)
                    {
                        string result = Json_Fields + "';";
                        return "<script type=\"text/javascript\">var json_fields = '" + result + "sendmail();</script>";
                    }
                    else
                        return "";
                // With Json_Fields "a" and Json_Require "x,y" the script declares json_fields 'a'
                // and require_fields 'x%2Cy', then calls require_field().
                case "require_field":
                    if (curRow != null)
                    {
                        // Only the require_fields value is URI-escaped; its closing "';" is not.
                        // The page script has to decode it before use.
                        string htm = Json_Fields + "'; var require_fields = '" + Uri.EscapeDataString(Json_Require) + "';";
                        return "<script type=\"text/javascript\">var json_fields = '" + htm + "require_field();</script>";
                    }
                    else
                        return "";

            }
            // Any name without a case, including unknown names, resolves to an empty string.
            return "";
        }

        /// <summary>
        /// Placeholder names offered to the template engine; each is resolved through GetParameter,
        /// so a name with no case there renders as "".
        /// </summary>
        public override List<string> GetVarList()
        {
            return new List<string>(new string[] {
                  "fi.util_dt_fmt_code"
                , "fi.hlf_year_date"
                , "fi.current_date"
                , "fi.lastyear_date"
                , "fi.begin_date"
                , "year"
                , "fromDate"
                , "toDate"

                ,"currentDate"
                ,"getData"
                , "sendmail"
                , "require_field"

            });
        }

        /// <summary>
        /// Sends a single email only when isSendEmail is on, IsSendMail_HRMV1 is not "0" and
        /// TemplateId is "VTTL"; otherwise it returns without sending. Every exception is logged
        /// under "HR.JOB_OFFER" and none is rethrown, so this never stops the constructor's later
        /// channels.
        /// </summary>
        public void SendEmail(string TemplateId)
        {
            string title = string.Empty;
            string body = string.Empty;
            string mesText = string.Empty;
            string mesSend = string.Empty;
            try
            {
                if (isSendEmail == true)
                {
                    // Convert.ToString turns a null system variable into "", so a missing setting
                    // does not stop sending.
                    if (Convert.ToString(GARRERIAMain.SystemVars["IsSendMail_HRMV1"]) == "0") return;
                    string work_email;
                    // The message returned here in mesText appears only in the log texts below.
                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, out mesText, out work_email);

                    if (TemplateId == "VTTL")
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(list_to))
                            {
                                // Title and body are bound against the whole DataSet, so one
                                // message covers every loaded leave row and goes to the merged
                                // list_to and list_cc.
                                GetHtml(string.Empty, TemplateId);
                                title = bindTitle(DataSet, mtitle);
                                body = bindSource(DataSet, mContent);
                                Sys_SendMail sendMail = new Sys_SendMail(GARRERIAMain, mesSend, title, body);
                                sendMail.list_to = list_to;
                                sendMail.list_cc = list_cc;
                                bool chkSendSuccess = sendMail.Send_Mail(true);
                            }
                            else
                            {
                                // An empty recipient list is logged with a fixed message and no
                                // mail is attempted.
                                Error_Log.Logging(
                                        GARRERIAMain,
                                        "HR.JOB_OFFER",
                                        TemplateId,
                                        "mail_from = " + mesSend + "; work_mail = " + mesText + "; title = " + title + "; message_error = Người nhận bằng rỗng!");
                            }
                        }
                        catch (Exception ex)
                        {
                            Error_Log.Logging(
                                    GARRERIAMain,
                                    "HR.JOB_OFFER",
                                    TemplateId,
                                    "mail_from = " + mesSend + "; work_mail = " + mesText + "; title = " + title + "; message_error = " + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error_Log.Logging(
                                GARRERIAMain,
                                "HR.JOB_OFFER",
                                TemplateId,
                                "mail_from = " + mesSend + "; work_mail = " + mesText + "; title = " + title + "; message_error = " + ex.Message);
            }
        }

        /// <summary>
        /// Sends one Zalo message set per report row. A row whose detail has no phone list adds to
        /// error_log and is skipped, while single-number failures are only logged; when isThrow is
        /// set, any collected error is thrown from finally.
        /// </summary>
        public void SendZalo(string TemplateId, bool isThrow = false)
        {
            string error_log = string.Empty;
            string mesText = string.Empty;
            try
            {
                if (isSendZalo == false)
                {
                    return;
                }

                Hr_Zalo_Oa oa = new Hr_Zalo_Oa(GARRERIAMain);

                // Each pass copies the DataSet and keeps only the current row, so the message for
                // a leave is rendered from that leave alone; three rows give three separate
                // renders.
                foreach (DataRow curRow in DataTable.Rows)
                {
                    DataSet dataSets = DataSet.Copy();
                    dataSets.Tables[TableName].Clear();
                    dataSets.Tables[TableName].ImportRow(curRow);

                    // This local uniqueId hides the field: en_cc_email "c@x" and en_to "u1,u2"
                    // give "c@x,u1,u2".
                    var uniqueId = string.Format("{0}{1}{2}", curRow["en_cc_email"].ToString(), ",", curRow["en_to"].ToString());

                    // A placeholder row from AddFakeRow fills the dtRow argument of GetDetailZalo.
                    DataRow dtRow = JobOfferManagement.Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);
                    var zaloDetail = Job_Tran_Message.GetDetailZalo(GARRERIAMain, dtRow, curRow, TemplateId, uniqueId, string.Empty, dataSets);
                    // A null phone list records the fixed message in error_log, which later causes
                    // a throw when isThrow is set, and moves on to the next row.
                    if (zaloDetail.PhoneNumber == null)
                    {
                        error_log = error_log + mesText + "Người nhận của vé này bằng rỗng!";
                        Error_Log.Logging(
                                GARRERIAMain,
                                "HR.ZALO_OA",
                                TemplateId,
                                "Users receiving this ticket is empty !"
                            );
                        continue;
                    }
                    else
                    {
                        foreach (var phone in zaloDetail.PhoneNumber)
                        {
                            // Failures on one number are logged but not added to error_log, so
                            // they never cause the final throw and the remaining numbers are still
                            // tried.
                            try
                            {
                                oa.SendMsgZalo(phone, zaloDetail.Messages, zaloDetail.FilePath, null, RalsaTia.TransactionType.Group3);
                            }
                            catch (Exception ex1)
                            {
                                var sub = ex1.Message;
                                Error_Log.Logging(
                                GARRERIAMain,
                                "HR.ZALO_OA",
                                TemplateId,
                                sub
                                );
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // An exception reaching here ends the loop; rows not yet processed are not sent.
                error_log = error_log + mesText + "Đã xảy ra lỗi khi gửi thông báo!" + ex.Message + "; ";
                Error_Log.Logging(
                    GARRERIAMain,
                    "HR.ZALO_OA",
                    TemplateId,
                    "Error sending notification: " + ex.Message
                    );

            }
            finally
            {
                // Runs even after the early return; error_log is then empty and nothing is thrown.
                if (isThrow)
                {
                    if(!string.IsNullOrEmpty(error_log))
                    {
                        throw new Exception(error_log);
                    }
                }
            }
        }

        /// <summary>
        /// Sends one FCM notification per report row, rendering each from a one-row DataSet copy
        /// like SendZalo. Any failure in a row reaches the outer catch, is logged under
        /// "HR.ORG_UNIT" and stops the remaining rows; with isThrow it is thrown again from
        /// finally.
        /// </summary>
        public void SendFCM(string template_id, string jsonPath, bool isThrow = false)
        {
            string errorLog = string.Empty;
            string mesText = string.Empty;
            try
            {
                if (isSendFCM == false)
                {
                    return;
                }

                Fcm_User_Device fcmUserDevices = new Fcm_User_Device(GARRERIAMain, false);

                foreach (DataRow curRow in DataTable.Rows)
                {

                    DataSet dataSets = DataSet.Copy();
                    dataSets.Tables[TableName].Clear();
                    dataSets.Tables[TableName].ImportRow(curRow);
                    string uniqueId = string.Format("{0}{1}{2}", curRow["en_cc_email"].ToString(), ",", curRow["en_to"].ToString());

                    DataRow dtRow = JobOfferManagement.Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);

                    // The inner catch passes the exception on, so unlike Zalo a single failing row
                    // ends the whole loop.
                    try
                    {
                        var fcmDetail = Job_Tran_Message.GetDetailFCM(GARRERIAMain, dtRow, curRow, template_id, uniqueId, string.Empty, dataSets);

                        fcmUserDevices.sendFcmNotify(fcmDetail, jsonPath);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                errorLog = errorLog + mesText + "Đã xảy ra lỗi khi gửi thông báo!" + ex.Message + "; ";
                Error_Log.Logging(
                GARRERIAMain, 
                "HR.ORG_UNIT",
                template_id,
                "Error sending notification: " + ex.Message
                );
            }
            finally
            {
                // error_log is filled only by the outer catch, so this throws only after a row has
                // failed.
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(errorLog))
                    {
                        throw new Exception(errorLog);
                    }
                }
            }
        }

        /// <summary>
        /// Same per-row flow as SendZalo, with the recipients and texts taken from GetDetailZalo
        /// and each message sent through WeCom_Mes.sendMess; errors are logged under "HR.WECOM".
        /// </summary>
        public void SendWeCom(string TemplateId, bool isThrow = false)
        {
            string error_log = string.Empty;
            string mesText = string.Empty;
            try
            {
                if(isSendWeCom == false)
                {
                    return;
                }

                foreach (DataRow curRow in DataTable.Rows)
                {
                    DataSet dataSets = DataSet.Copy();
                    dataSets.Tables[TableName].Clear();
                    dataSets.Tables[TableName].ImportRow(curRow);

                    var uniqueId = string.Format("{0}{1}{2}", curRow["en_cc_email"].ToString(), ",", curRow["en_to"].ToString());

                    DataRow dtRow = JobOfferManagement.Job_Transaction.AddFakeRow(GARRERIAMain, string.Empty);
                    var weComDetail = Job_Tran_Message.GetDetailZalo(GARRERIAMain, dtRow, curRow, TemplateId, uniqueId, string.Empty, dataSets);
                    // A null recipient list adds to error_log, so with isThrow the method throws
                    // at the end, but the remaining rows are still processed first.
                    if (weComDetail.PhoneNumber == null)
                    {
                        error_log = error_log + mesText + "Người nhận của vé này bằng rỗng!";
                        Error_Log.Logging(
                                GARRERIAMain,
                                "HR.WECOM",
                                TemplateId,
                                "Users receiving this WeCom message is empty !"
                            );
                        continue;
                    }
                    else
                    {
                        foreach (var phone in weComDetail.PhoneNumber)
                        {
                            try
                            {
                                // Each recipient is sent separately; a failure is logged and the
                                // loop goes on to the next recipient.
                                WeCom_Mes.sendMess(GARRERIAMain, phone, weComDetail.Messages, weComDetail.FilePath);
                            }
                            catch (Exception ex1)
                            {
                                var sub = ex1.Message;
                                Error_Log.Logging(
                                GARRERIAMain,
                                "HR.WECOM",
                                TemplateId,
                                sub
                                );
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                error_log = error_log + mesText + "Đã xảy ra lỗi khi gửi thông báo!" + ex.Message + "; ";
                Error_Log.Logging(
                    GARRERIAMain,
                    "HR.WECOM",
                    TemplateId,
                    "Error sending WeCom notification: " + ex.Message
                    );
            }
            finally
            {
                // Errors from rows with no recipients or from the outer catch are thrown here as
                // one combined message.
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(error_log))
                    {
                        throw new Exception(error_log);
                    }
                }
            }
        }
    }
}
