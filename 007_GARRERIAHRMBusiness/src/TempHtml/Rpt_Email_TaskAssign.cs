/*
 * Loads task-message rows for task-assignment notifications, tags each row with a reminder status
 * and a time gap, and sends the results as push notifications, chat messages and emails. A
 * constructor fills the base class's data set from one of three sources: a supplied table, one
 * message key, or a date-window query. LoadFields then adds the REMINDERS_CODE, REMINDERS_NAME,
 * LATE_DAY and LATE_HOUR values to every row. The notifying constructor reads one switch per
 * channel and calls SendFCM, SendZalo and SendEmail in that order. Each of these splits the rows
 * by employee and handles that employee's rows in a copied data set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Web;
using DevExpress.XtraReports.UI;
using GARRERIA.Base;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.Hrm_Job;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Mail;
using GARRERIA.Global;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Xml.Xsl;
using System.Data.Common;
using HtmlAgilityPack;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareBusiness.Zalo;
using System.Diagnostics;
using MimeKit;
using System.Drawing.Imaging;
using RalsaTia;
using TransactionType = RalsaTia.TransactionType;

namespace GARRERIA.HRMBusiness.TempHtml
{
  /// <summary>
  /// The template base is bound to the task-assign table name. The rows loaded into mDataSet under
  /// that name become the data that bindTitle and bindSource fill placeholders from, and that
  /// GetParameter reads its created-date values from.
  /// </summary>
  public class Rpt_Email_TaskAssign : HRMBusiness.TempHtml.TemplateHtm
  {
    private object _pr_key;
    private System.Data.DataTable _dt;
    /// <summary>
    /// SendEmail, SendZalo and SendFCM each return at once while their flag is false. A caller must
    /// set the flag before calling one of them directly. The notifying constructor sets the flags
    /// from system variables.
    /// </summary>
    private bool IsSendEmail = false;
    private bool IsSendZalo = false;
    private bool IsSendFCM = false;
    /// <summary>
    /// When true and no key is set, the query selects tasks inside the configured deadline window
    /// instead of tasks due today.
    /// </summary>
    private bool _isReminders = false;
    private bool _isNotify = false;
    /// <summary>
    /// Set at the end of LoadFields to the same table object as base.DataTable.
    /// </summary>
    private System.Data.DataTable dt;
    private string cc = string.Empty;
    private string title = string.Empty;
    private string EmployeeAssign = string.Empty;

    /// <summary>
    /// Uses the caller's table as the data when it has rows. A null or empty table falls back to
    /// the date-window query in LoadFields. The table is renamed and added to mDataSet, and a
    /// DataTable can belong to only one DataSet, so Tables.Add throws if it already sits in another
    /// one.
    /// </summary>
    public Rpt_Email_TaskAssign(GARRERIAMain garreriaMain, System.Data.DataTable dt)
      : base(garreriaMain, Hrm_Job.Task_Assign.TABLE_NAME)
    {
      _dt = dt;
      Report_File_Name = TableName;
      LoadFields(dt);
      LoadParameter();
    }


    /// <summary>
    /// Loads the single message with this key and sends nothing. A key that is not a Guid throws a
    /// FormatException out of this constructor, because nothing here catches it.
    /// </summary>
    public Rpt_Email_TaskAssign(GARRERIAMain garreriaMain, object pr_key)
      : base(garreriaMain, Hrm_Job.Task_Assign.TABLE_NAME)
    {
      _pr_key = pr_key;
      Report_File_Name = TableName;
      LoadFields(null);
      LoadParameter();
    }


    /// <summary>
    /// Loads rows by the date-window query, because _pr_key stays null, and sends notifications
    /// only when isNotify is true. All the work runs inside one try. When templateid is the
    /// assignment template, SendFCM and SendZalo are called with isThrow true. An error in SendFCM
    /// then reaches the catch below and skips SendZalo and SendEmail.
    /// </summary>
    public Rpt_Email_TaskAssign(GARRERIAMain garreriaMain, string templateid, string jsonPath,bool isReminders,bool isNotify,string employeeid="")
      : base(garreriaMain, Hrm_Job.Task_Assign.TABLE_NAME)
    {
        _isReminders = isReminders;
      _isNotify = isNotify;
      Report_File_Name = TableName;
      EmployeeAssign = employeeid;
            try
            {
                LoadFields();
                LoadFields(null);
                LoadParameter();

                if (_isNotify)
                {
                    // Each switch is read in its own try. A missing or non-boolean system variable
                    // leaves that channel off instead of stopping the other channels.
                    try { IsSendFCM = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("Email_Assign_Send_FCM")); } catch { }
                    if (IsSendFCM) SendFCM(templateid, jsonPath, templateid == Email_Temp_Type.Email_Assign);

                    try { IsSendZalo = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("Email_Assign_Send_Zalo")); } catch { }
                    if (IsSendZalo) SendZalo(templateid, templateid == Email_Temp_Type.Email_Assign);

                    try { IsSendEmail = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("Email_Assign_Send_Email")); } catch { }
                    if (IsSendEmail) SendEmail(templateid);
                }
                
            }
            catch (Exception ex)
            {
                // Load failures and rethrown send failures are only logged under the template id.
                // The object is still constructed.
                HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, Error_Log.CONST_SEND_NOTIFICATION, templateid,  "Process LoadFields Error:" + ex.Message);
            }
        }


        /// <summary>
        /// There are two sources of data. A table with rows is used as it is. Otherwise the SQL is
        /// built and loaded, and the WHERE clause is chosen by _pr_key, _isReminders and the system
        /// deadline window. Both paths end with the reminder columns being computed for every row
        /// in base.DataTable.
        /// </summary>
        private void LoadFields(System.Data.DataTable dtMaster)
        {
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                // The supplied table is renamed so that lookups by TableName in this class and in
                // the template base find it.
                dtMaster.TableName = this.TableName;
                mDataSet.Tables.Add(dtMaster);
                base.DataTable = mDataSet.Tables[this.TableName];
            }
            else
            {
                string sqlSelect = string.Empty;
                System.Data.Common.DbCommand cmd = null;

                string temp = Task_Process.RejectProgress;
                // The CASE gives each row a TEMPLATE_NAME. A rejected note or a canceled task
                // shows as rejected. The four process codes are mapped through
                // Task_Process.GetName, and any other code passes through unchanged. The inner
                // joins drop messages that lack a task child, a task, an employee or a status
                // option. The join to HRM_TASK_CHILD yields one row for each assigned employee of
                // each message. The frequency name and the receiver's TOCODE come from left joins,
                // so they may be null.
                sqlSelect = @"Select A.PR_KEY,A.TEMPLATE_ID,A.RPT_SUB,A.RPT_BODY,A.RPT_NOTE,A.RPT_CMT,A.RPT_NOTE,A.INSUSER,A.INSDATE,A.UPDUSER,A.UPDDATE,E.EMPLOYEE_ID,E.EMPLOYEE_NAME,E.EMAIL,E.INSUSER Employee_Inssuer,C.TASK_CODE,C.TASK_NAME,C.TASK_DESC,C.START_DATE,C.END_DATE,C.BASE_WAGE,C.WORP_KEY,C.REPORT_FREQ_CODE,C.REPORT_TEMPLATE_ID,C.STATUS_CODE,C.INSUSER Task_Inssuer,C.INSDATE TaskInsdate,F.VALUE STATUS_NAME,F.CVALUE COLOR,G.VALUE REPORT_FREQ_NAME, H.TOCODE," +
                    @"CASE WHEN A.RPT_NOTE='" + temp + @"' THEN '" + Task_Process.RejectProgress + @"' " +
                    @"WHEN C.STATUS_NAME='" + Job_Tran_Status.CANCEL + @"' THEN '" + Task_Process.RejectProgress + @"' " +
                    @"WHEN C.STATUS_NAME='" + Job_Tran_Status.CANCEL + @"' THEN '" + Task_Process.RejectProgress + @"' " +
                    @"WHEN A.TEMPLATE_ID='" + Task_Process.Draft + @"' THEN '" + Task_Process.GetName(GARRERIAMain, Task_Process.Draft) + @"' " +
                    @"WHEN A.TEMPLATE_ID='" + Task_Process.Wait + @"' THEN '" + Task_Process.GetName(GARRERIAMain, Task_Process.Wait) + @"' " +
                    @"WHEN A.TEMPLATE_ID='" + Task_Process.InProgress + @"' THEN '" + Task_Process.GetName(GARRERIAMain, Task_Process.InProgress) + @"' " +
                    @"WHEN A.TEMPLATE_ID='" + Task_Process.Finish + @"' THEN '" + Task_Process.GetName(GARRERIAMain, Task_Process.Finish) + @"' " +
                    @"ELSE A.TEMPLATE_ID " +
                    @"END AS TEMPLATE_NAME " +

                    @" From HRM_TASK_MSG A WITH (NOLOCK) 
                            Inner join HRM_TASK_CHILD B with (nolock) on A.TASK_CODE=B.TASK_CODE 
                            Inner join HRM_TASK C with (nolock) on A.TASK_CODE=C.TASK_CODE 
                            Inner join HRM_EMPLOYEE E with (nolock) on B.EMPLOYEE_ID=E.EMPLOYEE_ID 
                            Inner join F_OPTION F with (nolock) on C.STATUS_CODE=F.PR_KEY 
                            Left join F_OPTION G with (nolock) on C.REPORT_FREQ_CODE=G.OPTION_ID and G.OPTION_GROUP = @OPTION_GROUP2 
                            Left join HRM_TASK_RECEIVER H with (nolock) ON H.TASK_MSG_CODE = A.TASK_MSG_CODE AND H.EMPLOYEE_ID = E.EMPLOYEE_ID AND A.TASK_CODE=H.TASK_CODE ";

                if (_pr_key == null || string.IsNullOrEmpty(_pr_key.ToString()))
                {
                    if (_isReminders)
                    {
                        // The default window of one day is kept when the system variable is
                        // missing or not an integer.
                        int deadline_day = 1;
                       
                        try { deadline_day = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(Reminders_Bus_TranTypeGetList.DEADLINE_DAY)); } catch { }
                        if (deadline_day > 0) 
                        {
                            // For example, today is the 10th and deadline_day is 3. enddate is
                            // then the 13th, and the query takes tasks ending on or before the
                            // value that Functions.ParseDateFullTimeStartDaySQLSERVER returns for
                            // the 13th. Tasks whose status option group matches the wait,
                            // in-progress or cancel codes are excluded.
                            DateTime enddate = DateTime.Today.AddDays(deadline_day);
                            sqlSelect += " Where C.STATUS_CODE NOT IN(SELECT PR_KEY FROM F_OPTION WHERE OPTION_GROUP='" + Task_Process.Wait + "' OR OPTION_GROUP='" + Task_Process.InProgress + "' OR OPTION_GROUP='" + Job_Tran_Status.CANCEL + "')" +
                                          " and C.END_DATE <= '" + Functions.ParseDateFullTimeStartDaySQLSERVER(enddate) + "' ";
                            if (!string.IsNullOrEmpty(EmployeeAssign))
                            {
                                sqlSelect += " and B.EMPLOYEE_ID=@EMPLOYEE_ID ";
                            }
                        }
                        else
                        {
                            // A window of zero or less falls back to the same filter as the
                            // non-reminder case. That filter takes in-progress tasks whose
                            // END_DATE falls on the server's current calendar day, where datediff
                            // in days is 0.
                            sqlSelect += " Where datediff(day,getdate(),C.END_DATE)=0 and C.STATUS_CODE in(SELECT PR_KEY FROM F_OPTION WHERE OPTION_GROUP='" + Task_Process.InProgress + "') ";
                        }
                    }
                    else
                    {
                        sqlSelect += " Where datediff(day,getdate(),C.END_DATE)=0 and C.STATUS_CODE in(SELECT PR_KEY FROM F_OPTION WHERE OPTION_GROUP='" + Task_Process.InProgress + "') ";
                    }
                }
                else
                {
                    sqlSelect += " Where A.PR_KEY = @PR_KEY ";
                }

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
               
                if (_pr_key != null && !string.IsNullOrEmpty(_pr_key.ToString()))
                {
                    // The key is bound only in the branch that used @PR_KEY in the WHERE clause.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, new Guid(_pr_key.ToString()));
                }

                if (!string.IsNullOrEmpty(EmployeeAssign))
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, EmployeeAssign);
                }

                // The loaded rows are stored in mDataSet under mTableName. The next line reads
                // them back by TableName.
                GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, this.mTableName);
                base.DataTable = mDataSet.Tables[this.TableName];
            }

            

            // Each computed column is added only when it is missing. A supplied table that already
            // has these columns keeps its column types, and the loop below overwrites their values
            // for every row.
            if (!base.DataTable.Columns.Contains("REMINDERS_CODE"))
            {
                System.Data.DataColumn aColumn1 = base.DataTable.Columns.Add("REMINDERS_CODE", System.Type.GetType("System.String"));
            }

            if (!base.DataTable.Columns.Contains("REMINDERS_NAME"))
            {
                System.Data.DataColumn aColumn1 = base.DataTable.Columns.Add("REMINDERS_NAME", System.Type.GetType("System.String"));
            }

            if (!base.DataTable.Columns.Contains("LATE_DAY"))
            {
                System.Data.DataColumn aColumn1 = base.DataTable.Columns.Add("LATE_DAY", System.Type.GetType("System.Int32"));
            }

            if (!base.DataTable.Columns.Contains("LATE_HOUR"))
            {
                System.Data.DataColumn aColumn1 = base.DataTable.Columns.Add("LATE_HOUR", System.Type.GetType("System.Int32"));
            }

            // The time is captured once so that every row is measured against the same moment.
            DateTime currentTime = DateTime.Now;
            foreach (System.Data.DataRow row in base.DataTable.Rows)
            {
                DateTime now = currentTime;
                // A null END_DATE makes Convert.ToDateTime throw an InvalidCastException, which
                // stops the whole loop.
                DateTime deadline = Convert.ToDateTime(row["END_DATE"]);
                // These null fills are defaults only. The branches below always assign the code
                // and the name, and the last lines always assign the day and hour values.
                if (row["REMINDERS_CODE"] == DBNull.Value || row["REMINDERS_CODE"] == null) { row["REMINDERS_CODE"] = string.Empty; }
                if (row["REMINDERS_NAME"] == DBNull.Value || row["REMINDERS_NAME"] == null) { row["REMINDERS_NAME"] = string.Empty; }
                if (row["LATE_DAY"] == DBNull.Value || row["LATE_DAY"] == null) { row["LATE_DAY"] = 0; }
                if (row["LATE_HOUR"] == DBNull.Value || row["LATE_HOUR"] == null) { row["LATE_HOUR"] = 0; }

                // A finished task is judged by its last update time instead of the current time.
                // For example, with a deadline of the 5th at 17:00 and UPDDATE of the 6th at
                // 09:00, it is tagged Delayed. With UPDDATE of the 5th at 16:00, it is tagged
                // Ontime.
                if (row["TEMPLATE_ID"].ToString() == Task_Process.Finish)
                {
                    now = Convert.ToDateTime(row["UPDDATE"]);

                    if (deadline < now)
                    {
                        row["REMINDERS_CODE"] = Task_Reminders.Delayed;
                        row["REMINDERS_NAME"] = Task_Reminders.GetName(base.GARRERIAMain, Task_Reminders.Delayed);
                    }
                    else
                    {
                        row["REMINDERS_CODE"] = Task_Reminders.Ontime;
                        row["REMINDERS_NAME"] = Task_Reminders.GetName(base.GARRERIAMain, Task_Reminders.Ontime);
                    }
                }
                else if (deadline < now)
                {
                    row["REMINDERS_CODE"] = Task_Reminders.Delayed;
                    row["REMINDERS_NAME"] = Task_Reminders.GetName(base.GARRERIAMain, Task_Reminders.Delayed);
                }
                else
                {
                    // An unfinished task that is not yet overdue but is due on today's calendar
                    // date is Deadline. For example, a deadline at 18:00 today with now at 09:00
                    // gives Deadline. A deadline on any later date gives Due.
                    if (deadline.Year == now.Year && deadline.Month == now.Month && deadline.Day == now.Day)
                    {
                        row["REMINDERS_CODE"] = Task_Reminders.Deadline;
                        row["REMINDERS_NAME"] = Task_Reminders.GetName(base.GARRERIAMain, Task_Reminders.Deadline);
                    }
                    else
                    {
                        row["REMINDERS_CODE"] = Task_Reminders.Due;
                        row["REMINDERS_NAME"] = Task_Reminders.GetName(base.GARRERIAMain, Task_Reminders.Due);
                    }
                }

                // The gap is taken as an absolute value. It is the lateness for delayed rows and
                // the time remaining for rows not yet due. For example, a deadline on the 5th at
                // 10:00 with now on the 7th at 14:30 gives LATE_DAY 2 and LATE_HOUR 4.
                // TimeSpan.Hours keeps only the 0 to 23 hour part, so whole days are not counted
                // in it.
                System.TimeSpan totalTime = deadline < now ? now - deadline : deadline - now;
                int day = totalTime.Days;
                int hour = totalTime.Hours;
                
                row["LATE_DAY"] = day;
                row["LATE_HOUR"] = hour;
            }
            dt = base.DataTable;
        }


        /// <summary>
        /// Resolves one template placeholder. The created-date placeholders read INSDATE from the
        /// first row of the loaded table and return an empty string when the table has no rows. Any
        /// name not in the switch also returns an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string sysdate = GARRERIAMain.SystemVars.GetSystemVar(GARRERIAMainVariables.SYS_DATE_FULL_STANDARD).ToString();

            DataRow row = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                row = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                #region ky tu dac biet
                case "sys.date":
                    return sysdate;

                case "sys_date":
                    return GARRERIAMain.SystemVars.GetSystemVar("sys_date").ToString().Trim();

                case "sys.main_date":
                    return GARRERIAMain.SystemVars.GetSystemVar("sys.main_date").ToString().Trim();

                case "main_date":
                    return GARRERIAMain.SystemVars.GetSystemVar("main_date").ToString().Trim();

                case "sys.year":
                    return GARRERIAMain.SystemVars.GetSystemVar("sys.year").ToString().Trim();

                case "sys.month":
                    return GARRERIAMain.SystemVars.GetSystemVar("sys.month").ToString().Trim();

                case "sys.date_of_month":
                    return GARRERIAMain.SystemVars.GetSystemVar("sys.date_of_month").ToString().Trim();

                case "sys.line":
                    return GARRERIAMain.SystemVars.GetSystemVar("sys.line").ToString().Trim();

                // Passes the first row's INSDATE to Functions.CheckDateTime together with the
                // system date value and the {date} token. The datetime case below does the same
                // with the {datetime} token.
                case "sys.created.date":
                    if (row != null)
                        return Functions.CheckDateTime(sysdate, "{date}", row[Job_Tran_Message.INSDATE].ToString());
                    else
                        return "";

                case "sys.created.datetime":
                    if (row != null)
                        return Functions.CheckDateTime(sysdate, "{datetime}", row[Job_Tran_Message.INSDATE].ToString());
                    else
                        return "";
                // Gives the system date value as both the reference and the input, with the
                // {datetime} token.
                case "sys.curent.datetime":
                    {
                        string sys_datetime = Functions.CheckDateTime(sysdate, "{datetime}", sysdate);
                        return sys_datetime;
                    }

                    #endregion ky tu dac biet
            }

            return "";
        }


        /// <summary>
        /// Lists the placeholder names this class answers. It has to be kept in step with the cases
        /// in GetParameter, so a new placeholder needs to be added in both places.
        /// </summary>
        public override System.Collections.Generic.List<string> GetVarList()
        {
            var lstVarName = new List<string>()
            {
                 "sys.date"
                ,"sys_date"
                ,"sys.main_date"
                ,"main_date"
                ,"sys.year"
                ,"sys.month"
                ,"sys.date_of_month"
                ,"sys.line"
                ,"sys.created.date"
                ,"sys.created.datetime"
                ,"sys.curent.datetime"
            };

            return lstVarName;
        }

        /// <summary>
        /// Sends only for the assignment template. Any other template id does nothing. It also
        /// needs IsSendEmail and the Email_Assign_Send_Email_Active system variable. If that
        /// variable cannot be converted to a boolean, the outer catch logs the error and no mail is
        /// sent.
        /// </summary>
        public void SendEmail(string TemplateId)
        {
            string sEmailSendTo = string.Empty;
            string sEmailCC = string.Empty;
            string sEmailSubject = string.Empty;
            string sEmailBody = string.Empty;

            try
            {
                if (!IsSendEmail) return;
                if (!Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("Email_Assign_Send_Email_Active"))) return;
                
                if (TemplateId == Email_Temp_Type.Email_Assign)
                {
                    // The data set is copied so that the per-employee clearing below leaves
                    // mDataSet intact for the later employees.
                    System.Data.DataSet tmpmDataSet = mDataSet.Copy();
                    // The projection removes duplicates, so an employee with several rows is
                    // processed, and mailed, once.
                    System.Data.DataTable dt = new DataView(tmpmDataSet.Tables[TableName]).ToTable(true, "Employee_Inssuer", "EMPLOYEE_ID", "EMAIL");

                    foreach (DataRow row in dt.Rows)
                    {
                        try
                        {
                            sEmailSendTo = string.Empty;

                            string employeeID = row["EMPLOYEE_ID"].ToString();
                            if (!string.IsNullOrEmpty(employeeID))
                            {
                                // The rows are selected from the original table, which is never
                                // cleared. Each employee comes from the distinct projection of
                                // this same data, so the selection is never empty, and
                                // CopyToDataTable does not throw on an empty row set here.
                                DataRow[] lst = mDataSet.Tables[this.mTableName].Select("EMPLOYEE_ID='" + employeeID + "'");
                                DataTable tmpTable = System.Data.DataTableExtensions.CopyToDataTable(lst);

                                // The copy now holds only this employee's rows. Subject and body
                                // are therefore bound from their tasks alone.
                                tmpmDataSet.Tables[this.mTableName].Clear();

                                
                                foreach (var r in tmpTable.Rows)
                                {
                                    DataRow dr = (DataRow)r;
                                    tmpmDataSet.Tables[this.mTableName].ImportRow(dr);
                                }

                                if (row[Hrm_Employee.EMAIL] != DBNull.Value && !string.IsNullOrEmpty(row[Hrm_Employee.EMAIL].ToString()))
                                {
                                    sEmailSendTo = row[Hrm_Employee.EMAIL].ToString();

                                    // GetHtml runs for each employee just before mtitle and
                                    // mContent are bound against the filtered copy.
                                    GetHtml(string.Empty, TemplateId);
                                    sEmailSubject = bindTitle(tmpmDataSet, mtitle);
                                    sEmailBody = bindSource(tmpmDataSet, mContent);

                                    new Sys_SendMail(GARRERIAMain, sEmailSendTo, sEmailSubject, sEmailBody) { list_to = sEmailSendTo, list_cc = string.Empty }.Send_Mail(false);
                                }
                                else
                                {
                                    // A blank email is logged and that employee is skipped. The
                                    // subject in the log may still hold the previous employee's
                                    // subject.
                                    HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, Error_Log.CONST_SEND_NOTIFICATION, TemplateId
                                        , "Process SendEmail Error:" + employeeID + "<br />"
                                        + sEmailCC + "<br />"
                                        + sEmailSubject + "<br />"
                                        + "Email is empty.");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // This per-employee catch logs one failure and lets the loop go on to
                            // the next employee.
                            HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, Error_Log.CONST_SEND_NOTIFICATION, TemplateId
                                , "Process SendEmail Error:" + sEmailSendTo + "<br />"
                                + sEmailCC + "<br />"
                                + sEmailSubject + "<br />"
                                + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, Error_Log.CONST_SEND_NOTIFICATION, TemplateId
                    , "Process SendEmail Error:" + sEmailSendTo + "<br />"
                    + sEmailCC + "<br />"
                    + sEmailSubject + "<br />"
                    + ex.Message);
            }
        }

        /// <summary>
        /// Sends one chat message for each phone number of each employee, and only for the
        /// assignment template. A missing phone list adds to erro. With isThrow set, a non-empty
        /// erro is raised as an exception in finally, after all employees have been processed.
        /// </summary>
        public void SendZalo(string TemplateId,bool isThrow=false)
        {
            string detailUrl = string.Empty;
            string erro = string.Empty;

            try
            {
                if (!IsSendZalo) return;

                if (TemplateId == Email_Temp_Type.Email_Assign)
                {
                    System.Data.DataSet tmpmDataSet = mDataSet.Copy();
                    // Same distinct projection as email, so each employee gets one chat message.
                    System.Data.DataTable dt = new DataView(tmpmDataSet.Tables[TableName]).ToTable(true, "Employee_Inssuer", "EMPLOYEE_ID", "EMAIL");

                    Hr_Zalo_Oa zalo = new Hr_Zalo_Oa(GARRERIAMain);

                    foreach (DataRow row in dt.Rows)
                    {
                        // Despite its name, this variable holds the employee id, which is passed
                        // on as the recipient to GetDetailZalo.
                        string sEmailSendTo = row["EMPLOYEE_ID"].ToString();

                        if (!string.IsNullOrEmpty(sEmailSendTo))
                        {
                            DataRow[] lst = mDataSet.Tables[this.mTableName].Select("EMPLOYEE_ID='" + sEmailSendTo + "'");
                            DataTable tmpTable = System.Data.DataTableExtensions.CopyToDataTable(lst);
                            tmpmDataSet.Tables[this.mTableName].Clear();

                            // The original DataRow objects from the selection are imported, so the
                            // copy holds the same values as tmpTable.
                            foreach (var r in lst)
                            {
                                DataRow dr = (DataRow)r;
                                tmpmDataSet.Tables[this.mTableName].ImportRow(dr);
                            }

                            sEmailSendTo = row["EMPLOYEE_ID"].ToString();
                            // The value starts as the message column constant. It is replaced by
                            // the employee's email only when the employee has exactly one row and
                            // that email is non-empty.
                            string cc = Job_Tran_Message.CONST_COLUMN_MESSAGE;

                            DataRow rowTaskChild = null;
                            // An employee with several task rows gets a null rowTaskChild.
                            // GetDetailZalo then works from tmpmDataSet alone for that employee.
                            if (tmpTable.Rows.Count == 1) rowTaskChild = tmpTable.Rows[0];
                            if (rowTaskChild != null)
                            {
                                if (rowTaskChild.Table.Columns.Contains(Hrm_Employee.EMAIL))
                                    if (!string.IsNullOrEmpty(rowTaskChild[Hrm_Employee.EMAIL].ToString()))
                                    {
                                        cc = rowTaskChild[Hrm_Employee.EMAIL].ToString();
                                    }
                            }

                            var taskMsg = Job_Transaction.AddFakeRow(GARRERIAMain, cc);
                            Zalo_Detail detail = Job_Tran_Message.GetDetailZalo(GARRERIAMain, taskMsg, rowTaskChild, TemplateId, sEmailSendTo, string.Empty, tmpmDataSet, null);

                            // A null phone list appends "<br />" to erro, because detailUrl is
                            // always empty. That makes erro non-empty, so with isThrow the method
                            // throws in finally.
                            if (detail.PhoneNumber == null)
                            {
                                erro += detailUrl + "<br />";
                                HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, Error_Log.CONST_SEND_NOTIFICATION, TemplateId, "Number phone is empty.");
                                continue;
                            }

                            foreach (var I in detail.PhoneNumber)
                            {
                                string phone = I;

                                try
                                {
                                    // Each number is tried separately. A send failure is logged
                                    // but not added to erro, so it never triggers the throw in
                                    // finally.
                                    zalo.SendMsgZalo(phone, detail.Messages, detail.FilePath, null, TransactionType.NOTI);
                                }
                                catch (Exception ex)
                                {
                                    string tmpEx = ex.Message;

                                    HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, Error_Log.CONST_SEND_NOTIFICATION, TemplateId, tmpEx);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the per-phone try ends the loop, is logged, and makes erro
                // non-empty.
                erro = erro + detailUrl + "<br />" + ex.Message + "<br />";
                HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, Error_Log.CONST_SEND_NOTIFICATION, TemplateId, "error = "+ ex.Message);
            }
            finally
            {
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(erro))
                    {
                        throw new Exception(erro);
                    }
                }
            }

        }

        /// <summary>
        /// Sends push notifications to every employee in the loaded rows, whatever the template. A
        /// failure for one employee is rethrown to the outer catch, which stops the loop, so the
        /// remaining employees get no notification. It also sets result, so with isThrow the error
        /// is raised from finally.
        /// </summary>
        public void SendFCM(string template_id, string jsonPath,bool isThrow=false)
        {
            string result = string.Empty;
            string detailUrl = string.Empty;

            try
            {
                if (!IsSendFCM) return;

                // One device helper is created and reused for all employees in the loop.
                GARRERIA.ShareBusiness.FCM.Fcm_User_Device fcm = new ShareBusiness.FCM.Fcm_User_Device(GARRERIAMain, true);
                System.Data.DataSet tmpmDataSet = mDataSet.Copy();
                // Push goes to every employee regardless of template, unlike email and chat,
                // which only handle the assignment template.
                System.Data.DataTable dt = new DataView(tmpmDataSet.Tables[TableName]).ToTable(true, "Employee_Inssuer", "EMPLOYEE_ID", "EMAIL");

                foreach (DataRow row in dt.Rows)
                {
                    string TO = row["EMPLOYEE_ID"].ToString();

                    if (!string.IsNullOrEmpty(TO))
                    {
                        // Rows are selected from the original table, which is never cleared, and
                        // are copied into the cleared copy. The same per-employee filtering is
                        // used as in email and chat.
                        DataRow[] lst = mDataSet.Tables[TableName].Select("EMPLOYEE_ID='" + TO + "'");
                        DataTable tmpTable = System.Data.DataTableExtensions.CopyToDataTable(lst);
                        tmpmDataSet.Tables[TableName].Clear();

                        foreach (var r in lst)
                        {
                            DataRow dr = (DataRow)r;
                            tmpmDataSet.Tables[TableName].ImportRow(dr);
                        }

                        // As in SendZalo, the employee's email replaces the message column
                        // constant only when the employee has exactly one row.
                        string EMAIL = Job_Tran_Message.CONST_COLUMN_MESSAGE;

                        DataRow rowTaskChild = null;

                        if (tmpTable.Rows.Count == 1) rowTaskChild = tmpTable.Rows[0];

                        if (rowTaskChild != null)
                        {
                            if (rowTaskChild.Table.Columns.Contains(Hrm_Employee.EMAIL))
                                if (!string.IsNullOrEmpty(rowTaskChild[Hrm_Employee.EMAIL].ToString()))
                                {
                                    EMAIL = rowTaskChild[Hrm_Employee.EMAIL].ToString();
                                }
                        }

                        TO = row["EMPLOYEE_ID"].ToString();
                        DataRow rowTaskMsg = Job_Transaction.AddFakeRow(GARRERIAMain, EMAIL);

                        try
                        {
                            // Builds the push details from the employee's filtered copy and sends
                            // them with the jsonPath given by the caller.
                            var detail = Job_Tran_Message.GetDetailFCM(GARRERIAMain, rowTaskMsg, rowTaskChild, template_id, TO, string.Empty, tmpmDataSet, null);
                            fcm.sendFcmNotify(detail, jsonPath);
                        }
                        catch(Exception ex)
                        {
                            throw ex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = result + detailUrl + "<br />" + ex.Message + "<br />";
                HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, Error_Log.CONST_SEND_NOTIFICATION, template_id
                    , "error = " + ex.Message);
            }
            finally
            {
                // With isThrow, an exception caught above is raised again as a new exception whose
                // message holds the collected text. Without isThrow, it is only logged.
                if (isThrow)
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        throw new Exception(result);
                    }
                }
            }

        }
    }
}
