/*
 * Builds and edits a per-employee timesheet for a date range: one row per employee, organization
 * and range, with up to 32 day slots each holding a workday code, hours and a note, plus one
 * column per absence id and per leave-day code. The constructor stores the range and runs
 * LoadData, which caches lookup tables through LoadOtherDm, queries stored rows, seeds missing
 * employees, then lets GetLeaveReason fill day slots from per-day absence detail. Cal_Days totals
 * slots on added or modified rows, and Import_Hr_Shift_Plan copies codes from an import table and
 * saves. The methods share tables cached in DataSet plus day_start, day_end, timeNow and
 * list_organization_parent.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Manual_Ration : ObjectBase
    {
        #region fields
        /// <summary>
        /// Employee list used to seed timesheet rows. It is replaced on every seeding pass in
        /// LoadData or ReLoadData and keyed by employee id plus organization id, so an employee
        /// listed under two organizations yields two seed rows.
        /// </summary>
        DataTable dt_other_basic;

        /// <summary>
        /// Inclusive range of the timesheet. Equal values mean no range: LoadData, ReLoadData and
        /// GetLeaveReason then do nothing, and LoadOtherDm skips the range-bound lookups. The slot
        /// count is span.Days + 1, so 1 to 31 March gives 31 slots.
        /// </summary>
        DateTime day_start, day_end;
        /// <summary>
        /// Set by LoadData from Check_LockData(day_start) and exposed through Is_lock; only the
        /// start of the range is checked.
        /// </summary>
        bool is_lock = false;
        /// <summary>
        /// Starts at 365 * 6 * 24 = 52560 and is overwritten in LoadData from the
        /// TIME_KEEPING_AUTO_LOCK_DATA system value; double.TryParse writes 0 when that text does
        /// not parse, so a bad setting gives 0 rather than the starting value.
        /// </summary>
        public double num_day_auto_lock = 365 * 6 * 24;
        DateTime timeNow = DateTime.Today;
        string _list_organization = string.Empty;
        string _check_TMP = string.Empty;

        /// <summary>
        /// Server time captured by LoadData. ReLoadData reuses this value rather than asking the
        /// server again, and both compare its date part with timeNow to choose the seeding query.
        /// </summary>
        DateTime dateTime_Now = DateTime.Now;
        string holiday_code = Hr_Default_Values.HOLIDAY_CODE;
        /// <summary>
        /// Comma-separated list read from the ALGORITHM system value with each '-' turned into ',',
        /// so a setting of A-B-C becomes A,B,C.
        /// </summary>
        public string list_work_day = string.Empty;
        string list_workday_type = string.Empty;
        /// <summary>
        /// Built by LoadFields as a comma-led list of every absence id and leave-day code, for
        /// example ',X,Y,P' for absences X and Y and leave code P, then appended to EXCLUDED_FIELDS
        /// to form ExcludedFieldList.
        /// </summary>
        public string list_excluded = string.Empty;

        /// <summary>
        /// Organization whose rows Import_Hr_Shift_Plan updates; an empty value makes the import
        /// return false without touching any row.
        /// </summary>
        private string pr_organization_id = string.Empty;
        /// <summary>
        /// Comma-joined organization codes of the current user's employee, built in LoadOtherDm
        /// when HR_ORGANIZATION_LIST is first loaded. LoadData and ReLoadData put it between
        /// HR_SQL_ORGANIZATION_IN and SQL_CLOSE, and an empty list selects the
        /// HR_SQL_ORGANIZATION_NONE fragment instead.
        /// </summary>
        string list_organization_parent = string.Empty;
        /// <summary>
        /// Import status labels filled in the constructor. Import_Hr_Shift_Plan writes
        /// effective_status_modifi or effective_status_no into the INFORMATION column of each
        /// matched row.
        /// </summary>
        string effective_status_using = string.Empty;
        string effective_status_new = string.Empty;
        string effective_status_no = string.Empty;
        string effective_status_modifi = string.Empty;
        #endregion

        #region constructor
        /// <summary>
        /// Order matters here: LoadData runs before LoadFields. LoadFields reads HR_LIST_ABSENT and
        /// HR_LEAVE_DAY_ALL from DataSet to add one field per absence id and per leave-day code, so
        /// both tables must be present by then.
        /// </summary>
        public Hr_Time_Work_Manual_Ration(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string list_organization, string check_TMP)
            : base(ftsmain, Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION)
        {
            // Labels are resolved in the fixed culture Hr_Default_Values.CULTURE_VN rather than
            // the user's culture, so the INFORMATION text written during import does not follow
            // the user's language setting.
            effective_status_new = GARRERIAMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.ADD_NEW, Hr_Default_Values.CULTURE_VN);
            effective_status_no = GARRERIAMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.NO_CHANGE, Hr_Default_Values.CULTURE_VN);
            effective_status_using = GARRERIAMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.NOT_FOUND, Hr_Default_Values.CULTURE_VN);
            effective_status_modifi = GARRERIAMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.MODIFI, Hr_Default_Values.CULTURE_VN);

            _check_TMP = check_TMP;

            this.day_start = day_start;
            this.day_end = day_end;
            this._list_organization = list_organization;
            LoadData();
            LoadFields();
        }
        #endregion

        #region properties
        /// <summary>
        /// Setting Day_Start or Day_End only assigns the field. Rows, per-day detail and holidays
        /// loaded for the old range stay until LoadData or ReLoadData runs, and LoadOtherDm keeps
        /// its cached range-bound tables because it loads each one only when it is missing.
        /// </summary>
        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }

        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }

        public bool Is_lock
        {
            get { return is_lock; }
            set { is_lock = value; }
        }

        public string List_Organization
        {
            get { return _list_organization; }
            set { _list_organization = value; }
        }

        /// <summary>
        /// Mã đơn vị
        /// </summary>
        public string PR_ORGANIZATION_ID
        {
            // Must be set before Import_Hr_Shift_Plan runs; GetListChildOrg maps it to the
            // organization code used to filter the rows that receive imported values.
            get { return pr_organization_id; }
            set { pr_organization_id = value; }
        }
        #endregion

        #region load
        #region load fields
        /// <summary>
        /// Declares the field list the base class works with. It adds fixed identity and
        /// organization columns, then 32 day slots of workday id, hours and note, then the summary
        /// columns, then one field per absence id and one per leave-day code taken from the cached
        /// lookup tables.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created on each call, so calling again replaces the fields rather than
            // adding to them.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.HR_TIME_WORK_MANUAL_RATION_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee.HR_EMPLOYEE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.HR_EMPLOYEE_CODE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Department.PR_ORGANIZATION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.PR_ORGANIZATION_CODE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_CODE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.APP_NAME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonParameter.MA_DV, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.PR_ORGANIZATION_NAME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_NAME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Work_Plan.DATE_WORK, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Work_Plan.DATE_WORK_END, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.ROW_ID, DbType.DateTime, false));
            // Slot names are the prefix plus j.ToString(), for example HR_WORK_DAY_HOUR followed
            // by 7. The 32 slots cover a range of at most 32 days.
            for (int j = 1; j <= 32; j++)
            {
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, string.Concat(DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_ID, j.ToString()), DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, string.Concat(DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_HOUR, j.ToString()), DbType.Decimal, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, string.Concat(DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_NOTE, j.ToString()), DbType.String, false));
            }
            // Summary columns that Cal_Days fills: HR_ABSENT_HOUR sums the slot hours and
            // NUM_DAY_WORK sums the per-day detail amounts.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.HR_ABSENT_HOUR, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.NUM_DAY_WORK, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.HR_ABSENT_NOTE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.HR_ABSENT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Import_Table.INFORMATION, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.HR_LEAVE_DAYS_STATUS, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.HR_ABSENT_STATUS, DbType.String, false));

            // Reset so that repeated calls do not pile up duplicate ids in ExcludedFieldList.
            list_excluded = string.Empty;
            // Deleted rows and blank ids are skipped. Each remaining absence id becomes a
            // SIGN_FIELD_EXCLUDED column that GetLeaveReason adds hours into.
            foreach (DataRow dr in DataSet.Tables[Hr_Table_Name.HR_LIST_ABSENT].Rows)
            {
                if (dr.RowState != System.Data.DataRowState.Deleted)
                {
                    if (dr[Hr_List_Absent.HR_ABSENT_ID].ToString() != string.Empty)
                    {
                        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.SIGN_FIELD_EXCLUDED + dr[Hr_List_Absent.HR_ABSENT_ID].ToString(), DbType.String, false));
                        list_excluded = string.Concat(list_excluded, ",", dr[Hr_List_Absent.HR_ABSENT_ID].ToString());
                    }
                }
            }
            // The blank-code row that LoadOtherDm and LoadEmptyData append is skipped by the empty
            // check. Only real leave-day codes get SIGN_FIELD_WORK_DAY counter columns, which
            // Cal_Days fills.
            foreach (DataRow dr in DataSet.Tables[Hr_Table_Name.HR_LEAVE_DAY_ALL].Rows)
            {
                if (dr.RowState != System.Data.DataRowState.Deleted)
                {
                    if (dr[Hr_List_Leave_Day.LEAVE_DAY_CODE].ToString() != string.Empty)
                    {
                        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DataColumnName.Hr_Time_Work_Manual_Ration.SIGN_FIELD_WORK_DAY + dr[Hr_List_Leave_Day.LEAVE_DAY_CODE].ToString(), DbType.String, false));
                        list_excluded = string.Concat(list_excluded, ",", dr[Hr_List_Leave_Day.LEAVE_DAY_CODE].ToString());
                    }
                }
            }
            // Because list_excluded starts with a comma, the ids join EXCLUDED_FIELDS as extra
            // list items, for example EXCLUDED_FIELDS followed by ',X,P'.
            ExcludedFieldList = string.Concat(DataColumnName.Hr_Time_Work_Manual_Ration.EXCLUDED_FIELDS, list_excluded);
        }
        #endregion

        public override void SetRole()
        {
        }

        /// <summary>
        /// Loads lookup tables into DataSet, each only when no table of that name exists yet, so
        /// later calls reuse the cached copies. The range-bound tables therefore keep the range of
        /// the first load.
        /// </summary>
        public override void LoadOtherDm()
        {
            // HR_BASIC feeds GetListChildOrg during import.
            if (DataSet.Tables.IndexOf(Hr_Table_Name.HR_BASIC) < 0)
            {
                string sql = Hr_Procedure_Name.HR_SP_LIST_BASIC_ALL;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_Table_Name.HR_BASIC);
            }
            if (DataSet.Tables.IndexOf(Hr_Table_Name.HR_DEPARTMENT_ALL) < 0)
            {
                string sSql;
                // Multi-organization users outside the global organization get departments
                // filtered by GetOrganizationFilter. Everyone else loads the default department
                // query with FILTER_ALL.
                if (GARRERIAMain.IsMultiOrganization && !GARRERIAMain.UserInfo.OrganizationID.Equals(Globals.ORGANIZATION_ID))
                {
                    sSql = Hr_Procedure_Name.HR_SP_HR_DEPARTMENT_ALL + GetOrganizationFilter() + Hr_Department.ORDER_BY;
                    DataTable dt_temp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Table_Name.HR_DEPARTMENT_ALL, Hr_Department.TABLE_NAME, GetOrganizationFilter(), sSql);
                }
                else
                {
                    string sWhere = Hr_Procedure_Name.HR_SP_HR_DEPARTMENT_DEFAULT;
                    DataTable dt_temp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Table_Name.HR_DEPARTMENT_ALL, Hr_Department.TABLE_NAME, Constant.FILTER_ALL, sWhere);
                }
            }
            // Keyed by employee id and YEAR, so a row can be found with Rows.Find on that pair.
            if (DataSet.Tables.IndexOf(Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_EMP_ALL) < 0)
            {
                string sSql = Hr_Procedure_Name.HR_SP_T_TIME_WORK_MANUAL_RATION_EMPLOYEE;
                DataTable dt_temp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_EMP_ALL, CommonColumnName.ID, Hr_Time_Work_Manual_Ration_Employee.FILTER, sSql);
                DataTable dt = DataSet.Tables[Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_EMP_ALL];
                dt.PrimaryKey = new DataColumn[] { 
                    DataSet.Tables[Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_EMP_ALL].Columns[Hr_Time_Work_Manual_Ration_Employee.HR_EMPLOYEE_ID], 
                    DataSet.Tables[Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_EMP_ALL].Columns[Hr_Time_Work_Manual_Ration_Employee.YEAR] };
            }
            if (DataSet.Tables.IndexOf(Hr_Table_Name.HR_LEAVE_REASON) < 0)
            {
                string sSql = Hr_Procedure_Name.HR_SP_LIST_LEAVE_REASON_ALL;
                DataTable dt_temp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Table_Name.HR_LEAVE_REASON, CommonColumnName.ID, Hr_Default_Values.HOLIDAY_CODE, sSql);
            }
            // Per-day absence detail, loaded only for a non-empty range and keyed by (DATE_WORK,
            // HR_EMPLOYEE_ID). GetLeaveReason and GetNumHour call Find with the date first and the
            // employee id second, which matches this key order.
            if (DataSet.Tables.IndexOf(Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_DAY_ALL) < 0)
            {
                if (day_start.CompareTo(day_end) != 0)
                {
                    // Both bounds test the DATE_WORK column and both are inclusive, with day_start
                    // bound to @DATE_WORK and day_end bound to @DATE_WORK_END.
                    string sSql = Hr_Procedure_Name.HR_SP_ABSENT_WORKPLAN_DETAIL_METROPOLITANCY + string.Format(@" WHERE {0} >= @{0} AND {0} <= @{1} ", Hr_Work_Plan.DATE_WORK, Hr_Work_Plan.DATE_WORK_END);
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Work_Plan.DATE_WORK, DbType.DateTime, day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Work_Plan.DATE_WORK_END, DbType.DateTime, day_end);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_DAY_ALL);
                    DataTable dt = DataSet.Tables[Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_DAY_ALL];
                    dt.PrimaryKey = new DataColumn[] { 
                        DataSet.Tables[Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_DAY_ALL].Columns[Hr_Absent_Workplan_Detail.DATE_WORK], 
                        DataSet.Tables[Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_DAY_ALL].Columns[Hr_Employee.HR_EMPLOYEE_ID]};
                }
            }
            // Workday categories with DEL_IF = 0, keyed by organization id. GetWorking_Day scans
            // these rows in order instead of using the key.
            if (DataSet.Tables.IndexOf(Hr_Table_Name.HR_LIST_WORKDAY_CATEGORY) < 0)
            {
                string sSql = Hr_Procedure_Name.HR_SP_LIST_WORKDAY_CATEGORY + string.Format(@" WHERE {0} = 0 ", PR_Annual_Pay.DEL_IF);
                DataTable dt_temp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Table_Name.HR_LIST_WORKDAY_CATEGORY, CommonColumnName.ID, Hr_Default_Values.HOLIDAY_CODE, sSql);
                DataTable dt = DataSet.Tables[Hr_Table_Name.HR_LIST_WORKDAY_CATEGORY];
                dt.PrimaryKey = new DataColumn[] { DataSet.Tables[Hr_Table_Name.HR_LIST_WORKDAY_CATEGORY].Columns[Hr_Department.PR_ORGANIZATION_ID] };
            }
            // Workday types for the range, loaded with no primary key, so GetWorkDay_Type scans
            // them linearly. The load is skipped for an empty range, and GetWorkDay_Type then has
            // no table to read.
            if (DataSet.Tables.IndexOf(Hr_Table_Name.HR_LIST_WORKDAY_TYPE_ALL) < 0)
            {
                if (day_start.CompareTo(day_end) != 0)
                {
                    string sSql = Hr_Procedure_Name.HR_SP_T_WORK_PLAN_WORK_DAY_TYPE_ALL + string.Format(@" WHERE {0} >= @{0} AND {0} <= @{1} ", Hr_Work_Plan.DATE_WORK, Hr_Work_Plan.DATE_WORK_END);
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Work_Plan.DATE_WORK, DbType.DateTime, day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Work_Plan.DATE_WORK_END, DbType.DateTime, day_end);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_Table_Name.HR_LIST_WORKDAY_TYPE_ALL);
                }
            }
            // Adds a blank-code row named EMPTY_LEAVE_DAY_NAME with NUM_DAY 0 after the loaded
            // codes. This branch sets no primary key itself, but Cal_Days and Import_Hr_Shift_Plan
            // call Rows.Find on this table, which needs one. LoadEmptyData's load of the same
            // table does set the key.
            if (DataSet.Tables.IndexOf(Hr_Table_Name.HR_LEAVE_DAY_ALL) < 0)
            {
                string sSql = Hr_Procedure_Name.HR_SP_LIST_LEAVE_DAY_ALL;
                DataTable dt_temp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Table_Name.HR_LEAVE_DAY_ALL, CommonColumnName.ID, Constant.FILTER_ALL, sSql);
                DataRow dr_empty = DataSet.Tables[Hr_Table_Name.HR_LEAVE_DAY_ALL].NewRow();
                dr_empty[Hr_List_Leave_Day.LEAVE_DAY_CODE] = "";
                dr_empty[Hr_List_Leave_Day.LEAVE_DAY_NAME] = Hr_Default_Values.EMPTY_LEAVE_DAY_NAME;
                dr_empty[Hr_List_Leave_Day.NUM_DAY] = 0;
                dr_empty.EndEdit();
                DataSet.Tables[Hr_Table_Name.HR_LEAVE_DAY_ALL].Rows.Add(dr_empty);
            }
            // Organizations of the current user's employee, used to build
            // list_organization_parent. The list is built only on the first load of this table, so
            // it stays the same for later calls.
            if (DataSet.Tables.IndexOf(Hr_Table_Name.HR_ORGANIZATION_LIST) < 0)
            {
                string sSql = Hr_Procedure_Name.HR_SP_ORGANIZATION_BY_EMPLOYEE + "@" + Hr_Employee.HR_EMPLOYEE_ID;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                // The query is bound to the logged-in user's employee id.
                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee.HR_EMPLOYEE_ID, DbType.String, GARRERIAMain.UserInfo.EmployeeId);
                if (DataSet.Tables[Hr_Table_Name.HR_ORGANIZATION_LIST] != null)
                    DataSet.Tables[Hr_Table_Name.HR_ORGANIZATION_LIST].Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_Table_Name.HR_ORGANIZATION_LIST);
                if (DataSet.Tables[Hr_Table_Name.HR_ORGANIZATION_LIST].Rows.Count > 0)
                {
                    foreach (DataRow dr in DataSet.Tables[Hr_Table_Name.HR_ORGANIZATION_LIST].Rows)
                    {
                        // Empty codes are skipped and the rest are joined with commas, so codes
                        // A01 and B02 give 'A01,B02'. The text is inserted into the SQL string as
                        // is.
                        if (dr[Hr_Department.PR_ORGANIZATION_CODE].ToString().Length > 0)
                        {
                            if (list_organization_parent.Equals(string.Empty))
                                list_organization_parent = dr[Hr_Department.PR_ORGANIZATION_CODE].ToString();
                            else
                                list_organization_parent = string.Concat(list_organization_parent, ",", dr[Hr_Department.PR_ORGANIZATION_CODE].ToString());
                        }
                    }
                }
            }
        }

        public override void RefreshDm()
        {
          
        }

        #endregion

        #region LoadData
        /// <summary>
        /// Reloads the timesheet for the current range. It caches the lookups, sets the lock flag,
        /// fixes timeNow and reads the system settings, then queries stored rows. When no rows are
        /// stored it seeds rows for the employees. It then loads the holidays for the start year
        /// and finally marks absences into the day slots.
        /// </summary>
        public override void LoadData()
        {
            // An equal start and end skips everything, leaving DataTable and all the other fields
            // as they were.
            if (day_start.CompareTo(day_end) != 0)
            {
                LoadOtherDm();
                // The lock state is taken for day_start only.
                if (this.Check_LockData(day_start))
                {
                    is_lock = true;
                }
                else
                {
                    is_lock = false;
                }

                dateTime_Now = Functions.GetDateTimeServer(GARRERIAMain);              
                timeNow = dateTime_Now;

                // Clamping keeps the relevance date inside the range. When the server date falls
                // inside the range, timeNow keeps the server's time of day.
                if (timeNow.CompareTo(day_end) > 0)
                    timeNow = day_end;

                double.TryParse(GARRERIAMain.SystemVars[HRMSysCfg.TIME_KEEPING_AUTO_LOCK_DATA].ToString(), out num_day_auto_lock);
                list_workday_type = GARRERIAMain.SystemVars[HRMSysCfg.LIST_COEFFICIENT].ToString();
                list_workday_type = list_workday_type.Replace("-", ",");
                list_work_day = GARRERIAMain.SystemVars[HRMSysCfg.ALGORITHM].ToString();
                list_work_day = list_work_day.Replace("-", ",");

                // Each non-deleted absence id adds HR_SQL_ABSENT_COLUMN followed by the id to the
                // select list. Unlike LoadFields, this loop does not skip a blank id.
                string list_absent = string.Empty;
                foreach (DataRow dr in DataSet.Tables[Hr_Table_Name.HR_LIST_ABSENT].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                        list_absent = string.Concat(list_absent, Hr_Procedure_Name.HR_SQL_ABSENT_COLUMN, dr[Hr_List_Absent.HR_ABSENT_ID].ToString());
                }

                // Leave-day codes add HR_SQL_LEAVE_DAY_COLUMN fragments, and the blank-code row is
                // skipped.
                string list_leave_day = string.Empty;
                foreach (DataRow dr in DataSet.Tables[Hr_Table_Name.HR_LEAVE_DAY_ALL].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                        if (!dr[Hr_List_Leave_Day.LEAVE_DAY_CODE].ToString().Equals(string.Empty))
                            list_leave_day = string.Concat(list_leave_day, Hr_Procedure_Name.HR_SQL_LEAVE_DAY_COLUMN, dr[Hr_List_Leave_Day.LEAVE_DAY_CODE].ToString());
                }

                // The query text is assembled in a fixed order that the fragments depend on. It
                // starts with the base select, then the absence columns and the leave-day columns.
                // Next comes the source fragment, which uses @RELEVANT_DATE three times, then
                // @DATE_WORK and @DATE_WORK_END. An optional organization filter and the ordering
                // close the text.
                string sSql = Hr_Procedure_Name.HR_SP_T_TIME_WORK_MANUAL_RATION_SELECT;
                sSql = sSql + list_absent;
                sSql = sSql + list_leave_day;
                sSql = sSql + Hr_Procedure_Name.HR_SP_T_TIME_WORK_MANUAL_RATION_HOUR_METROPOLITANCY + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                    + Hr_Procedure_Name.HR_SQL_RELEVANT_DATE_2 + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                    + Hr_Procedure_Name.HR_SQL_RELEVANT_DATE_3 + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                    + Hr_Procedure_Name.HR_SQL_DATE_WORK + "@" + Hr_Work_Plan.DATE_WORK
                    + Hr_Procedure_Name.HR_SQL_DATE_WORK_END + "@" + Hr_Work_Plan.DATE_WORK_END;
                // Users of the global organization get no organization filter. Other users see
                // only their employee's organizations, or get the HR_SQL_ORGANIZATION_NONE
                // fragment when that list is empty.
                if (!GARRERIAMain.UserInfo.OrganizationID.Equals(Globals.ORGANIZATION_ID))
                {
                    if (!list_organization_parent.Equals(string.Empty))
                        sSql = sSql + Hr_Procedure_Name.HR_SQL_ORGANIZATION_IN + list_organization_parent + Constant.SQL_CLOSE;
                    else
                        sSql = sSql + Hr_Procedure_Name.HR_SQL_ORGANIZATION_NONE;
                }
                sSql = sSql + Hr_Procedure_Name.HR_SQL_ORDER_BY_MANUAL_RATION;

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                // One parameter value serves all three @RELEVANT_DATE placeholders in the text.
                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Manual_Work.RELEVANT_DATE, DbType.DateTime, timeNow);
                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Work_Plan.DATE_WORK, DbType.DateTime, day_start);
                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Work_Plan.DATE_WORK_END, DbType.DateTime, day_end);
                 
                // The previous rows are cleared before LoadDataSet refills the same table, so a
                // reload discards unsaved edits.
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                // DataTable now points at the refreshed DataSet table, which the other methods
                // here read.
                DataTable = DataSet.Tables[TableName];

                // The key (employee, organization, DATE_WORK, DATE_WORK_END) allows one row per
                // employee per organization per range. The seeding Find passes its values in this
                // order, with day_start and day_end.
                DataTable.PrimaryKey =
                new DataColumn[] { DataTable.Columns[Hr_Employee.HR_EMPLOYEE_ID], DataTable.Columns[Hr_Department.PR_ORGANIZATION_ID],
                                    DataTable.Columns[Hr_Work_Plan.DATE_WORK], DataTable.Columns[Hr_Work_Plan.DATE_WORK_END]};

                // Rows are seeded from the employee list only when no stored row exists for the
                // range. If any row exists, no employee is added here.
                if (DataTable.Rows.Count == 0)
                {
                    if (day_start.CompareTo(day_end) != 0)
                    {
                        try
                        {
                            if (dt_other_basic != null)
                                dt_other_basic.Clear();
                            // Date part of the server time. The first branch below needs timeNow
                            // to equal it exactly. That happens when timeNow was clamped to a
                            // day_end at today's midnight, or when the server value carries no
                            // time of day.
                            DateTime timeServer = new DateTime(dateTime_Now.Year, dateTime_Now.Month, dateTime_Now.Day);
                            // There are three cases. A global-organization user on the current day
                            // runs the all-employee stored procedure with the effective and
                            // employee status. A global-organization user on another day runs the
                            // per-organization procedure, which also takes the relevance date and
                            // the user's organization list. Any other user gets a text query
                            // filtered by list_organization_parent.
                            if (timeNow.CompareTo(timeServer) == 0 && GARRERIAMain.UserInfo.OrganizationID.Equals(Globals.ORGANIZATION_ID))
                            {
                                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Hr_Procedure_Name.HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ALL_E_EMPLOYEE);
                                // The command runs as a stored procedure, so its parameters are
                                // attached by name through CreateParameter rather than as
                                // placeholders written into the text.
                                cmd.CommandType = CommandType.StoredProcedure;
                                DbParameter prm = cmd.CreateParameter();
                                prm.ParameterName = DataColumnName.Hr_Time_Work_Manual_Ration.EFFECTIVE_STATUS;
                                prm.DbType = DbType.String;
                                prm.Direction = ParameterDirection.Input;
                                prm.Value = Hr_Employee_Accept_Status.Approved;
                                int i1 = cmd.Parameters.Add(prm);
                                DbParameter prm1 = cmd.CreateParameter();
                                prm1.ParameterName = DataColumnName.Hr_Time_Work_Manual_Ration.EMPLOYEE_STATUS;
                                prm1.DbType = DbType.String;
                                prm1.Direction = ParameterDirection.Input;
                                prm1.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                                int i2 = cmd.Parameters.Add(prm1);
                            }
                            else if (GARRERIAMain.UserInfo.OrganizationID.Equals(Globals.ORGANIZATION_ID))
                            {
                                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Hr_Procedure_Name.HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ORGANIZATION);
                                cmd.CommandType = CommandType.StoredProcedure;
                                DbParameter prm = cmd.CreateParameter();
                                prm.ParameterName = DataColumnName.Hr_Time_Work_Manual_Ration.EFFECTIVE_STATUS;
                                prm.DbType = DbType.String;
                                prm.Direction = ParameterDirection.Input;
                                prm.Value = Hr_Employee_Accept_Status.Approved;
                                int i1 = cmd.Parameters.Add(prm);
                                DbParameter prm1 = cmd.CreateParameter();
                                prm1.ParameterName = DataColumnName.Hr_Time_Work_Manual_Ration.EMPLOYEE_STATUS;
                                prm1.DbType = DbType.String;
                                prm1.Direction = ParameterDirection.Input;
                                prm1.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                                int i2 = cmd.Parameters.Add(prm1);
                                DbParameter prm2 = cmd.CreateParameter();
                                prm2.ParameterName = DataColumnName.Hr_Time_Work_Manual_Ration.RELEVANT_DATE;
                                prm2.DbType = DbType.DateTime;
                                prm2.Direction = ParameterDirection.Input;
                                prm2.Value = timeNow;
                                int i3 = cmd.Parameters.Add(prm2);
                                DbParameter prm3 = cmd.CreateParameter();
                                prm3.ParameterName = CommonParameter.LIST_PR_ORGANIZATION_ID;
                                prm3.DbType = DbType.String;
                                prm3.Direction = ParameterDirection.Input;
                                prm3.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                                int i4 = cmd.Parameters.Add(prm3);
                            }
                            else
                            {
                                // Only users whose OrganizationID differs from
                                // Globals.ORGANIZATION_ID reach this branch, because both earlier
                                // branches require equality. The organization condition below
                                // therefore always holds.
                                sSql = Hr_Procedure_Name.HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ALL_EMPLOYEE + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                                    + Hr_Procedure_Name.HR_SQL_RELEVANT_DATE_2 + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                                    + Hr_Procedure_Name.HR_SQL_RELEVANT_DATE_3 + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                                    + Hr_Procedure_Name.HR_SQL_EMPLOYEE_STATUS + "@" + Hr_Employee.EMPLOYEE_STATUS
                                    + Hr_Procedure_Name.HR_SQL_EFFECTIVE_STATUS + "@" + Hr_Employee_Manual_Work.EFFECTIVE_STATUS;
                                if (!GARRERIAMain.UserInfo.OrganizationID.Equals(Globals.ORGANIZATION_ID))
                                {
                                    if (!list_organization_parent.Equals(string.Empty))
                                        sSql = sSql + Hr_Procedure_Name.HR_SQL_ORGANIZATION_IN + list_organization_parent + Constant.SQL_CLOSE;
                                    else
                                        sSql = sSql + Hr_Procedure_Name.HR_SQL_ORGANIZATION_NONE;
                                }
                                sSql = sSql + Hr_Procedure_Name.HR_SQL_ORDER_BY_EMPLOYEE;
                                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Manual_Work.EFFECTIVE_STATUS, DbType.String, Hr_Employee_Accept_Status.Approved);
                                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee.EMPLOYEE_STATUS, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Manual_Work.RELEVANT_DATE, DbType.DateTime, timeNow);
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception while building the command falls back to the DEFAULT
                            // query text with the same parameters. The command itself runs after
                            // the try block, so a failure while executing it is not caught here.
                            sSql = Hr_Procedure_Name.HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ALL_EMPLOYEE_DEFAULT + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                                + Hr_Procedure_Name.HR_SQL_RELEVANT_DATE_2 + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                                + Hr_Procedure_Name.HR_SQL_RELEVANT_DATE_3 + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                                + Hr_Procedure_Name.HR_SQL_EMPLOYEE_STATUS + "@" + Hr_Employee.EMPLOYEE_STATUS
                                + Hr_Procedure_Name.HR_SQL_EFFECTIVE_STATUS + "@" + Hr_Employee_Manual_Work.EFFECTIVE_STATUS;
                            if (!GARRERIAMain.UserInfo.OrganizationID.Equals(Globals.ORGANIZATION_ID))
                            {
                                if (!list_organization_parent.Equals(string.Empty))
                                    sSql = sSql + Hr_Procedure_Name.HR_SQL_ORGANIZATION_IN + list_organization_parent + Constant.SQL_CLOSE;
                                else
                                    sSql = sSql + Hr_Procedure_Name.HR_SQL_ORGANIZATION_NONE;
                            }
                            sSql = sSql + Hr_Procedure_Name.HR_SQL_ORDER_BY_EMPLOYEE;
                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Manual_Work.EFFECTIVE_STATUS, DbType.String, Hr_Employee_Accept_Status.Approved);
                            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee.EMPLOYEE_STATUS, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Manual_Work.RELEVANT_DATE, DbType.DateTime, timeNow);
                        }
                        // LoadDataTable returns a standalone table outside DataSet, keyed by
                        // employee id and organization id.
                        dt_other_basic = GARRERIAMain.DbMain.LoadDataTable(cmd, Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_HOUR);
                        dt_other_basic.PrimaryKey = new DataColumn[] { dt_other_basic.Columns[Hr_Employee.HR_EMPLOYEE_ID], dt_other_basic.Columns[Hr_Department.PR_ORGANIZATION_ID] };
                        foreach (DataRow dr in dt_other_basic.Rows)
                        {
                            // An employee that already holds a row for this organization and range
                            // is skipped. The lookup uses the four-part key in key order.
                            if (DataTable.Rows.Find(new object[] { dr[Hr_Employee.HR_EMPLOYEE_ID], dr[Hr_Department.PR_ORGANIZATION_ID], day_start, day_end }) == null)
                            {
                                DataRow newRow = AddNew();

                                newRow[Hr_Work_Plan.DATE_WORK] = day_start;
                                newRow[Hr_Work_Plan.DATE_WORK_END] = day_end;
                                // ROW_ID, declared as a DateTime field, is given day_end.
                                newRow[DataColumnName.Hr_Time_Work_Manual_Ration.ROW_ID] = day_end;
                                newRow[Hr_Employee.HR_EMPLOYEE_ID] = dr[Hr_Employee.HR_EMPLOYEE_ID].ToString();
                                newRow[DataColumnName.Hr_Time_Work_Manual_Ration.HR_EMPLOYEE_CODE] = dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_EMPLOYEE_CODE].ToString();
                                // ToString turns DBNull into an empty string. PR_ORGANIZATION_NAME
                                // is copied as the raw value instead, so it may stay DBNull.
                                newRow[Hr_Department.PR_ORGANIZATION_ID] = dr[Hr_Department.PR_ORGANIZATION_ID].ToString();

                                newRow[DataColumnName.Hr_Time_Work_Manual_Ration.PR_ORGANIZATION_NAME] = dr[DataColumnName.Hr_Time_Work_Manual_Ration.PR_ORGANIZATION_NAME];
                                newRow[DataColumnName.Hr_Time_Work_Manual_Ration.PR_ORGANIZATION_CODE] = dr[DataColumnName.Hr_Time_Work_Manual_Ration.PR_ORGANIZATION_CODE].ToString();
                                newRow[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_CODE] = dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_CODE].ToString();
                                // Job title id and name are copied only when the id is non-null,
                                // the source has a JOB_TITLE_NAME column and the name is non-null
                                // too. Otherwise both keep the values AddNew gave them. The
                                // JOB_TITLE_ID column itself is not checked with Columns.Contains.
                                if (dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_ID] != null)
                                {
                                    if (dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_ID] != System.DBNull.Value)
                                    {
                                        if (dt_other_basic.Columns.Contains(DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_NAME))
                                        {
                                            if (dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_NAME] != null)
                                            {
                                                if (dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_NAME] != System.DBNull.Value)
                                                {
                                                    newRow[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_ID] = dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_ID].ToString();
                                                    newRow[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_NAME] = dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_NAME].ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                                newRow.EndEdit();
                            }
                        }
                    }
                }
                // Holidays are loaded for day_start's year only. For a range from 20 December to
                // 18 January, IsHoliday therefore sees no January holidays.
                sSql = Hr_Procedure_Name.HR_SP_ABSENTS_Time_Work + "@" + Hr_Work_Plan.YEAR_WORK;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Work_Plan.YEAR_WORK, DbType.Int32, day_start.Year);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_Table_Name.HR_HOLYDAY);
                // Runs after seeding, so both stored rows and newly added rows get their absence
                // notes.
                GetLeaveReason();
            }
        }

        /// <summary>
        /// Prepares the empty timesheet. It loads the absence list keyed by id and the leave-day
        /// list with its blank row and key, builds a select with those columns and no date
        /// parameters, then runs LoadOtherDm. Because HR_LEAVE_DAY_ALL is loaded here first,
        /// LoadOtherDm skips its own unkeyed load of that table.
        /// </summary>
        public override void LoadEmptyData()
        {
            DbCommand cmd = null;

            // Keyed by HR_ABSENT_ID so that GetLeaveReason can find an absence with Rows.Find.
            if (DataSet.Tables.IndexOf(Hr_Table_Name.HR_LIST_ABSENT) < 0)
            {
                DataTable dtAbsent = GARRERIAMain.TableManager.LoadLocalizedTable(
                        DataSet, Hr_Table_Name.HR_LIST_ABSENT, CommonColumnName.ID, Hr_Procedure_Name.HR_SP_T_EMPTY_EMPLOYEE);
                DataTable dt = DataSet.Tables[Hr_Table_Name.HR_LIST_ABSENT];
                dt.PrimaryKey = new DataColumn[] { DataSet.Tables[Hr_Table_Name.HR_LIST_ABSENT].Columns[Hr_List_Absent.HR_ABSENT_ID] };
            }
            // The key on LEAVE_DAY_CODE is set after the blank row is added. Rows.Find in Cal_Days
            // and Import_Hr_Shift_Plan can then resolve codes, including the blank one.
            if (DataSet.Tables.IndexOf(Hr_Table_Name.HR_LEAVE_DAY_ALL) < 0)
            {
                string sSql = Hr_Procedure_Name.HR_SP_LIST_LEAVE_DAY_ALL;
                DataTable dtLeaveDay = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Hr_Table_Name.HR_LEAVE_DAY_ALL, CommonColumnName.ID, Constant.FILTER_ALL, sSql);
                DataRow dr_empty = DataSet.Tables[Hr_Table_Name.HR_LEAVE_DAY_ALL].NewRow();
                dr_empty[Hr_List_Leave_Day.LEAVE_DAY_CODE] = "";
                dr_empty[Hr_List_Leave_Day.LEAVE_DAY_NAME] = Hr_Default_Values.EMPTY_LEAVE_DAY_NAME;
                dr_empty[Hr_List_Leave_Day.NUM_DAY] = 0;
                dr_empty.EndEdit();
                DataSet.Tables[Hr_Table_Name.HR_LEAVE_DAY_ALL].Rows.Add(dr_empty);
                DataTable dt = DataSet.Tables[Hr_Table_Name.HR_LEAVE_DAY_ALL];
                dt.PrimaryKey = new DataColumn[] { DataSet.Tables[Hr_Table_Name.HR_LEAVE_DAY_ALL].Columns[Hr_List_Leave_Day.LEAVE_DAY_CODE] };
            }

            // Uses the HR_SQL_ABSENT_EMPTY_COLUMN fragment instead of the column fragment that
            // LoadData uses.
            string list_absent = string.Empty;
            foreach (DataRow dr in DataSet.Tables[Hr_Table_Name.HR_LIST_ABSENT].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                    list_absent = string.Concat(list_absent, Hr_Procedure_Name.HR_SQL_ABSENT_EMPTY_COLUMN, dr[Hr_List_Absent.HR_ABSENT_ID].ToString());
            }

            string list_leave_day = string.Empty;
            foreach (DataRow dr in DataSet.Tables[Hr_Table_Name.HR_LEAVE_DAY_ALL].Rows)
            {
                if (!dr[Hr_List_Leave_Day.LEAVE_DAY_CODE].ToString().Equals(string.Empty))
                    if (dr.RowState != DataRowState.Deleted)
                        list_leave_day = string.Concat(list_leave_day, Hr_Procedure_Name.HR_SQL_LEAVE_DAY_COLUMN, dr[Hr_List_Leave_Day.LEAVE_DAY_CODE].ToString());
            }

            // The query text ends with the HR_ABSENT_NOTE name appended after the fragments, and
            // it binds no parameters.
            string sSql_empty = Hr_Procedure_Name.HR_SP_T_TIME_WORK_MANUAL_RATION_SELECT;
            sSql_empty = sSql_empty + list_absent;
            sSql_empty = sSql_empty + list_leave_day;
            sSql_empty = sSql_empty + DataColumnName.Hr_Time_Work_Manual_Ration.HR_ABSENT_NOTE;
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql_empty);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION);

            LoadOtherDm();
        }


        #endregion

        #region Update

        public override void UpdateData()
        {
            base.UpdateData();
        }

        /// <summary>
        /// Adds rows for employees missing from the current timesheet without clearing it, so
        /// existing rows and unsaved edits stay. It uses timeNow, dateTime_Now and
        /// list_organization_parent from the last LoadData and LoadOtherDm. It returns true in
        /// every case and does nothing when DataTable is null or the range is empty.
        /// </summary>
        public bool ReLoadData()
        {

            if (DataTable != null)
            {
                if (day_start.CompareTo(day_end) != 0)
                {
                    DbCommand cmdd = null;
                    string sSql = string.Empty;
                    try
                    {
                        if (dt_other_basic != null)
                            dt_other_basic.Clear();

                        DateTime timeServer = new DateTime(dateTime_Now.Year, dateTime_Now.Month, dateTime_Now.Day);
                        // Makes the same three-way choice of employee query as LoadData.
                        if (timeNow.CompareTo(timeServer) == 0 && GARRERIAMain.UserInfo.OrganizationID.Equals(Globals.ORGANIZATION_ID))
                        {
                            cmdd = GARRERIAMain.DbMain.GetSqlStringCommand(Hr_Procedure_Name.HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ALL_E_EMPLOYEE);
                            cmdd.CommandType = CommandType.StoredProcedure;
                            DbParameter prm = cmdd.CreateParameter();
                            prm.ParameterName = DataColumnName.Hr_Time_Work_Manual_Ration.EFFECTIVE_STATUS;
                            prm.DbType = DbType.String;
                            prm.Direction = ParameterDirection.Input;
                            prm.Value = Hr_Employee_Accept_Status.Approved;
                            int i1 = cmdd.Parameters.Add(prm);
                            DbParameter prm1 = cmdd.CreateParameter();
                            prm1.ParameterName = DataColumnName.Hr_Time_Work_Manual_Ration.EMPLOYEE_STATUS;
                            prm1.DbType = DbType.String;
                            prm1.Direction = ParameterDirection.Input;
                            prm1.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                            int i2 = cmdd.Parameters.Add(prm1);
                        }
                        else if (GARRERIAMain.UserInfo.OrganizationID.Equals(Globals.ORGANIZATION_ID))
                        {
                            cmdd = GARRERIAMain.DbMain.GetSqlStringCommand(Hr_Procedure_Name.HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ORGANIZATION);
                            cmdd.CommandType = CommandType.StoredProcedure;
                            DbParameter prm = cmdd.CreateParameter();
                            prm.ParameterName = DataColumnName.Hr_Time_Work_Manual_Ration.EFFECTIVE_STATUS;
                            prm.DbType = DbType.String;
                            prm.Direction = ParameterDirection.Input;
                            prm.Value = Hr_Employee_Accept_Status.Approved;
                            int i1 = cmdd.Parameters.Add(prm);
                            DbParameter prm1 = cmdd.CreateParameter();
                            prm1.ParameterName = DataColumnName.Hr_Time_Work_Manual_Ration.EMPLOYEE_STATUS;
                            prm1.DbType = DbType.String;
                            prm1.Direction = ParameterDirection.Input;
                            prm1.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                            int i2 = cmdd.Parameters.Add(prm1);
                            DbParameter prm2 = cmdd.CreateParameter();
                            prm2.ParameterName = DataColumnName.Hr_Time_Work_Manual_Ration.RELEVANT_DATE;
                            prm2.DbType = DbType.DateTime;
                            prm2.Direction = ParameterDirection.Input;
                            prm2.Value = timeNow;
                            int i3 = cmdd.Parameters.Add(prm2);
                            DbParameter prm3 = cmdd.CreateParameter();
                            prm3.ParameterName = CommonParameter.LIST_PR_ORGANIZATION_ID;
                            prm3.DbType = DbType.String;
                            prm3.Direction = ParameterDirection.Input;
                            prm3.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                            int i4 = cmdd.Parameters.Add(prm3);
                        }
                        else
                        {
                            // The organization filter is appended here without checking the user's
                            // organization. This matches LoadData, because only non-global users
                            // reach this branch.
                            sSql = Hr_Procedure_Name.HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ALL_EMPLOYEE + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                                + Hr_Procedure_Name.HR_SQL_RELEVANT_DATE_2 + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                                + Hr_Procedure_Name.HR_SQL_RELEVANT_DATE_3 + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                                + Hr_Procedure_Name.HR_SQL_EMPLOYEE_STATUS + "@" + Hr_Employee.EMPLOYEE_STATUS
                                + Hr_Procedure_Name.HR_SQL_EFFECTIVE_STATUS + "@" + Hr_Employee_Manual_Work.EFFECTIVE_STATUS;
                            if (!list_organization_parent.Equals(string.Empty))
                                sSql = sSql + Hr_Procedure_Name.HR_SQL_ORGANIZATION_IN + list_organization_parent + Constant.SQL_CLOSE;
                            else
                                sSql = sSql + Hr_Procedure_Name.HR_SQL_ORGANIZATION_NONE;
                            sSql = sSql + Hr_Procedure_Name.HR_SQL_ORDER_BY_EMPLOYEE;
                            cmdd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                            GARRERIAMain.DbMain.AddInParameter(cmdd, Hr_Employee_Manual_Work.EFFECTIVE_STATUS, DbType.String, Hr_Employee_Accept_Status.Approved);
                            GARRERIAMain.DbMain.AddInParameter(cmdd, Hr_Employee.EMPLOYEE_STATUS, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                            GARRERIAMain.DbMain.AddInParameter(cmdd, Hr_Employee_Manual_Work.RELEVANT_DATE, DbType.DateTime, timeNow);
                        }
                    }
                    catch (Exception)
                    {
                        // The fallback uses the RELOAD query text. When list_organization_parent
                        // is empty, no organization fragment is appended at all, unlike the other
                        // text queries, which add HR_SQL_ORGANIZATION_NONE.
                        sSql = Hr_Procedure_Name.HR_SP_T_TIME_WORK_PLAN_HOUR_FOR_ALL_EMPLOYEE_RELOAD + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                            + Hr_Procedure_Name.HR_SQL_RELEVANT_DATE_2 + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                            + Hr_Procedure_Name.HR_SQL_RELEVANT_DATE_3 + "@" + Hr_Employee_Manual_Work.RELEVANT_DATE
                            + Hr_Procedure_Name.HR_SQL_EMPLOYEE_STATUS + "@" + Hr_Employee.EMPLOYEE_STATUS
                            + Hr_Procedure_Name.HR_SQL_EFFECTIVE_STATUS + "@" + Hr_Employee_Manual_Work.EFFECTIVE_STATUS;
                        if (!list_organization_parent.Equals(string.Empty))
                            sSql = sSql + Hr_Procedure_Name.HR_SQL_ORGANIZATION_IN + list_organization_parent + Constant.SQL_CLOSE;
                        sSql = sSql + Hr_Procedure_Name.HR_SQL_ORDER_BY_EMPLOYEE;
                        cmdd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                        GARRERIAMain.DbMain.AddInParameter(cmdd, Hr_Employee_Manual_Work.EFFECTIVE_STATUS, DbType.String, Hr_Employee_Accept_Status.Approved);
                        GARRERIAMain.DbMain.AddInParameter(cmdd, Hr_Employee.EMPLOYEE_STATUS, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                        GARRERIAMain.DbMain.AddInParameter(cmdd, Hr_Employee_Manual_Work.RELEVANT_DATE, DbType.DateTime, timeNow);
                    }
                    if (dt_other_basic != null)
                        dt_other_basic.Clear();
                    dt_other_basic = GARRERIAMain.DbMain.LoadDataTable(cmdd, Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_HOUR);
                    dt_other_basic.PrimaryKey = new DataColumn[] { dt_other_basic.Columns[Hr_Employee.HR_EMPLOYEE_ID], dt_other_basic.Columns[Hr_Department.PR_ORGANIZATION_ID] };
                    foreach (DataRow dr in dt_other_basic.Rows)
                    {
                        // Rows already present under the four-part key are left untouched, so a
                        // reload only appends rows.
                        if (DataTable.Rows.Find(new object[] { dr[Hr_Employee.HR_EMPLOYEE_ID], dr[Hr_Department.PR_ORGANIZATION_ID], day_start, day_end }) == null)
                        {
                            DataRow newRow = AddNew();

                            newRow[Hr_Work_Plan.DATE_WORK] = day_start;
                            newRow[Hr_Work_Plan.DATE_WORK_END] = day_end;
                            newRow[DataColumnName.Hr_Time_Work_Manual_Ration.ROW_ID] = day_end;
                            newRow[Hr_Employee.HR_EMPLOYEE_ID] = dr[Hr_Employee.HR_EMPLOYEE_ID].ToString();
                            newRow[DataColumnName.Hr_Time_Work_Manual_Ration.HR_EMPLOYEE_CODE] = dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_EMPLOYEE_CODE].ToString();
                            newRow[Hr_Department.PR_ORGANIZATION_ID] = dr[Hr_Department.PR_ORGANIZATION_ID].ToString();
                            newRow[DataColumnName.Hr_Time_Work_Manual_Ration.PR_ORGANIZATION_NAME] = dr[DataColumnName.Hr_Time_Work_Manual_Ration.PR_ORGANIZATION_NAME];
                            newRow[DataColumnName.Hr_Time_Work_Manual_Ration.PR_ORGANIZATION_CODE] = dr[DataColumnName.Hr_Time_Work_Manual_Ration.PR_ORGANIZATION_CODE].ToString();
                            newRow[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_CODE] = dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_CODE].ToString();
                            if (dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_ID] != null)
                            {
                                if (dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_ID] != System.DBNull.Value)
                                {
                                    if (dt_other_basic.Columns.Contains(DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_NAME))
                                    {
                                        if (dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_NAME] != null)
                                        {
                                            if (dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_NAME] != System.DBNull.Value)
                                            {
                                                newRow[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_ID] = dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_ID].ToString();
                                                newRow[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_NAME] = dr[DataColumnName.Hr_Time_Work_Manual_Ration.JOB_TITLE_NAME].ToString();
                                            }
                                        }
                                    }
                                }
                            }
                            newRow.EndEdit();
                        }

                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Hàm tính bảng công
        /// </summary>
        /// <returns></returns>
        public bool Cal_Days()
        {
            // Recomputes totals only on rows in the Added or Modified state; unchanged rows keep
            // their stored totals. The first pass zeroes every leave-day counter. The second pass
            // walks day slots 1 to span.Days + 1 to sum hours, per-day detail amounts and
            // leave-code counts. The method returns false only on a GARRERIAException.
            try
            {
                string employee_id = string.Empty;
                decimal num_hour = 0;
                string work_day_id = string.Empty;
                decimal num_day = 0;

                DateTime day = day_start;
                // span.Days for 1 to 31 March is 30, so slots 1 to 31 are read. A range longer
                // than 32 days asks for slots that LoadFields does not declare.
                TimeSpan span = day_end - day_start;
                foreach (DataRow dr in DataTable.Rows)
                {
                    // Only rows that will be saved are reset. The Columns.Contains check skips
                    // codes that have no counter column.
                    if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified)
                        continue;

                    foreach (DataRow row_leave in DataSet.Tables[Hr_Table_Name.HR_LEAVE_DAY_ALL].Rows)
                    {
                        if (DataTable.Columns.Contains(DataColumnName.Hr_Time_Work_Manual_Ration.SIGN_FIELD_WORK_DAY + row_leave[Hr_List_Leave_Day.LEAVE_DAY_CODE].ToString()))
                            dr[DataColumnName.Hr_Time_Work_Manual_Ration.SIGN_FIELD_WORK_DAY + row_leave[Hr_List_Leave_Day.LEAVE_DAY_CODE].ToString()] = 0;
                    }
                    dr.EndEdit();
                }

                // Second pass over the same Added or Modified rows, run after every counter starts
                // from zero.
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                    {
                        // The per-row accumulators restart at zero, and HR_ABSENT_HOUR is set to 0
                        // before the slot hours are added.
                        num_day = 0;
                        employee_id = dr[Hr_Employee.HR_EMPLOYEE_ID].ToString();
                        dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_ABSENT_HOUR] = 0;

                        for (int i = 0; i <= span.Days; i++)
                        {
                            // Slot suffixes are (i + 1) formatted with Constant.DAY_FORMAT, and
                            // slot i + 1 stands for day_start plus i days.
                            work_day_id = dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_ID + (i + 1).ToString(Constant.DAY_FORMAT)].ToString();
                            // A DBNull hour makes Convert.ToDecimal throw InvalidCastException.
                            // The GARRERIAException handler below does not catch it, so it reaches
                            // the caller.
                            num_hour = Convert.ToDecimal(dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_HOUR + (i + 1).ToString(Constant.DAY_FORMAT)]);
                            // A day with any note adds that day's detail amount from GetNumHour.
                            // For example, notes on days 3 and 4 with amounts 1 and 0.5 give
                            // NUM_DAY_WORK 1.5.
                            if (dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_NOTE + (i + 1).ToString(Constant.DAY_FORMAT)].ToString().Length > 0)
                                num_day = num_day + GetNumHour(employee_id, day.AddDays(i));
                            // Slot hours add up, so hours of 8, 4 and 0 give HR_ABSENT_HOUR 12.
                            dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_ABSENT_HOUR] = Convert.ToDecimal(dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_ABSENT_HOUR]) + num_hour;
                            if (!work_day_id.Equals(string.Empty))
                            {
                                // Only codes present in HR_LEAVE_DAY_ALL are counted. The counter
                                // column for that code goes up by one per day, so code P on days 2
                                // and 5 gives 2.
                                if (DataSet.Tables[Hr_Table_Name.HR_LEAVE_DAY_ALL].Rows.Find(work_day_id) != null)
                                {
                                    // Int16 is enough for the counter, because at most 32 slots
                                    // can add to it.
                                    dr[DataColumnName.Hr_Time_Work_Manual_Ration.SIGN_FIELD_WORK_DAY + work_day_id] = Convert.ToInt16(
                                        dr[DataColumnName.Hr_Time_Work_Manual_Ration.SIGN_FIELD_WORK_DAY + work_day_id]) + 1;
                                    dr.EndEdit();
                                }
                            }
                        }
                        //Xử lý cộng gộp lại số ngày công
                        dr[DataColumnName.Hr_Time_Work_Manual_Ration.NUM_DAY_WORK] = num_day;
                        dr.EndEdit();
                    }
                }
            }
            catch (GARRERIAException)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// hàm xử lý việc kiểmm tra dánh sách nhân viên có bị khóa hay không
        /// </summary>
        /// <param name="start_date"></param>
        /// <returns></returns>
        public bool Check_LockData(DateTime start_date)
        {
            // Asks the lock function about the date, the user's organization and the time-work
            // lock type. A null result, a DBNull result and any exception all return false, so the
            // data then reads as unlocked.
            try
            {
                // Builds the call text as the function name followed by three placeholders, named
                // by Hr_Work_Plan.DATE_WORK, CommonParameter.MA_DV and PR_BTL_TYPE_PARAMETER.
                string sSql = Hr_Procedure_Name.HR_FN_SALARY_LOCK_TIMEWORK + string.Format("(@{0}, @{1},@{2})", Hr_Work_Plan.DATE_WORK, CommonParameter.MA_DV, GARRERIA.HRMBusiness.PR.PR_Default_Values.PR_BTL_TYPE_PARAMETER);

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Work_Plan.DATE_WORK, DbType.DateTime, start_date);   
                GARRERIAMain.DbMain.AddInParameter(cmd, CommonParameter.MA_DV, DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIA.HRMBusiness.PR.PR_Default_Values.PR_BTL_TYPE_PARAMETER, DbType.String, Pr_Sa_Lock_Type.HR_TIME_WORK);

                object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (result != null)
                    if (result != DBNull.Value)
                        return Convert.ToBoolean(result);
                return false;
            }
            catch
            {

                return false;
            }
        }

        /// <summary>
        /// hàm kiểm tra ngày co phải là ngày lễ hay không
        /// </summary>
        /// <param name="date_holiday"></param>
        /// <returns></returns>
        public bool IsHoliday(DateTime date_holiday)
        {
            // Scans HR_HOLYDAY and returns true for the first row whose FROM_DATE to TO_DATE span
            // contains the date, with both ends inclusive. Full DateTime values are compared, so a
            // time of day on the argument matters. The table exists only after LoadData has run
            // with a non-empty range.
            foreach (DataRow dr in DataSet.Tables[Hr_Table_Name.HR_HOLYDAY].Rows)
            {
                if (Convert.ToDateTime(dr[Hr_List_Holiday.FROM_DATE]) <= date_holiday)
                    if (Convert.ToDateTime(dr[Hr_List_Holiday.TO_DATE]) >= date_holiday)
                        return true;
            }
            return false;
        }

        public void GetLeaveReason()
        {
            // Marks absences from the per-day detail into each row. For every row and day, it adds
            // a nonzero amount to that absence's SIGN_FIELD_EXCLUDED column when the id is in
            // HR_LIST_ABSENT. An amount of exactly 1 then sets a full-day note, and an amount of
            // 0.5 sets a half-day note.
            if (DataTable.Rows.Count > 0)
            {
                if (day_start.CompareTo(day_end) != 0)
                {
                    if (DataSet.Tables.IndexOf(Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_DAY_ALL) >= 0)
                    {
                        TimeSpan span = day_end - day_start;
                        foreach (DataRow dr in DataTable.Rows)
                        {
                            // The day counter restarts at day_start for each row, so slot i + 1
                            // matches day_start plus i days.
                            DateTime day = day_start;
                            for (int i = 0; i <= span.Days; i++)
                            {
                                DataRow r = DataSet.Tables[Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_DAY_ALL].Rows.Find(
                                    new object[] { day.AddDays(i), dr[Hr_Employee.HR_EMPLOYEE_ID].ToString() });
                                if (r != null)
                                {
                                    // Rows.Find needs the key that LoadEmptyData sets on
                                    // HR_LIST_ABSENT.
                                    DataRow rt = DataSet.Tables[Hr_Table_Name.HR_LIST_ABSENT].Rows.Find(r[Hr_List_Absent.HR_ABSENT_ID].ToString());
                                    decimal num_hour = Convert.ToDecimal(r[Hr_Sa_Timekeeping.NUM_HOUR]);
                                    if (rt != null)
                                    {
                                        // The amount is added to the value already in the column,
                                        // so running this method twice on the same rows counts it
                                        // twice.
                                        if (num_hour != decimal.Zero)
                                            dr[DataColumnName.Hr_Time_Work_Manual_Ration.SIGN_FIELD_EXCLUDED + r[Hr_List_Absent.HR_ABSENT_ID].ToString()] = Convert.ToDecimal(
                                                dr[DataColumnName.Hr_Time_Work_Manual_Ration.SIGN_FIELD_EXCLUDED + r[Hr_List_Absent.HR_ABSENT_ID].ToString()]) + num_hour;
                                    }

                                    // The note is written whether or not the absence id was found
                                    // above. A full day stores the id as the note, clears the
                                    // workday id and sets the hours to 0.
                                    if (num_hour == decimal.One)
                                    {
                                        dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_NOTE + (i + 1).ToString(Constant.DAY_FORMAT)] = r[Hr_List_Absent.HR_ABSENT_ID].ToString();
                                        dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_ID + (i + 1).ToString(Constant.DAY_FORMAT)] = string.Empty;
                                        dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_HOUR + (i + 1).ToString(Constant.DAY_FORMAT)] = 0;
                                    }
                                    else if (num_hour * new decimal(2) == decimal.One)
                                    {
                                        // num_hour * 2 == 1 means exactly 0.5. The note then gets
                                        // HALF_DAY_SUFFIX, the workday id is cleared and the hour
                                        // cell gets 1. Other amounts, such as 0.25, only add to
                                        // the absence column.
                                        dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_NOTE + (i + 1).ToString(Constant.DAY_FORMAT)] = r[Hr_List_Absent.HR_ABSENT_ID].ToString() + Hr_Default_Values.HALF_DAY_SUFFIX;
                                        dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_ID + (i + 1).ToString(Constant.DAY_FORMAT)] = string.Empty;
                                        dr[DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_HOUR + (i + 1).ToString(Constant.DAY_FORMAT)] = 1;
                                    }
                                }
                            }
                            dr.EndEdit();
                        }
                    }
                }
            }
        }

        private decimal GetNumHour(string employee_id, DateTime date_work)
        {
            // Looks up the detail row by (date, employee id) in key order and returns its
            // NUM_HOUR, or zero when no row matches. The detail table exists only after a load
            // with a non-empty range.
            DataRow dr = DataSet.Tables[Hr_Table_Name.HR_TIME_WORK_MANUAL_RATION_DAY_ALL].Rows.Find(new object[] { date_work, employee_id });
            if (dr != null)
                return Convert.ToDecimal(dr[Hr_Sa_Timekeeping.NUM_HOUR]);
            return decimal.Zero;
        }

        /// <summary>
        /// Hàm lấy vị trí làm việc của một Phòng ban
        /// </summary>
        /// <param name="pr_org_id"></param>
        /// <returns></returns>
        public string GetWorking_Day(string pr_org_id)
        {
            // Finds the department by id, which needs a primary key on HR_DEPARTMENT_ALL. It then
            // splits WORK_PLACE on commas and tries the pieces in order against the category rows.
            DataRow dr = DataSet.Tables[Hr_Table_Name.HR_DEPARTMENT_ALL].Rows.Find(pr_org_id);
            if (dr != null)
            {
                string list_workday = dr[Hr_Department.WORK_PLACE].ToString();
                string[] lstDay = list_workday.Split(',');
                // The loop stops before the last piece: 'A,B,' tries A and B, while 'A,B' tries
                // only A.
                for (int i = 0; i < lstDay.Length - 1; i++)
                {
                    foreach (DataRow drr in DataSet.Tables[Hr_Table_Name.HR_LIST_WORKDAY_CATEGORY].Rows)
                    {
                        // The first category row whose organization id equals the piece wins, and
                        // its WORK_DAY_ID is returned.
                        if (drr[Hr_Department.PR_ORGANIZATION_ID].ToString().Equals(lstDay[i]))
                            return drr[Hr_List_Workday_Category.WORK_DAY_ID].ToString();
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Hàm kiểm tra loaị ngày công của nhân viên làm trong ngày nào đó
        /// </summary>
        /// <param name="employee_id"></param>
        /// <param name="pr_org_id"></param>
        /// <param name="date_work"></param>
        /// <returns></returns>
        public string GetWorkDay_Type(string employee_id, string pr_org_id, DateTime date_work)
        {
            // First looks for an employee-specific entry on exactly this date. The DateTime
            // comparison is exact, so a time of day on either side prevents a match.
            foreach (DataRow drr in DataSet.Tables[Hr_Table_Name.HR_LIST_WORKDAY_TYPE_ALL].Rows)
            {
                DateTime dt = Convert.ToDateTime(drr[Hr_Work_Plan.DATE_WORK]);
                if (dt.CompareTo(date_work) == 0)
                    if (drr[Hr_Employee.HR_EMPLOYEE_ID].ToString().Equals(employee_id))
                        return drr[Hr_Time_Work_Plan_Day.WORK_DAY_ID].ToString();
            }
            // Then falls back to department-level entries, those with an empty employee id, for
            // each work place of the department in list order. It follows the same last-piece rule
            // as GetWorking_Day and returns empty when nothing matches.
            DataRow dr = DataSet.Tables[Hr_Table_Name.HR_DEPARTMENT_ALL].Rows.Find(pr_org_id);
            if (dr != null)
            {
                string list_workday = dr[Hr_Department.WORK_PLACE].ToString();
                string[] lstDay = list_workday.Split(',');
                for (int i = 0; i < lstDay.Length - 1; i++)
                {
                    foreach (DataRow drr in DataSet.Tables[Hr_Table_Name.HR_LIST_WORKDAY_TYPE_ALL].Rows)
                    {
                        DateTime dt = Convert.ToDateTime(drr[Hr_Work_Plan.DATE_WORK]);
                        if (dt.CompareTo(date_work) == 0)
                            if (drr[Hr_Employee.HR_EMPLOYEE_ID].ToString().Equals(string.Empty))
                                if (drr[Hr_Department.PR_ORGANIZATION_ID].ToString().Equals(lstDay[i]))
                                    return drr[Hr_Time_Work_Plan_Day.WORK_DAY_ID].ToString();
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Hàm xử lý Import Mã Ngày Công
        /// </summary>
        /// <param name="tbl_sou"></param> 
        /// <returns></returns>
        public bool Import_Hr_Shift_Plan(DataTable tbl_sou)
        {
            // The first column of the source table names the cell that holds each row's employee
            // id. Target rows are matched on HR_EMPLOYEE_ID.
            string str_employee_id = Hr_Employee.HR_EMPLOYEE_ID;
            string str_check_employee = tbl_sou.Columns[0].ToString();
            DateTime current_day = this.Day_Start;

            // Nothing is imported when Day_Start is locked or when no organization is set.
            if (Check_LockData(Day_Start) || pr_organization_id.Equals(string.Empty))
            {
                return false;
            }

            // GetListChildOrg returns at most one organization code, so the IN list below holds a
            // single value or nothing.
            string list_child_org = GetListChildOrg(pr_organization_id);
            foreach (DataRow dr in tbl_sou.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr != null)
                    {
                        if (dr[str_check_employee] != null)
                        {
                            if (dr[str_check_employee] != System.DBNull.Value)
                            {
                                // Source rows with a blank employee cell are skipped.
                                if (dr[str_check_employee].ToString().Trim().Length > 0)
                                {
                                    // Rows are filtered by organization and then matched by the
                                    // trimmed employee id. The same Select runs again for each
                                    // source row.
                                    DataRow[] drs = DataTable.Select(Database.fsDatabase.Field + Hr_Department.PR_ORGANIZATION_ID + Database.fsDatabase.Field
                                    + " in (" + list_child_org + Constant.SQL_CLOSE);
                                    for (int i = 0; i < drs.Length; i++)
                                    {
                                        DataRow dr_new = drs[i];
                                        if (!dr[str_check_employee].ToString().Trim().Equals(dr_new[str_employee_id].ToString()))
                                            continue;

                                        foreach (DataColumn dc in DataTable.Columns)
                                        {
                                            try
                                            {
                                                // Only target columns whose name contains the
                                                // HR_WORK_DAY_ID prefix receive values.
                                                if (dc.ColumnName.IndexOf(DataColumnName.Hr_Time_Work_Manual_Ration.HR_WORK_DAY_ID) >= 0)
                                                {
                                                    int length = dc.ColumnName.Length;
                                                    foreach (DataColumn dc1 in tbl_sou.Columns)
                                                    {
                                                        // A source column matches when STT_REC1 occurs after
                                                        // its first character and the text before it equals
                                                        // the whole target name. For example, the target
                                                        // HR_WORK_DAY_ID plus 5 takes the source column
                                                        // HR_WORK_DAY_ID plus 5 plus STT_REC1 plus anything.
                                                        if (dc1.ColumnName.IndexOf(CommonColumnName.STT_REC1) > 0 &&
                                                            dc1.ColumnName.Substring(0, dc1.ColumnName.IndexOf(CommonColumnName.STT_REC1)).Equals(dc.ColumnName.Substring(0, length)))
                                                        {
                                                            if (dr[dc1.ColumnName] != null)
                                                            {
                                                                if (dr[dc1.ColumnName] != System.DBNull.Value)
                                                                {
                                                                    // Blank source cells leave the target slot
                                                                    // unchanged.
                                                                    if (dr[dc1.ColumnName].ToString().Trim().Length > 0)
                                                                    {

                                                                        // Trimmed codes found in HR_LEAVE_DAY_ALL are stored
                                                                        // upper-cased. Unknown codes store the
                                                                        // Error.DATA_NOT_FOUND marker instead.
                                                                        if (DataSet.Tables[Hr_Table_Name.HR_LEAVE_DAY_ALL].Rows.Find(dr[dc1.ColumnName].ToString().Trim()) != null)
                                                                        {
                                                                            dr_new[dc.ColumnName] = dr[dc1.ColumnName].ToString().Trim().ToUpper();
                                                                        }
                                                                        else
                                                                        {
                                                                            dr_new[dc.ColumnName] = Error.DATA_NOT_FOUND;
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                throw ex;
                                            }
                                        }
                                        // Writing the label changes the row state. A modified row
                                        // stays Modified, and an unchanged row becomes Modified
                                        // when it receives the no-change label, so UpdateData
                                        // sends both. Added rows get no label.
                                        if (dr_new.RowState == DataRowState.Modified)
                                        {
                                            dr_new[Hr_Import_Table.INFORMATION] = effective_status_modifi;
                                            dr_new.EndEdit();
                                        }
                                        if (dr_new.RowState == DataRowState.Unchanged)
                                        {
                                            dr_new[Hr_Import_Table.INFORMATION] = effective_status_no;
                                            dr_new.EndEdit();
                                        }
                                        dr_new.EndEdit();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Saves through the base class and returns true even when no source row matched.
            UpdateData();
            return true;
        }
        #endregion

        /// <summary>
        /// Scans HR_BASIC and returns the code of the first row whose organization id matches, or
        /// an empty string. It returns a single code, not a list.
        /// </summary>
        public string GetListChildOrg(string Pr_org_id)
        {
            foreach(DataRow dr in DataSet.Tables[Hr_Table_Name.HR_BASIC].Rows)
            {
                if (dr[Hr_Department.PR_ORGANIZATION_ID].ToString().Equals(Pr_org_id))
                    return dr[Hr_Department.PR_ORGANIZATION_CODE].ToString();
            }   
            return string.Empty;
        }
    }
}
