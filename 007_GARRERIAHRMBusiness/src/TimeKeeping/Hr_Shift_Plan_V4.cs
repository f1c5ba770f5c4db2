/*
 * Loads, fills, imports and saves a shift plan in which each employee row holds leave group IDs in
 * the columns DAY1 to DAY32, using the data set of ObjectBase. LoadOtherDm or RefreshDm must first
 * put Hr_Leave_Group, keyed by LEAVE_GROUP_ID, into DataSet, because LoadFields, LoadEmptyData,
 * Count_Shift and Import_Hr_Shift_Plan read or search that table. LoadData runs one of three
 * stored procedures, chosen by IsLoadWithDay and IsLoadEmployee, and keys the result by employee
 * code. Import_Hr_Shift_Plan writes source cells into the loaded rows and then calls UpdateData.
 * UpdateData checks rights and the period lock, copies only added rows into a staging table, may
 * validate them against a system variable, and sends them to a save procedure as one table-valued
 * parameter.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Kế hoạch làm việc
    /// </summary>
    public partial class Hr_Shift_Plan_V4 : ObjectBase
    {
        public bool show_reason = false;
        /// <summary>
        /// Maps a dd/MM/yyyy date string to itself for each day LoadData found marked as a Sunday
        /// in Hr_Holiday. It is null until LoadData builds it, and while it is null IsHoliday
        /// returns false for every date.
        /// </summary>
        Hashtable ht_holiday;
        /// <summary>
        /// Localized status labels read once in the constructor. Import_Hr_Shift_Plan writes
        /// ct_modifi or ct_nochange into the COMMENT column of each plan row it matched.
        /// </summary>
        private string ct_addnew;
        private string ct_modifi;
        private string ct_notfound;
        private string ct_nochange;
        /// <summary>
        /// Period bounds shared by loading, locking, counting and saving. Count_Shift walks day
        /// numbers from Day_Start.Day to Day_End.Day, so a range that crosses a month end, for
        /// example the 25th to the 5th, counts no days at all.
        /// </summary>
        DateTime _day_end;
        DateTime _day_start;
        DateTime _day_work;
        /// <summary>
        /// Holds the last lock result. After LoadData it always equals what Check_LockData
        /// returned, including the case where the lock check itself failed.
        /// </summary>
        bool m_lock;
        /// <summary>
        /// Chooses the load procedure in LoadData. When both flags are set, the with-day branch
        /// wins and IsLoadEmployee is ignored.
        /// </summary>
        bool m_loadwithday;
        bool m_loademployee;
        public string Employee_Id;
        string _Shift_Id;
        /// <summary>
        /// Comma-separated employee codes collected by UpdateData from added rows. Nothing in this
        /// class clears it, so codes from earlier saves stay in the list.
        /// </summary>
        string _ListEmployeeEdit;
        /// <summary>
        /// Passed as an Xml parameter, and only in the with-day load branch of LoadData.
        /// </summary>
        private string _TimeWorkTypeId;
        #region Properties
        /// <summary>
        /// Ngày kết thúc
        /// </summary>
        public DateTime Day_End
        {
            set { _day_end = value; }
            get { return _day_end; }
        }
        /// <summary>
        /// Ngày bắt đầu
        /// </summary>
        public DateTime Day_Start
        {
            set { _day_start = value; }
            get { return _day_start; }
        }
        /// <summary>
        /// Lam tuan nao
        /// </summary>
        public DateTime Day_Work
        {
            set { _day_work = value; }
            get { return _day_work; }
        }
        /// <summary>
        /// Khoá
        /// </summary>
        public bool Is_lock
        {
            get { return m_lock; }
            set { m_lock = value; }
        }
        /// <summary>
        /// Load với ngày
        /// </summary>
        public bool IsLoadWithDay
        {
            get { return m_loadwithday; }
            set { m_loadwithday = value; }
        }
        /// <summary>
        /// load nhân viên
        /// </summary>
        public bool IsLoadEmployee
        {
            get { return m_loademployee; }
            set { m_loademployee = value; }
        }
        public string Shift_Id
        {
            get { return _Shift_Id; }
            set { _Shift_Id = value; }
        }
        public string ListEmployeeEdit
        {
            get { return _ListEmployeeEdit; }
            set { _ListEmployeeEdit = value; }
        }
        public string TimeWorkTypeId
        {
            get { return _TimeWorkTypeId; }
            set { _TimeWorkTypeId = value; }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Hr_Shift_Plan_V4(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, ConstantTable.HR_SHIFT_PLAN_RECORD)
        {
            // The four status labels are read before any data is loaded, so they are ready
            // whenever Import_Hr_Shift_Plan runs.
            ct_addnew = GARRERIAMain.ResourceManager.GetString(Hr_List_Status_Import.ADD_NEW);
            ct_nochange = GARRERIAMain.ResourceManager.GetString(Hr_List_Status_Import.NO_CHANGE);
            ct_notfound = GARRERIAMain.ResourceManager.GetString(Hr_List_Status_Import.NOT_FOUND);
            ct_modifi = GARRERIAMain.ResourceManager.GetString(Hr_List_Status_Import.MODIFI);
            // When isempty is false, LoadData runs here, before any caller can set Day_Start,
            // Day_End or the load flags. It therefore runs with default dates and the default load
            // procedure.
            if (isempty == false)
            {
                LoadData();
            }
            // LoadFields runs in both cases and iterates Hr_Leave_Group, so that table must
            // already be in DataSet at this point; LoadData itself does not load it.
            LoadFields();
        }
        /// <summary>
        /// Kiem tra khoa
        /// </summary>
        /// <param name="start_date"></param>
        public bool Check_LockData(DateTime start_date)
        {
            // Returns true when the period containing start_date is locked for shift plans.
            // Import_Hr_Shift_Plan and UpdateData stop writing when it is true, and the result is
            // also stored in Is_lock.
            try
            {
                Is_lock = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.HR_SHIFT_PLAN);
                return Is_lock;
            }
            catch
            {
                Is_lock = false;
                // A failing lock check is reported as locked, so the write paths stop, yet Is_lock
                // is left false here. LoadData then sets Is_lock to true so that it matches the
                // returned value.
                return true;
            }
        }
        /// <summary>
        /// Đếm số nhân viên mỗi ca
        /// </summary>
        /// <returns></returns>
        public bool Count_Shift()
        {
            // Fills one count column per leave group on each plan row with the number of days in
            // the Day_Start to Day_End range that carry that group ID. The first pass zeroes every
            // count column, so repeated calls do not add to old totals.
            try
            {
                foreach (DataRow r1 in DataTable.Rows)
                {
                    foreach (DataRow r2 in DataSet.Tables["Hr_Leave_Group"].Rows)
                    {
                        // Count columns are the plan columns named after leave group IDs, which
                        // LoadFields registers. Groups without such a column are left alone in
                        // this pass.
                        if (DataTable.Columns.Contains(r2["LEAVE_GROUP_ID"].ToString()))
                        {
                            r1[r2["LEAVE_GROUP_ID"].ToString()] = 0;
                        }
                    }
                    r1.EndEdit();
                }
                ;
                foreach (DataRow r1 in DataTable.Rows)
                {
                    // Only day numbers from Day_Start.Day to Day_End.Day are read; for example, 10
                    // to 20 reads DAY10 through DAY20. If Day_End.Day is smaller than
                    // Day_Start.Day, the loop does nothing.
                    for (int nn = Day_Start.Day; nn <= Day_End.Day; nn++)
                    {
                        // Blank day cells are skipped.
                        if (r1["DAY" + nn.ToString()].ToString() != String.Empty)
                        {
                            // Only values found as keys in Hr_Leave_Group are counted, so other
                            // text, such as the ERR marker written by an import, adds to no
                            // column.
                            if (DataSet.Tables["Hr_Leave_Group"].Rows.Find(r1["DAY" + nn.ToString()].ToString()) != null)
                            {
                                // The cell value names the column to increment. A row with DAY3 =
                                // CA and DAY4 = CA ends with 2 in column CA, if no other day in
                                // range holds CA.
                                r1[r1["DAY" + nn.ToString()].ToString()] = Convert.ToInt16(r1[r1["DAY" + nn.ToString()].ToString()]) + 1;
                                r1.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return true;
        }
        /// <summary>
        /// Lấy ca từ ca mẫu
        /// </summary>
        /// <param name="_row_Dm_Hr_Shift"></param>
        /// <param name="prOrg"></param>
        /// <returns></returns>
        public DataRow Get_Period_Shift(DateTime date_start, DateTime date_start_select, DateTime date_end_select, string prOrg, DataRow _row_Dm_Hr_Shift)
        {
            // Writes into _row_Dm_Hr_Shift, in place, the leave group of each selected day and
            // returns that same row. It gets each group by running the Hr_Shift rotation template
            // rows for prOrg forward from date_start.
            try
            {
                DataRow r_shift = _row_Dm_Hr_Shift;
                // Both date parameters receive date_start_select. Only templates that have started
                // and not yet ended on the first selected day are used, in the order the query
                // returns them.
                string sql = string.Concat("Select * From Hr_Shift Where (End_Date Is Null Or End_Date>=@End_Date) And Start_Date<=", GARRERIAMain.BuildParameterName("Start_Date"), " and Pr_Organization_Id = ", GARRERIAMain.BuildParameterName("Pr_Organization_Id"));
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Start_Date", DbType.DateTime, date_start_select);
                GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", DbType.DateTime, date_start_select);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Organization_Id", DbType.String, prOrg);

                DataTable table = GARRERIAMain.DbMain.LoadDataTable(cmd, "Hr_Shift");
                // Offsets are counted in whole days from date_start, the day the rotation starts.
                // d_end is the offset of the last selected day, d_start is the number of rotation
                // days to skip before writing, and le_d is the DAY column that receives the first
                // written value.
                TimeSpan t_end = date_end_select - date_start;
                TimeSpan t_start = date_start_select - date_start;
                int d_end = t_end.Days, d_start = t_start.Days;
                int le_d = date_start_select.Day;
                string last = string.Empty;
                // Each pass runs once through the template rows, each row lasting LENGTH days, and
                // passes repeat until the last selected day is consumed. Example: date_start on
                // the 1st, selection from the 3rd to the 6th, rows A (LENGTH 2) and B (LENGTH 1).
                // Then d_start is 2 and d_end is 5; days 1 and 2 (A, A) are skipped, giving DAY3 =
                // B, DAY4 = A, DAY5 = A and DAY6 = B. With no template rows the loop is skipped.
                while (d_end >= 0 && table.Rows.Count > 0)
                {
                    foreach (DataRow r in table.Rows)
                    {
                        for (int i = Convert.ToInt32(r["LENGTH"]); i >= 1; i--)
                        {
                            if (d_end < 0)
                            {
                                break;
                            }
                            // Days before date_start_select still advance the rotation but only
                            // count down d_start. From the first selected day on, each day writes
                            // one column numbered from the day of month of date_start_select, so
                            // the selection must fit within DAY1 to DAY32.
                            if (d_start <= 0)
                            {
                                r_shift["DAY" + le_d.ToString()] = r["LEAVE_GROUP_ID"].ToString();
                                // last keeps the group written to the first selected day, not the
                                // final one.
                                if (String.IsNullOrEmpty(last))
                                {
                                    last = r["LEAVE_GROUP_ID"].ToString();
                                }
                                le_d += 1;
                            }
                            else
                            {
                                d_start -= 1;
                            }
                            d_end -= 1;
                        }
                    }
                }
                // Every DAY column still blank, before or after the selected range, gets that
                // first group. When no template row was found, last is empty and the blank cells
                // are set to an empty string.
                for (int i = 1; i <= 32; i += 1)
                {
                    if (String.IsNullOrEmpty(r_shift["DAY" + i.ToString()].ToString()))
                    {
                        r_shift["DAY" + i.ToString()] = last;
                    }
                }
                r_shift.EndEdit();
                return r_shift;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Import
        /// </summary>
        /// <param name="tbl_sou"></param>
        public bool Import_Hr_Shift_Plan(System.Data.DataTable tbl_sou)
        {
            // Matches source rows to loaded plan rows by employee code and copies each DAYn_SHIFT
            // source cell into the plan column DAYn. It then labels each matched row and saves
            // through UpdateData. It returns false without changing anything when the period is
            // locked.
            try
            {
                // Plan column compared with the employee code taken from the source row.
                string col_emp = Organization_TableConstant.EMPLOYEE_CODE;
                // The second source column, by position, holds the employee code.
                string col_day_work = tbl_sou.Columns[1].ToString();
                if (Check_LockData(Day_Start))
                {
                    return false;
                }
                foreach (DataRow r in tbl_sou.Rows)
                {
                    // Source rows in Unchanged state are skipped, so only added or modified source
                    // rows are imported.
                    if (r.RowState == DataRowState.Unchanged)
                        continue;

                    if (r == null)
                        continue;
                    // Rows with a null, DBNull or blank code are skipped.
                    if (r[col_day_work] == null)
                        continue;
                    if (r[col_day_work] == DBNull.Value)
                        continue;
                    if (r[col_day_work].ToString().Trim().Length < 1)
                        continue;

                    foreach (DataRow emp in DataTable.Rows)
                    {
                        // Every loaded plan row is scanned, and the code is trimmed on the source
                        // side only.
                        if (r[col_day_work].ToString().Trim() == emp[col_emp].ToString())
                        {
                            foreach (DataColumn dc in DataTable.Columns)
                            {
                                try
                                {
                                    // Any plan column whose name contains DAY is a target. A
                                    // source column matches it when the text before _SHIFT equals
                                    // the plan column name; for example, source DAY7_SHIFT feeds
                                    // plan DAY7.
                                    if (dc.ColumnName.IndexOf("DAY") >= 0)
                                    {
                                        foreach (DataColumn c in tbl_sou.Columns)
                                        {
                                            if (c.ColumnName.IndexOf("_SHIFT") > 0)
                                            {
                                                if (c.ColumnName.Substring(0, c.ColumnName.IndexOf("_SHIFT")) == dc.ColumnName.Substring(0))
                                                {
                                                    if (r[c.ColumnName] != null)
                                                    {
                                                        if (r[c.ColumnName] != DBNull.Value)
                                                        {
                                                            // A null, DBNull or blank source cell leaves the
                                                            // existing plan value as it is.
                                                            if (r[c.ColumnName].ToString().Trim().Length > 0)
                                                            {
                                                                // A known leave group ID is stored trimmed and in
                                                                // upper case, and any other text is stored as ERR.
                                                                if (DataSet.Tables["Hr_Leave_Group"].Rows.Find(r[c.ColumnName].ToString().Trim()) != null)
                                                                {
                                                                    emp[dc.ColumnName] = r[c.ColumnName].ToString().Trim().ToUpper();
                                                                }
                                                                else
                                                                {
                                                                    emp[dc.ColumnName] = "ERR";
                                                                }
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
                            // Order matters here. Writing COMMENT to an Unchanged row itself makes
                            // that row Modified, so testing Modified first stops the no-change
                            // label from being replaced by the modified label. Rows in Added state
                            // get no label.
                            if (emp.RowState == DataRowState.Modified)
                            {
                                emp[COMMENT] = ct_modifi;
                                emp.EndEdit();
                            }
                            if (emp.RowState == DataRowState.Unchanged)
                            {
                                emp[COMMENT] = ct_nochange;
                                emp.EndEdit();
                            }
                            emp.EndEdit();
                        }
                    }
                    ;
                }
                // UpdateData repeats the security and lock checks and sends only plan rows in
                // Added state.
                UpdateData();
                return true;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Kiem tra ngày lễ
        /// </summary>
        /// <param name="date_holiday"></param>
        /// <returns></returns>
        public bool IsHoliday(DateTime date_holiday)
        {
            // Looks up the date using the same dd/MM/yyyy text as LoadData, so the time of day is
            // ignored. Only dates inside the range LoadData walked when it built the map can
            // match.
            if (ht_holiday != null)
            {
                if (ht_holiday.ContainsKey(date_holiday.ToString("dd/MM/yyyy")))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // Check_LockData already sets Is_lock. This reassignment makes Is_lock equal the
                // returned value even when the lock check throws and returns true.
                if (Check_LockData(Day_Start))
                {
                    Is_lock = true;
                }
                else
                {
                    Is_lock = false;
                }
                string sql = string.Empty;
                DbCommand cmd = null;
                // Holidays are read only when Hr_Holiday is not yet in DataSet, and they cover
                // January 1 of Day_Start's year onward. Later loads with other dates reuse both
                // that table and ht_holiday.
                if (DataSet.Tables.IndexOf("Hr_Holiday") < 0)
                {
                    sql = string.Concat("Select Holiday_Date,Description From Hr_Holiday Where Holiday_Date >= ", GARRERIAMain.BuildParameterName("@Start_Year"));
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@Start_Year", DbType.DateTime, new DateTime(Day_Start.Year, 1, 1));
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Holiday");
                    // ht_holiday is built once, over the Day_Start to Day_End range of the first
                    // load. If Day_End is before Day_Start it stays empty but non-null, and later
                    // calls do not rebuild it.
                    if (ht_holiday == null)
                    {
                        ht_holiday = new Hashtable();
                        if (Day_End.CompareTo(Day_Start) >= 0)
                        {
                            DateTime d_start = new DateTime(Day_Start.Year, Day_Start.Month, Day_Start.Day);
                            DataView dv = new DataView(DataSet.Tables["Hr_Holiday"]);
                            // The date is tested before it is moved forward, so the days checked
                            // run from Day_Start up to and including Day_End.
                            while (Day_End.CompareTo(d_start) >= 0)
                            {
                                if (!ht_holiday.ContainsKey(d_start.ToString("dd/MM/yyyy")))
                                {
                                    // A date is marked only when a holiday row's Description is
                                    // exactly the Vietnamese or English word for Sunday, a space,
                                    // and that date in dd/MM/yyyy form.
                                    dv.RowFilter = string.Concat("Description = \'Chủ Nhật ", d_start.ToString("dd/MM/yyyy"), "\' or Description = \'Sunday ", d_start.ToString("dd/MM/yyyy"), "\'");
                                    if (dv.Count > 0)
                                    {
                                        ht_holiday.Add(d_start.ToString("dd/MM/yyyy"), d_start.ToString("dd/MM/yyyy"));
                                    }
                                }
                                d_start = d_start.AddDays(1);
                            }
                        }
                    }
                }
                // Existing rows are removed before the procedure reloads into the same table name.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                sql = ConstantTable.PROCEDURE + "_LOAD_HR_SHIFT_PLAN";
                // IsLoadWithDay is tested first, so it takes precedence over IsLoadEmployee. The
                // default branch uses the procedure name set just above.
                if (IsLoadWithDay)
                {
                    sql = ConstantTable.PROCEDURE + "_LOAD_HR_SHIFT_PLAN_WITH_DAY";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Organization scopes come from the current user and are passed as XML values.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vOrganization_ID", DbType.Xml, GARRERIAMain.UserInfo.ListOrganizationID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vpr_Organization_ID", DbType.Xml, GARRERIAMain.UserInfo.ListPrOrganizationID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vTime_Work_Type_Id", DbType.Xml, this.TimeWorkTypeId);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vDay_Work", DbType.DateTime, Day_Work);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vStart_Date", DbType.DateTime, Day_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vEnd_Date", DbType.DateTime, Day_End);
                    GARRERIAMain.DbMain.AddOutParameter(cmd, "@vResult", DbType.String, 20);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                }
                else if (IsLoadEmployee)
                {
                    sql = ConstantTable.PROCEDURE + "_LOAD_HR_SHIFT_PLAN_PER_EMPLOYEE";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    cmd.CommandType = CommandType.StoredProcedure;
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vEmployee_ID", DbType.String, Employee_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vStart_Date", DbType.DateTime, Day_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vEnd_Date", DbType.DateTime, Day_End);
                    GARRERIAMain.DbMain.AddOutParameter(cmd, "@vResult", DbType.String, 20);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                }
                else
                {
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    cmd.CommandType = CommandType.StoredProcedure;
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vOrganization_ID", DbType.Xml, GARRERIAMain.UserInfo.ListOrganizationID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vpr_Organization_ID", DbType.Xml, GARRERIAMain.UserInfo.ListPrOrganizationID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vStart_Date", DbType.DateTime, Day_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@vEnd_Date", DbType.DateTime, Day_End);
                    GARRERIAMain.DbMain.AddOutParameter(cmd, "@vResult", DbType.String, 20);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                }
                // Each load procedure reports failure through @vResult. A DBNull result converts
                // to an empty string and counts as success; any other text is thrown with an HTML
                // prefix for display.
                string mess = cmd.Parameters["@vResult"].Value.ToString();
                if (!String.IsNullOrEmpty(mess))
                {
                    throw new Exception(String.Concat("<CENTER><FONT COLOR=\'BLACK\' SIZE=2><B>", mess));
                }
                DataTable = DataSet.Tables[TableName];
                // Keying the table by employee code makes the code unique among the loaded rows.
                // Setting the key fails if the procedure returned the same code twice.
                DataTable.PrimaryKey = new DataColumn[]{DataTable.Columns[ConstantTable.EMPLOYEE_CODE]
					};
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// load layout
        /// </summary>
        public override void LoadEmptyData()
        {
            // Lookups are loaded first because the column list below is built from Hr_Leave_Group.
            LoadOtherDm();
            string sql = "Select * ";
            foreach (DataRow r in DataSet.Tables["Hr_Leave_Group"].Rows)
            {
                // Adds one zero-valued column per leave group; for example, groups CA and CB give
                // "Select * , 0 as CA_SHIFT, 0 as CB_SHIFT". The IDs go into the SQL text
                // unchanged.
                sql = string.Concat(sql, ", 0 as ", r["LEAVE_GROUP_ID"].ToString(), "_SHIFT");
            }
            ;
            // The always-false condition returns no rows, so only the column layout of
            // Hr_Shift_Plan plus the extra columns is loaded.
            sql = string.Concat(sql, " From Hr_Shift_Plan Where 1<0");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Đoạn code cho tạo ngày ca cho 1 ai đó.
        /// </summary>
        public void GetUsp_CreateHrShiftPlan(ref string msg)
        {
            // Asks Usp_CreateHrShiftPlan to create plan rows for the user's organizations over
            // Day_Start to Day_End, recording the user ID and network. It never throws: on success
            // msg is empty, and every failure, including a non-empty @vResult, ends up as text in
            // msg, so callers must test msg.
            try
            {
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("Usp_CreateHrShiftPlan");
                cmd.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(cmd, "@vOrganization_ID", DbType.Xml, this.GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@vpr_Organization_ID", DbType.Xml, this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@vStart_Date", DbType.DateTime, this.Day_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@vEnd_Date", DbType.DateTime, this.Day_End);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@vUpdate_UserID", DbType.String, this.GARRERIAMain.UserInfo.UserID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@vUpdate_LocalNetwork", DbType.String, this.GARRERIAMain.UserInfo.Local_network);
                GARRERIAMain.DbMain.AddOutParameter(cmd, "@vResult", DbType.String, 20);
                int number = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                msg = cmd.Parameters["@vResult"].Value.ToString();
                if (!(String.IsNullOrEmpty(msg)))
                {
                    throw new Exception(String.Concat("<CENTER><FONT COLOR=\'BLACK\' SIZE=2><B>", msg));
                }
            }
            catch (Exception ex)
            {
                // A @vResult error reaches here already wrapped with the HTML prefix, so msg
                // carries that prefix too.
                msg = ex.Message;
            }
        }
        /// <summary>
        /// Load fiels
        /// </summary>
        public override void LoadFields()
        {
            // Replaces the field list on each call. It registers the fixed employee, month, year
            // and DAY1 to DAY32 fields, then the audit, category, organization and position
            // fields, and then one field per leave group for the counts Count_Shift fills.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.EMPLOYEE_ROW_ID, DbType.Int64, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.EMPLOYEE_CODE, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.EMPLOYEE_NAME, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.MONTH, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.YEAR, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY1, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY2, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY3, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY4, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY5, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY6, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY7, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY8, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY9, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY10, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY11, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY12, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY13, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY14, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY15, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY16, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY17, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY18, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY19, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY20, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY21, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY22, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY23, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY24, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY25, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY26, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY27, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY28, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY29, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY30, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY31, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DAY32, DbType.String, true]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.UPDATE_USERID, DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.UPDATE_DATE, DbType.DateTime, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, Hr_Shift_Plan_Table.DESCRIPTION, DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, _Table.PARENT_ID, DbType.Int64, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, _Table.DATE_CREATED, DbType.DateTime, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, _Table.CREATED_USER_ID, DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, _Table.UPDATE_COUNT, DbType.Int16, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Hr_Time_Work_Type_Row_ID", DbType.Int64, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Category_Name", DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Category_Code", DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Category_Id", DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Pr_Organization_Row_ID", DbType.Int64, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Pr_Organization_Name", DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Pr_Organization_Code", DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Pr_Organization_Id", DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Hr_Position_Row_ID", DbType.Int64, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Hr_Position_Name", DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Hr_Position_Code", DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Hr_Position_Id", DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Organization_Row_ID", DbType.Int64, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Organization_Name", DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Organization_Code", DbType.String, false]);
            FieldCollection.Add(GARRERIAMain.FieldManager[TableName, "Organization_Id", DbType.String, false]);
            string expField = string.Empty;
            // Requires Hr_Leave_Group in DataSet. The _SHIFT names of the groups and four name
            // columns go into ExcludedFieldList.
            foreach (DataRow r in DataSet.Tables["Hr_Leave_Group"].Rows)
            {
                FieldCollection.Add(GARRERIAMain.FieldManager[TableName, r["LEAVE_GROUP_ID"].ToString(), DbType.String, false]);
                expField = string.Concat(expField, r["LEAVE_GROUP_ID"].ToString(), "_SHIFT");
            }
            ExcludedFieldList = string.Concat(expField, "#Organization_Name#Category_Name#Hr_Job_Name#Pr_Organization_Name");
        }
        /// <summary>
        /// Đoạn load others Danh mục
        /// </summary>
        public override void LoadOtherDm()
        {
            // Leave groups and the default work type details are loaded together, and only the
            // first time. Later calls keep the existing tables, while RefreshDm reloads them.
            if (DataSet.Tables.IndexOf("Hr_Leave_Group") < 0)
            {
                DbCommand cmd;
                string sql = "SELECT * FROM [Hr_Leave_Group] WHERE Status = 'CO_HIEU_LUC' ORDER BY Number_Order, Name_VN";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Leave_Group");
                // The LEAVE_GROUP_ID key is what Rows.Find uses in Count_Shift and
                // Import_Hr_Shift_Plan to tell a valid shift code from other text.
                DataSet.Tables["Hr_Leave_Group"].PrimaryKey = new System.Data.DataColumn[]{DataSet.Tables["Hr_Leave_Group"].Columns["LEAVE_GROUP_ID"]
				};

                // Default work type detail rows, also keyed by LEAVE_GROUP_ID so they can be found
                // per leave group.
                sql = "Select * From Hr_Time_Work_Type_D where Pr_Organization_Id='DEFAULT' and dbo.fn_GET_DECIDE_ORGANIZATION_NO_X(Pr_Organization_Id,NULL)=1";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Time_Work_Type_D_DF");
                DataSet.Tables["Hr_Time_Work_Type_D_DF"].PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Time_Work_Type_D_DF"].Columns["LEAVE_GROUP_ID"]}
                ;
            }
            if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Organization", ConstantTable.ROW_ID, ConstantTable.ID);
                // UpdateData finds organizations in this table by Pr_Organization_Id through this
                // primary key.
                table.PrimaryKey = new DataColumn[]{DataSet.Tables["Pr_Organization"].Columns[ConstantTable.EMPLOYEE_CODE]}
                ;
            }
            // Job, position and organization lookups are loaded only when NoDanhmuc is false, and
            // each is loaded only if missing.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Hr_Job") < 0)
                {
                    DataTable table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Job", ConstantTable.ID);
                }
                if (DataSet.Tables.IndexOf("Hr_Position") < 0)
                {
                    DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Position", ConstantTable.ROW_ID, ConstantTable.ID);
                    table.PrimaryKey = new DataColumn[]{DataSet.Tables["Hr_Position"].Columns["Hr_Position_Row_ID"]}
                    ;
                }
                if (DataSet.Tables.IndexOf("Organization") < 0)
                {
                    if (GARRERIAMain.TablePr_Hr_Organization != null)
                    {
                        // A copy is added because a DataTable can belong to only one DataSet,
                        // which leaves the shared table in GARRERIAMain untouched.
                        DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                    }
                    else
                    {
                        // Without the shared table, organizations are queried using the text
                        // returned by GetOrganizationFilter and GetPrOrganizationFilter.
                        string sql =
                                string.Concat(
                                    "SELECT * FROM [Organization] WHERE Organization_Type_Id NOT IN ",
                                    GetOrganizationFilter(),
                                    " and Organization_Id IN ",
                                    GetPrOrganizationFilter(),
                                    "Order by Number_Order");
                        DataTable tbl_rest = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Organization", ConstantTable.ROW_ID, ConstantTable.ID, sql);
                    }
                }
            }
        }
        /// <summary>
        /// Đoạn refresh Danh mục
        /// </summary>
        public override void RefreshDm()
        {
            // Reloads lookups whatever DataSet already holds, and does so without testing
            // NoDanhmuc. Leave groups come from the _LOAD_HR_LEAVE_GROUP procedure rather than the
            // status query, and Pr_Organization is not reloaded.
            string sql;
            DbCommand cmd;
            //Load mới;
            sql = ConstantTable.PROCEDURE + "_LOAD_HR_LEAVE_GROUP";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Leave_Group");
            // The key is set again after the reload so that Rows.Find on leave groups keeps
            // working.
            DataSet.Tables["Hr_Leave_Group"].PrimaryKey = new DataColumn[]{DataSet.Tables["Hr_Leave_Group"].Columns["LEAVE_GROUP_ID"]
				};
            //Load Hr_Time_Work_Type_D.
            sql = "Select * From Hr_Time_Work_Type_D where Pr_Organization_Id='DEFAULT' and dbo.fn_GET_DECIDE_ORGANIZATION_NO_X(Pr_Organization_Id,NULL)=1";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Time_Work_Type_D_DF");
            DataSet.Tables["Hr_Time_Work_Type_D_DF"].PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Time_Work_Type_D_DF"].Columns["LEAVE_GROUP_ID"]}
            ;

            DataTable table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Job", ConstantTable.ID);
            table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Position", ConstantTable.ROW_ID, ConstantTable.ID);
            table.PrimaryKey = new DataColumn[]{DataSet.Tables["Hr_Position"].Columns["Hr_Position_Row_ID"]}
            ;
            // The shared organization table is added only when a table of that name is missing;
            // otherwise the DataSet keeps its current copy.
            if (GARRERIAMain.TablePr_Hr_Organization != null)
            {
                if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            else
            {
                sql =
                        string.Concat("SELECT * FROM [Organization] WHERE Organization_Type_Id NOT IN ",
                                      GetOrganizationFilter(),
                                      " and Organization_Id IN ",
                                      GetPrOrganizationFilter(),
                                      "Order by Number_Order");
                DataTable tbl_rest = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Organization", ConstantTable.ROW_ID, ConstantTable.ID, sql);
            }
        }
        /// <summary>
        /// Thiết lập quyền
        /// </summary>
        public override void SetRole()
        {
            // Only one of the two function IDs is set, depending on the security mode. UpdateData
            // passes both to CheckSecurity.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_SHIFT_PLAN;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_SHIFT_PLAN;
            }
        }
        /// <summary>
        /// check the business rules
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Adds no shift plan rules beyond the base class checks.
            base.CheckBusinessRules();
        }
        #endregion
        /// <summary>
        /// Builds a list of DAY column names. UpdateData appends the descending form after
        /// procedure names in its command text; after TrimStart(',') the text still begins with a
        /// space.
        /// </summary>
        private string GetDayColumns(bool fullMonth)
        {
            string ColCopy = string.Empty;
            if (fullMonth)
            {
                for (int i = 1; i <= 31; i = i + 2)
                {
                    ColCopy = string.Concat(ColCopy, ", DAY", i.ToString());
                }
            }
            else
            {
                // Otherwise the list goes from DAY31 down to DAY1, whatever the month length.
                // Each name starts with ", ", so callers trim the leading comma.
                for (int i = 31; i >= 1; i = i - 1)
                {
                    ColCopy = string.Concat(ColCopy, ", DAY", i.ToString());
                }
            }
            return ColCopy;
        }
        #region Function for Table
        /// <summary>
        /// Update data for table
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                // Throws when the user lacks edit rights for whichever function SetRole chose.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.EditAction, string.Empty);
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
            // A locked period returns without saving and without raising an error, so callers
            // cannot tell a skipped save from a completed one.
            if (Check_LockData(Day_Start))
            {
                return;
            }
            // Pending row edits are committed before the rules are checked and the rows are read.
            EndEdit();
            CheckBusinessRules();
            // Builds the Update_Machine value as user, IP and machine name joined by bars, then
            // cuts it to 4000 characters.
            string[] _col_Result = new string[5];
            _col_Result[0] = GARRERIAMain.UserInfo.UserID;
            _col_Result[1] = "|";
            _col_Result[2] = GARRERIAMain.UserInfo.ClientIP;
            _col_Result[3] = "|";
            _col_Result[4] = GARRERIAMain.UserInfo.ClientMachineName;
            string sXml = string.Concat(_col_Result);
            sXml = sXml.Length > 4000 ? sXml.Substring(0, 4000) : sXml;
            // The creation time comes from the server clock, not the client.
            DateTime dateFromServer = Functions.GetDateTimeServer(GARRERIAMain);

            string _sql;

            // This command is used only to get the target layout. Its columns decide which plan
            // columns are copied into the staging table and sent.
            _sql = ConstantTable.PROCEDURE + "_LOAD_HR_SHIFT_PLAN_WITH_DAY_EX";
            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            DataTable _tbl = GARRERIAMain.DbMain.LoadDataTable(_cmd, TableName);
            foreach (DataRow r in DataTable.Rows)
            {
                // Only rows in Added state are copied into the staging table; modified rows are
                // not sent by this method.
                if (r.RowState == DataRowState.Added)
                {
                    // Codes are joined with commas; for example, E1 then E2 gives E1,E2.
                    ListEmployeeEdit = string.Concat(ListEmployeeEdit, (String.IsNullOrEmpty(ListEmployeeEdit) ?
                                                                                    r[ConstantTable.EMPLOYEE_CODE].ToString() : string.Concat(",", r[ConstantTable.EMPLOYEE_CODE].ToString())));
                    DataRow nR = _tbl.NewRow();
                    foreach (DataColumn c in _tbl.Columns)
                    {
                        // Every staging column must exist in the plan table under the same name.
                        // Created_User_ID, Date_Created and Update_Machine are then overwritten
                        // with the current user, the server time and the machine text.
                        nR[c.ColumnName] = r[c.ColumnName];
                        if (c.ColumnName == "Created_User_ID")
                        {
                            nR[c.ColumnName] = GARRERIAMain.UserInfo.UserID;
                        }
                        else
                        {
                            if (c.ColumnName == "Date_Created")
                            {
                                nR[c.ColumnName] = dateFromServer;
                            }
                            else
                            {
                                if (c.ColumnName == "Update_Machine")
                                {
                                    nR[c.ColumnName] = sXml;
                                }
                            }
                        }
                    }
                    nR.EndEdit();
                    _tbl.Rows.Add(nR);
                }
            }
            // The extra validation runs only when TUDONG_TOT_VE is non-empty and converts to true.
            if (GARRERIAMain.SystemVars["TUDONG_TOT_VE"].ToString() != String.Empty)
            {
                if (Convert.ToBoolean(GARRERIAMain.SystemVars["TUDONG_TOT_VE"]))
                {
                    // Loads manual check-in data and leave data through command text that names
                    // the DAY columns after each procedure. The leave data covers from one month
                    // before Day_Start to 30 days after it.
                    _sql = string.Concat(ConstantTable.PROCEDURE + "_LOAD_HR_SHIFT_PLAN_WITH_DAY_EX_MANUAL_CHECKIN ", GetDayColumns(false).TrimStart(','), ", Employee_Id");
                    DataTable _tbl_manualchekin = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(_sql), "Usp_Timekeeping_Get_Manual_Checkin_Filter");
                    string sql_phep = string.Concat(ConstantTable.PROCEDURE + "_LOAD_HR_SHIFT_PLAN_WITH_DAY_EX_LEAVE ", GetDayColumns(false).TrimStart(','), ",Employee_Id, Start_Date,End_Date,Creator_Organization");
                    DbCommand phep = GARRERIAMain.DbMain.GetSqlStringCommand(sql_phep);
                    GARRERIAMain.DbMain.AddInParameter(phep, "Start_Date", DbType.DateTime, Day_Start.AddMonths(-1));
                    GARRERIAMain.DbMain.AddInParameter(phep, "End_Date", DbType.DateTime, Day_Start.AddDays(30));
                    DataTable tbl_leave = GARRERIAMain.DbMain.LoadDataTable(phep, "usp_Timekeeping_Get_Shift_Emp_Leave");
                    // spCols holds the comma-split value of the same system variable. The scan
                    // below looks for these values in each row's DAY cells.
                    string cols = GARRERIAMain.SystemVars["TUDONG_TOT_VE"].ToString().Trim();
                    char[] charSeparators = new char[] { ',' };
                    String[] spCols = cols.Split(charSeparators);
                    String msg_err = String.Empty;
                    // Validation runs only when there are added rows; those rows are merged into
                    // the check-in table first.
                    if (_tbl.Rows.Count > 0)
                    {
                        _tbl_manualchekin.Merge(_tbl);
                        // Columns DAY31 down to DAY1 are each inserted at ordinal 1, pushing
                        // earlier ones right. Afterwards ordinal i holds DAYi for i from 1 to 31,
                        // defaulting to an empty string, and the scan below reads DAY cells by
                        // position.
                        for (int dd = 31; dd >= 1; dd = dd - 1)
                        {
                            DataColumn dc_ = new DataColumn(string.Concat("DAY", dd.ToString()), Type.GetType("System.String"));
                            dc_.DefaultValue = string.Empty;
                            _tbl_manualchekin.Columns.Add(dc_);
                            dc_.SetOrdinal(1);
                        }
                        foreach (DataRow newrow in _tbl_manualchekin.Rows)
                        {
                            // For an employee found in the leave data, each non-null leave DAY
                            // cell overwrites the same-named DAY cell, trimmed and upper-cased.
                            if (tbl_leave.Rows.Count > 0)
                            {
                                foreach (DataRow o_row in tbl_leave.Rows)
                                {
                                    if (o_row[ConstantTable.EMPLOYEE_CODE].ToString() == newrow[ConstantTable.EMPLOYEE_CODE].ToString())
                                    {

                                        foreach (DataColumn c in _tbl_manualchekin.Columns)
                                        {
                                            if (c.ColumnName.IndexOf("DAY") >= 0)
                                            {
                                                foreach (DataColumn c1 in tbl_leave.Columns)
                                                {
                                                    if (o_row[c1.ColumnName] != null)
                                                    {
                                                        if (o_row[c1.ColumnName] != DBNull.Value)
                                                        {
                                                            if (c1.ColumnName.IndexOf("DAY") >= 0)
                                                            {
                                                                if (c.ColumnName.Substring(0) == c1.ColumnName.Substring(0))
                                                                {
                                                                    newrow[c.ColumnName] = o_row[c1.ColumnName].ToString().Trim().ToUpper();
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
                            // Scans windows of 31 positions starting at day. A hit moves day past
                            // the last hit; a window with no hit marks the row and moves day by
                            // one; the scan ends once day passes Day_End.Day. Example with
                            // Day_End.Day 30 and a listed value only in DAY12: the first window
                            // finds 12, so day becomes 13, the next window finds nothing and the
                            // row is marked. A value in DAY30 or DAY31 would end the scan with no
                            // mark. Windows starting after day 1 also reach positions past DAY31.
                            int ngay = 1;
                            int day = 1;
                            bool exists = false;
                            while (true)
                            {
                                bool found = false;
                                if (day > Day_End.Day)
                                {
                                    break;
                                }
                                for (int i = day; i <= day + 30; i++)
                                {
                                    if (spCols.Contains(newrow[i].ToString()))
                                    {
                                        found = true;
                                        ngay = i;
                                    }
                                }
                                if (!found)
                                {
                                    exists = true;
                                    day = day + 1;
                                }
                                else
                                {
                                    day = ngay + 1;
                                }
                            }
                            // A marked row adds its Employee_Id to a semicolon-separated message.
                            // The organization name is added too when Pr_Organization has a row
                            // for its Pr_Organization_Id.
                            if (exists)
                            {
                                DataRow foundRow = DataSet.Tables["Pr_Organization"].Rows.Find(newrow["Pr_Organization_Id"].ToString());
                                if (foundRow == null)
                                {
                                    msg_err = string.Concat(msg_err, newrow["Employee_Id"]?.ToString(), ";");
                                }
                                else
                                {
                                    msg_err = string.Concat(msg_err, newrow["Employee_Id"]?.ToString(), "-", foundRow["Pr_Organization_Name"].ToString(), ";");
                                }
                            }
                        }
                    }
                    // Any marked row stops the save before the try block, so nothing is sent and
                    // SaveLogError does not record this error.
                    if (!String.IsNullOrEmpty(msg_err))
                    {
                        throw new Exception(string.Concat("<CENTER><FONT COLOR=\'BLACK\' SIZE=2><B>", msg_err));
                    }
                }
            }

            try
            {
                // An empty staging table sends nothing, but the finally block still turns
                // connection encryption off.
                if (_tbl.Rows.Count > 0)
                {
                    // Encryption is switched on only for this save and switched off in finally,
                    // whatever the outcome.
                    GARRERIAMain.SetConnectionEncryption(true);
                    _sql = ConstantTable.PROCEDURE + "_SAVE_HR_SHIFT_PLAN_WITH_DAY_EX";
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The staging table goes to the procedure as one table-valued parameter, so
                    // all added rows reach SQL Server in a single call.
                    int result = cmd.Parameters.Add(new SqlParameter("@v", _tbl) { SqlDbType = SqlDbType.Structured });
                    GARRERIAMain.DbMain.AddOutParameter(cmd, "@vResult", DbType.String, 20);
                    int number = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                    // A non-empty @vResult becomes an exception, which the catch logs and
                    // rethrows. AcceptChanges is then skipped, so the added rows stay Added.
                    string msg = cmd.Parameters["@vResult"].Value.ToString();
                    if (!String.IsNullOrEmpty(msg))
                    {
                        throw new Exception(string.Concat("<CENTER><FONT COLOR=\'BLACK\' SIZE=2><B>", msg));
                    }
                    // AcceptChanges covers every table in DataSet. It turns the saved Added rows
                    // into Unchanged, so a later UpdateData does not send them again.
                    DataSet.AcceptChanges();
                }
            }
            catch (Exception ext)
            {
                // Save errors are logged under the name UpdateData and then rethrown to the
                // caller.
                ExceptionManager.SaveLogError("UpdateData", ext);
                throw ext;
            }
            finally
            {
                GARRERIAMain.SetConnectionEncryption(false);
            }
        }
        #endregion
    }
}
