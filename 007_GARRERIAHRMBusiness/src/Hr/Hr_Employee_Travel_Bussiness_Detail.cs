/*
 * Reads and writes employee travel records in the Hr_Employee_Travel_Bussiness_Detail table, and
 * holds them in DataSet under TableName, with DataTable pointing at that table. The constructors
 * choose between LoadData, which filters by fr_key, PrKeys and Condittion, and LoadDataFCM, which
 * filters by PrKeys only. LoadFields then declares the column schema. AutoUpdateEndDateTravel
 * loads records that overlap one day through LoadDataWithEmployeeId and asks IsCheckInOutInOffice
 * whether each employee has a matching location stamp. When one does, it sets check_out on that
 * row and saves through UpdateData. SendEmail gathers recipients for a travel row and its job row,
 * renders a template and sends it, logging the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using DevExpress.Xpo;
using System.Data;
using DevExpress.Xpo.DB;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// The Hr_Employee_Travel_Bussiness_Detail..
    /// </summary>
    public class Hr_Employee_Travel_Bussiness_Detail : ObjectBase
    {
        /// <summary>
        /// When non-empty, LoadData filters on this single key through a parameter, and it takes
        /// precedence over PrKeys.
        /// </summary>
        public string fr_key = string.Empty;
        /// <summary>
        /// Key list turned into an IN list by Functions.PopulateString. LoadData uses it only when
        /// fr_key is empty, and LoadDataFCM uses it directly.
        /// </summary>
        public string PrKeys = string.Empty;

        public string job_tran_id = "037";

        /// <summary>
        /// Passing isempty as true skips loading. LoadFields runs either way, after any load. Field
        /// initializers run first, so fr_key and PrKeys are still empty here and LoadData takes its
        /// unfiltered branch.
        /// </summary>
        public Hr_Employee_Travel_Bussiness_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Travel_Bussiness_Detail")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }


        /// <summary>
        /// Same as the two-argument constructor, except that nodanhmuc is forwarded to the base
        /// constructor.
        /// </summary>
        public Hr_Employee_Travel_Bussiness_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Hr_Employee_Travel_Bussiness_Detail", nodanhmuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public Hr_Employee_Travel_Bussiness_Detail(GARRERIAMain ftsmain, bool isLoadDataFCM, bool nodanhmuc, string pr_key)
            : base(ftsmain, "Hr_Employee_Travel_Bussiness_Detail", nodanhmuc)
        {
            // PrKeys is set before LoadDataFCM so that its IN filter applies. If isLoadDataFCM is
            // false nothing loads, but PrKeys stays set for a later LoadData call.
            this.PrKeys = pr_key;
            if (isLoadDataFCM)
            {
                this.LoadDataFCM();
            }
            this.LoadFields();
        }

        /// <summary>
        ///	Fields definition.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields again replaces the schema
            // rather than appending duplicate entries.
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fr_key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "session_key", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_by", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_date", DbType.Date, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "edited_by", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "edited_date", DbType.Date, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "approved", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "approved_by", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "approved_date", DbType.Date, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "noti_json", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "check_in", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "check_out", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "from_place", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "to_place", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "longitude", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "latitude", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_checkin", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_add_more_city", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "desc", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ts", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rec_ver", DbType.Int32, true));

            this.ExcludedFieldList = "Insert,Update";
        }

        /// <summary>
        ///	Permission definition.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        /// <summary>
        /// Load data.
        /// </summary>
        public override void LoadData()
        {
            // Besides every column, the query adds four text columns: check_in_date and
            // check_out_date as yyyy-MM-dd, and check_in_time and check_out_time as 24-hour HH:mm.
            // For example, a check_in at 14:05 yields check_in_time '14:05'.
            string cmdText = @"
                            Select b.*	,
                            FORMAT (check_in, 'yyyy-MM-dd') AS check_in_date, 
                            FORMAT (check_out, 'yyyy-MM-dd') AS check_out_date, 
                            FORMAT (check_in, 'HH:mm') AS check_in_time, 
                            FORMAT (check_out, 'HH:mm') AS check_out_time 
                            from Hr_Employee_Travel_Bussiness_Detail b						
                            ";
            // Only one key filter applies. fr_key wins, then PrKeys, and otherwise no key filter
            // is used.
            if (!string.IsNullOrEmpty(fr_key))
            {
                cmdText += " Where b.fr_key = @fr_key ";
            }
            else if (!string.IsNullOrEmpty(PrKeys))
            {
                // The PrKeys list goes into the SQL text itself, not into a parameter.
                cmdText += $" Where b.fr_key in ({Functions.PopulateString(PrKeys)})";
            }
            else
            {
                // The always-true clause lets the Condittion block below append " and ..."
                // whatever branch ran.
                cmdText += " where 1=1";
            }
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                // Condittion is appended verbatim after "and", so it must be a complete SQL
                // boolean expression; it may refer to the table through alias b.
                cmdText += " and " + this.Condittion;
            }
            // Newest check-in first.
            cmdText += " order by b.check_in desc";
            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            // The parameter is added only in the case whose SQL text contains @fr_key.
            if (!string.IsNullOrEmpty(fr_key))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "@fr_key", DbType.String, fr_key);
            }

            // Clearing the existing table first makes a reload replace the previous rows rather
            // than add to them.
            if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Despite its name, it applies no employee filter and loads every employee's records that
        /// overlap the date window. A row matches if it starts inside the window, is still open (no
        /// check_out) and started by date_end, or started by date_end and ends after date_start.
        /// For example, a row checked in two days before date_end with a null check_out matches the
        /// second case. Both bounds are sent as DbType.Date values.
        /// </summary>
        public void LoadDataWithEmployeeId(DateTime date_start,DateTime date_end)
        {
                 string cmdText = @"
                            Select b.*	,
                            FORMAT (check_in, 'yyyy-MM-dd') AS check_in_date, 
                            FORMAT (check_out, 'yyyy-MM-dd') AS check_out_date, 
                            FORMAT (check_in, 'HH:mm') AS check_in_time, 
                            FORMAT (check_out, 'HH:mm') AS check_out_time 
                            from Hr_Employee_Travel_Bussiness_Detail b						
                            Where ((
                                check_in >= @date_start 
                                and check_in <= @date_end
                            ) or (
                                check_in <= @date_end and check_out is null
                            ) or (
                                check_in <= @date_end and check_out > @date_start
                            ))";
          
            cmdText += " order by b.check_in desc";
            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "@date_start", DbType.Date, date_start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "@date_end", DbType.Date, date_end);
            if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Load empty data.
        /// </summary>
        public override void LoadEmptyData()
        {
            // The always-false filter returns the table's columns with no rows, giving an empty
            // table to add new rows to.
            string cmdText = "select * from Hr_Employee_Travel_Bussiness_Detail where 1=0";
            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];

            // Lookup tables are loaded only on the empty-data path here, after the main table
            // exists.
            this.LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // Lookup tables load only when NoDanhmuc is false. Each IndexOf check skips a table
            // that is already present, because DataSet.Tables.Add rejects a second table with the
            // same name.
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(HRAppConst.DMTABLE.HR_EMPLOYEE) < 0)
                    this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, HRAppConst.DMTABLE.HR_EMPLOYEE);


                if (this.DataSet.Tables.IndexOf(HRAppConst.DMTABLE.HR_LOT_STATUS) < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet.
                    this.DataSet.Tables.Add(Hr_LOT_Status.Dm_From(this.GARRERIAMain).Copy());
                }
                // This presence check uses the returned table's own name rather than an HRAppConst
                // constant.
                if (this.DataSet.Tables.IndexOf(Hr_LOT_Status.Dm_To(this.GARRERIAMain).TableName) < 0)
                {
                    this.DataSet.Tables.Add(Hr_LOT_Status.Dm_To(this.GARRERIAMain).Copy());
                }
                if (this.DataSet.Tables.IndexOf(HRAppConst.DMTABLE.HR_LEAVE_CATEGORY) < 0)
                    this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, HRAppConst.DMTABLE.HR_LEAVE_CATEGORY);

            }
        }

        /// <summary>
        /// Add new function.
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {       
            // New rows start as Job_Tran_Status.DRAFT and are owned by the logged-in user's
            // employee ID.
            DataRow row = base.AddNew();
            row["status"] = Job_Tran_Status.DRAFT;
            row["employee_id"] = GARRERIASetting.UserLogin().EmployeeID;

            return row;
        }

        /// <summary>
        /// Load from table
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable LoadDm(string tablename, string condition)
        {
            // Both tablename and condition go straight into the SQL text. The result is a
            // standalone DataTable that is not added to DataSet.
            string cmdText = "select * ";
            cmdText += " from " + tablename + " where 1=1";
            if (!string.IsNullOrEmpty(condition))
                cmdText += " and " + condition;

            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            return this.GARRERIAMain.DbMain.LoadDataTable(dbCmd, tablename);
        }
        public void LoadDataFCM()
        {
            // Replaces DataSet with a new one, discarding anything loaded before, including lookup
            // tables.
            this.DataSet = new DataSet();
            string cmdText = @"
                            Select b.*						
                            from Hr_Employee_Travel_Bussiness_Detail b						
                            ";
            // With empty PrKeys there is no WHERE clause and the whole table loads. This query has
            // no Condittion, no ordering and no formatted date columns.
            if (!string.IsNullOrEmpty(PrKeys))
            {
                cmdText += $" Where b.fr_key in ({Functions.PopulateString(PrKeys)})";
            }


            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);

            if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Row is the travel row and RowJob the related job row. Row must also carry job_status and
        /// updater columns, which are not among the fields declared in LoadFields.
        /// </summary>
        public void SendEmail(GARRERIAMain GarreriaMain, DataRow RowJob, DataRow Row, string TemplateId)
        {

            string list_to = string.Empty;

            string list_cc = string.Empty;
            string title = string.Empty;
            string content = string.Empty;

            try
            {
                // Stops without sending or logging when the configuration says no mail is due for
                // this employee, status and job status.
                if (!Job_Tran_Config.IsSendEmail(GarreriaMain, Row["employee_id"].ToString(), Row["status"].ToString(), Row["job_status"].ToString()))
                    return;

                // The WHERE clause is appended to the base query in
                // Globals.LIST_EMAIL_HR_EMPLOYEE, which must expose alias a. Each parameter holds
                // one value, so "in (@employee_id)" and "in (@updater)" match a single ID or nick
                // name exactly.
                string sql_list_email = Globals.LIST_EMAIL_HR_EMPLOYEE + @" where 
                ( a.employee_id in (@employee_id) OR a.nick_name in (@updater)" +
                    @" OR a.employee_id = @employee_manager_id 
                           OR a.employee_id = @employee_manager_lvl2_id 
                          OR a.employee_id = @employee_recr_sourcer_id 
                          OR a.employee_id = @employee_pic_id 
                          OR a.employee_id = @employee_user_report
                          OR a.employee_id = @employee_cc
                          OR a.employee_id = @employee_cc2 )
                ";
                DbCommand cmd_list_email = GarreriaMain.DbMain.GetSqlStringCommand(sql_list_email);
                GarreriaMain.DbMain.AddInParameter(cmd_list_email, "@employee_id", DbType.String, RowJob["employee_id"].ToString());
                GarreriaMain.DbMain.AddInParameter(cmd_list_email, "@updater", DbType.String, RowJob["updater"].ToString());
                GarreriaMain.DbMain.AddInParameter(cmd_list_email, "@employee_manager_id", DbType.String, RowJob["employee_manager_id"].ToString());
                GarreriaMain.DbMain.AddInParameter(cmd_list_email, "@employee_manager_lvl2_id", DbType.String, RowJob["employee_manager_lvl2_id"].ToString());
                GarreriaMain.DbMain.AddInParameter(cmd_list_email, "@employee_recr_sourcer_id", DbType.String, RowJob["employee_recr_sourcer_id"].ToString());
                GarreriaMain.DbMain.AddInParameter(cmd_list_email, "@employee_pic_id", DbType.String, RowJob["employee_pic_id"].ToString());
                GarreriaMain.DbMain.AddInParameter(cmd_list_email, "@employee_user_report", DbType.String, RowJob["employee_user_report"].ToString());
                GarreriaMain.DbMain.AddInParameter(cmd_list_email, "@employee_cc", DbType.String, RowJob["employee_cc"].ToString());
                GarreriaMain.DbMain.AddInParameter(cmd_list_email, "@employee_cc2", DbType.String, RowJob["employee_cc2"].ToString());
                DataTable list_email = GarreriaMain.DbMain.LoadDataTable(cmd_list_email, "list_email");
                DataRow[] list_email_from = list_email.Select("employee_id = '" + Row["employee_id"].ToString() + "'");
                // The filters run in memory over the fetched addresses. The owner is matched on
                // Row's updater, and the TO-attach rows on the ID list from RowJob's
                // employee_TO_attach, expanded through PopulateString.
                DataRow[] list_email_owner = list_email.Select("employee_id = '" + Row["updater"].ToString() + "'");
                DataRow[] list_email_TO_attach = list_email.Select("employee_id IN (" + Functions.PopulateString(RowJob["employee_TO_attach"].ToString()) + ")");
                DataRow[] list_email_AL_SB = list_email.Select("group_id = '" + RowJob["AL_SB_group_id"].ToString() + "'");

                // In related mode every fetched address is a recipient, deduplicated. For example,
                // if the manager and the PIC are the same person, the address appears once.
                if (Job_Tran_Config.IsSendMailRelated(GarreriaMain, Row["status"].ToString(), Row["job_status"].ToString()))
                {

                    list_to = string.Join(";", list_email.AsEnumerable().Select(a => a.Field<string>("comp_email")).ToArray().Distinct().ToList());
                }
                else
                {
                    // Otherwise the recipients depend on the template. The user-report template
                    // sends to the owner rows joined with ';', so owners a and b give "a;b".
                    if (TemplateId == HRAppConst.TEMPLATE_HTML.HR_EMPLOYEE_LEAVE_APPLICATION_NEW_JOB_TO_USER_REPORT)
                    {
                        #region User report
                        for (int i = 0; i < list_email_owner.Count(); i++)
                        {
                            list_to = list_to + (string.IsNullOrEmpty(list_to) ? list_email_owner[i]["comp_email"].ToString() : ";" + list_email_owner[i]["comp_email"].ToString());
                        }
                        #endregion
                    }
                    if (TemplateId == HRAppConst.TEMPLATE_HTML.HR_EMPLOYEE_LEAVE_APPLICATION_NEW_JOB_TO_TO_ATTACH)
                    {
                        #region TO attach
                        // The TO-attach template adds only the first matching TO-attach address.
                        list_to = string.IsNullOrEmpty(list_to) ? list_email_TO_attach[0]["comp_email"].ToString() : list_to + ";" + list_email_TO_attach[0]["comp_email"].ToString();

                        #endregion
                    }
                }


                // The template is rendered from the travel row's fr_key. GetHtml runs before the
                // bind calls, which read tmp's mDataSet, mtitle and mContent.
                Rpt_Email_Hr_Employee_Travel_Bussiness tmp = new Rpt_Email_Hr_Employee_Travel_Bussiness(GarreriaMain, Row["fr_key"].ToString());
                tmp.GetHtml(string.Empty, TemplateId);
                title = tmp.bindTitle(tmp.mDataSet, tmp.mtitle);
                content = tmp.bindSource(tmp.mDataSet, tmp.mContent);

                Sys_SendMail mail = new Sys_SendMail(GarreriaMain, list_to, title, content);
                mail.list_to = list_to;
                // The CC lookup uses the completion template when the row is COMPLETED, and the
                // new-job template for any other status.
                string cc = Job_Tran_Config.GetListEmailCC(GarreriaMain, Row["employee_id"].ToString(), Row["status"].ToString(),
                    Row["job_status"].ToString(), RowJob["ShortTitle"].ToString(), (Row["status"].ToString() == Job_Tran_Status.COMPLETED) ? HRAppConst.TEMPLATE_HTML.HR_EMPLOYEE_LEAVE_APPLICATION_COMPLETE : HRAppConst.TEMPLATE_HTML.HR_EMPLOYEE_LEAVE_APPLICATION_NEW_JOB_EMAIL);
                if (!string.IsNullOrEmpty(cc))
                {

                    // list_cc is still empty here, so it simply takes cc. The next line splits it
                    // on ';', drops empty entries and removes duplicates; for example, "x;;y;x"
                    // becomes "x;y".
                    list_cc = string.IsNullOrEmpty(list_cc) ? cc : list_cc + ";" + cc;
                    list_cc = string.Join(";", list_cc.Split(new char[] { ';' }).Where(a => !string.IsNullOrEmpty(a)).ToList().Distinct().ToList());
                }
                mail.list_cc = list_cc;
                // A successful send is logged with the recipients and title. A false return from
                // Send_Mail logs nothing.
                if (mail.Send_Mail())
                {
                    Error_Log.Logging(GarreriaMain, "Hr_Employee_Travel_Bussiness_Detail", Row["fr_key"].ToString(), "Hr_Employee_Travel_Bussiness_Detail_statusL, job_status = " + Row["status"].ToString() + ", " + Row["job_status"].ToString() + ", " +
                            list_to + ";" + list_cc + ";;" + title);
                }

            }
            catch (Exception e)
            {
                // Any exception is logged with its message and then swallowed, so callers always
                // see a normal return.
                Error_Log.Logging(GarreriaMain, "Hr_Employee_Travel_Bussiness_Detail", Row["fr_key"].ToString(),
                                        "Hr_Employee_Travel_Bussiness_Detail_statusL, job_status = " + Row["status"].ToString() + ", " + Row["job_status"].ToString() + ", " +
                                        list_to + ";" + list_cc + ";;" + title + ", " + e.Message);
            }
        }
        /// <summary>
        /// Searches an employee's location stamps strictly between start_date and end_date (both
        /// bounds exclusive). It returns true at the first stamp that qualifies and false
        /// otherwise, including after any error.
        /// </summary>
        public bool IsCheckInOutInOffice(string employee_id,DateTime start_date, DateTime end_date){
            bool res = false;
            try
            {
                string cmdText = $@"
                                    SELECT [id]
                                    ,[lock_memo]
                                    ,[employee_name]
                                    ,[lock_time]
                                    ,[location]
                                    ,[company_id]
                                    ,[employee_id]
                                    ,[latitude]
                                    ,[longitude] FROM [dbo].[HR_Check_in_out_location_his] where time > @start_date and time < @end_date and employee_id = @employee_id
                ";
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@start_date", DbType.DateTime, start_date);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@end_date", DbType.DateTime, end_date);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@employee_id", DbType.String, employee_id);

                if (this.DataSet.Tables["HR_Check_in_out_location_his"] != null) this.DataSet.Tables["HR_Check_in_out_location_his"].Clear();
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "HR_Check_in_out_location_his");
                DataTable listOfLocation = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "HR_Check_in_out_location_his");
               
                string location = string.Empty;
                DateTime lock_time;
                string latitude = string.Empty;
                string longitude = string.Empty;
                // The loop reads listOfLocation, which comes from the second execution of the
                // command.
                foreach (DataRow row in listOfLocation.Rows)
                {
                    location = row["location"].ToString();
                    // An empty or unparsable lock_time throws here. The outer catch logs it and
                    // the method returns false.
                    lock_time = DateTime.Parse( row["lock_time"].ToString());
                    latitude = "";
                    try
                    {
                        latitude = row["latitude"].ToString();
                    }
                    catch
                    {

                    }
                    longitude = "";
                    try
                    {
                        longitude = row["longitude"].ToString();
                    }
                    catch
                    {

                    }
                    // When a stamp has latitude text, it qualifies only if location is non-empty
                    // and Functions.InListAbsolute(location, latitude) holds.
                    if (latitude.Length>0)
                    {
                        if(location.Length>0 && latitude.Length>0 &&  Functions.InListAbsolute(location, latitude))
                        {
                            return true;
                        }
                    }else
                    if(end_date.Day == lock_time.Day)
                    {
                        return true;
                    }
                    
                }
            }catch(Exception e)
            {
                // Errors are logged under the tag "IsCheckInOut", and the method falls through to
                // return false.
                Error_Log.Logging(this.GARRERIAMain, "Hr_Employee_Travel_Bussiness_Detail", "IsCheckInOut", e.Message);
            }
            return res;
        }
        
        /// <summary>
        /// Cuts start_date down to midnight and loads every record overlapping that day. For each
        /// employee found, it checks location stamps between start_date and end_date, and closes
        /// matching records with check_out set to that midnight.
        /// </summary>
        public bool AutoUpdateEndDateTravel(DateTime start_date, DateTime end_date)
        {
            bool res = false;
            DateTime date_start = new DateTime(start_date.Year, start_date.Month, start_date.Day);      
            // Replaces DataTable, so any rows loaded earlier and not yet saved are discarded.
            LoadDataWithEmployeeId(date_start, date_start);
            string employee_id =  string.Empty;
            bool isChange = false;
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in this.DataTable.Rows)
                {
                    // Rows marked Deleted are skipped, because reading their fields throws
                    // DeletedRowInaccessibleException.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        employee_id = row["employee_id"].ToString();
                        if (IsCheckInOutInOffice(employee_id, start_date, end_date))
                        {
                            row["check_out"] = date_start;
                            isChange = true;
                        }
                    }
                }
                // All changes are saved in one UpdateData call, and only if at least one row was
                // changed.
                if (isChange)
                {
                    this.UpdateData();
                }
            }
            return res;
        }
    }
}
