/*
 * Builds a calendar notification for a job transaction and posts it to an HTTP endpoint whose base
 * address comes from configuration. SendCanledar can first call GetDetailGmail, which loads a
 * template row by template id and fills in the title, icon, link, recipient emails (via
 * GetGmailByIds) and message (via getMsgFCM). getMsgFCM replaces tokens of the form
 * <#Table//Column#> with values from the first row of the matching table in a DataSet. It loads
 * that DataSet through getConfigFCM unless the caller supplies one. SendCanledar then posts the
 * details as JSON and writes HTTP failures and exceptions to Error_Log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Http;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Newtonsoft.Json;
using System.Configuration;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Message
    {
        /// <summary>
        /// Fills placeholders in oriMsg from the first row of each table in ds, plus the job row's
        /// table, and appends Notes. Each token is matched against the table whose name follows
        /// "&lt;#". For example, "&lt;#Job//job_name#&gt;" with a table named Job is replaced by
        /// that row's job_name value. Tokens that match no table or column stay in the text
        /// unchanged.
        /// </summary>
        public static string getMsgFCM(GARRERIAMain GarreriaMain,DataRow rowJob,DataRow Row,string oriMsg, string list_col, string Notes, string template_id, DataSet ds= null)
        {
            var keys = list_col.Split("$$".ToCharArray()).Distinct().ToList();
            // Each entry of msgCols is used below as a whole token that is searched for and
            // replaced in oriMsg.
            var msgCols = AddCodeToList(oriMsg);

            // A DataSet passed in by the caller is used as it is; the config set is loaded only
            // when ds is null or has no tables.
            if (ds == null || ds.Tables.Count == 0)
                ds = getConfigFCM(GarreriaMain, rowJob["job_tran_id"].ToString(), rowJob["TypePlan"].ToString(), Row, template_id);

            // The job row is added as a one-row table so its columns can also fill placeholders.
            // Clone copies only the schema and ImportRow adds the row. The name check stops a
            // second table with the same name from being added to the set.
            if (!ds.Tables.Contains(rowJob.Table.TableName))
            {
                var dtJob = rowJob.Table.Copy().Clone();
                dtJob.ImportRow(rowJob);
                ds.Tables.Add(dtJob);
            }

            var dtFormat = Get_FormatColumn();
            DateTime date = DateTime.Now;
            foreach (var key in msgCols)
            {
                foreach (DataTable dt in ds.Tables)
                {
                    if (dt.Rows.Count > 0)
                    {

                        DataRow dr = dt.Rows[0];
                        // Only the first row of each table is read, so tables with several rows
                        // contribute their first row alone.
                        if (key.Contains(string.Format("<#{0}//", dt.TableName)))
                        {
                            string _value = key.Replace(string.Format("<#{0}//", dt.TableName), "");
                            _value = _value.Replace("#>", "");
                            if (dt.Columns.Contains(_value))
                            {
                                if (oriMsg.Contains(key))
                                {
                                    oriMsg = oriMsg.Replace(key, dr[_value].ToString());
                                }
                            }
                            else
                            {
                                // The else branch handles tokens whose column carries a
                                // date-format suffix between dollar signs, and only format rows
                                // with TypeCol "DateTime" are tried.
                                var dtFormatRow = dtFormat.AsEnumerable().Where(x => x["TypeCol"].ToString() == "DateTime").ToArray();
                                if (dtFormatRow.Count() > 0)
                                {
                                    foreach (DataRow row in dtFormatRow)
                                    {
                                        // For example, with formatname "dd/MM/yyyy", the token
                                        // part "start_date$dd/MM/yyyy$" becomes colBig
                                        // "start_date".
                                        var colBig = _value.Replace(string.Format("${0}$", row["formatname"]), "");
                                        if (dt.Columns.Contains(colBig))
                                        {
                                            if (oriMsg.Contains(key))
                                            {
                                                try
                                                {
                                                    // A function name containing "HH" formats the column
                                                    // as a date with formatname as the pattern. The
                                                    // break stops at the first format row that makes a
                                                    // replacement.
                                                    if (row["functionname"].ToString().Contains("HH"))
                                                    {
                                                        date = Convert.ToDateTime(dr[colBig]);
                                                        oriMsg = oriMsg.Replace(key, date.ToString(row["formatname"].ToString()));
                                                        break;
                                                    }
                                                    if (row["functionname"].ToString().Contains("Vietnamese"))
                                                    {
                                                        // This branch writes formatname followed by the raw
                                                        // column value in parentheses rather than formatting
                                                        // the date.
                                                        oriMsg = oriMsg.Replace(key, string.Format(@"{0}({1})", row["formatname"].ToString(), dr[colBig]));
                                                        break;
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }

                    }
                }
            }

            if(!string.IsNullOrEmpty(Notes))
            {
                // Notes are appended after a literal "[NOTE]" marker, with no separator before it.
                oriMsg = string.Concat(oriMsg, "[NOTE]", Notes);
            }
            return oriMsg;
        }

        public static DataSet getConfigFCM(GARRERIAMain GarreriaMain, string job_tran_id, string TypePlan, DataRow row, string template_id)
        {
            // Passes an empty string as the last ObjectSwitch argument and returns the DataSet of
            // the object it gives back.
            return ObjectSwitch(GarreriaMain, job_tran_id, TypePlan, row, template_id, "").DataSet;
        }
        public static void SendCanledar(GARRERIAMain GarreriaMain, Gmail_Detail gmailDetail)
        {
            // Only when IsUseJobTran is set are title, message, recipients and link rebuilt from
            // the template before sending.
            if (gmailDetail.IsUseJobTran)
                gmailDetail = GetDetailGmail(GarreriaMain, gmailDetail);

            var _urlAPIFirebase = ConfigurationManager.AppSettings["urlAPIFirebase"];
            // The trailing slash is trimmed so the path below joins with a single slash. A missing
            // setting leaves a relative path.
            string api_fifebase = string.IsNullOrEmpty(_urlAPIFirebase) ? string.Empty : _urlAPIFirebase.TrimEnd("/".ToCharArray());
            string uriappsettings = api_fifebase + "/api/notifications/sendCalendar?message={0}&title={1}&startTime={2}&endTime={3}&gmails={4}&tran_id={5}&id={6}&calendar_id={7}";
            // The same values are sent both in the query string and in the JSON body below.
            string uri = string.Format(uriappsettings, gmailDetail.Title, gmailDetail.Message, gmailDetail.start.ToString("MM/dd/yyyy HH:mm:ss"), gmailDetail.end.ToString("MM/dd/yyyy HH:mm:ss"), gmailDetail.Gmails, gmailDetail.job_tran, gmailDetail.id,gmailDetail.calender_id);

            var itemAdd = new
            {
                title = gmailDetail.Title,
                message = gmailDetail.Message,
                startTime = gmailDetail.start.ToString("MM/dd/yyyy HH:mm:ss"),
                endTime = gmailDetail.end.ToString("MM/dd/yyyy HH:mm:ss"),
                gmails = gmailDetail.Gmails,
                tran_id = gmailDetail.job_tran,
                id = gmailDetail.id,
                calendar_id =gmailDetail.calender_id
            };
            try
            {
                using (var client = new HttpClient())

                {
                    HttpContent content = new StringContent(JsonConvert.SerializeObject(itemAdd), System.Text.Encoding.UTF8, "application/json");

                    // The call blocks on .Result, so this method waits for the HTTP response on
                    // the calling thread.
                    var result = client.PostAsync(uri, content).Result;
                    if (result.IsSuccessStatusCode)
                    {
                        Gmail_Result gmailResult = JsonConvert.DeserializeObject<Gmail_Result>(result.Content.ReadAsStringAsync().Result);
                    }
                    else
                    {
                        // A non-success status is logged under the template id with the status
                        // code only.
                        Error_Log.Logging(GarreriaMain, "API_SendGmailCanlendar", gmailDetail.Template,result.StatusCode.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                string result = ex.Message;
                // The exception message is cut to 1024 characters before it is logged.
                if (result.Length > 1024 )
                {
                    result = result.Substring(0, 1024);
                }
                Error_Log.Logging(GarreriaMain, "API_SendGmailCanlendar", gmailDetail.Template,result);
            }
        }

        /// <summary>
        /// Fills gmailDetail in place and returns it. Nothing changes when Template is empty, and
        /// the template-driven fields are left as they are when no template row is found.
        /// </summary>
        public static Gmail_Detail GetDetailGmail(GARRERIAMain GarreriaMain, Gmail_Detail gmailDetail)
        {
            if(!string.IsNullOrEmpty(gmailDetail.Template))
            {
                // An id already on gmailDetail is kept; otherwise spu_message_id is copied only if
                // it parses as a Guid.
                if(string.IsNullOrEmpty(gmailDetail.id))
                {
                    var spu_message_id = gmailDetail.rowJob["spu_message_id"].ToString();
                    if(!string.IsNullOrEmpty(spu_message_id))
                    {
                        if(Guid.TryParse(spu_message_id,out Guid gui))
                        {
                            gmailDetail.id = (gmailDetail.rowJob["spu_message_id"].ToString());
                        }    
                    }
                    
                }
                if (string.IsNullOrEmpty(gmailDetail.job_tran))
                    gmailDetail.job_tran = gmailDetail.rowJob["job_tran_id"].ToString();
                var Row = gmailDetail.Row;
                var rowJob = gmailDetail.rowJob;
                var Receivers = gmailDetail.Receivers;
                string job_tran_id = gmailDetail.rowJob["job_tran_id"].ToString();
                // rowJob must hold a UseJobTran value that Convert.ToBoolean accepts; it selects
                // which link column is read from the template.
                bool useJobTran = Convert.ToBoolean(rowJob["UseJobTran"]);
                Fcm_Job_Tran_Config fcm = new Fcm_Job_Tran_Config(GarreriaMain, false, false);
                fcm.fcm_template_id = gmailDetail.Template;
                // Loads template configuration filtered by fcm_template_id, and only the first
                // returned row is used.
                fcm.LoadData();

                if (fcm.DataTable.Rows.Count > 0)
                {
                    DataRow rowTemplate = fcm.DataTable.Rows[0];
                    gmailDetail.Title = rowTemplate["title_vi"].ToString();
                    gmailDetail.IconUrl = rowTemplate["icon_url"].ToString();
                    gmailDetail.Link = useJobTran ? rowTemplate["link_vi_jobTran"].ToString() : rowTemplate["link_vi"].ToString();

                    var link_prefix = GarreriaMain.SystemVars["GARRERIA_SystemLink"].ToString();
                    link_prefix = link_prefix.TrimEnd("/".ToCharArray());
                    // The "garreria_system/" prefix is replaced by the configured system link with
                    // its trailing slash removed plus one slash, so the result does not get a double slash.
                    gmailDetail.Link = gmailDetail.Link.Replace("garreria_system/",link_prefix + "/");
                    // Leading slashes are removed after the prefix replacement.
                    gmailDetail.Link = gmailDetail.Link.TrimStart("/".ToCharArray());

                    if (!string.IsNullOrEmpty(gmailDetail.Link))
                    {
                        // cols_key names a column of Row whose value replaces "{keylink}" in the
                        // link. The step is skipped when Row is null or lacks that column.
                        string cols_key = rowTemplate["cols_key"].ToString();
                        if (!string.IsNullOrEmpty(cols_key) && Row != null)
                        {
                            if (Row.Table.Columns.Contains(cols_key))
                                gmailDetail.Link = gmailDetail.Link.Replace("{keylink}", Row[cols_key].ToString());
                        }

                    }

                    // Receivers are derived from the job and data rows only when the caller
                    // supplied none.
                    if (string.IsNullOrEmpty(Receivers))
                        Receivers = GetReceivers(gmailDetail.item, rowJob, Row);
                    if (!string.IsNullOrEmpty(Receivers))
                    {
                        gmailDetail.Gmails = GetGmailByIds(GarreriaMain, Receivers);
                        // A lookup that finds no emails is logged, but the message is still built
                        // and returned.
                        if (string.IsNullOrEmpty(gmailDetail.Gmails))
                            Error_Log.Logging(GarreriaMain, "API_GetReceivers", rowJob["job_tran_id"].ToString(), "Error GetGmailByIds Receivers:" + Receivers);
                    }
                    else
                        Error_Log.Logging(GarreriaMain, "API_GetReceivers", rowJob["job_tran_id"].ToString(), "Receivers is null");

                    string oriMsg = fcm.DataTable.Rows[0]["message_vi"].ToString();
                    string list_col = fcm.DataTable.Rows[0]["list_col"].ToString();
                    // gmailDetail.ds is passed through so a preloaded DataSet avoids reloading
                    // configuration in getMsgFCM.
                    gmailDetail.Message = getMsgFCM(GarreriaMain, rowJob, Row, oriMsg, list_col, gmailDetail.Notes, gmailDetail.Template, gmailDetail.ds);

                }
            }
            return gmailDetail;
        }

        /// <summary>
        /// Returns the distinct non-empty emails of the given employees as a comma-joined string,
        /// or an empty string when none match. Rows where Issys is not null are excluded.
        /// </summary>
        public static string GetGmailByIds(GARRERIAMain garreriaMain,string employee_ids)
        {
            string messages = string.Empty;
            var Receivers = new List<string>();
            // The output of PopulateString is appended straight after "in", so it has to form a
            // SQL value list from employee_ids.
            string sql = @"Select Email from HRM_Employee where Email is not null and Email !='' and Issys is null and EmployeeID in " + GARRERIA.Base.Utilities.Functions.PopulateString(employee_ids);
            DataTable dt = garreriaMain.DbMain.LoadDataTable(garreriaMain.DbMain.GetSqlStringCommand(sql), "result");
            if(dt.Rows.Count>0)
            {
                Receivers = dt.AsEnumerable().Select(x => x["Email"].ToString()).Distinct().ToList();
                messages = string.Join(",", Receivers);
            }    
            return messages;
        }
    }

}
