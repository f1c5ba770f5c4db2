/*
 * Keeps a timesheet for a date range (and, when mEmployee_id is set, for one employee) in two
 * shapes. DataTable holds detail rows, one per project, task, date and inst_date. DataTableTmp
 * holds a grid with one row per project, task and inst_date, and a Ts{day} column for each day.
 * LoadData reads the stored rows, then CopyData seeds them from the previous period or merges in
 * work logs and requests. LoadOtherDm loads the lookup tables, and UpdateSum pivots the detail
 * rows into the grid. UpdateData runs the other way: CopyRow turns grid cells back into detail
 * rows, the base class saves DataTable, and UpdateApprove writes the approval header. LoadFields
 * must run with the final FromDate and ToDate before the grid is built, because the grid's day
 * columns come from FieldCollection.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;

using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TR
{
    /// <summary>
    /// Works on the table tr_timesheet through ObjectBase, plus a second, in-memory grid table
    /// built from the same field list.
    /// </summary>
    public class TimeSheet : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Name of the grid table. LoadEmptyDataTmp sets it on every rebuild.
        /// </summary>
        public string TableNameTmp = "";
        /// <summary>
        /// The grid table itself. LoadEmptyDataTmp replaces it in DataSet on every reload, so do
        /// not hold references to an earlier instance.
        /// </summary>
        public DataTable DataTableTmp;

        /// <summary>
        /// Approval header for the same employee and range. Only the constructor that takes an
        /// employee creates it. When it is null, CopyData skips the work log and request merge,
        /// LoadOtherDm adds no approval table, and UpdateApprove does nothing.
        /// </summary>
        TimeSheet_Approve TimeSheet_Approve;
        /// <summary>
        /// Default view of tr.task. It is set only when LoadOtherDm first loads that table, and
        /// stays null until then.
        /// </summary>
        public DataView TaskView;
        /// <summary>
        /// Default view of sys.perfomance. It is set only when LoadOtherDm first loads that table.
        /// </summary>
        public DataView ProjectView;
        /// <summary>
        /// UpdateData resets this to false after each save.
        /// </summary>
        public bool checkhour;

        /// <summary>
        /// Both bounds default to the moment of construction, time of day included. Day columns and
        /// queries cover FromDate to ToDate inclusive, capped at 31 days.
        /// </summary>
        public DateTime FromDate = DateTime.Now;
        public DateTime ToDate = DateTime.Now;

        /// <summary>
        /// Empty means LoadData does not filter by employee. CopyData, AddNew and CopyRow stamp
        /// this value on the rows they create.
        /// </summary>
        public string mEmployee_id = string.Empty;
        /// <summary>
        /// When true, LoadData keeps only rows whose leader_id is the current user's employee id,
        /// unless the user's group is GRP_MANAGER.
        /// </summary>
        public bool IscheckTran = false;
        /// <summary>
        /// Runs LoadData before LoadFields, so the grid built inside LoadData takes its columns
        /// from FieldCollection as it stands at that point. Both dates are still at their
        /// construction-time defaults.
        /// </summary>
        public TimeSheet(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "tr_timesheet")
        {
            this.LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true, only the field list is built and no rows are read. With false, it
        /// behaves like the single-argument constructor.
        /// </summary>
        public TimeSheet(GARRERIA.Base.Systems.GARRERIAMain ftsmain,bool isempty)
          : base(ftsmain, "tr_timesheet")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Fields come first so the grid gets one Ts column per day of the given range. The
        /// approval object must exist before LoadData, because CopyData checks its status and
        /// LoadOtherDm copies its table.
        /// </summary>
        public TimeSheet(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime fromdate, DateTime todate, string employee_id,bool ischeck)
            : base(ftsmain, "tr_timesheet")
        {
            this.FromDate = fromdate;
            this.ToDate = todate;
            this.mEmployee_id = employee_id;
            this.IscheckTran = ischeck;
            this.LoadFields();
            TimeSheet_Approve = new TimeSheet_Approve(this.GARRERIAMain, FromDate, ToDate, mEmployee_id, false);
            this.LoadData();

        }
        /// <summary>
        /// Sets only the range. Neither the field list nor any data is loaded, so LoadFields and
        /// then LoadData or LoadEmptyData must run before AddNew or UpdateData, which need
        /// DataTableTmp.
        /// </summary>
        public TimeSheet(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime fromdate, DateTime todate)
            : base(ftsmain, "tr_timesheet")
        {
            this.FromDate = fromdate;
            this.ToDate = todate;
        }
        /// <summary>
        /// Rebuilds FieldCollection from scratch: first the fixed columns, then a decimal Ts{day}
        /// and a boolean Ts{day}_isholiday for each day of the range. LoadEmptyDataTmp turns this
        /// list into the grid's columns.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RowGuid", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "work_locale", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "task_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "project_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ts_date", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ts_hour", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "inst_date", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ins_date", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "department_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ispublic_holiday", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_id", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "project_name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "total_hour", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "old_project_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "old_task_id", DbType.String, true));

            // ExcludedFieldList starts with a fixed list of names and gains each day column added
            // below, so after this method it names every Ts column of the current range.
            this.ExcludedFieldList = "AttDate10,Att10,AttId10,AttDate11,Att11,AttId11,AttDate12,Att12,AttId12,AttDate13,Att13,AttId13,AttDate14,Att14,AttId14,AttDate15,Att15,AttId15,AttDate16,Att16,AttId16,AttDate17,Att17,AttId17,AttDate18,Att18,AttId18,AttDate19,Att19,AttId19,AttDate20,Att20,AttId20,AttDate21,Att21,AttId21,AttDate22,Att22,AttId22,AttDate23,Att23,AttId23,AttDate24,Att24,AttId24,AttDate25,Att25,AttId25,AttDate26,Att26,AttId26,AttDate27,Att27,AttId27,AttDate28,Att28,AttId28,AttDate29,Att29,AttId29,AttDate30,Att30,AttId30,AttDate31,Att31,AttId31";

            // Day columns are named by day of month only. Example: 28 Jan to 3 Feb gives Ts28 to
            // Ts31, then Ts1 to Ts3. The icount check caps the range at 31 column pairs.
            int icount = 0;
            DateTime att_date = FromDate;
            while (att_date.CompareTo(this.ToDate) <= 0 && icount < 31)
            {
                att_date = FromDate.AddDays(icount);
                // The first date past ToDate fails this check, so icount stops growing and the
                // while condition ends the loop on the next pass. Example: 1 Mar to 7 Mar adds Ts1
                // to Ts7, then 8 Mar ends it.
                if (att_date.CompareTo(this.ToDate) <= 0)
                {
                    this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ts" + att_date.Day.ToString(), DbType.Decimal, true));
                    this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ts" + att_date.Day.ToString() + "_isholiday", DbType.Boolean, false));

                    this.ExcludedFieldList = this.ExcludedFieldList + ",Ts" + att_date.Day.ToString();
                    this.ExcludedFieldList = this.ExcludedFieldList + ",Ts" + att_date.Day.ToString() + "_isholiday";

                    icount = icount + 1;
                }
            }
        }

        /// <summary>
        /// Loads lookup tables into DataSet. Each one is loaded only when no table of that name is
        /// there yet, so repeated LoadData calls reuse what was loaded first.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("sys.perfomance") < 0)
            {
                // Projects are limited to those whose start date is on or before ToDate. The date
                // is written into the filter text as a literal, not as a parameter.
                string lsSql = "trd.startdate <= '" + GARRERIA.Base.Utilities.Functions.ParseDate(this.ToDate) + "'";
                DataTable p = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sys.perfomance", "Perfomance_All", lsSql);
                // The copy sys.perfomance2 is rebuilt from the freshly loaded table.
                // GetProjectName sets its primary key on this copy, not on the table behind
                // ProjectView.
                if (DataSet.Tables["sys.perfomance2"] != null) DataSet.Tables.Remove("sys.perfomance2");
                DataTable perfomance2 = DataSet.Tables["sys.perfomance"].Copy();
                perfomance2.TableName = "sys.perfomance2";
                DataSet.Tables.Add(perfomance2);

                ProjectView = this.DataSet.Tables["sys.perfomance"].DefaultView;
            }

            if (this.DataSet.Tables.IndexOf("tr.task") < 0)
            {
                // Tasks follow the same pattern: tr.task2 is a fresh copy, and TaskView is the
                // original table's view. GetTaskIdByLeaveReason searches tr.task.
                DataTable x = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "tr.task", "Task_All_Not_Incentive", "1 = 1");
                if (DataSet.Tables["tr.task2"] != null) DataSet.Tables.Remove("tr.task2");
                DataTable task2 = DataSet.Tables["tr.task"].Copy();
                task2.TableName = "tr.task2";
                DataSet.Tables.Add(task2);

                TaskView = this.DataSet.Tables["tr.task"].DefaultView;
            }
            if (this.DataSet.Tables.IndexOf("sys.user_project_task") < 0)
            {
                // No method in this class reads sys.user_project_task or sys.work_locale after
                // loading them here.
                DataTable x = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sys.user_project_task", "User_Project_Task", "is_active = true");
            }
            if (this.DataSet.Tables.IndexOf("sys.work_locale") < 0)
            {
                DataTable x = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sys.work_locale", "Work_Locale_All", "enabled_flag = true");
            }

            // Copies the approval object's table into DataSet once. It is skipped when there is no
            // approval object.
            if (this.DataSet.Tables.IndexOf("hrm_master_timesheet") < 0 && TimeSheet_Approve != null)
            {
                this.DataSet.Tables.Add(TimeSheet_Approve.DataTable.Copy());
            }

            if (this.DataSet.Tables.IndexOf("hrm_employee_temp") < 0)
            {
                // Current profiles are loaded under the name hrm_employee_temp, with FullName
                // passed as the last argument where the other calls pass a filter.
                DataTable Projecttmp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hrm_employee_temp", "Current_Profile", "FullName");
            }

        }

        /// <summary>
        /// Seeds and merges detail rows. When nothing is stored, it copies project and task pairs
        /// from the previous period. With a Draft approval, it then merges work logs and requests
        /// into DataTable and returns. Otherwise it only loads approved work logs and OT requests
        /// into side tables.
        /// </summary>
        public void CopyData()
        {
            decimal ldbTS = 0;
            string lsSql = string.Empty;
            DbCommand objCmd = null;
            DataRow Row = null;
            string lsWorkLocale = string.Empty;
            string lsDepartment = string.Empty;

            // Seeding runs only when no detail rows exist for the range.
            if (this.DataTable.Rows.Count == 0)
            {
                // TSEnd is read as a day of month. Building a DateTime with that day throws if
                // FromDate's month is too short for it.
                short l_start_program = Convert.ToInt16((this.GARRERIAMain.SystemVars["TSEnd"]));

                DateTime dtfromdata = this.FromDate;
                DateTime dttodate = this.ToDate;
                DateTime dtCutOff = new DateTime(dtfromdata.Year, dtfromdata.Month, l_start_program);

                // The previous period depends on where FromDate falls against the cutoff day.
                // Example with TSEnd 26: FromDate 3 Mar gives 24 Feb to 2 Mar, the week before.
                if (this.FromDate.Day < l_start_program)
                {
                    dtfromdata = this.FromDate.AddDays(-7);
                    dttodate = dtfromdata.AddDays(6);

                    // If that week starts before the cutoff day of FromDate's month but ends on or
                    // after it, the week starts at the cutoff day instead.
                    if (dtfromdata.CompareTo(dtCutOff) < 0)
                    {
                        if (dttodate.CompareTo(dtCutOff) >= 0)
                        {
                            dtfromdata = new DateTime(dtfromdata.Year, dtfromdata.Month, l_start_program);
                        }
                    }
                }
                else if (this.FromDate.Day == l_start_program)
                {
                    // FromDate is on the cutoff day: the previous period is the seven days ending
                    // a week before ToDate. Example with TSEnd 26 and range 26 Mar to 1 Apr: 19
                    // Mar to 25 Mar.
                    dttodate = ToDate.AddDays(-7);
                    dtfromdata = dttodate.AddDays(-6);
                }
                else
                {
                    // FromDate is after the cutoff: the previous period runs from the cutoff day
                    // of the same month to a week before ToDate. Example with TSEnd 26 and range
                    // 28 Mar to 3 Apr: 26 Mar to 27 Mar.
                    dtfromdata = new DateTime(dtfromdata.Year, dtfromdata.Month, l_start_program);
                    dttodate = ToDate.AddDays(-7);
                }

                // Only project and task are read, ordered by date, so row i of the result supplies
                // the pair for day i of the new range.
                lsSql = "select project_id, task_id from " + this.TableName
                    + " where ts_date between " + this.GARRERIAMain.BuildParameterName("FromDate")
                    + " and " + this.GARRERIAMain.BuildParameterName("ToDate")
                    + " and employee_id = " + this.GARRERIAMain.BuildParameterName("employee_id")
                    + " order by ts_date";

                objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(lsSql);
                this.GARRERIAMain.DbMain.AddInParameter(objCmd, "FromDate", DbType.Date, dtfromdata);
                this.GARRERIAMain.DbMain.AddInParameter(objCmd, "ToDate", DbType.Date, dttodate);
                this.GARRERIAMain.DbMain.AddInParameter(objCmd, "employee_id", DbType.String, mEmployee_id);
                DataTable ts = this.GARRERIAMain.DbMain.LoadDataTable(objCmd, "tr_timesheet_last");

                // If the previous period has no rows, nothing is seeded.
                if (ts.Rows.Count > 0)
                {
                    int i = 0;
                    DateTime dtTimesheet = FromDate;
                    string lsLocaleSql = string.Empty;
                    lsWorkLocale = string.Empty;
                    lsDepartment = string.Empty;

                    // The loop covers FromDate through ToDate inclusive. The last pass sets
                    // dtTimesheet to ToDate, and the strict check then ends it. When FromDate
                    // equals ToDate, the loop does not run at all.
                    while (dtTimesheet.CompareTo(ToDate) < 0 && i < 31)
                    {
                        dtTimesheet = FromDate.AddDays(i);
                        // Work locale and department come from the junction row that was_end
                        // accepts for this day. If no row or a null comes back, the value from the
                        // previous day is kept.
                        lsLocaleSql = "select junc_em.work_locale, junc_em.department_id from public.hrm_junction_employee junc_em where junc_em.emp_id = "
                            + this.GARRERIAMain.BuildParameterName("employee_id")
                            + " and was_end(junc_em.effective_date, junc_em.expired_date, "
                            + this.GARRERIAMain.BuildParameterName("FromDate")
                            + ") = true";
                        objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(lsLocaleSql);
                        this.GARRERIAMain.DbMain.AddInParameter(objCmd, "FromDate", DbType.Date, dtTimesheet);
                        this.GARRERIAMain.DbMain.AddInParameter(objCmd, "employee_id", DbType.String, mEmployee_id);

                        using (IDataReader dataReader = this.GARRERIAMain.DbMain.ExecuteReader(objCmd))
                        {
                            while (dataReader.Read())
                            {
                                if (dataReader.GetValue(0) != DBNull.Value)
                                {
                                    lsWorkLocale = dataReader.GetString(0);
                                }
                                if (dataReader.GetValue(1) != DBNull.Value)
                                {
                                    lsDepartment = dataReader.GetString(1);
                                }

                            }
                        }

                        Row = this.DataTable.NewRow();

                        // Previous-period rows map one to one onto days. When there are fewer rows
                        // than days, the first pair fills the rest. Example: 3 previous rows and 7
                        // days use rows 0, 1 and 2 for days 1 to 3, and row 0 for days 4 to 7.
                        if (ts.Rows.Count > i)
                        {

                            Row["task_id"] = ts.Rows[i]["task_id"].ToString();
                            Row["project_id"] = ts.Rows[i]["project_id"].ToString();
                        }
                        else
                        {
                            Row["task_id"] = ts.Rows[0]["task_id"].ToString();
                            Row["project_id"] = ts.Rows[0]["project_id"].ToString();
                        }

                        Row["employee_id"] = mEmployee_id;
                        Row["work_locale"] = lsWorkLocale;
                        Row["department_id"] = lsDepartment;
                        Row["organization_id"] = this.GARRERIAMain.UserInfo.OrganizationID;
                        Row["user_id"] = this.GARRERIAMain.UserInfo.UserID;
                        Row["ts_date"] = dtTimesheet;
                        // Seeded rows carry no hours, inst_date 0 and status 0, unlike the status
                        // 1 given below to rows built from work logs and requests.
                        Row["ts_hour"] = 0;
                        Row["ispublic_holiday"] = false;
                        Row["description"] = "";
                        Row["inst_date"] = 0;
                        Row["status_id"] = (short)0;
                        Row["ins_date"] = DateTime.Now;
                        Row["RowGuid"] = Guid.NewGuid();
                        Row.EndEdit();
                        this.DataTable.Rows.Add(Row);

                        i++;
                    }
                }
            }

            if (this.TimeSheet_Approve != null)
            {
                // Only a Draft approval lets work logs and requests change detail rows.
                if (Functions.SameString(this.TimeSheet_Approve.TS_Status_ID, Status_TS.Draft))
                {
                    // Loads every work log for the employee in range, approved or not, into
                    // sys.pa_work_log_master after clearing that table's old rows.
                    lsSql = "select * from pa_work_log where employee_id = " + this.GARRERIAMain.BuildParameterName("employee_id")
                        + " and work_date >= " + this.GARRERIAMain.BuildParameterName("FromDate")
                        + " and work_date <= " + this.GARRERIAMain.BuildParameterName("ToDate")
                        + " order by work_date";

                    objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(lsSql);
                    this.GARRERIAMain.DbMain.AddInParameter(objCmd, "FromDate", DbType.Date, this.FromDate);
                    this.GARRERIAMain.DbMain.AddInParameter(objCmd, "ToDate", DbType.Date, this.ToDate);
                    this.GARRERIAMain.DbMain.AddInParameter(objCmd, "employee_id", DbType.String, this.mEmployee_id);

                    if (DataSet.Tables["sys.pa_work_log_master"] != null) DataSet.Tables["sys.pa_work_log_master"].Clear();
                    this.GARRERIAMain.DbMain.LoadDataSet(objCmd, DataSet, "sys.pa_work_log_master");

                    DateTime dt = FromDate;
                    lsWorkLocale = string.Empty;
                    lsDepartment = string.Empty;
                    string lsLogType = string.Empty;
                    string lsOrganization = string.Empty;
                    string lsproject_id = string.Empty;
                    string lsProjectName = string.Empty;
                    string lsTaskId = string.Empty;
                    object[] key = null;
                    ldbTS = decimal.Zero;
                    DataRow myRow = null;
                    DateTime dtRequest;

                    // Rows from an earlier merge (non-zero status) lose their hours first. Adding
                    // log and request hours below then rebuilds the total instead of adding to the
                    // saved value.
                    foreach (DataRow dr in this.DataTable.Rows)
                    {
                        if (Convert.ToBoolean(dr["status_id"]))
                        {
                            dr["ts_hour"] = 0;
                        }
                    }

                    foreach (DataRow dr in DataSet.Tables["sys.pa_work_log_master"].Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            ldbTS = decimal.Zero;
                            lsproject_id = string.Empty;
                            lsProjectName = string.Empty;
                            lsTaskId = string.Empty;

                            dt = Convert.ToDateTime(dr["work_date"]);
                            lsLogType = dr["log_type"].ToString();
                            lsproject_id = dr["project_id"].ToString();

                            // Locale, department and organization are looked up as of the log
                            // date, and organization falls back to the user's organization when
                            // empty. These variables are not reset for each log row, so an empty
                            // result keeps the previous row's values.
                            lsSql = "select junc_em.work_locale, junc_em.department_id, junc_em.organization_id from public.hrm_junction_employee junc_em where junc_em.emp_id = "
                                + this.GARRERIAMain.BuildParameterName("employee_id")
                                + " and was_end(junc_em.effective_date,junc_em.expired_date,"
                                + this.GARRERIAMain.BuildParameterName("FromDate")
                                + ") = true";
                            objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(lsSql);
                            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "FromDate", DbType.Date, dt);
                            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "employee_id", DbType.String, mEmployee_id);

                            using (IDataReader dataReader = this.GARRERIAMain.DbMain.ExecuteReader(objCmd))
                            {
                                while (dataReader.Read())
                                {
                                    if (dataReader.GetValue(0) != DBNull.Value)
                                    {
                                        lsWorkLocale = dataReader.GetString(0);
                                    }
                                    if (dataReader.GetValue(1) != DBNull.Value)
                                    {
                                        lsDepartment = dataReader.GetString(1);
                                    }
                                    if (dataReader.GetValue(2) != DBNull.Value)
                                    {
                                        lsOrganization = dataReader.GetString(2);
                                    }
                                }
                            }

                            if (lsOrganization.Length == 0)
                            {
                                lsOrganization = this.GARRERIAMain.UserInfo.OrganizationID;
                            }

                            // The project name shown for log rows is localized text, with its own
                            // key for organization HO. Both keys default to Work log.
                            if (Functions.SameString(lsOrganization, "HO"))
                            {
                                lsProjectName = this.GARRERIAMain.ResourceManager.GetLocalizedText("TS_WORK_LOG_HO", "Work log");
                            }
                            else
                            {
                                lsProjectName = this.GARRERIAMain.ResourceManager.GetLocalizedText("TS_WORK_LOG", "Work log");
                            }

                            lsTaskId = dr["task_id"].ToString();
                            // Log rows use inst_date 0, so they merge with seeded or stored rows
                            // of the same project, task and date. Find relies on DataTable's
                            // composite key.
                            key = new object[] { lsproject_id, lsTaskId, dt, 0 };

                            // A log without a task id is skipped entirely.
                            if (lsTaskId.Length > 0)
                            {
                                myRow = this.DataTable.Rows.Find(key);
                                if (myRow == null)
                                {
                                    Row = this.DataTable.NewRow();
                                    Row["project_name"] = lsProjectName;
                                    Row["project_id"] = lsproject_id;
                                    Row["task_id"] = lsTaskId;
                                    Row["employee_id"] = mEmployee_id;
                                    Row["work_locale"] = lsWorkLocale;
                                    Row["department_id"] = lsDepartment;
                                    Row["organization_id"] = lsOrganization;
                                    Row["user_id"] = this.GARRERIAMain.UserInfo.UserID;
                                    Row["ts_date"] = dt;
                                    Row["ts_hour"] = 0;
                                    // Hours are taken only when log_type is HOUR in any letter
                                    // case. Other types still add a row with status 1, but with 0
                                    // hours.
                                    if (Functions.SameString(lsLogType.ToUpper(), "HOUR"))
                                    {
                                        Row["ts_hour"] = Convert.ToDecimal(dr["log_hour"]);
                                    }
                                    Row["ispublic_holiday"] = false;
                                    Row["status_id"] = 1;
                                    Row["description"] = dr["content"].ToString();
                                    Row["inst_date"] = 0;
                                    Row["ins_date"] = DateTime.Now;
                                    Row["RowGuid"] = Guid.NewGuid();
                                    Row.EndEdit();
                                    this.DataTable.Rows.Add(Row);
                                }
                                else
                                {
                                    // For an existing row, hours are added. Example: two HOUR logs
                                    // of 3 and 2 for the same project, task and day leave ts_hour
                                    // at 5.
                                    if (Functions.SameString(lsLogType.ToUpper(), "HOUR"))
                                    {
                                        ldbTS = Convert.ToDecimal(myRow["ts_hour"]);
                                        myRow["ts_hour"] = ldbTS + Convert.ToDecimal(dr["log_hour"]);
                                    }
                                    myRow["status_id"] = 1;
                                    myRow.EndEdit();
                                }
                            }
                        }
                    }

                    // Requests in range are merged the same way, but with inst_date 1. They
                    // therefore form rows separate from work logs for the same project, task and
                    // date.
                    lsSql = "select * from pa_request where employee_id = " + this.GARRERIAMain.BuildParameterName("employee_id")
                        + " and request_date between " + this.GARRERIAMain.BuildParameterName("FromDate")
                        + " and " + this.GARRERIAMain.BuildParameterName("ToDate")
                        + " order by request_date";

                    objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(lsSql);
                    this.GARRERIAMain.DbMain.AddInParameter(objCmd, "FromDate", DbType.Date, this.FromDate);
                    this.GARRERIAMain.DbMain.AddInParameter(objCmd, "ToDate", DbType.Date, this.ToDate);
                    this.GARRERIAMain.DbMain.AddInParameter(objCmd, "employee_id", DbType.String, this.mEmployee_id);
                    if (DataSet.Tables["sys.pa_request_master"] != null) DataSet.Tables["sys.pa_request_master"].Clear();
                    this.GARRERIAMain.DbMain.LoadDataSet(objCmd, DataSet, "sys.pa_request_master");

                    dtRequest = FromDate;
                    lsWorkLocale = string.Empty;
                    lsDepartment = string.Empty;
                    lsLogType = string.Empty;

                    foreach (DataRow dr in DataSet.Tables["sys.pa_request_master"].Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            lsproject_id = string.Empty;
                            lsProjectName = string.Empty;
                            lsTaskId = string.Empty;
                            ldbTS = decimal.Zero;

                            dtRequest = Convert.ToDateTime(dr["request_date"]);
                            lsLogType = dr["request_type"].ToString();

                            lsSql = "select junc_em.work_locale, junc_em.department_id, junc_em.organization_id from public.hrm_junction_employee junc_em where junc_em.emp_id = "
                                + this.GARRERIAMain.BuildParameterName("employee_id")
                                + " and was_end(junc_em.effective_date,junc_em.expired_date,"
                                + this.GARRERIAMain.BuildParameterName("FromDate")
                                + ") = true";
                            objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(lsSql);
                            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "FromDate", DbType.Date, dtRequest);
                            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "employee_id", DbType.String, mEmployee_id);

                            using (IDataReader dataReader = this.GARRERIAMain.DbMain.ExecuteReader(objCmd))
                            {
                                while (dataReader.Read())
                                {
                                    if (dataReader.GetValue(0) != DBNull.Value)
                                    {
                                        lsWorkLocale = dataReader.GetString(0);
                                    }
                                    if (dataReader.GetValue(1) != DBNull.Value)
                                    {
                                        lsDepartment = dataReader.GetString(1);
                                    }
                                    if (dataReader.GetValue(2) != DBNull.Value)
                                    {
                                        lsOrganization = dataReader.GetString(2);
                                    }
                                }
                            }

                            if (lsOrganization.Length == 0)
                            {
                                lsOrganization = this.GARRERIAMain.UserInfo.OrganizationID;
                            }

                            // The project name comes from the request row itself, not from
                            // localized text, and new request rows take the user's organization.
                            lsproject_id = dr["project_id"].ToString();
                            lsProjectName = dr["project_name"].ToString();
                            lsTaskId = dr["task_id"].ToString();
                            // The key ends in 1, so only request rows are matched.
                            key = new object[] { lsproject_id, lsTaskId, dtRequest, 1 };

                            myRow = this.DataTable.Rows.Find(key);
                            if (myRow == null)
                            {
                                Row = this.DataTable.NewRow();
                                Row["project_name"] = lsProjectName;
                                Row["project_id"] = lsproject_id;
                                Row["task_id"] = lsTaskId;
                                Row["employee_id"] = mEmployee_id;
                                Row["work_locale"] = lsWorkLocale;
                                Row["department_id"] = lsDepartment;
                                Row["organization_id"] = this.GARRERIAMain.UserInfo.OrganizationID;
                                Row["user_id"] = this.GARRERIAMain.UserInfo.UserID;
                                Row["ts_date"] = dtRequest;
                                Row["ts_hour"] = 0;
                                // request_type HOUR, in any case, supplies request_hour. Other
                                // types leave a new row at 0 hours and an existing row's hours
                                // unchanged.
                                if (Functions.SameString(lsLogType.ToUpper(), "HOUR"))
                                {
                                    Row["ts_hour"] = Convert.ToDecimal(dr["request_hour"]);
                                }
                                Row["ispublic_holiday"] = false;
                                Row["status_id"] = 1;
                                Row["description"] = dr["request_content"].ToString();
                                Row["inst_date"] = 1;
                                Row["ins_date"] = DateTime.Now;
                                Row["RowGuid"] = Guid.NewGuid();
                                Row.EndEdit();
                                this.DataTable.Rows.Add(Row);
                            }
                            else
                            {
                                if (Functions.SameString(lsLogType.ToUpper(), "HOUR"))
                                {
                                    ldbTS = Convert.ToDecimal(myRow["ts_hour"]);
                                    myRow["ts_hour"] = ldbTS + Convert.ToDecimal(dr["request_hour"]);
                                }
                                myRow["inst_date"] = 1;
                                myRow["status_id"] = 1;
                                myRow.EndEdit();
                            }
                        }
                    }
                    // Returning here skips the approved-only loads below.
                    return;
                }
            }

            // With no approval object, or a status other than Draft, only approved work logs are
            // loaded into the side table. DataTable is not changed.
            lsSql = "select * from pa_work_log where is_approved = true and employee_id = " + this.GARRERIAMain.BuildParameterName("employee_id")
                + " and work_date >= " + this.GARRERIAMain.BuildParameterName("FromDate")
                + " and work_date <= " + this.GARRERIAMain.BuildParameterName("ToDate");

            objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(lsSql);
            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "FromDate", DbType.Date, this.FromDate);
            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "ToDate", DbType.Date, this.ToDate);
            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "employee_id", DbType.String, this.mEmployee_id);
            if (DataSet.Tables["sys.pa_work_log_master"] != null) DataSet.Tables["sys.pa_work_log_master"].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(objCmd, DataSet, "sys.pa_work_log_master");

            // An empty request_type would match every type. OT is passed here, so only OT requests
            // in range are loaded.
            lsSql = "select * from pa_request where (" + this.GARRERIAMain.BuildParameterName("request_type")
                + " = '' or request_type = " + this.GARRERIAMain.BuildParameterName("request_type")
                + ") and employee_id = " + this.GARRERIAMain.BuildParameterName("employee_id")
                + " and request_date between " + this.GARRERIAMain.BuildParameterName("FromDate")
                + " and " + this.GARRERIAMain.BuildParameterName("ToDate");

            objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(lsSql);
            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "FromDate", DbType.Date, this.FromDate);
            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "ToDate", DbType.Date, this.ToDate);
            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "employee_id", DbType.String, this.mEmployee_id);
            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "request_type", DbType.String, "OT");
            if (DataSet.Tables["sys.pa_request_master"] != null) DataSet.Tables["sys.pa_request_master"].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(objCmd, DataSet, "sys.pa_request_master");
        }

        /// <summary>
        /// The order matters. The primary key must exist before CopyData calls Rows.Find. UpdateSum
        /// needs the detail rows in place to build the grid. LoadOtherDm adds the lookup tables
        /// before UpdateSum, which reads project names from them.
        /// </summary>
        public override void LoadData()
        {
            // The grid is rebuilt first, with columns from the current FieldCollection.
            LoadEmptyDataTmp();

            // An empty employee id loads every employee's rows in the range.
            bool lbEmployee = !GARRERIA.Base.Utilities.Functions.SameString(this.mEmployee_id, string.Empty);
            bool lbLeader = IscheckTran && !Functions.SameString(GARRERIAMain.UserInfo.UserGroupID, "GRP_MANAGER");

            // Filters and their parameters are added in matching pairs, so any new condition also
            // needs its parameter added below under the same flag.
            string lsSql = "select * from " + this.TableName
                + " where ts_date between " + this.GARRERIAMain.BuildParameterName("FromDate")
                + " and " + this.GARRERIAMain.BuildParameterName("ToDate");

            if (lbEmployee)
            {
                lsSql = lsSql + " and employee_id = " + this.GARRERIAMain.BuildParameterName("employee_id");
            }

            if (lbLeader)
            {
                lsSql = lsSql + " and leader_id = " + this.GARRERIAMain.BuildParameterName("leader_id");
            }

            lsSql = lsSql + " order by ts_date";
            DbCommand objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(lsSql);
            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "FromDate", DbType.Date, this.FromDate);
            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "ToDate", DbType.Date, this.ToDate);
            if (lbEmployee)
            {
                this.GARRERIAMain.DbMain.AddInParameter(objCmd, "employee_id", DbType.String, this.mEmployee_id);
            }
            if (lbLeader)
            {
                this.GARRERIAMain.DbMain.AddInParameter(objCmd, "leader_id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            }

            this.LoadDataByCommand(objCmd);


            try
            {
                // Project, task, date and inst_date must be unique among loaded rows. Setting the
                // key fails on duplicates, which is reported as Duplicate time data.
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["project_id"], this.DataTable.Columns["task_id"], this.DataTable.Columns["ts_date"], this.DataTable.Columns["inst_date"] };
            }
            catch (Exception x)
            {
                throw new GARRERIA.Base.Systems.GARRERIAException("Duplicate time data.");
            }


            CopyData();
            LoadOtherDm();
            UpdateSum();
        }

        /// <summary>
        /// Adds a blank grid row, not a detail row. Under the grid key (project_id, task_id,
        /// inst_date), a second blank row added before the first gets a project and task has the
        /// same key, and Rows.Add throws.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow Row = this.DataTableTmp.NewRow();
            Row["RowGuid"] = Guid.NewGuid();
            Row["ins_date"] = System.DateTime.Today;
            Row["employee_id"] = mEmployee_id;
            // old_project_id and old_task_id start equal to the current values.
            Row["project_id"] = Row["old_project_id"] = "";
            Row["description"] = "";
            Row["project_name"] = "";
            Row["task_id"] = Row["old_task_id"] = "";
            int i = 0;
            DateTime _date = FromDate;
            // Zeros each day cell from FromDate to ToDate inclusive. When FromDate equals ToDate,
            // no cell is set.
            while (_date.CompareTo(ToDate) < 0 && i < 31)
            {
                _date = FromDate.AddDays(i);
                Row["Ts" + _date.Day] = 0;
                Row["Ts" + _date.Day + "_isholiday"] = false;
                i++;
            }
            Row["inst_date"] = false;
            Row["status_id"] = 0;
            this.DataTableTmp.Rows.Add(Row);
            return Row;
        }

        /// <summary>
        /// Marks the grid row with the given key as deleted. The values must be in key order:
        /// project_id, task_id, inst_date. An unknown key or an already deleted row is ignored. On
        /// save, RemoveRowDelete then deletes the detail rows that no grid row matches.
        /// </summary>
        public void DeleteRowTmp(object[] rowKeyValue)
        {
            if (this.DataTableTmp.PrimaryKey == null)
            {
                try
                {
                    this.DataTableTmp.PrimaryKey = new DataColumn[] { this.DataTableTmp.Columns["project_id"], this.DataTableTmp.Columns["task_id"], this.DataTableTmp.Columns["inst_date"] };


                }
                catch (Exception x)
                {
                    throw new GARRERIA.Base.Systems.GARRERIAException("Duplicate time data.");
                }
            }

            DataRow myRow = this.DataTableTmp.Rows.Find(rowKeyValue);
            if (myRow != null)
            {
                if (myRow.RowState != DataRowState.Deleted)
                {
                    myRow.Delete();
                }
            }
        }
        /// <summary>
        /// Builds an empty grid table. A query that returns no rows gives it the RowGuid column,
        /// and every other field in FieldCollection becomes a column typed by convertType.
        /// </summary>
        void LoadEmptyDataTmp()
        {
            TableNameTmp = "tr_timesheet_tmp";

            // The old grid is removed first, because the new one is loaded under the same table
            // name.
            if (DataTableTmp != null)
            {
                this.DataSet.Tables.Remove(DataTableTmp);
            }

            string lsSql = "select RowGuid from " + this.TableName + " where 1 = 0";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(lsSql), DataSet, TableNameTmp);

            DataTableTmp = this.DataSet.Tables[TableNameTmp];

            foreach (GARRERIA.Base.Systems.FieldInfo fi in this.FieldCollection)
                if (Functions.SameString(fi.FieldName, "RowGuid") == false)
                {
                    DataColumn dc = new DataColumn(fi.FieldName, convertType(fi.FieldType));
                    DataTableTmp.Columns.Add(dc);
                }

            try
            {
                // The key on the empty grid is what the Rows.Find calls in DeleteRowTmp and
                // UpdateSum use.
                DataTableTmp.PrimaryKey = new DataColumn[] { DataTableTmp.Columns["project_id"], DataTableTmp.Columns["task_id"], DataTableTmp.Columns["inst_date"] };
            }
            catch (Exception ex)
            {
                throw new GARRERIA.Base.Systems.GARRERIAException("Duplicate time data.");
            }

        }

        /// <summary>
        /// Pivots detail rows into the grid. Rows sharing project, task and inst_date become one
        /// grid row, each date's hours land in its Ts{day} cell, and total_hour sums them. Example:
        /// project A, task x, inst_date 0 with 2 h on 1 Mar and 3 h on 2 Mar gives Ts1 = 2, Ts2 = 3
        /// and total_hour = 5.
        /// </summary>
        private void UpdateSum()
        {
            string project_id = string.Empty;
            string task_id = string.Empty;
            DateTime ts_date;
            Int16 inst_date = 0;
            string description = string.Empty;
            Int16 status_id = 0;
            object[] key;
            DataRow drFind;
            DataRow newRow;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    project_id = dr["project_id"].ToString();
                    task_id = dr["task_id"].ToString();
                    ts_date = Convert.ToDateTime(dr["ts_date"]);
                    description = dr["description"].ToString();
                    inst_date = Convert.ToInt16(dr["inst_date"]);
                    status_id = Convert.ToInt16(dr["status_id"]);

                    try
                    {
                        // The key is set again on every pass, always to the same three columns.
                        DataTableTmp.PrimaryKey = new DataColumn[] { DataTableTmp.Columns["project_id"], DataTableTmp.Columns["task_id"], DataTableTmp.Columns["inst_date"] };
                    }
                    catch (Exception)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException("Duplicate time data.");
                    }

                    key = new object[] { project_id, task_id, inst_date };
                    drFind = this.DataTableTmp.Rows.Find(key);
                    // The first detail row of a group fixes description, project name and the
                    // row-level holiday flag.
                    if (drFind == null)
                    {
                        newRow = this.DataTableTmp.NewRow();
                        newRow["RowGuid"] = Guid.NewGuid();
                        newRow["project_id"] = newRow["old_project_id"] = project_id;
                        // GetProjectName needs sys.perfomance2, which LoadOtherDm creates.
                        newRow["project_name"] = GetProjectName(project_id);
                        newRow["task_id"] = newRow["old_task_id"] = task_id;
                        newRow["description"] = description;
                        newRow["Ts" + ts_date.Day.ToString()] = Convert.ToDouble(dr["ts_hour"]);
                        newRow["Ts" + ts_date.Day.ToString() + "_isholiday"] = Convert.ToBoolean(dr["ispublic_holiday"]);
                        newRow["total_hour"] = Convert.ToDouble(dr["ts_hour"]);
                        newRow["inst_date"] = inst_date;
                        newRow["employee_id"] = dr["employee_id"].ToString();
                        newRow["ispublic_holiday"] = Convert.ToBoolean(dr["ispublic_holiday"]);
                        newRow["status_id"] = status_id;
                        this.DataTableTmp.Rows.Add(newRow);
                    }
                    else
                    {
                        // Later rows of a group only set their own day cells, add to total_hour
                        // and overwrite status_id. The cell is overwritten rather than summed,
                        // because DataTable's composite key allows one detail row per date for a
                        // given group.
                        drFind["Ts" + ts_date.Day.ToString()] = Convert.ToDouble(dr["ts_hour"]);
                        drFind["Ts" + ts_date.Day.ToString() + "_isholiday"] = Convert.ToBoolean(dr["ispublic_holiday"]);
                        drFind["total_hour"] = Convert.ToDouble(dr["ts_hour"]) + Convert.ToDouble(drFind["total_hour"]);
                        drFind["status_id"] = status_id;
                    }
                }
            }

            // Days without a detail row are still DBNull, which ToString turns into an empty
            // string. They are set to 0 and false so CopyRow can convert every cell.
            foreach (DataRow dr in this.DataTableTmp.Rows)
            {
                int idateCount = 0;
                DateTime att_date = FromDate;
                while (att_date.CompareTo(ToDate) < 0 && idateCount < 31)
                {
                    att_date = FromDate.AddDays(idateCount);
                    if (dr["Ts" + att_date.Day.ToString()].ToString().Trim().Length == 0)
                    {
                        dr["Ts" + att_date.Day.ToString()] = 0;
                    }
                    if (dr["Ts" + att_date.Day.ToString() + "_isholiday"].ToString().Trim().Length == 0)
                    {
                        dr["Ts" + att_date.Day.ToString() + "_isholiday"] = false;
                    }
                    idateCount = idateCount + 1;
                }
            }

            try
            {
                DataTableTmp.PrimaryKey = new DataColumn[] { DataTableTmp.Columns["project_id"], DataTableTmp.Columns["task_id"], DataTableTmp.Columns["inst_date"] };
            }
            catch (Exception)
            {
                throw new GARRERIA.Base.Systems.GARRERIAException("Duplicate time data.");
            }
        }

        /// <summary>
        /// Looks up project_name by project_id in sys.perfomance2 and returns an empty string when
        /// there is no match. The key is set on every call, which throws if project_id repeats in
        /// that table.
        /// </summary>
        private string GetProjectName(string project_id)
        {
            DataTable project = this.DataSet.Tables["sys.perfomance2"];
            project.PrimaryKey = new DataColumn[] { this.DataSet.Tables["sys.perfomance2"].Columns["project_id"] };
            DataRow myRow = this.DataSet.Tables["sys.perfomance2"].Rows.Find(project_id);
            if (myRow != null)
            {
                return myRow["project_name"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Save path: CopyRow moves grid cells back into detail rows, base.UpdateData saves
        /// DataTable, and UpdateApprove then saves the approval header.
        /// </summary>
        public override void UpdateData()
        {
            if (this.DataTableTmp.Rows.Count >= 0)
            {
                // CopyRow ends with DataTable keyed by RowGuid, and that is the key in place
                // during base.UpdateData.
                CopyRow();
                EndEdit();
            }
            base.UpdateData();
            UpdateApprove();
            checkhour = false;
            try
            {
                // Restores the grid key for later Rows.Find calls on the grid.
                DataTableTmp.PrimaryKey = new DataColumn[] { DataTableTmp.Columns["project_id"], DataTableTmp.Columns["task_id"], DataTableTmp.Columns["inst_date"] };
            }
            catch (Exception)
            {
                throw new GARRERIA.Base.Systems.GARRERIAException("Duplicate time data.");
            }
        }

        /// <summary>
        /// Deletes each detail row whose project, task and inst_date no longer match any grid row,
        /// for example after DeleteRowTmp or after a grid row's project or task was changed.
        /// </summary>
        void RemoveRowDelete()
        {
            object[] rowKeyValue;
            foreach (DataRow myRow in this.DataTable.Rows)
            {
                if (myRow.RowState != DataRowState.Deleted)
                {
                    rowKeyValue = new object[] { myRow["project_id"], myRow["task_id"], Convert.ToInt16(myRow["inst_date"]) };
                    if (this.DataTableTmp.Rows.Find(rowKeyValue) == null)
                    {
                        // Deleting a row in Added state removes it from Rows, which would break
                        // the foreach. The scan therefore restarts after every deletion, and the
                        // recursion goes as deep as the number of rows deleted.
                        myRow.Delete();
                        RemoveRowDelete();
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Turns the grid back into detail rows, one per positive day cell, either updating the
        /// matching row or adding a new one.
        /// </summary>
        private void CopyRow()
        {
            string lsproject_id = string.Empty;
            string lstask = string.Empty;
            string lsdescription = string.Empty;
            short inst_date = 0;
            short status_id = 0;

            try
            {
                DataTableTmp.PrimaryKey = new DataColumn[] { DataTableTmp.Columns["project_id"], DataTableTmp.Columns["task_id"], DataTableTmp.Columns["inst_date"] };
            }
            catch (Exception)
            {
                throw new GARRERIA.Base.Systems.GARRERIAException("Duplicate time data.");
            }

            // Both keys are needed here: the grid's key for RemoveRowDelete, and DataTable's
            // composite key for the Find on each day below.
            try
            {
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["project_id"], this.DataTable.Columns["task_id"], this.DataTable.Columns["ts_date"], this.DataTable.Columns["inst_date"] };
            }
            catch (Exception)
            {
                throw new GARRERIA.Base.Systems.GARRERIAException("Duplicate time data.");
            }

            RemoveRowDelete();

            string lsSql = string.Empty;
            DbCommand objCmd = null;
            string ls_work_locale = string.Empty;
            string ls_department = string.Empty;

            foreach (DataRow myRow in DataTableTmp.Rows)
            {
                if (myRow.RowState != DataRowState.Deleted)
                {
                    lsproject_id = myRow["project_id"].ToString();
                    lstask = myRow["task_id"].ToString();
                    lsdescription = myRow["description"].ToString();
                    inst_date = Convert.ToInt16(myRow["inst_date"]);
                    status_id = Convert.ToInt16(myRow["status_id"]);

                    // A grid row is written only if it has both a project and a task.
                    if (lsproject_id.Length > 0)
                    {
                        if (lstask.Length > 0)
                        {
                            int i = 0;
                            DateTime TSFDate = FromDate;

                            // This loop compares with <= and increments only inside the range
                            // check, so it also covers a single-day range. The pass that steps
                            // past ToDate fails that check and ends the loop.
                            while (TSFDate.CompareTo(ToDate) <= 0 && i < 31)
                            {
                                TSFDate = FromDate.AddDays(i);

                                // Locale and department are queried for every day of every grid
                                // row, including the pass just past ToDate.
                                lsSql = "select junc_em.work_locale, junc_em.department_id from public.hrm_junction_employee junc_em where junc_em.emp_id = "
                                    + this.GARRERIAMain.BuildParameterName("employee_id")
                                    + " and was_end(junc_em.effective_date, junc_em.expired_date, "
                                    + this.GARRERIAMain.BuildParameterName("FromDate")
                                    + ") = true";
                                objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(lsSql);
                                this.GARRERIAMain.DbMain.AddInParameter(objCmd, "FromDate", DbType.Date, TSFDate);
                                this.GARRERIAMain.DbMain.AddInParameter(objCmd, "employee_id", DbType.String, mEmployee_id);

                                using (IDataReader dataReader = this.GARRERIAMain.DbMain.ExecuteReader(objCmd))
                                {
                                    while (dataReader.Read())
                                    {
                                        if (dataReader.GetValue(0) != DBNull.Value)
                                        {
                                            ls_work_locale = dataReader.GetString(0);
                                        }
                                        if (dataReader.GetValue(1) != DBNull.Value)
                                        {
                                            ls_department = dataReader.GetString(1);
                                        }

                                    }
                                }

                                if (TSFDate.CompareTo(ToDate) <= 0)
                                {
                                    // Only cells above zero are written. A cell set to 0 is
                                    // skipped, so a detail row already stored for that day keeps
                                    // its hours.
                                    if (Convert.ToDouble(myRow["Ts" + TSFDate.Day.ToString()]) > 0)
                                    {
                                        // inst_date from the grid row keeps work-log rows (0) and
                                        // request rows (1) apart.
                                        object[] find = new object[] { lsproject_id, lstask, TSFDate, inst_date };

                                        DataRow tsRow2 = this.DataTable.Rows.Find(find);
                                        if (tsRow2 != null && tsRow2.RowState != DataRowState.Deleted)
                                        {
                                            tsRow2["ts_hour"] = Convert.ToDouble(myRow["Ts" + TSFDate.Day.ToString()]);
                                            tsRow2["description"] = lsdescription;
                                            tsRow2["ins_date"] = DateTime.Now;
                                            tsRow2["employee_id"] = mEmployee_id;
                                            tsRow2["organization_id"] = this.GARRERIAMain.UserInfo.OrganizationID;
                                            tsRow2["user_id"] = this.GARRERIAMain.UserInfo.UserID;
                                            tsRow2["work_locale"] = ls_work_locale;
                                            tsRow2["department_id"] = ls_department;
                                        }
                                        else
                                        {
                                            // New detail rows take status_id and inst_date from
                                            // the grid row, and locale and department from the
                                            // lookup for that day.
                                            DataRow newRow7 = this.DataTable.NewRow();
                                            newRow7["RowGuid"] = Guid.NewGuid();
                                            newRow7["employee_id"] = mEmployee_id;
                                            newRow7["project_id"] = myRow["project_id"].ToString();
                                            newRow7["task_id"] = myRow["task_id"].ToString();
                                            newRow7["work_locale"] = ls_work_locale;
                                            newRow7["department_id"] = ls_department;
                                            newRow7["ins_date"] = DateTime.Now;
                                            newRow7["ts_date"] = TSFDate;
                                            newRow7["ts_hour"] = Convert.ToDouble(myRow["Ts" + TSFDate.Day.ToString()]);
                                            newRow7["description"] = lsdescription;
                                            newRow7["inst_date"] = Convert.ToInt16(myRow["inst_date"]);
                                            newRow7["ispublic_holiday"] = false;
                                            newRow7["status_id"] = status_id;
                                            newRow7["organization_id"] = this.GARRERIAMain.UserInfo.OrganizationID;
                                            newRow7["user_id"] = this.GARRERIAMain.UserInfo.UserID;

                                            this.DataTable.Rows.Add(newRow7);
                                        }
                                    }
                                    i++;
                                }
                            }
                        }
                    }
                }
            }

            // DataTable's key switches to RowGuid here.
            SetPrimaryKey();
        }

        /// <summary>
        /// With detail rows present, a missing header is created as Draft for the range, or an
        /// existing one gets Approve_Date set to now. With no detail rows, any header is deleted
        /// and the status is reset to Draft. Either way, the approval object then saves itself.
        /// </summary>
        private void UpdateApprove()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                if (this.TimeSheet_Approve != null)
                {
                    if (!this.TimeSheet_Approve.IsValidRow(0))
                    {
                        DataRow approveRow = this.TimeSheet_Approve.AddNew();
                        approveRow["ts_status_id"] = Status_TS.Draft;
                        approveRow["FromDate"] = FromDate;
                        approveRow["ToDate"] = ToDate;
                        approveRow["employee_id"] = mEmployee_id;
                        approveRow["submit_user"] = this.GARRERIAMain.UserInfo.UserID;
                        approveRow["submit_date"] = DateTime.Now;
                        approveRow["organization_id"] = this.GARRERIAMain.UserInfo.OrganizationID;
                        approveRow["user_id"] = this.GARRERIAMain.UserInfo.UserID;
                        approveRow.EndEdit();
                    }
                    else
                    {
                        this.TimeSheet_Approve.Approve_Date = DateTime.Now;
                        this.TimeSheet_Approve.EndEdit();
                    }
                    this.TimeSheet_Approve.UpdateData();
                    return;
                }
            }
            else if (this.TimeSheet_Approve != null)
            {
                if (this.TimeSheet_Approve.IsValidRow(0))
                {
                    this.TimeSheet_Approve.DeleteAll();
                }
                this.TimeSheet_Approve.TS_Status_ID = Status_TS.Draft;
                this.TimeSheet_Approve.EndEdit();
                this.TimeSheet_Approve.UpdateData();
            }
        }

        /// <summary>
        /// Keys the grid by project, task and inst_date, and DataTable by RowGuid alone.
        /// </summary>
        protected void SetPrimaryKey()
        {
            try
            {
                DataTableTmp.PrimaryKey = new DataColumn[] { DataTableTmp.Columns["project_id"], DataTableTmp.Columns["task_id"], DataTableTmp.Columns["inst_date"] };
            }
            catch (Exception x)
            {
                throw new GARRERIA.Base.Systems.GARRERIAException("Duplicate time data.");
            }

            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["RowGuid"] };
        }
        /// <summary>
        /// Maps field types to grid column types: String, Boolean, DateTime, and Decimal for both
        /// Decimal and Double. Any other type, such as Int16 for status_id, gives a String column.
        /// </summary>
        private System.Type convertType(DbType ls)
        {
            if (ls == DbType.String)
            {
                return System.Type.GetType("System.String");
            }
            else if (ls == DbType.Boolean)
            {
                return System.Type.GetType("System.Boolean");
            }
            else if (ls == DbType.Decimal || ls == DbType.Double)
            {
                return System.Type.GetType("System.Decimal");
            }
            else if (ls == DbType.DateTime)
            {
                return System.Type.GetType("System.DateTime");
            }
            return System.Type.GetType("System.String");
        }

        /// <summary>
        /// Joins the employee ids of enabled employees whose junction row names leader_id as
        /// leader, and that was_end accepts for effective_date, into one comma-separated string.
        /// Null ids are skipped, and with no match the empty string is still passed to
        /// Functions.PopulateString.
        /// </summary>
        public string LoadListEmployeeByID(string leader_id, DateTime effective_date)
        {

            string ls_emp_id = string.Empty;
            string l_Sql = "select em.employee_id from public.hrm_employee em left join public.hrm_junction_employee junc_em on junc_em.emp_id = em.employee_id where em.enabled_flag = true and junc_em.leader_id = "
                + this.GARRERIAMain.BuildParameterName("leader_id")
                + " and was_end(junc_em.effective_date, junc_em.expired_date, "
                + this.GARRERIAMain.BuildParameterName("FromDate")
                + ") = true";

            DbCommand objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(l_Sql);
            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "FromDate", DbType.Date, effective_date);
            this.GARRERIAMain.DbMain.AddInParameter(objCmd, "leader_id", DbType.String, leader_id);


            using (IDataReader dataReader = this.GARRERIAMain.DbMain.ExecuteReader(objCmd))
            {
                while (dataReader.Read())
                {
                    if (dataReader.GetValue(0) != DBNull.Value)
                    {
                        if (ls_emp_id.Length == 0)
                        {
                            ls_emp_id = dataReader.GetString(0);
                        }
                        else
                        {
                            ls_emp_id = ls_emp_id + "," + dataReader.GetString(0);
                        }
                    }
                }
            }

            ls_emp_id = Functions.PopulateString(ls_emp_id);

            return ls_emp_id;
        }

        /// <summary>
        /// Returns the task_id of the first tr.task row whose description matches leave_reason by
        /// Functions.SameString, or an empty string. tr.task must already be loaded by LoadOtherDm.
        /// </summary>
        public string GetTaskIdByLeaveReason(string leave_reason)
        {

            string l_id = string.Empty;
            foreach (DataRow dr in DataSet.Tables["tr.task"].Rows)
            {
                if (Functions.SameString(dr["description"].ToString(), leave_reason))
                {
                    return dr["task_id"].ToString();
                }
            }

            return l_id;
        }

        /// <summary>
        /// Rebuilds the fields and the grid, then loads DataTable's columns through a query with
        /// fixed literal filters instead of FromDate and ToDate. It then seeds with CopyData and
        /// pivots with UpdateSum, without calling LoadOtherDm or setting the composite key that
        /// LoadData sets.
        /// </summary>
        public override void LoadEmptyData()
        {
            this.LoadFields();
            LoadEmptyDataTmp();

            string lsSql = "select * from " + this.TableName + " where ts_date = '2000-01-01' and employee_id = '2000-01-01'";

            DbCommand objCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(lsSql);
            this.LoadDataByCommand(objCmd);
            CopyData();
            UpdateSum();

        }



    }
}
