/*
 * Loads employee alarm rows for one alarm type and one date window, and exposes them through the
 * ObjectBase DataSet and DataTable. The dated constructor stores the window, the type and a day
 * count, then describes the columns with LoadFields and pulls lookup tables with LoadOtherDm. It
 * runs no row query, so callers call LoadData afterwards. LoadData builds a parameterized SQL
 * command whose clause and bound values depend on TYPE_ALARM, can add an organization filter, and
 * fills the table named TableName; when no type matches, it falls back to LoadEmptyData.
 * CheckEmployeeRetired is a separate per-employee lookup that uses NUM_DAY to test a run of days
 * ending today.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Business object bound to the alarm table. Its start date, end date, type and day count are
    /// read only when a query runs, so changing them and calling LoadData again reruns the query
    /// with the new values.
    /// </summary>
    public class Hr_Employee_Alarm : ObjectBase
    {
        /// <summary>
        /// Compared by string equality against the AlarmType values in LoadData; a value that
        /// matches none of them leads to LoadEmptyData.
        /// </summary>
        private string _type_alarm;
        /// <summary>
        /// Look-back length for CheckEmployeeRetired, whose loop covers NUM_DAY + 1 days, from
        /// today minus NUM_DAY up to today.
        /// </summary>
        private int _num_day;
        /// <summary>
        /// Both bounds default to today, so objects built by the constructors that take no dates
        /// query a one-day window of today.
        /// </summary>
        private DateTime _day_start = DateTime.Today;
        /// <summary>
        /// Bound as the upper-bound value in every typed query; LoadEmptyData binds only the start
        /// date.
        /// </summary>
        private DateTime _day_end = DateTime.Today;
        private DataTable _employeeWarningTable = new DataTable("1");

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain. Đối tượng dùng để truy xuất cơ sở dữ liệu và sử dụng các thông số chung của ứng dụng.</param>
        public Hr_Employee_Alarm(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string type, int num_day)
            : base(ftsmain, Hr_Organization_Table_Info.TABLE_ALARM)
        {
            // The window, type and day count are stored for a later LoadData call; this
            // constructor itself runs no row query.
            this._day_start = day_start;
            this._day_end = day_end;
            this._type_alarm = type;
            this._num_day = num_day;
            LoadFields();
            // Lookup tables are fetched once here; RefreshDm reloads them later.
            LoadOtherDm();
        }
        /// <summary>
        /// When isempty is false, LoadData runs before LoadFields, with the type still unset and
        /// both dates still at today.
        /// </summary>
        public Hr_Employee_Alarm(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Hr_Organization_Table_Info.TABLE_ALARM)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khởi tạo khi tạo ra đối tượng mới.
        /// </summary>
        /// <param name="ds">DataSet.</param>                
        public Hr_Employee_Alarm(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, Hr_Organization_Table_Info.TABLE_ALARM)
        {
            // Only the column list is prepared here; no rows and no lookup tables are loaded.
            LoadFields();
        }
        /// <summary>
        /// The setters only store the value; nothing reloads until LoadData is called again.
        /// </summary>
        public DateTime Day_Start
        {
            get { return _day_start; }
            set { _day_start = value; }
        }
        public DateTime Day_End
        {
            get { return _day_end; }
            set { _day_end = value; }
        }
        /// <summary>
        /// Expected to hold one of the AlarmType values tested in LoadData.
        /// </summary>
        public string TYPE_ALARM
        {
            get { return _type_alarm; }
            set { _type_alarm = value; }
        }
        /// <summary>
        /// A negative value makes CheckEmployeeRetired skip its loop and return false.
        /// </summary>
        public int NUM_DAY
        {
            get { return _num_day; }
            set { _num_day = value; }
        }        

        /// <summary>
        /// Đọc cấu trúc bảng ([TABLE_NAME]_Field).
        /// </summary>
        public override void LoadFields()
        {
            // The whole list is replaced on each call, and each entry is resolved through
            // FieldManager for TableName with a fixed DbType. Dates are DateTime. SEX, ISLUNARDATE
            // and the VISA, LP, PASSPORT, TEMPORARY and WORKPERMIT status columns are Int16, and
            // IDCARD_STATUS is Int32. Every other column, EMPLOYEE_STATUS included, is String. The
            // employee ID constant comes from Hr_Emp_Overtime_Request_Info; all the others come
            // from Hr_Employee_Alarm_Info.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Emp_Overtime_Request_Info.EMPLOYEE_ID, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.EMPLOYEE_NAME, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info._EMPLOYEE_NAME, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.EMPLOYEE_STATUS, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.DEPT_ID, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.DEPT_CODE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.DEPT_NAME, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.TEAM_ID, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.TEAM_CODE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.TEAM_NAME, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.JOB_ID, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.JOB_CODE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.JOB_NAME, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.ORG_CODE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.ORG_NAME, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.START_DATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.END_DATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.EMAIL, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.MOBIPHONE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.HOMEPHONE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.ADDRESS, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.NATIONALITY_ID, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.NATIONAL_CODE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.NATIONAL_NAME, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.SEX, DbType.Int16, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.BIRTHDAY, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.IDCARD_CODE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.IDCARD_PLACE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.IDCARD_DATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.IDCARD_EXPIREDATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.IDCARD_STATUS, DbType.Int32, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.NATIONAL_CHECK, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.HEALTH_CHECK, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.CERTIFICATE_CHECK, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.LP_CHECK, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.PASSPORT_CHECK, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.TEMPORARY_CHECK, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.OTHER_CHECK, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.ISLUNARDATE, DbType.Int16, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.VISA_NO, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.VISA_PLACE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.VISA_DATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.VISA_EXPIREDATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.VISA_STATUS, DbType.Int16, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.LP_NO, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.LP_PLACE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.LP_DATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.LP_EXPIREDATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.LP_STATUS, DbType.Int16, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.PASSPORT_CODE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.PASSPORT_PLACE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.PASSPORT_DATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.PASSPORT_EXPIREDATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.PASSPORT_STATUS, DbType.Int16, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.TEMPORARY_NO, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.TEMPORARY_PLACE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.TEMPORARY_DATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.TEMPORARY_EXPIREDATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.TEMPORARY_STATUS, DbType.Int16, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.WORKPERMIT_NO, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.WORKPERMIT_PLACE, DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.WORKPERMIT_DATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.WORKPERMIT_EXPIREDATE, DbType.DateTime, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Alarm_Info.WORKPERMIT_STATUS, DbType.Int16, false)
            };

        }

        /// <summary>
        /// Each lookup table is loaded only when the DataSet has no table of that name yet, so
        /// calling this again adds no duplicates. Four tables come from TableManager by filter, and
        /// one is the organization table.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "", "");
            }
            if (DataSet.Tables.IndexOf("") < 0)
            {
                // The shared organization table is added as a DataTable copy, so edits made in
                // this DataSet leave the application-wide table unchanged.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "", "");
            }
            if (DataSet.Tables.IndexOf("") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "", "");
            }
            if (DataSet.Tables.IndexOf("") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "", "");
            }
        }

        /// <summary>
        /// Reloads the four TableManager lookups without the presence checks of LoadOtherDm; the
        /// copied organization table is not refreshed here.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "", "");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "", "");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "", "");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "", "");
        }

        public override void LoadData()
        {
            // The base query holds three parameter names, and each typed branch appends its own
            // clause and binds one value per name in the final text. CONTRACT and BIRTHDAY add two
            // names, giving 3 + 2 = 5 values; the other branches add one, giving 3 + 1 = 4.
            string sql = string.Empty;
            sql = "" + GARRERIAMain.BuildParameterName("") + "" + GARRERIAMain.BuildParameterName("") + "" + GARRERIAMain.BuildParameterName("") + "";
            DbCommand cmd;
            string orgFilter = string.Empty;
            // The organization filter is appended only in multi-organization mode when the user's
            // OrganizationID check passes. It sits between the base query and the typed clause,
            // and it is kept in orgFilter so the CERTIFICATION branch can reuse it.
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != "")
                {
                    string filter = this.GetOrganizationFilter();
                    filter = filter.Replace("", "");
                    orgFilter = "" + filter;
                    sql = sql + orgFilter;
                }
            }
            // cmd stays null when TYPE_ALARM matches none of the branches, and that null is what
            // routes the call to LoadEmptyData below.
            cmd = null;
            try
            {
                // The branches test TYPE_ALARM in a fixed order, and only the first match builds a
                // command.
                if (TYPE_ALARM == AlarmType.CONTRACT)
                {
                    // CONTRACT also reads a system variable and binds its text as the fifth value,
                    // after the employee status.
                    string contractValue = GARRERIAMain.SystemVars.GetSystemVar("").ToString();
                    sql = sql + "" + GARRERIAMain.BuildParameterName("") + "" + GARRERIAMain.BuildParameterName("") + "";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_end);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.String, contractValue);
                }
                else if (TYPE_ALARM == AlarmType.BIRTHDAY)
                {
                    // BIRTHDAY binds the start date three times before the end date, one more time
                    // than the other branches, and then binds the employee status.
                    sql = sql + "" + GARRERIAMain.BuildParameterName("") + "" + GARRERIAMain.BuildParameterName("") + "";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_end);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                }
                else if (TYPE_ALARM == AlarmType.IDENTITY)
                {
                    // IDENTITY, PASSPORT, VISA, WORK_PERMIT and HEALTH all bind the start date
                    // twice, then the end date, then the default employee status; only the
                    // appended clause differs between them.
                    sql = sql + "" + GARRERIAMain.BuildParameterName("") + "";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_end);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                }
                else if (TYPE_ALARM == AlarmType.PASSPORT)
                {
                    sql = sql + "" + GARRERIAMain.BuildParameterName("") + "";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_end);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                }
                else if (TYPE_ALARM == AlarmType.VISA)
                {
                    sql = sql + "" + GARRERIAMain.BuildParameterName("") + "";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_end);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                }
                else if (TYPE_ALARM == AlarmType.WORK_PERMIT)
                {
                    sql = sql + "" + GARRERIAMain.BuildParameterName("") + "";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_end);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                }
                else if (TYPE_ALARM == AlarmType.HEALTH)
                {
                    sql = sql + "" + GARRERIAMain.BuildParameterName("") + "";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_end);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                }
                else if (TYPE_ALARM == AlarmType.CERTIFICATION)
                {
                    // This branch rebuilds the SQL from scratch, so the organization filter is
                    // added again between its select and its alarm clause.
                    sql = "" + GARRERIAMain.BuildParameterName("") + "" + GARRERIAMain.BuildParameterName("") + "" + GARRERIAMain.BuildParameterName("") + "";
                    // Binds four values in the same order as IDENTITY: the start date twice, the
                    // end date, then the employee status.
                    sql = sql + orgFilter + "" + GARRERIAMain.BuildParameterName("") + "";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_end);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                }
            }
            catch
            {
                throw;
            }
            // Falls back to LoadEmptyData, which runs the base query with the start date bound to
            // all three names, and then returns without running a typed query.
            if (cmd == null)
            {
                LoadEmptyData();
                return;
            }
            // Existing rows are cleared first so rows from an earlier load do not remain alongside
            // the new ones. DataTable is then re-read from DataSet by TableName.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Returns true only when a row is found for every day from today minus NUM_DAY through
        /// today, running one query per day. The first day without a row returns false at once.
        /// leave_reason_id is taken from the first row of today's query and stays empty otherwise.
        /// Example: NUM_DAY = 2 runs up to three queries, for today-2, today-1 and today. If
        /// today-1 has no row, the result is false and leave_reason_id is empty.
        /// </summary>
        public bool CheckEmployeeRetired(string employee_id, out string leave_reason_id)
        {
            leave_reason_id = string.Empty;
            bool isRetired = false;
            DbCommand cmd = null;
            string sql = string.Empty;
            DateTime checkDate = DateTime.Today;
            // Counts down, so older days are checked first and today last; with NUM_DAY = 0 only
            // today is checked.
            for (int day = NUM_DAY; day >= 0; day -= 1)
            {
                checkDate = DateTime.Today.AddDays(-day);
                sql = "" + GARRERIAMain.BuildParameterName("") + "" + GARRERIAMain.BuildParameterName("") + "" + GARRERIAMain.BuildParameterName(Hr_Emp_Overtime_Request_Info.EMPLOYEE_ID);
                // A fresh command is built and run on every pass, so a look-back of NUM_DAY costs
                // up to NUM_DAY + 1 database round trips.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Binds the employee ID, the Hr_Reason_Type.Is_Unknow value and the day being
                // checked.
                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Emp_Overtime_Request_Info.EMPLOYEE_ID, DbType.String, employee_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.Int32, Hr_Reason_Type.Is_Unknow);
                GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, checkDate);
                DataTable table = GARRERIAMain.DbMain.LoadDataTable(cmd, "");
                if (table.Rows.Count > 0)
                {
                    // Only the day-0 pass sets the reason, because it is the last iteration and
                    // its result is the one returned.
                    if (day == 0)
                        leave_reason_id = table.Rows[0][""].ToString();
                    isRetired = true;
                }
                else
                {
                    isRetired = false;
                    return isRetired;
                }
            }
            return isRetired;
        }

        /// <summary>
        /// Runs the three-parameter base query with _day_start bound to all three names, adding no
        /// organization filter and no typed clause. It then refills DataTable the same way LoadData
        /// does, clearing old rows first.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = string.Empty;
            sql = "" + GARRERIAMain.BuildParameterName("") + "" + GARRERIAMain.BuildParameterName("") + "" + GARRERIAMain.BuildParameterName("") + "";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "", DbType.DateTime, _day_start);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Thiết lập quyền đối với đối tượng DM.
        /// </summary>
        public override void SetRole()
        {
            // Exactly one permission is assigned per call: the CRUD alarm function under the newer
            // security check, otherwise the older HR_INFO_ALARM function.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_INFO_ALARM;
            else
                GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.HR_INFO_ALARM;
        }
    }
}
