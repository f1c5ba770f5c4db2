/*
 * Holds a shift-plan grid for one time-work type. Each grid row belongs to an employee and has
 * day-of-month columns, and the grid is backed by a temporary shift-plan table. LoadOtherDm fills
 * shared lookup tables in the DataSet, above all the shift table keyed by Shift_Column_Name, which
 * Count_Shift, Import_Hr_Shift_Plan and LoadFields read. LoadData checks the period lock, builds a
 * holiday set and fills the grid through a stored procedure. Imports and copies end in UpdateData,
 * which sends added and modified rows as one table-valued parameter and accepts changes only when
 * the procedure reports no error. Day_Start, Day_End and TimeWorkTypeId should be set before
 * loading or saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DbParameter = System.Data.Common.DbParameter;
using GARRERIA.HRMBusiness.PR;
using System.Linq;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan_V4_Tmp : ObjectBase
    {
        #region ConditionData
        public bool show_reason = false;
        /// <summary>
        /// Dates between Day_Start and Day_End that have a holiday row, stored as yyyy-MM-dd text
        /// as both key and value. LoadData builds it once, and it stays null until then, in which
        /// case IsHoliday answers false.
        /// </summary>
        private Hashtable hashHoliday = null;
        #region khai báo cột hiển thị lý do
        /// <summary>
        /// Localized status texts set in the constructor. ADDNEW_CHANGE_ is also the name of the
        /// status column that LoadEmptyData creates, LoadFields registers and Import_Hr_Shift_Plan
        /// writes MODIFI_ or NO_CHANGE_ into.
        /// </summary>
        string ADDNEW_CHANGE_;
        string NO_CHANGE_;
        string NOT_FOUND_;
        string MODIFI_;
        #endregion
        private DateTime _day_End;
        private DateTime _day_Start;
        private DateTime _day_Work;
        /// <summary>
        /// Lock flag for the period. Check_LockData overwrites it on every call, so it reflects the
        /// last date checked.
        /// </summary>
        private bool is_lock;
        /// <summary>
        /// When true, LoadData uses the per-day procedure and passes Day_Work.
        /// </summary>
        private bool isLoadWithDay;
        private string _shift_Id;
        /// <summary>
        /// Comma-separated employee codes that UpdateData appends to for each row it sends.
        /// </summary>
        private string _ListEmployeeEdit;
        private string _TimeWorkTypeId;
        #endregion

        #region constructor
        public Hr_Shift_Plan_V4_Tmp(GARRERIAMain ftsmain, bool isempty, string tw_type)
            : base(ftsmain, UID.HR_SHIFT_PLAN)
        {
            // Stored before LoadData runs, because the load procedure takes it as a parameter.
            TimeWorkTypeId = tw_type;
            
                // Replaces the shift-plan form id inside the base form name with the time-work
                // type, so each type gets its own form name.
                FormName = FormName.Replace(UID.HR_SHIFT_PLAN, tw_type);

            // These texts must be set before LoadFields runs, because it adds a field named by
            // ADDNEW_CHANGE_.
            ADDNEW_CHANGE_ = (GARRERIAMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.ADD_NEW, "( Đã thêm mới )"));
            NO_CHANGE_ = GARRERIAMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.NO_CHANGE, "( Không thay đổi )");
            NOT_FOUND_ = (GARRERIAMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.NOT_FOUND, "( Không tìm thấy )"));
            MODIFI_ = (GARRERIAMain.ResourceManager.GetLocalizedText(Hr_List_Status_Import.MODIFI, "( Đã sửa )"));
            
            // With isempty the grid is not loaded, but LoadFields still runs.
            if (!isempty)
                LoadData();
            LoadFields();

        }

        #endregion

        #region public properities
        /// <summary>
        /// Last day of the period. LoadData walks holidays up to it, and Count_Shift uses its
        /// day-of-month as the last column counted.
        /// </summary>
        public DateTime Day_End
        {
            get
            {
                return _day_End;
            }
            set
            {
                _day_End = value;
            }
        }
        /// <summary>
        /// First day of the period. It is the date every lock check uses, the year LoadData fetches
        /// holidays for, and the first day-of-month Count_Shift counts.
        /// </summary>
        public DateTime Day_Start
        {
            get
            {
                return _day_Start;
            }
            set
            {
                _day_Start = value;
            }
        }
        /// <summary>
        /// Sent to the database only when IsLoadWithDay is true.
        /// </summary>
        public DateTime Day_Work
        {
            get
            {
                return _day_Work;
            }
            set
            {
                _day_Work = value;
            }
        }
        /// <summary>
        /// Tình trạng khóa sổ
        /// </summary>
        public bool Is_lock
        {
            get { return is_lock; }
            set { is_lock = value; }
        }
        public Boolean IsLoadWithDay
        {
            get { return this.isLoadWithDay; }
            set { this.isLoadWithDay = value; }
        }
        public string Shift_Id
        {
            get
            {
                return _shift_Id;
            }
            set
            {
                _shift_Id = value;
            }
        }

        public string ListEmployeeEdit
        {
            get { return _ListEmployeeEdit; }
            set { _ListEmployeeEdit = value; }
        }

        /// <summary>
        /// Passed to the load and create procedures, stamped on rows that CopyData adds, and used
        /// as the fourth key value CopyData searches by.
        /// </summary>
        public string TimeWorkTypeId
        {
            get { return _TimeWorkTypeId; }
            set { _TimeWorkTypeId = value; }
        }


        #endregion

        #region LoadShiftPlan


        /// <summary>
        /// Asks Pr_Sa_Lock whether the shift-plan period containing start_date is closed and stores
        /// the answer in is_lock. Any exception counts as locked, so a failed check blocks saving
        /// rather than allowing it.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                return is_lock = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.HR_SHIFT_PLAN);
            }
            catch
            {
                return is_lock = true;
            }
        }

        /// <summary>
        /// Recomputes the per-shift totals in every grid row in two passes. First, every shift
        /// whose column name is also a grid column is reset to 0. Then each day cell holding a
        /// known shift adds 1 to that shift's column.
        /// </summary>
        public bool Count_Shift()
        {
            try
            {
                foreach (DataRow row in this.DataTable.Rows)
                {
                    foreach (DataRow row_Shift in this.DataSet.Tables[TABLE.Hr_Shift_V4].Rows)
                    {
                        if (this.DataTable.Columns.Contains(row_Shift[SHIFT_COLUMN_NAME].ToString()))
                        {
                            // Reset happens for all rows before any counting, so totals from an
                            // earlier run do not carry over.
                            row[row_Shift[SHIFT_COLUMN_NAME].ToString()] = 0;
                        }
                    }
                    row.EndEdit();
                }

                foreach (DataRow row in this.DataTable.Rows)
                {
                    // Only day-of-month numbers are used. For example, Day_Start on the 1st and
                    // Day_End on the 3rd with cells A, A and empty leave column A at 2. If
                    // Day_End.Day is smaller than Day_Start.Day, nothing is counted.
                    for (int i = Convert.ToInt32(this.Day_Start.Day); i <= Convert.ToInt32(this.Day_End.Day); i++)
                    {
                        if (!row[TimeWorkProperties.SHIFT_PREFIX + i.ToString()].ToString().Equals(string.Empty))
                        {
                            // Find searches by Shift_Column_Name, the key LoadOtherDm sets, so
                            // codes missing from the shift table are not counted. The increment
                            // expects the grid to have a column with that code's name.
                            if (this.DataSet.Tables[TABLE.Hr_Shift_V4].Rows.Find(row[TimeWorkProperties.SHIFT_PREFIX + i.ToString()].ToString()) != null)
                            {
                                row[row[TimeWorkProperties.SHIFT_PREFIX + i.ToString()].ToString()] = Convert.ToInt16(row[row[TimeWorkProperties.SHIFT_PREFIX + i.ToString()].ToString()]) + 1;
                                row.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Returns true whenever no exception occurred, so failures show up as exceptions
            // rather than false.
            return true;
        }

        /// <summary>
        /// Fills one employee row's day columns by replaying existing plan rows in order. Each
        /// source row's shift repeats cnt+1 times, and the first numDaySeleted repetitions are
        /// skipped. The remaining ones are written from date_start_select's day-of-month onward
        /// until the day count from date_start to date_end_select runs out.
        /// </summary>
        public DataRow Get_Period_Shift(DateTime date_start, DateTime date_start_select, DateTime date_end_select, string prOrg ,DataRow _row_Dm_Hr_Shift)
        {
            try
            {
                DataRow row_Dm_Hr_Shift = _row_Dm_Hr_Shift;
                string shift_start = string.Empty;
                // Reads plan rows of the given pay organization dated after date_start_select,
                // ordered by employee. The query has no employee filter, so rows of every employee
                // in that organization feed the sequence.
                string hh_Query = StringUtils.Concat(
                    "SELECT sp.*,S.shift_start FROM ", TABLE.Hr_Shift_Plan_V4, " sp",
                        " INNER JOIN ", TABLE.Hr_Shift_V4, " S ON S.shift_id=sp.shift_id",
                        " INNER JOIN ", TABLE.Dm_Ns_Pr_Employee_V4, " prEm ON prEm.employee_id=sp.employee_id",
                        " INNER JOIN ", TABLE.Dm_Ns_Hr_Employee_V4, " em ON em.employee_id=sp.employee_id",
                    " WHERE sp.day_work > @Day_Work",
                        " AND prEm.pr_organization_id =@main_v4_pr_organization_id ",
                        " ORDER BY sp.employee_id  ");

                DbCommand hh_DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(hh_Query);
                GARRERIAMain.DbMain.AddInParameter(hh_DbCommand, "Day_Work", DbType.DateTime, date_start_select);
                GARRERIAMain.DbMain.AddInParameter(hh_DbCommand, "main_v4_pr_organization_id", DbType.String, prOrg);

                DataTable tbl_Sou_Shift_Plan = GARRERIAMain.DbMain.LoadDataTable(hh_DbCommand, "Hr_Shift_Plan");
                //tinh so ngay lap ke hoach
                int numDay = date_end_select.Subtract(date_start).Days;
                // For example, date_start on the 1st, date_start_select on the 3rd and
                // date_end_select on the 10th give numDay 9, numDaySeleted 2 and a first written
                // day of 3.
                int numDaySeleted = date_start_select.Subtract(date_start).Days;
                /*so ngay can nhap ca*/
                int numDayNeedShfit = date_start_select.Day;
                string check_empty = string.Empty;
                // Every inner step lowers numDay, and the source rows are replayed again until it
                // drops below 1. With numDay 9, ten steps run: two are skipped and days 3 through
                // 10 receive shifts, leaving numDay at -1.
                while (numDay > 0 && tbl_Sou_Shift_Plan.Rows.Count > 0)
                {
                    foreach (DataRow hr_Shift in tbl_Sou_Shift_Plan.Rows)
                    {
                        // The bound is inclusive, so a cnt of 0 still uses the shift once.
                        for (int j = 0; j <= Convert.ToInt32(hr_Shift["cnt"]); j++)
                        {
                            if (numDay < 0)
                                break;

                            if (numDaySeleted <= 0)
                            {
                                row_Dm_Hr_Shift[TimeWorkProperties.SHIFT_PREFIX + numDayNeedShfit] = hr_Shift[SHIFT_COLUMN_NAME].ToString();
                                // Remembers the first shift actually written, which the loop below
                                // uses to fill days left empty.
                                if (check_empty.Equals(string.Empty))
                                {
                                    
                                    check_empty = hr_Shift[SHIFT_COLUMN_NAME].ToString();
                                   
                                }
                                numDayNeedShfit = numDayNeedShfit + 1;
                            }
                            else
                                numDaySeleted = numDaySeleted - 1;

                            numDay = numDay - 1;
                        }

                    }

                }

                // Every day column from 1 to 31 that is still empty gets that first shift, or an
                // empty string if nothing was written. The row needs all 31 day columns for the
                // indexer not to throw.
                for (int k = 1; k <= 31; k++)
                {
                    if (row_Dm_Hr_Shift[TimeWorkProperties.SHIFT_PREFIX + k].ToString().Equals(string.Empty))
                    {
                        row_Dm_Hr_Shift[TimeWorkProperties.SHIFT_PREFIX + k] = check_empty;
                    }
                }

                // Commits the edits on the row and returns the same row object that was passed in.
                row_Dm_Hr_Shift.EndEdit();
                return row_Dm_Hr_Shift;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies shift codes from an imported table into matching grid rows, then saves through
        /// UpdateData. The third source column's name marks the employee column. Each source day
        /// column is expected to be named as a grid day column followed by that name; for example,
        /// with an employee column named X, source column Day_5X feeds grid column Day_5.
        /// </summary>
        public bool Import_Hr_Shift_Plan(DataTable tbl_sou)
        {
            string EmCode = "em_code";
            string EmployeeId = tbl_sou.Columns[2].ToString();

            DateTime _tempDate = this.Day_Start;

            // A locked period is refused with false before anything changes.
            if (Check_LockData(this.Day_Start))
            {
                return false;
            }

            foreach (DataRow rowS in tbl_sou.Rows)
            {
                // Skips rows with no employee value: null, DBNull or blank after trimming.
                if (rowS.RowState != DataRowState.Deleted && rowS != null)
                {
                    if (rowS[EmployeeId] != null)
                    {
                        if (rowS[EmployeeId] != System.DBNull.Value)
                        {
                            if (rowS[EmployeeId].ToString().Trim().Length >= 1)
                            {
                                foreach (DataRow rowT in this.DataTable.Rows)
                                {
                                    // Compares the trimmed source value with the grid's em_code
                                    // text, and updates each matching grid row.
                                    if (rowS[EmployeeId].ToString().Trim().Equals(rowT[EmCode].ToString()))
                                    {
                                        foreach (DataColumn columnT in this.DataTable.Columns)
                                        {
                                            try
                                            {
                                                // Only grid columns whose name contains Day_ take
                                                // imported values. Other columns, such as totals and
                                                // status, are left alone.
                                                if (columnT.ColumnName.IndexOf("Day_") >= 0)
                                                {
                                                    int columnT_length = columnT.ColumnName.Length;
                                                    foreach (DataColumn columnS in tbl_sou.Columns)
                                                    {
                                                        if (columnS.ColumnName.IndexOf(EmployeeId) > -1)
                                                        {
                                                            // The part of the source column name before the
                                                            // employee column's name must equal the whole grid
                                                            // column name.
                                                            if (String.Equals(columnS.ColumnName.Substring(0, columnS.ColumnName.IndexOf(EmployeeId)), columnT.ColumnName.Substring(0, columnT_length)))
                                                            {

                                                                if (rowS[columnS.ColumnName] != null)
                                                                {
                                                                    if (rowS[columnS.ColumnName] != System.DBNull.Value)
                                                                    {
                                                                        if (rowS[columnS.ColumnName].ToString().Trim().Length > 0)
                                                                        {
                                                                            // Codes are checked against the shift table by
                                                                            // Shift_Column_Name. A known code is stored
                                                                            // upper-cased, and an unknown one clears the cell. A
                                                                            // null, DBNull or blank source cell leaves the grid
                                                                            // value as it was.
                                                                            if (this.DataSet.Tables[TABLE.Hr_Shift_V4].Rows.Find(rowS[columnS.ColumnName].ToString().Trim()) != null)
                                                                            {
                                                                                rowT[columnT.ColumnName] = rowS[columnS.ColumnName].ToString().Trim().ToUpper();
                                                                            }
                                                                            else
                                                                                rowT[columnT.ColumnName] = "";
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
                                                throw (ex);
                                            }
                                        }

                                        // Writes the import status into the column named by
                                        // ADDNEW_CHANGE_. A row the import modified gets MODIFI_,
                                        // an unchanged row gets NO_CHANGE_, and rows in other
                                        // states such as Added get neither.
                                        if (rowT.RowState == DataRowState.Modified)
                                        {
                                            rowT[ADDNEW_CHANGE_] = MODIFI_;
                                            rowT.EndEdit();
                                        }

                                        if (rowT.RowState == DataRowState.Unchanged)
                                        {
                                            rowT[ADDNEW_CHANGE_] = NO_CHANGE_;
                                            rowT.EndEdit();
                                        }
                                        rowT.EndEdit();
                                    }

                                }
                            }
                        }
                    }
                }
            }
         
            // Saves every added or modified grid row, not only imported ones. UpdateData checks
            // the lock again and returns quietly if locked, and this method still returns true.
            this.UpdateData();
            return true;
        }

        /// <summary>
        /// Looks the date up by its yyyy-MM-dd text, so the time of day is ignored. Dates outside
        /// the period LoadData covered report false.
        /// </summary>
        public bool IsHoliday(DateTime date_holiday)
        {

            if (this.hashHoliday != null)
            {
                if (this.hashHoliday.ContainsKey(date_holiday.ToString("yyyy-MM-dd")))
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Load dữ liệu
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // Refreshes Is_lock for Day_Start. The load still runs when the period is locked;
                // only saving is blocked.
                if (Check_LockData(this.Day_Start))
                {
                    Is_lock = true;
                }
                else
                {
                    Is_lock = false;
                }
                
                string Query_Holiday = string.Empty;
                // Holidays are fetched only if the DataSet lacks the holiday table, and only for
                // Day_Start's year. Later calls with another period keep the table and hashHoliday
                // as first built, and a period running past 31 December finds no holidays in the
                // next year.
                if (this.DataSet.Tables.IndexOf(TABLE.Hr_Holiday) < 0)
                {
                    // Load chi tiet ngay nghi
                    Query_Holiday = StringUtils.Concat(
                    " SELECT [Holiday_Date],[Holiday_Name],[Holiday_Id], [Holiday_Coefficient] FROM ", TABLE.Hr_Holiday,
                    " WHERE year([Holiday_Date])=@year");
                    DbCommand dbCommandHoliday = GARRERIAMain.DbMain.GetSqlStringCommand(Query_Holiday);
                    GARRERIAMain.DbMain.AddInParameter(dbCommandHoliday, "year", DbType.Int32, Day_Start.Year);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommandHoliday, this.DataSet, TABLE.Hr_Holiday);

                    if (this.hashHoliday == null)
                    {
                        this.hashHoliday = new Hashtable();
                        // When Day_End is before Day_Start, the set stays empty and IsHoliday
                        // answers false for every date.
                        if (Day_End.CompareTo(Day_Start) >= 0)
                        {
                            DateTime date_temp = new DateTime(Day_Start.Year, Day_Start.Month, Day_Start.Day);
                            DataView dataview = new DataView(this.DataSet.Tables[TABLE.Hr_Holiday]);
                            while (Day_End.CompareTo(date_temp) >= 0)
                            {
                                // The date is tested before it is advanced, so the first date
                                // checked is Day_Start and the last is Day_End.
                                if (!this.hashHoliday.ContainsKey(date_temp.ToString("yyyy-MM-dd")))
                                {
                                    // Selects holiday rows that fall on date_temp, comparing
                                    // against the date written as yyyy-MM-dd text in the filter.
                                    dataview.RowFilter = StringUtils.Concat("Holiday_Date>='", date_temp.ToString("yyyy-MM-dd"),
                                        "' AND Holiday_Date<='", date_temp.ToString("yyyy-MM-dd"),
                                        "'");
                                    if (dataview.Count > 0)
                                        this.hashHoliday.Add(date_temp.ToString("yyyy-MM-dd"), date_temp.ToString("yyyy-MM-dd"));

                                }
                                date_temp = date_temp.AddDays(1);

                            }
                        }

                    }
                }
            

                // Clears existing rows so the fill replaces the grid rather than adding to it.
                if (DataTable != null)
                    DataTable.Clear();

                string Query = string.Empty;

                Query = StringUtils.Concat("usp_Get_List_ShiftPlan_V4_TMP");

                // The per-day procedure is chosen when IsLoadWithDay is set, and only that one
                // gets the Day_Work parameter.
                if (this.IsLoadWithDay)
                    Query = StringUtils.Concat("usp_Get_List_ShiftPlan_V4_WithDay_TMP");

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Query);
                dbCommand.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "CompanyID", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "List_Pr_OrganizationID", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
                if (this.IsLoadWithDay)
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_Work", DbType.DateTime, this.Day_Work);
                }
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "time_work_type_id_1", DbType.String, TimeWorkTypeId);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_Start", DbType.DateTime, this.Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_End", DbType.DateTime, this.Day_End);
                GARRERIAMain.DbMain.AddOutParameter(dbCommand, "@ERROR", DbType.String, 50);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

                // The procedure reports failure through @ERROR. Any non-empty text is raised as an
                // exception after the fill has already run.
                String m_ERROR = dbCommand.Parameters["@ERROR"].Value.ToString();
                if (StringUtils.Equals(m_ERROR, string.Empty) == false)
                    throw (new Exception(StringUtils.Concat("Error : ", m_ERROR)));

                DataTable = DataSet.Tables[TableName];
                // Grid rows are keyed by employee code only. CopyData later replaces this with a
                // four-column key.
                this.DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[EmCode] };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Load bảng rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // Loads the shift lookup first, because a column is added for each shift.
            LoadOtherDm();
            String FullName = TableName;
            foreach (DataRow rDm_Shift in DataSet.Tables[TABLE.Hr_Shift_V4].Rows)
            {
                // Appends one null nvarchar(50) column per shift, named by its Shift_Column_Name,
                // to hold per-shift counts. For example, shifts A and B add columns A and B.
                FullName = StringUtils.SqlConcat(FullName, "cast(null as nvarchar(50)) '", rDm_Shift[SHIFT_COLUMN_NAME].ToString(), "',");
            }
            // Adds the CheDo and EmCode_PragmaImport text columns and a status column named by the
            // ADDNEW_CHANGE_ text, matching the fields LoadFields excludes.
            FullName = StringUtils.Concat(FullName, "cast( '' as nvarchar(255)) CheDo,cast('' as nvarchar(25)) EmCode_PragmaImport,cast('' as nvarchar(25)) " + ADDNEW_CHANGE_);
            DbCommand dbCommand;
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(FullName);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Keyed by employee code, start day, end day and time-work type, the same key CopyData
            // searches by.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[EmCode], DataTable.Columns[DayStart], DataTable.Columns[DayEnd], DataTable.Columns[TimeWorkType] };
        }


        public void GetUsp_CreateHrShiftPlan(ref string msg)
        {
            try
            {
                DbCommand HR_Data = GARRERIAMain.DbMain.GetSqlStringCommand("usp_CreateHrShiftPlan_V4_Tmp");
                HR_Data.CommandType = CommandType.StoredProcedure;

                GARRERIAMain.DbMain.AddInParameter(HR_Data, "CompanyID", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(HR_Data, "List_Pr_OrganizationID", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID );
                GARRERIAMain.DbMain.AddInParameter(HR_Data, "Day_Start", DbType.DateTime, this.Day_Start);
                GARRERIAMain.DbMain.AddInParameter(HR_Data, "Day_End", DbType.DateTime, this.Day_End);
                GARRERIAMain.DbMain.AddInParameter(HR_Data, "@UserID", DbType.String, GARRERIAMain.UserInfo.UserID);
                GARRERIAMain.DbMain.AddInParameter(HR_Data, "time_work_type_id_1", DbType.String, this.TimeWorkTypeId);
                // Passes the Local_network value from UserInfo, whereas UpdateData builds its own
                // audit text.
                GARRERIAMain.DbMain.AddInParameter(HR_Data, "@MainLan_ID", DbType.String, this.GARRERIAMain.UserInfo.Local_network);
                
                GARRERIAMain.DbMain.AddOutParameter(HR_Data, "@ERROR", DbType.String, 50);
                int res = GARRERIAMain.DbMain.ExecuteNonQuery(HR_Data);
                msg = HR_Data.Parameters["@ERROR"].Value.ToString();

                if (StringUtils.Equals(msg, string.Empty) == false)
                {
                    throw (new Exception(StringUtils.Concat("Error : ", msg)));
                }

            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
        }

        /// <summary>
        /// Tự động load config file
        /// </summary>
        public override void LoadFields()
        {
            //FieldManager
            FieldCollection = new List<FieldInfo>();
            // Registers the fixed plan fields with their database types, before any
            // shift-dependent fields.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TDMInfoField.GUID, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.EmployeeId, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.DayWork, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.ShiftId, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.Status, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.PrOrganizationId, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.UserId, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.MntDate, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.OrgEmployeeId, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.Local_Network, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.WorkdayDays, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.WorkSaturday, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.WorkHoliday, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.UserName, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.InOut, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.InOutShift, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.CreateDate, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.ModifiDate, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ConstantTableField.TMKHrShiftPlan.Time_work_type, DbType.String, true));

            //them trường có mã repeat
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TIME_LONG_REPEAT_CD, DbType.String, true));

            String ExcludedField = string.Empty;
            // Each shift adds a field named by its column name and joins the excluded list. For
            // example, shifts A and B with status text S give ExcludedFieldList
            // "A,B,CheDo,EmCode_PragmaImport,S", with no trailing comma.
            foreach (DataRow rowField in this.DataSet.Tables[TABLE.Hr_Shift_V4].Rows)
            {
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, rowField[SHIFT_COLUMN_NAME].ToString(), DbType.String, true));
                ExcludedField = StringUtils.Concat(ExcludedField, rowField[SHIFT_COLUMN_NAME].ToString(), ",");
            }
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheDo", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmCode_PragmaImport", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ADDNEW_CHANGE_, DbType.String, true));
            ExcludedField = StringUtils.Concat(ExcludedField, "CheDo,EmCode_PragmaImport,", ADDNEW_CHANGE_);
            this.ExcludedFieldList = ExcludedField;
        }

        /// <summary>
        /// Load bảng danh mục khác
        /// </summary>
        public override void LoadOtherDm()
        {
            string Query;
            // Each lookup loads only if its table is missing, so repeated calls reuse what is
            // already in the DataSet. RefreshDm reloads them unconditionally.
            if (this.DataSet.Tables.IndexOf(TABLE.Hr_Shift_V4) < 0)
            {
                // Load ca lam
                Query = StringUtils.Concat(
                    "SELECT [Shift_Id], [Shift_Name], [Shift_Code], [Shift_Color], [Shift_FirstHalf], [Shift_SecondHalf], [Shift_Type],[Shift_Start]",
                    ", [Shift_Column_Name], [Shift_Column_Code],", SHIFT_GIO_VAO, ",", SHIFT_GIO_RA, ",", LONG_SHIFT_TIME, ",", FULL_SHIFT_GIO_VAO, ",[Active_Status], [Time_Work_Type]",
                    " FROM " + TABLE.Hr_Shift_V4);
                DbCommand command_Hr_Shift_V4 = GARRERIAMain.DbMain.GetSqlStringCommand(Query);
                GARRERIAMain.DbMain.LoadDataSet(command_Hr_Shift_V4, this.DataSet, TABLE.Hr_Shift_V4);
                // Keying by Shift_Column_Name is what lets Rows.Find in Count_Shift and
                // Import_Hr_Shift_Plan look shifts up by a grid cell's code.
                DataSet.Tables[TABLE.Hr_Shift_V4].PrimaryKey = new DataColumn[] { DataSet.Tables[TABLE.Hr_Shift_V4].Columns["Shift_Column_Name"] };

                // WHERE 1=0 returns no rows, so the common table gets the shift columns as an
                // empty schema with the same key.
                Query = StringUtils.Concat(
                    "SELECT ", SHIFT_ID, ',', SHIFT_NAME, ',', SHIFT_CODE, ',', SHIFT_COLOR, ",", SHIFT_FIRSTHALF, ",", SHIFT_SECONDHALF, ",", SHIFT_TYPE, ",", SHIFT_START, ",",
                    SHIFT_COLUMN_NAME, ",", SHIFT_COLUMN_CODE, ",", SHIFT_GIO_VAO, ",", SHIFT_GIO_RA, ",", LONG_SHIFT_TIME, ",", FULL_SHIFT_GIO_VAO, ",", ACTIVE_STATUS, ",TIME_WORK_TYPE FROM ", TABLE.Hr_Shift_V4,
                    " WHERE 1=0"
                    );
                DbCommand command_Hr_Shift_V4_CL = GARRERIAMain.DbMain.GetSqlStringCommand(Query);
                GARRERIAMain.DbMain.LoadDataSet(command_Hr_Shift_V4_CL, this.DataSet, TABLE.Hr_Shift_V4_Common);
                DataSet.Tables[TABLE.Hr_Shift_V4_Common].PrimaryKey = new DataColumn[] { DataSet.Tables[TABLE.Hr_Shift_V4_Common].Columns["Shift_Column_Name"] };
            }

            if (this.DataSet.Tables.IndexOf(TABLE.Dm_Ns_Pr_Employee_V4) < 0)
            {
                // The organization-table loader adds the employee table to the DataSet, which is
                // then keyed by employee code.
                DataTable tblEmployee_temp = GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, Dm_Ns_Employee_Data_Type.EMP_WORK_MAINLINE);
                DataTable tblEmployee = this.DataSet.Tables[TABLE.Dm_Ns_Pr_Employee_V4];
                tblEmployee.PrimaryKey = new DataColumn[] { this.DataSet.Tables[TABLE.Dm_Ns_Pr_Employee_V4].Columns[EmCode] };
            }

            // When NoDanhmuc is set, shift types, locations and organizations are not loaded.
            if (!NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(TABLE.Hr_Shift_Type) < 0)
                {
                    // Load loai ca
                    DataTable tblShiftType_temp = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, TABLE.Hr_Shift_Type, ConstantTableProperties.SecurityMainLan);
                }

                if (this.DataSet.Tables.IndexOf(TABLE.Dm_Hr_location_v4) < 0)
                {
                    DataTable tbl_Dm_Hr_location = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, TABLE.Dm_Hr_location_v4, TABLE.Hr_Location);
                    DataTable tbl_location = this.DataSet.Tables[TABLE.Dm_Hr_location_v4];
                    DataColumn[] arLocationKey = new DataColumn[] { this.DataSet.Tables[TABLE.Dm_Hr_location_v4].Columns["Location_id"] };
                    tbl_location.PrimaryKey = arLocationKey;

                }

                if (this.DataSet.Tables.IndexOf(TABLE.Dm_Pr_Organization) < 0)
                {
                    // Load Boâm
                    if (GARRERIAMain.TablePr_Hr_Organization != null)
                    {
                        this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                    }
                    else
                    {
                        string[] arQuery = { "List_Pr_OrganizationID = '", this.GetPrOrganizationFilter(),
                                                   "' UNION List_Organization_ID = '", this.GetOrganizationFilter(),
                                                   "'",
                            };
                        string Query_Pr_Organization = StringUtils.Concat(arQuery);
                        DataTable tblPr_Organization_temp = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.Dm_Pr_Organization, ConstantTableProperties.SecurityMainLan, Query_Pr_Organization);
                    }

                }
            }
        }

        /// <summary>
        /// Reloads the same lookups as LoadOtherDm without checking whether they already exist,
        /// ignores NoDanhmuc, and sets their keys again.
        /// </summary>
        public override void RefreshDm()
        {
            DbCommand dbCommand;
            string Query;
            // Load ca lam
            Query = StringUtils.Concat(
                "SELECT [Shift_Id], [Shift_Name], [Shift_Code], [Shift_Color], [Shift_FirstHalf], [Shift_SecondHalf], [Shift_Type],[Shift_Start]",
                ", [Shift_Column_Name], [Shift_Column_Code],", SHIFT_GIO_VAO, ",", SHIFT_GIO_RA, ",", LONG_SHIFT_TIME, ",", FULL_SHIFT_GIO_VAO, ",[Active_Status], [Time_Work_Type]",
                " FROM " + TABLE.Hr_Shift_V4);
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Query);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TABLE.Hr_Shift_V4);
            DataTable tblHr_Shift = this.DataSet.Tables[TABLE.Hr_Shift_V4];
            tblHr_Shift.PrimaryKey = new DataColumn[] { this.DataSet.Tables[TABLE.Hr_Shift_V4].Columns["Shift_Column_Name"] };

            Query = StringUtils.Concat(
                "SELECT ", SHIFT_ID, ',', SHIFT_NAME, ',', SHIFT_CODE, ',', SHIFT_COLOR, ",", SHIFT_FIRSTHALF, ",", SHIFT_SECONDHALF, ",", SHIFT_TYPE, ",", SHIFT_START, ",",
                SHIFT_COLUMN_NAME, ",", SHIFT_COLUMN_CODE, ",", SHIFT_GIO_VAO, ",", SHIFT_GIO_RA, ",", LONG_SHIFT_TIME, ",", FULL_SHIFT_GIO_VAO, ",", ACTIVE_STATUS, ",TIME_WORK_TYPE FROM ", TABLE.Hr_Shift_V4,
                " WHERE 1=0"
                );
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Query);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TABLE.Hr_Shift_V4_Common);
            DataTable tblHr_Shift_Common = this.DataSet.Tables[TABLE.Hr_Shift_V4_Common];
            tblHr_Shift_Common.PrimaryKey = new DataColumn[] { this.DataSet.Tables[TABLE.Hr_Shift_V4_Common].Columns["Shift_Column_Name"] };

            System.Data.DataTable tblHr_Shift_Type = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, TABLE.Hr_Shift_Type, ConstantTableProperties.SecurityMainLan);

            System.Data.DataTable tbl_Dm_Hr_location = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, TABLE.Dm_Hr_location_v4, TABLE.Hr_Location);
            System.Data.DataTable tblLocation = this.DataSet.Tables[TABLE.Dm_Hr_location_v4];
            System.Data.DataColumn[] arLocationKey = new System.Data.DataColumn[] { this.DataSet.Tables[TABLE.Dm_Hr_location_v4].Columns["Location_id"] };
            tblLocation.PrimaryKey = arLocationKey;

            // Load Boâm
            if (GARRERIAMain.TablePr_Hr_Organization != null)
            {
                // With a main-object organization table, a copy is added only if the DataSet lacks
                // one, and the method returns there. In that case the organization lookup is not
                // reloaded.
                if (!this.DataSet.Tables.Contains(GARRERIAMain.TablePr_Hr_Organization.TableName))
                    this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                return;
            }

            string[] arQuery = { "List_Pr_OrganizationID = '", this.GetPrOrganizationFilter(),
                                       "' UNION List_Organization_ID = '", this.GetOrganizationFilter(),
                                       "'",
                };
            string Query_Pr_Organization = StringUtils.Concat(arQuery);
            DataTable tblPr_Organization_temp = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TABLE.Dm_Pr_Organization, ConstantTableProperties.SecurityMainLan, Query_Pr_Organization);
        }

        #endregion

        #region public method

        /// <summary>
        /// Check right
        /// </summary>
        public override void SetRole()
        {
            // The new security model uses the CRUD function id and the older one uses the function
            // id. UpdateData passes both to CheckSecurity.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_SHIFT_PLAN;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_SHIFT_PLAN;
            }
        }

        /// <summary>
        /// Update dữ liệu
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                // The edit right is checked first, so a security failure propagates before any
                // lock check or write.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.EditAction);
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }

            // A locked period returns without saving and without raising an error. Callers cannot
            // tell this apart from a save with no changes.
            if (Check_LockData(this.Day_Start))
            {
                return;
            }

            // Pending edits are committed and business rules checked before rows are collected.
            EndEdit();
            this.CheckBusinessRules();
            // Builds the audit text "<user>;Office;<ip>;Office;<machine>". Text longer than 250
            // characters is cut to its first 251.
            string m_Local_Network = StringUtils.Concat(GARRERIAMain.UserInfo.UserID, ";", "Office;");
            m_Local_Network = StringUtils.Concat(m_Local_Network, GARRERIAMain.UserInfo.ClientIP, ";", "Office", ";", GARRERIAMain.UserInfo.ClientMachineName);
            m_Local_Network = (m_Local_Network.Length > 250) ? m_Local_Network.Substring(0, 251) : m_Local_Network;
            // Server time, not client time, stamps modifi_date on every row sent.
            DateTime curDate = Functions.GetDateTimeServer(GARRERIAMain);
            // Bat dau cap nhat du lieu 
            string kentQuery = "Select * from [dbo].[Hr_Shift_Plan_V4_Tmp] where 1 = 0";
            DbCommand kentQueryCommand = GARRERIAMain.DbMain.GetSqlStringCommand(kentQuery);
            // An empty table shaped like the database table. Its columns drive the copy, so each
            // of them must exist in the grid or the row indexer throws.
            DataTable kentSynTable = GARRERIAMain.DbMain.LoadDataTable(kentQueryCommand, TableName);

            foreach (DataRow row in DataTable.Rows)
            {
                // Only added and modified rows are sent; deleted and unchanged rows are not.
                if (row.RowState == DataRowState.Modified || row.RowState == DataRowState.Added)
                {
                    // ListEmployeeEdit is appended to and never cleared here, so codes from
                    // earlier saves stay in it.
                    ListEmployeeEdit = StringUtils.Concat(ListEmployeeEdit, StringUtils.Equals(ListEmployeeEdit, string.Empty) ? row[EmCode].ToString() : StringUtils.Concat(",", row[EmCode].ToString()));
                    DataRow kentRow = kentSynTable.NewRow();
                    foreach (DataColumn col in kentSynTable.Columns)
                    {
                        kentRow[col.ColumnName] = row[col.ColumnName];
                        // After the generic copy, the user id, modification time and audit text
                        // are replaced with current values.
                        switch(col.ColumnName){
                            case "UserId": kentRow[col.ColumnName] = GARRERIAMain.UserInfo.UserID;
                                break;
                            case "modifi_date": kentRow[col.ColumnName] = curDate;
                                break;
                            case "Local_Network": kentRow[col.ColumnName] = m_Local_Network;
                                break;
                            default:
                                break;
                        }
                    }
                    kentRow.EndEdit();
                    kentSynTable.Rows.Add(kentRow);
                }
            }

            try
            {
                // Nothing is sent, and no changes are accepted, when no row was added or modified.
                if (kentSynTable.Rows.Count > 0)
                {
                    // Connection encryption is switched on for this call, and the finally block
                    // switches it off whether the call succeeds or fails.
                    GARRERIAMain.SetConnectionEncryption(true);
                    string kentQuer = "usp_UpdateHrShiftPlan_V4_Tmp";
                    DbCommand kent_DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(kentQuer);

                    kent_DbCommand.CommandType = CommandType.StoredProcedure;

                    // The whole batch goes as one structured parameter, so the procedure receives
                    // all changed rows in a single call.
                    int param = kent_DbCommand.Parameters.Add(new SqlParameter("@Hr_Shift_Plan_Type", kentSynTable) { SqlDbType = SqlDbType.Structured }); 
                    
                    GARRERIAMain.DbMain.AddOutParameter(kent_DbCommand, "@ERROR", DbType.String, 50);
                    int res = GARRERIAMain.DbMain.ExecuteNonQuery(kent_DbCommand);

                    string msg = kent_DbCommand.Parameters["@ERROR"].Value.ToString();

                    // A non-empty @ERROR is raised, logged and rethrown. AcceptChanges is then
                    // skipped, so row states stay as they were for another attempt.
                    if (StringUtils.Equals(msg, string.Empty) == false)
                    {
                        throw (new Exception(StringUtils.Concat("Error : ", msg)));
                    }

                    //Xác nhận dữ liệu sau khi update
                    DataSet.AcceptChanges();
                }
            }
            catch (Exception ex)
            {

                ExceptionManager.SaveLogError("Hr_Shift_Plan_V4_UpdateData", ex);
                throw ex;
            }
            finally
            {
                GARRERIAMain.SetConnectionEncryption(false);
            }
        }
        /// <summary>
        /// Copy plan
        /// </summary>
        /// <param name="dayStart"></param>
        /// <param name="dayEnd"></param>
        /// <returns></returns>
        public bool CopyData(DateTime dayStart, DateTime dayEnd)
        {
            try
            {
                // The copy procedure returns plan rows for the given period. Text in @ERROR aborts
                // before the grid is touched.
                string Query = "usp_CopyShiftPlan";
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Query);
                dbCommand.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "CompanyID", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "List_Pr_OrganizationID", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_Start", DbType.DateTime, dayStart);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_End", DbType.DateTime, dayEnd);
                GARRERIAMain.DbMain.AddOutParameter(dbCommand, "@ERROR", DbType.String, 50);
                DataTable dataShiftPlanInsert = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Hr_Plan");

                String m_ERROR = dbCommand.Parameters["@ERROR"].Value.ToString();
                if (StringUtils.Equals(m_ERROR, string.Empty) == false)
                    throw (new Exception(StringUtils.Concat("Error : ", m_ERROR)));
                DataRow newDataRow;
                // Re-keys the grid on employee code, start day, end day and time-work type so each
                // returned row can be matched to an existing plan row.
                this.DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[EmCode], DataTable.Columns[DayStart], DataTable.Columns[DayEnd], DataTable.Columns[TimeWorkType] };
                foreach (DataRow row in dataShiftPlanInsert.Rows)
                {
                    // The lookup uses the returned row's own start and end days together with this
                    // object's type.
                    newDataRow = DataTable.Rows.Find(new object[] { row[EmCode].ToString(), Convert.ToDateTime(row[DayStart]), Convert.ToDateTime(row[DayEnd].ToString()), this.TimeWorkTypeId });
                    if (newDataRow == null)
                    {

                        // The GUID already on the new row is kept aside because the column copy
                        // would overwrite it, then put back.
                        DataRow row_New = this.AddNew();
                        Guid Plan_GUID = (Guid)row_New[GUID];
                        foreach (DataColumn coppled in dataShiftPlanInsert.Columns)
                        {
                            row_New[coppled.ColumnName] = row[coppled.ColumnName];
                        }

                        row_New[GUID] = Plan_GUID;
                        // The new row is assigned to the requested period and this object's type,
                        // with both timestamps set to local time.
                        row_New[DayStart] = dayStart;
                        row_New[DayEnd] = dayEnd;

                        row_New[CreateDate] = DateTime.Now;
                        row_New[ModifiDate] = DateTime.Now;

                        row_New[TimeWorkType] = TimeWorkTypeId;
                        row_New.EndEdit();
                    }
                    else
                    {
                        // An existing row takes every returned column except CreateDate, so its
                        // creation time is kept, and its ModifiDate is reset.
                        foreach (DataColumn coppled in dataShiftPlanInsert.Columns)
                        {
                            if (StringUtils.Equals(coppled.ColumnName, CreateDate) == false)
                            {
                                newDataRow[coppled.ColumnName] = row[coppled.ColumnName];
                            }
                        }
                        newDataRow[ModifiDate] = DateTime.Now;
                    }

                }
                // Saves through UpdateData, so a missing right throws there and a locked period
                // skips the save. True is returned whenever no exception was thrown.
                this.UpdateData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        #endregion
    }
}
