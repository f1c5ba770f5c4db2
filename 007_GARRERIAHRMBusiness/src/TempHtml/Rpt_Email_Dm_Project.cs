/*
 * Builds the data behind the "Email_Dm_Project" message template and sends it by e-mail, Zalo or
 * push notification. LoadFields fills mDataSet in one of three ways: from a table handed in, from
 * a key list, or from a project query. Rows loaded by key or by query are each tagged as Delayed,
 * Deadline, Due or Ontime, with the days and hours between their deadline and now; a single-row
 * result also gets plaintiff and representative details. The senders copy or reload mDataSet, cut
 * it down to one employee's or one row's projects, and bind title and body after GetHtml, so
 * LoadFields must run before any of them. GetParameter and GetVarList supply the named values the
 * template can use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TempHtml
{
    /// <summary>
    /// All four constructors pass the same template key, "Email_Dm_Project", to the base; they
    /// differ only in how rows are sourced and whether sending starts at once.
    /// </summary>
    public class Rpt_Email_Dm_Project : TemplateHtm
    {
        /// <summary>
        /// Key list handed to Dm_Project.LoadDataByIDList; when null or empty, LoadFields builds
        /// its own query instead.
        /// </summary>
        private object pr_key;
        /// <summary>
        /// Read only by the query path of LoadFields: when false the query gets "and 1 = 2" and
        /// loads no rows.
        /// </summary>
        private bool isReminders;
        /// <summary>
        /// Set by the reminder constructor, which only sends anything when it is true.
        /// </summary>
        private bool isNotify;
        /// <summary>
        /// The three format flags are filled from system variables in the reminder constructor and
        /// stay false if a value cannot be converted. Each gates one sender: format_email is
        /// checked by SendFCM_Reminders, format_fcm by SendZalo_Reminders and format_zalo by
        /// SendEmail_Reminders.
        /// </summary>
        private bool format_fcm;
        private bool format_zalo;
        private bool format_email;
        /// <summary>
        /// Source rows for SendEmail, which groups or filters them and reloads mDataSet from each
        /// group in turn.
        /// </summary>
        private DataTable dtRow;
        private string fontEmail = string.Empty;
        /// <summary>
        /// When non-empty, the reminder query is limited to this Employee_Id.
        /// </summary>
        private string employeeid = string.Empty;
        /// <summary>
        /// Loads the given rows into mDataSet as they are, with no status tagging; a null or empty
        /// table falls through to the query path, which with isReminders false yields no rows.
        /// </summary>
        public Rpt_Email_Dm_Project(GARRERIAMain garreriaMain, DataTable dt) : base(garreriaMain, "Email_Dm_Project")
        {
            this.Report_File_Name = "Rpt_Email_Dm_Project";
            this.LoadFields(dt);
            this.LoadParameter();
        }
        /// <summary>
        /// Stores the transaction rows and sends at once; no LoadFields runs first, because
        /// SendEmail reloads mDataSet from each group of rows before building its message.
        /// </summary>
        public Rpt_Email_Dm_Project(GARRERIAMain garreriaMain, DataTable dt, DataTable dtTransf, string templateid) : base(garreriaMain, "Email_Dm_Project")
        {
            dtRow = dt;
            this.Report_File_Name = "Rpt_Email_Dm_Project";
            SendEmail(templateid);
        }
        /// <summary>
        /// Loads the projects named by pr_key and tags them with their reminder status before
        /// parameters are loaded.
        /// </summary>
        public Rpt_Email_Dm_Project(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Email_Dm_Project")
        {
            this.pr_key = pr_key;
            this.Report_File_Name = "Rpt_Email_Dm_Project";
            this.LoadFields(null);
            this.LoadParameter();
        }
        /// <summary>
        /// Reminder entry point: loads the due-soon projects, then, when isNotify is true, tries
        /// push, Zalo and e-mail in that order. Push and Zalo are called with isThrow true, so an
        /// error in either escapes into the outer catch, is logged, and skips the senders that
        /// follow it.
        /// </summary>
        public Rpt_Email_Dm_Project(GARRERIAMain garreriaMain, string templateid, string jsonPath, bool isReminders, bool isNotify, string employeeid = "") : base(garreriaMain, "Email_Dm_Project")
        {
            this.isReminders = isReminders;
            this.isNotify = isNotify;
            this.Report_File_Name = "Rpt_Email_Dm_Project";
            this.employeeid = employeeid;
            try
            {
                this.LoadFields();
                // LoadFields(null) creates a new DataSet, so whatever the preceding call left in
                // mDataSet is replaced by the query result.
                this.LoadFields(null);
                this.LoadParameter();
                if (isNotify)
                {
                    try
                    {
                        // A missing or unconvertible value is swallowed here, leaving the flag
                        // false and that channel skipped.
                        format_email = Convert.ToBoolean(this.GARRERIAMain.SystemVars["FMT0001"]);
                    }
                    catch (Exception) {
                    }
                    if (format_email)
                    {
                        SendFCM_Reminders(templateid, jsonPath, true);
                    }
                    try
                    {
                        format_fcm = Convert.ToBoolean(this.GARRERIAMain.SystemVars["FMT0010"]);
                    }
                    catch (Exception)
                    {
                    }
                    if (format_fcm)
                    {
                        SendZalo_Reminders(templateid, true);
                    }
                    try
                    {
                        format_zalo = Convert.ToBoolean(this.GARRERIAMain.SystemVars["FMT0003"]);
                    }
                    catch (Exception)
                    {
                    }
                    if (format_zalo)
                    {
                        SendEmail_Reminders(templateid);
                    }
                }
            }
            catch(Exception exp)
            {
                // Exceptions from loading or from the push and Zalo senders are logged under the
                // template id and not rethrown.
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Module_Editor", templateid, "Send_Html: Func: Send_Email :Err : " + exp.Message);
            }
        }

        /// <summary>
        /// Fills mDataSet and sets DataTable. A non-empty dt is copied in as is and only gains an
        /// empty pr_key column. Otherwise rows come from pr_key or from the project query, gain the
        /// Task_Reminders_Id, Task_Reminders_Name, Return_Day and Return_Hour columns and are
        /// tagged row by row. Each call builds a new DataSet, so nothing from an earlier call
        /// survives. When exactly one row results, the single-project lookups at the end run as
        /// well.
        /// </summary>
        private void LoadFields(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                mDataSet = new DataSet();
                mDataSet.Tables.Add(dt.Copy());
                this.DataTable = mDataSet.Tables[this.TableName];
                // pr_key is added empty here; it is filled with the formatted Field08 only in the
                // single-row block at the end.
                DataColumn colPr_key = mDataSet.Tables[mTableName].Columns.Add("pr_key");
            }
            else
            {
                string sqlText = string.Empty;
                System.Data.Common.DbCommand dbcm = null;
                mDataSet = new System.Data.DataSet();
                GARRERIA.HRMBusiness.EVALUATION.Dm_Project mData = new EVALUATION.Dm_Project(this.GARRERIAMain, false, false, false);
                if (pr_key == null || string.IsNullOrEmpty(pr_key.ToString()))
                {
                    // Produces "select <columns> Where [Field04] != '' and [Field04] is not null"
                    // from Dm_Project's own select list; the branches below append further
                    // conditions with AND.
                    sqlText = String.Format("{0} {1} {2} [Field04] != '' and [Field04] is not null", "select", mData.GetStringSql(""), "Where");
                    if (isReminders == true)
                    {
                        // Look-ahead window in days, taken from WC001 when it converts; 5 is kept
                        // when the conversion throws. Zero or a negative value turns the query
                        // into an empty one below.
                        int nAdd = 5;
                        try
                        {
                            nAdd = Convert.ToInt32(this.GARRERIAMain.SystemVars["WC001"]);
                        }
                        catch (Exception)
                        {
                        }
                        if (nAdd > 0)
                        {
                            DateTime FromDate = DateTime.Today;
                            DateTime ToDate = FromDate.AddDays(nAdd);
                            // Keeps unfinished projects whose Field03 is on or before the cutoff
                            // built from today plus nAdd days; there is no lower bound, so overdue
                            // projects are included too. Example: nAdd 5 on the 10th gives a
                            // cutoff built from the 15th.
                            string strWhere = Base.Utilities.Functions.BuildString(sqlText, 
                                " AND [Field05] <> '", EVALUATION.Project_Status.Finish, 
                                "' AND [Field03] <= '", Base.Utilities.Functions.ParseDateFullTimeStartDaySQLSERVER(ToDate), "'");
                            if(!string.IsNullOrEmpty(employeeid))
                            {
                                // The Employee_Id condition is appended only in this branch; the
                                // parameter itself is bound further down whenever employeeid is
                                // set.
                                strWhere = Base.Utilities.Functions.BuildString(strWhere, " AND Employee_Id = @Employee_Id");
                            }
                            sqlText = strWhere;
                        }
                        else
                        {
                            // A condition that is never true, so the load returns the query's
                            // columns but no rows.
                            sqlText = Base.Utilities.Functions.BuildString(sqlText, " and 1 = 2");
                        }
                    }
                    else
                    {
                        // Same empty result when reminders are off.
                        sqlText = Base.Utilities.Functions.BuildString(sqlText, " and 1 = 2");
                    }
                    dbcm = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
                    // Bound as Int64, so employeeid must be text that converts to a 64-bit
                    // integer.
                    if (!string.IsNullOrEmpty(employeeid))
                    {
                        this.GARRERIAMain.DbMain.AddInParameter(dbcm, "Employee_Id", System.Data.DbType.Int64, employeeid);
                    }
                    this.GARRERIAMain.DbMain.LoadDataSet(dbcm, mDataSet, this.mTableName);
                    this.DataTable = mDataSet.Tables[this.TableName];
                }
                else
                {
                    // Loads the rows for the key list through Dm_Project and adds an empty pr_key
                    // column before copying the table into mDataSet.
                    mData.LoadDataByIDList(pr_key.ToString());
                    DataColumn colPr_key = mData.DataTable.Columns.Add("pr_key");
                    if (!mDataSet.Tables.Contains(this.TableName))
                    {
                        mDataSet.Tables.Add(mData.DataTable.Copy());
                    }
                }
                this.DataTable = mDataSet.Tables[this.TableName];
                // The four status columns are added only when the loaded table lacks them, so a
                // source that already provides them keeps its own column types.
                if (!this.DataTable.Columns.Contains("Task_Reminders_Id")) this.DataTable.Columns.Add("Task_Reminders_Id", typeof(System.String));
                if (!this.DataTable.Columns.Contains("Task_Reminders_Name")) this.DataTable.Columns.Add("Task_Reminders_Name", typeof(System.String));
                if (!this.DataTable.Columns.Contains("Return_Day")) this.DataTable.Columns.Add("Return_Day", typeof(System.Int32));
                if (!this.DataTable.Columns.Contains("Return_Hour")) this.DataTable.Columns.Add("Return_Hour", typeof(System.Int32));

                // Captured once so every row is measured against the same instant.
                DateTime dtStart = DateTime.Now;
                foreach (DataRow drEvaluaion in this.DataTable.Rows)
                {
                    DateTime dtNow = dtStart;
                    // Field03 must hold a date: Convert.ToDateTime throws on DBNull, which ends
                    // the load for all rows.
                    var finishdate = Convert.ToDateTime(drEvaluaion["Field03"]);
                    // Blank or null entries get a starting value; all four are overwritten below
                    // for every row.
                    if (drEvaluaion["Task_Reminders_Id"] == null || String.IsNullOrEmpty(drEvaluaion["Task_Reminders_Id"].ToString()))
                    {
                        drEvaluaion["Task_Reminders_Id"] = string.Empty;
                    }
                    if (drEvaluaion["Task_Reminders_Name"] == null || String.IsNullOrEmpty(drEvaluaion["Task_Reminders_Name"].ToString()))
                    {
                        drEvaluaion["Task_Reminders_Name"] = string.Empty;
                    }
                    if (drEvaluaion["Return_Day"] == null || String.IsNullOrEmpty(drEvaluaion["Return_Day"].ToString()))
                    {
                        drEvaluaion["Return_Day"] = 0;
                    }
                    if (drEvaluaion["Return_Hour"] == null || String.IsNullOrEmpty(drEvaluaion["Return_Hour"].ToString()))
                    {
                        drEvaluaion["Return_Hour"] = 0;
                    }
                    // Finished projects take their own branch, so their status does not depend on
                    // the current time.
                    if (drEvaluaion["Field05"].ToString() == EVALUATION.Project_Status.Finish)
                    {
                        // For a finished project, dtNow is replaced by its own Field03. finishdate
                        // < dtNow is then false, so a finished row is marked Ontime. dtNow is
                        // reset to the current time for each following row.
                        dtNow = Convert.ToDateTime(drEvaluaion["Field03"]);
                        if (finishdate < dtNow)
                        {
                            drEvaluaion["Task_Reminders_Id"] = Hrm_Job.Task_Reminders.Delayed;
                            drEvaluaion["Task_Reminders_Name"] = Hrm_Job.Task_Reminders.GetName(GARRERIAMain, Hrm_Job.Task_Reminders.Delayed);
                        }
                        else
                        {
                            drEvaluaion["Task_Reminders_Id"] = Hrm_Job.Task_Reminders.Ontime;
                            drEvaluaion["Task_Reminders_Name"] = Hrm_Job.Task_Reminders.GetName(GARRERIAMain, Hrm_Job.Task_Reminders.Ontime);
                        }
                    }
                    else if (finishdate < dtNow)
                    {
                        drEvaluaion["Task_Reminders_Id"] = Hrm_Job.Task_Reminders.Delayed;
                        drEvaluaion["Task_Reminders_Name"] = Hrm_Job.Task_Reminders.GetName(GARRERIAMain, Hrm_Job.Task_Reminders.Delayed);
                    }
                    else if (finishdate.Year == dtNow.Year && finishdate.Month == dtNow.Month && finishdate.Day == dtNow.Day)
                    {
                        drEvaluaion["Task_Reminders_Id"] = Hrm_Job.Task_Reminders.Deadline;
                        drEvaluaion["Task_Reminders_Name"] = Hrm_Job.Task_Reminders.GetName(GARRERIAMain, Hrm_Job.Task_Reminders.Deadline);
                    }
                    else
                    {
                        drEvaluaion["Task_Reminders_Id"] = Hrm_Job.Task_Reminders.Due;
                        drEvaluaion["Task_Reminders_Name"] = Hrm_Job.Task_Reminders.GetName(GARRERIAMain, Hrm_Job.Task_Reminders.Due);
                    }
                    // Absolute gap between deadline and now, split into whole days and the
                    // remaining hours. Example: 12 March 15:00 against 10 March 09:00 gives 2 days
                    // 6 hours; 08:00 against 09:00 on the same day gives 0 days 1 hour. Finished
                    // rows always get 0 and 0.
                    TimeSpan t1 = finishdate < dtNow ? dtNow - finishdate : finishdate - dtNow;
                    var Day = t1.Days;
                    var Hour = t1.Hours;
                    drEvaluaion["Return_Day"] = Day;
                    drEvaluaion["Return_Hour"] = Hour;
                }
            }
            // The project-detail lookups run only for a single-row result; with more rows, the
            // plaintiff table, the representative titles, pr_user and pr_key are not filled. The
            // row must already have PR_KEY, plaintiff_de and plaintiff_uq columns.
            if (mDataSet.Tables[mTableName].Rows.Count == 1)
            {
                DataRow dr = mDataSet.Tables[mTableName].Rows[0];
                // Plaintiffs linked to the project for this template key and the
                // Job_Tran_Status.MSG flag; the left join keeps a plaintiff whose customer is
                // missing, with an empty name.
                string sqlText = String.Format("SELECT pl.Customer_Id, d.Customer_Name" +
                                " FROM Dm_Project_Plaintiff pl" +
                                " LEFT JOIN Dm_Customer d on d.Customer_Id = pl.Customer_Id" +
                                " WHERE pl.pr_key = @Pr_Key" +
                                " AND pl.Temp_Id = '{0}'" +
                                " AND pl.IsPublic = '{1}'", "Email_Dm_Project", GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.MSG);
                var dbcm = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
                this.GARRERIAMain.DbMain.AddInParameter(dbcm, "Pr_Key", System.Data.DbType.String, dr["PR_KEY"].ToString());
                this.GARRERIAMain.DbMain.LoadDataSet(dbcm, mDataSet, "plaintiff");
                // A blank row is added when nothing matches, so the plaintiff table never comes
                // back empty.
                if (mDataSet.Tables["plaintiff"].Rows.Count == 0)
                {
                    DataRow dr1 = mDataSet.Tables["plaintiff"].NewRow();
                    mDataSet.Tables["plaintiff"].Rows.Add(dr1);
                }
                // Title of an employee linked to the project with RepLaw_type_Id NDN; TOP 1
                // without ORDER BY leaves the pick among several matches to the database.
                sqlText = "SELECT TOP 1 dev.Title" +
                                " FROM Dm_Project_RepLaw rl" +
                                " LEFT JOIN Dm_Employee_View dev on dev.Employee_Id = rl.Employee_Id" +
                                " WHERE rl.pr_key = @Pr_Key" +
                                " AND rl.RepLaw_type_Id = 'NDN'";
                dbcm = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
                // The row's PR_KEY is used as the project key for the lookup, and plaintiff_de
                // is overwritten below.
                this.GARRERIAMain.DbMain.AddInParameter(dbcm, "Pr_Key", System.Data.DbType.String, dr["PR_KEY"].ToString());
                var plaintiff_de = this.GARRERIAMain.DbMain.ExecuteScalar(dbcm);
                // Cleared first, so a project with no NDN representative ends with an empty string
                // rather than its previous value.
                dr["plaintiff_de"] = string.Empty;
                // If the scalar is DBNull rather than null, its ToString also gives an empty
                // string.
                if (plaintiff_de != null)
                {
                    dr["plaintiff_de"] = plaintiff_de.ToString();

                }
                sqlText = "SELECT TOP 1 dev.Title" +
                                " FROM Dm_Project_RepLaw rl" +
                                " LEFT JOIN Dm_Employee_View dev on dev.Employee_Id = rl.Employee_Id" +
                                " WHERE rl.pr_key = @Pr_Key" +
                                " AND rl.RepLaw_type_Id = 'NUQ'";
                dbcm = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
                // Same pattern as above for the NUQ representative. The plaintiff_uq value is
                // replaced by the title.
                this.GARRERIAMain.DbMain.AddInParameter(dbcm, "Pr_Key", System.Data.DbType.String, dr["PR_KEY"].ToString());
                var plaintiff_uq = this.GARRERIAMain.DbMain.ExecuteScalar(dbcm);
                dr["plaintiff_uq"] = string.Empty;
                if (plaintiff_uq != null)
                {
                    dr["plaintiff_uq"] = plaintiff_uq.ToString();
                }
                //System User
                DataColumn colUser = mDataSet.Tables[mTableName].Columns.Add("pr_user");
                dr["pr_user"] = GARRERIAMain.UserInfo.UserID;

                foreach (DataRow drEvaluaion in mDataSet.Tables[mTableName].Rows)
                {
                    // Replaces the empty pr_key with Field08 as a grouped number with one decimal,
                    // passing 0 as ConvertToDecimal's second argument; e.g. 1234.56 becomes
                    // 1,234.6 under a culture with comma grouping and a decimal point.
                    drEvaluaion["pr_key"] = Functions.ConvertToDecimal(drEvaluaion["Field08"].ToString(), 0).ToString("0,0.0");
                }
            }
        }

        #region "=======GET PARAMETERS OR DATASOURCE======"
        /// <summary>
        /// Resolves one template placeholder. WEB_URL is read before the switch, so every call
        /// needs it present, even for placeholders that do not use it. The link placeholders build
        /// anchors from WEB_URL plus a fixed path; names not in the switch give an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string strconnect = GARRERIAMain.SystemVars["WEB_URL"].ToString();
            DataRow drh = null;
            // drh stays null when the table has no rows, which makes pr_key and user_add return
            // empty.
            if (mDataSet.Tables[mTableName] != null)
            {
                if (mDataSet.Tables[mTableName].Rows.Count > 0)
                {
                    drh = mDataSet.Tables[mTableName].Rows[0];
                }
            }
            switch (paraname)
            {
                case "pra_systemkey":
                    return GARRERIAMain.SystemVars["pra_systemkey"].ToString().Trim();
                case "pra_conn":
                    return GARRERIAMain.SystemVars["CONNECTION_STRING"].ToString().Trim();
                case "pra_User":
                    return GARRERIAMain.SystemVars["USER_ID"].ToString().Trim();
                case "pra_ModuleKey":
                    return GARRERIAMain.SystemVars["MODULE_KEY"].ToString().Trim();
                case "pra_database":
                    return GARRERIAMain.SystemVars["DATABASE_NAME"].ToString().Trim();
                case "pra_company":
                    return GARRERIAMain.SystemVars["pra_company"].ToString().Trim();
                case "pra_address":
                    return GARRERIAMain.SystemVars["pra_address"].ToString().Trim();
                case "pra_Datetime":
                    return DateTime.Now.ToString();
                case "pr_key":
                    if (drh != null)
                    {
                        string linkDetail = string.Concat(strconnect, "/Project/Detail?pr_key=", drh["PR_KEY"].ToString());
                        return string.Concat("<a href='", linkDetail, "'>Detail</a>");
                    }
                    return "";
                case "user_add":
                    if (drh != null)
                    {
                        string linkAdd = string.Concat(strconnect, "/Project/Add");
                        return string.Concat("<a href=\"", linkAdd, "\">Add</a>");
                    }
                    return "";
                // Both list placeholders point at the same list page and, unlike pr_key and
                // user_add, are returned even with no row loaded.
                case "plaintiff":
                    string linkList = string.Concat(strconnect, "/Project/List");
                    return string.Concat("<a href=\"", linkList, "\">List</a>");
                case "plaintiff_detail":
                    string linkView = string.Concat(strconnect, "/Project/List");
                    return string.Concat("<a href=\"", linkView, "\">View</a>");

                default:
                    break;
            }
            return "";
        }
        /// <summary>
        /// Names the twelve placeholders this template offers; each has a matching case in
        /// GetParameter's switch.
        /// </summary>
        public override List<string> GetVarList()
        {
            List<string> var_list = new List<string>
                        {
                          "pra_systemkey",
                          "pra_conn",
                          "pra_User",
                          "pra_ModuleKey",
                          "pra_database",
                          "pra_company",
                          "pra_address",
                          "pra_Datetime"
            ,"pr_key"
            ,"user_add"
            ,"plaintiff"
            ,"plaintiff_detail"
                        };
            return var_list;
        }
        #endregion
        /// <summary>
        /// Sends one e-mail per employee group (EXTEND) or per status-matching row (APPROVE,
        /// CANCEL, COMPLETE) from dtRow; other template ids send nothing. Before each message,
        /// mDataSet is rebuilt from just those rows with LoadFields and LoadParameter, and GetHtml
        /// runs before the title and body are bound. The current user's work mail goes on every
        /// message as cc.
        /// </summary>
        public void SendEmail(string TemplateId)
        {
            string list_to = string.Empty;
            string list_cc = string.Empty;
            string subject = string.Empty;
            string body = string.Empty;
            try
            {
                // The whole method is skipped when MSC0004 is false.
                if (!Convert.ToBoolean(GARRERIAMain.SystemVars["MSC0004"]))
                {
                    return;
                }
                HR.Hr_Employee_Info_View.GetWork_Mail(this.GARRERIAMain, this.GARRERIAMain.UserInfo.EmployeeId, out list_cc, out _);
                if (TemplateId == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_TempTypes.EXTEND)
                {
                    // Distinct non-empty Employee_Id values; Field<string> needs the column to be
                    // typed as string.
                    string[] listManager = dtRow.AsEnumerable().Select(r => r.Field<string>("Employee_Id")).Where(s => (s ?? string.Empty) != string.Empty).Distinct().ToArray();
                    for (int i = 0; i < listManager.Length; i++)
                    {
                        string emp = listManager[i];
                        try
                        {
                            // All rows for this employee become one table named like the
                            // template's main table, so LoadFields copies them straight in and one
                            // message covers them all.
                            DataRow[] rows = dtRow.Select("Employee_Id = '" + emp + "'");
                            DataTable aDataTable = rows.CopyToDataTable();
                            aDataTable.TableName = this.TableName;
                            this.LoadFields(aDataTable);
                            this.LoadParameter();
                            if (rows.Length == 0)
                            {
                                continue;
                            }
                            DataRow drDetail = rows[0];
                            // The recipient is the first row's Work_Mail; an empty address is
                            // logged and no mail is sent.
                            list_to = drDetail["Work_Mail"].ToString();
                            if (!string.IsNullOrEmpty(list_to))
                            {
                                // GetHtml runs first for this template id; title and body are then
                                // bound against the freshly loaded mDataSet.
                                GetHtml(string.Empty, TemplateId);
                                subject = bindTitle(mDataSet, mtitle);
                                body = bindSource(mDataSet, mContent);
                                GARRERIA.ShareBusiness.HR.Sys_SendMail SendMail = new GARRERIA.ShareBusiness.HR.Sys_SendMail(this.GARRERIAMain, list_to, subject, body)
                                {
                                    list_to = list_to,
                                    list_cc = list_cc
                                };
                                SendMail.Send_Mail(false);
                            }
                            else
                            {
                                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Send_Mail", "Email_Dm_Project", "Err Mail:" + list_to + "; Form: " + list_cc + "; Subject: " + subject + "; Err: Mail is empty");
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure for one employee is logged and the loop continues with the
                            // next.
                            GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Send_Mail", "Email_Dm_Project", "Err Mail:" + list_to + "; Form: " + list_cc + "; Subject: " + subject + "; Exp: " + ex.Message);
                        }
                    }
                }
                else if (TemplateId == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_TempTypes.APPROVE
                    || TemplateId == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_TempTypes.CANCEL
                    || TemplateId == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_TempTypes.COMPLETE)
                {
                    // The approver list for the PROJECT type is loaded into DataSet only when no
                    // table with that name is there yet.
                    if (this.DataSet.Tables.IndexOf("Dm_Type_Premission_Approval") < 0)
                    {
                        string strWhere = string.Concat("Type_Id = '", GARRERIA.ShareBusiness.HR.Dm_Type_Premission_Approval.PROJECT, "' AND 1=1");
                        DataTable dmType = GARRERIAMain.TableManager.LoadTableByCommand(
                            this.DataSet, "Dm_Type_Premission_Approval", "Dm_Type_Premission_Approval_View", "*", strWhere);
                    }
                    // Maps the template id to the New_Status value rows must carry: APPROVE to
                    // "Approved", CANCEL to Job_Tran_Status.CANCEL, COMPLETE to "Completed".
                    string statusName = string.Empty;
                    if (TemplateId == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_TempTypes.APPROVE)
                    {
                        statusName = "Approved";
                    }
                    else if (TemplateId == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_TempTypes.CANCEL)
                    {
                        statusName = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL;
                    }
                    else if (TemplateId == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_TempTypes.COMPLETE)
                    {
                        statusName = "Completed";
                    }
                    DataRow[] listApprove = dtRow.Select(string.Format("{0} = '{1}'", "New_Status", statusName));
                    for (int i = 0; i < listApprove.Length; i++)
                    {
                        DataRow Approve = listApprove[i];
                        DataRow[] rows = new DataRow[] { Approve };
                        // Each matching row is sent on its own, so LoadFields sees exactly one row
                        // and runs its single-project lookups.
                        DataTable aDataTable = rows.CopyToDataTable();
                        aDataTable.TableName = this.TableName;
                        this.LoadFields(aDataTable);
                        this.LoadParameter();
                        if (Approve != null)
                        {
                            #region "DsEmail"
                            list_to = Approve["Work_Mail"].ToString();
                            // plaintiff_uq is read here from dtRow, not from the reloaded copy
                            // whose value LoadFields replaced.
                            string listEmployee = Approve["plaintiff_uq"] == DBNull.Value ? string.Empty : Approve["plaintiff_uq"].ToString();
                            // Adds the e-mail of every approver whose Employee_Id text does not
                            // occur inside plaintiff_uq wrapped as ", value, "; the check is a
                            // plain substring search. Empty and repeated e-mails are dropped.
                            string[] listApprove_to = this.DataSet.Tables["Dm_Type_Premission_Approval"].AsEnumerable()
                                    .Where(r => string.Concat(", ", listEmployee, ", ").IndexOf(r.Field<string>("Employee_Id")) == -1
                                    ).Select(r => r.Field<string>("Email")).Where(s => (s ?? string.Empty) != string.Empty).Distinct().ToArray();
                            string listApprove_toName = String.Join(", ", listApprove_to);
                            if (!string.IsNullOrEmpty(listApprove_toName))
                            {
                                // The row's own Work_Mail comes first, then the approvers, joined
                                // with ", ".
                                list_to = string.IsNullOrEmpty(list_to) ? listApprove_toName : string.Concat(list_to, ", ", listApprove_toName);
                            }
                            if (!string.IsNullOrEmpty(list_to))
                            {
                                // Splits on commas, drops pieces that are exactly equal (a piece
                                // keeps any leading space), and rejoins with ", ".
                                char[] delimiter = new char[] { ',' };
                                list_to = String.Join(", ", list_to.Split(delimiter).Distinct());
                                GetHtml(string.Empty, TemplateId);
                                subject = bindTitle(mDataSet, mtitle);
                                body = bindSource(mDataSet, mContent);
                                GARRERIA.ShareBusiness.HR.Sys_SendMail SendMail = new GARRERIA.ShareBusiness.HR.Sys_SendMail(this.GARRERIAMain, list_to, subject, body)
                                {
                                    list_to = list_to,
                                    list_cc = list_cc
                                };
                                SendMail.Send_Mail(false);
                            }
                            else
                            {
                                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Send_Mail", "Email_Dm_Project", "Err Mail:" + list_to + "; Form: " + list_cc + "; Subject: " + subject + "; Err: Mail is empty");
                            }
                            #endregion
                        }
                    }


                }
            }
            catch (Exception exp)
            {
                // The status branch has no catch of its own, so one failing row there stops all
                // remaining messages and is logged here.
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Send_Mail", "Email_Dm_Project", "Err Mail:" + list_to + "; Form: " + list_cc + "; Subject: " + subject + "; Exp: " + exp.Message);
            }
        }
        /// <summary>
        /// Sends each employee one e-mail listing their projects whose Field05 is not
        /// Project_Status.Finish. It runs only for EXTEND, with format_zalo set and MSC0004 true.
        /// </summary>
        public void SendEmail_Reminders(string TemplateId)
        {
            string list_to = string.Empty;
            string list_cc = string.Empty;
            string subject = string.Empty;
            string body = string.Empty;
            try
            {
                if (format_zalo)
                {
                    if (!Convert.ToBoolean(GARRERIAMain.SystemVars["MSC0004"]))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                if (TemplateId == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_TempTypes.EXTEND)
                {
                    // A working copy: its main table is cleared and refilled for each employee,
                    // while the filtering reads from the untouched mDataSet.
                    var tableSet = mDataSet.Copy();
                    string[] DsObj = tableSet.Tables[TableName].AsEnumerable().Where(r => r["Employee_Id"] != DBNull.Value && r["Employee_Id"].ToString() != string.Empty).Select(r => r["Employee_Id"].ToString()).Distinct().ToArray();
                    var obj = string.Join(", ", DsObj);
                    // Contacts for all listed employees are fetched at once from one
                    // comma-separated id string; the distinct view keeps Employee_Id, User_Id and
                    // Email, so an employee with two e-mails appears twice and gets two messages.
                    DataView dv = GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetDataContact(this.GARRERIAMain, obj).DefaultView;
                    DataTable dt = dv.ToTable(true, "Employee_Id", "User_Id", "Email");
                    foreach (DataRow drObj in dt.Rows)
                    {
                        try
                        {
                            // Reset so the catch below never logs the previous employee's address.
                            list_to = string.Empty;
                            string employeeId = drObj["Employee_Id"].ToString();
                            if(!string.IsNullOrEmpty(employeeId))
                            {
                                var tableSetRow = mDataSet.Tables[TableName];
                                // Filter of the form Employee_Id = 'id' and Field05 <> Finish.
                                // When nothing matches, CopyToDataTable throws on the empty array;
                                // the catch logs it and the loop moves to the next employee.
                                var drsDataEvaluation = tableSetRow.Select(string.Format("{1} = {0} and {2} <> '" + GARRERIA.HRMBusiness.EVALUATION.Project_Status.Finish + "'", "'" + employeeId + "'", "Employee_Id", "Field05"));
                                var tableSetRow1 = drsDataEvaluation.CopyToDataTable();
                                tableSet.Tables[TableName].Clear();
                                foreach (DataRow temrow in tableSetRow1.Rows)
                                {
                                    tableSet.Tables[TableName].ImportRow(temrow);
                                }

                                // A DBNull or empty Email is logged with the employee id, and
                                // nothing is sent.
                                if (drObj["Email"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(drObj["Email"].ToString()))
                                    {
                                        list_to = drObj["Email"].ToString();
                                        // Title and body are bound against the trimmed copy, not
                                        // mDataSet, so each mail lists only that employee's open
                                        // projects.
                                        GetHtml(string.Empty, TemplateId);
                                        subject = bindTitle(tableSet, mtitle);
                                        body = bindSource(tableSet, mContent);
                                        GARRERIA.ShareBusiness.HR.Sys_SendMail SendMail = new GARRERIA.ShareBusiness.HR.Sys_SendMail(this.GARRERIAMain, list_to, subject, body)
                                        {
                                            list_to = list_to,
                                            list_cc = string.Empty
                                        };
                                        SendMail.Send_Mail(false);
                                    }
                                    else
                                    {
                                        GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Send_Mail", TemplateId, "Err Employee:" + employeeId + "; Form: " + list_cc + "; Subject: " + subject + "; Err: Mail is empty");
                                    }
                                }
                                else
                                {
                                    GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Send_Mail", TemplateId, "Err Employee:" + employeeId + "; Form: " + list_cc + "; Subject: " + subject + "; Err: Mail is empty");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Send_Mail", TemplateId, "Err Mail:" + list_to + "; Form: " + list_cc + "; Subject: " + subject + "; Exp: " + ex.Message);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Reached only by errors outside the per-employee loop, such as in the contact
                // lookup.
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Send_Mail", TemplateId, "Err Mail:" + list_to + "; Form: " + list_cc + "; Subject: " + subject + "; Exp: " + exp.Message);
            }
        }
        /// <summary>
        /// Sends Zalo reminders per employee for EXTEND when format_fcm is set, from the same
        /// per-employee filtered copy as the e-mail reminder. A failed send to one number is logged
        /// and the other numbers still get theirs; any other exception ends all remaining
        /// employees. With isThrow, a non-empty Err_Msg is thrown from finally after logging.
        /// </summary>
        public void SendZalo_Reminders(string TemplateId, bool isThrow = false)
        {
            string Err_Msg = string.Empty;
            string phone = string.Empty;
            try
            {
                if (!format_fcm) { return; }
                if (TemplateId == GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_TempTypes.EXTEND)
                {
                    var tableSet = mDataSet.Copy();
                    string[] DsObj = tableSet.Tables[TableName].AsEnumerable().Where(r => r["Employee_Id"] != DBNull.Value && r["Employee_Id"].ToString() != string.Empty).Select(r => r["Employee_Id"].ToString()).Distinct().ToArray();
                    var obj = string.Join(", ", DsObj);
                    DataView dv = GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetDataContact(this.GARRERIAMain, obj).DefaultView;
                    // Distinct on Employee_Id, User_Id and Mobile, so an employee with two mobile
                    // numbers is handled twice.
                    DataTable dt = dv.ToTable(true, "Employee_Id", "User_Id", "Mobile");

                    // One Zalo client is shared by every send in the loop.
                    ShareBusiness.HR.Hr_Zalo_Oa zalo_Oa = new ShareBusiness.HR.Hr_Zalo_Oa(this.GARRERIAMain);
                    foreach (DataRow drObj in dt.Rows)
                    {
                        var employeeObj = drObj["Employee_Id"].ToString();
                        if (!string.IsNullOrEmpty(employeeObj))
                        {
                            var tableSetRow = mDataSet.Tables[TableName];
                            var drsDataEvaluation = tableSetRow.Select(string.Format("{1} = {0} and {2} <> '" + GARRERIA.HRMBusiness.EVALUATION.Project_Status.Finish + "'", "'" + employeeObj + "'", "Employee_Id", "Field05"));
                            var tableSetRow1 = drsDataEvaluation.CopyToDataTable();
                            // Unlike the e-mail reminder there is no per-employee catch, so an
                            // employee with no open projects makes CopyToDataTable throw, and the
                            // outer catch ends the loop.
                            tableSet.Tables[TableName].Clear();
                            foreach (DataRow temrow in tableSetRow1.Rows)
                            {
                                tableSet.Tables[TableName].ImportRow(temrow);
                            }
                            var userId = drObj["Employee_Id"].ToString();
                            // AddFakeRow supplies the row argument for GetDetailZalo; the
                            // employee's project data travels in tableSet.
                            var dr = GARRERIA.HRMBusiness.JobOfferManagement.Job_Transaction.AddFakeRow(this.GARRERIAMain, "Email_Dm_Project");
                            // Employee_Id is passed as the user argument.
                            var detail = JobOfferManagement.Job_Tran_Message.GetDetailZalo(this.GARRERIAMain, dr, null, TemplateId, userId, string.Empty, tableSet, null);
                            if (detail.PhoneNumber == null)
                            {
                                // Err_Msg gains an entry for each employee without numbers; with
                                // isThrow, any entry makes finally throw after the loop ends.
                                Err_Msg = Functions.BuildString(Err_Msg, phone, ";");
                                JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Send_Zalo_Error", TemplateId, "Phone number is null!");
                            }
                            else
                            {
                                foreach (var item in detail.PhoneNumber)
                                {
                                    try
                                    {
                                        zalo_Oa.SendMsgZalo(item, detail.Messages, detail.FilePath);
                                    }
                                    catch (Exception exp)
                                    {
                                        string err = exp.Message;
                                        // Messages longer than 500 characters are cut to their
                                        // first 500 before logging.
                                        if (err.Length > 500)
                                        {
                                            err = err.Substring(0, 500);
                                        }
                                        JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Send_Zalo_Error", TemplateId, err);
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception exp)
            {
                // The exception text is appended to Err_Msg, so with isThrow the finally block
                // throws it as a new Exception after the log entry is written.
                string[] DsString = new string[] { Err_Msg, phone, "; Err: ", exp.Message, ";" };
                Err_Msg = String.Concat(DsString);
                JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Send_Zalo_Error", TemplateId, Functions.BuildString("ScatterData=", exp.Message));
                return;
            }
            finally
            {
                // The throw here replaces the normal return, so callers passing isThrow true see
                // failures as an exception; the reminder constructor catches and logs it.
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(Err_Msg))
                    {
                        throw new Exception(Err_Msg);
                    }
                }
            }
        }

        /// <summary>
        /// Push reminder per employee, with the same per-employee non-Finish filter. Unlike the other
        /// senders, it does not check the template id. One employee's failure is rethrown and ends
        /// the loop for all the rest.
        /// </summary>
        public void SendFCM_Reminders(string template_id, string jsonPath, bool isThrow = false)
        {
            string Err_Msg = string.Empty;
            string phone = string.Empty;
            try
            {
                if (!format_email) { return; }
                // One device client is created up front and used for every employee; a failure
                // creating it goes to the catch below.
                ShareBusiness.FCM.Fcm_User_Device fcm = new ShareBusiness.FCM.Fcm_User_Device(this.GARRERIAMain, true);
                // Same per-employee narrowing as the other reminders: contacts are fetched for all
                // ids at once, then the copy's main table is cleared and refilled with one
                // employee's unfinished projects before each send.
                var tableSet = mDataSet.Copy();
                string[] DsObj = tableSet.Tables[TableName].AsEnumerable().Where(r => r["Employee_Id"] != DBNull.Value && r["Employee_Id"].ToString() != string.Empty).Select(r => r["Employee_Id"].ToString()).Distinct().ToArray();
                var obj = string.Join(", ", DsObj);
                DataView dv = GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetDataContact(this.GARRERIAMain, obj).DefaultView;
                DataTable dt = dv.ToTable(true, "Employee_Id", "User_Id", "Mobile");
                foreach (DataRow drObj in dt.Rows)
                {
                    var employeeObj = drObj["Employee_Id"].ToString();
                    if (!string.IsNullOrEmpty(employeeObj))
                    {
                        var tableSetRow = mDataSet.Tables[TableName];
                        var drsDataEvaluation = tableSetRow.Select(string.Format("{1} = {0} and {2} <> '" + GARRERIA.HRMBusiness.EVALUATION.Project_Status.Finish + "'", "'" + employeeObj + "'", "Employee_Id", "Field05"));
                        var tableSetRow1 = drsDataEvaluation.CopyToDataTable();
                        tableSet.Tables[TableName].Clear();
                        foreach (DataRow temrow in tableSetRow1.Rows)
                        {
                            tableSet.Tables[TableName].ImportRow(temrow);
                        }
                        var userId = drObj["Employee_Id"].ToString();
                        var dr = GARRERIA.HRMBusiness.JobOfferManagement.Job_Transaction.AddFakeRow(this.GARRERIAMain, "Email_Dm_Project");
                        try
                        {
                            // Builds the push content from this employee's trimmed copy and hands
                            // it to sendFcmNotify together with jsonPath.
                            var detail = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Message.GetDetailFCM(this.GARRERIAMain, dr, null, template_id, userId, string.Empty, tableSet, null);
                            fcm.sendFcmNotify(detail, jsonPath);
                        }
                        catch (Exception exp)
                        {
                            throw exp;
                        }
                    }
                }
                return;
            }
            catch (Exception exc)
            {
                // As in the Zalo sender, the message is recorded in Err_Msg so the finally block
                // can throw it when isThrow is set.
                string[] DsString = new string[] { Err_Msg, phone, "; Err: ", exc.Message, ";" };
                Err_Msg = String.Concat(DsString);
                JobOfferManagement.Error_Log.Logging(this.GARRERIAMain, "Send_Fcm_Error", template_id, Functions.BuildString("ScatterData=", exc.Message));
                return;
            }
            finally
            {
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(Err_Msg))
                    {
                        throw new Exception(Err_Msg);
                    }
                }
            }
        }
    }
}
