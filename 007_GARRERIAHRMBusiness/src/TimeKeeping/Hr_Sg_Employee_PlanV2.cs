/*
 * Lets a user edit a shift plan for each employee and each day as a grid. Stored plan rows, one
 * per employee and day, are loaded into DataTable and pivoted into DataTableTmp. DataTableTmp
 * holds one row per employee, with a column Hr_CA_SHIFT_n for the n-th day counted from Start_day.
 * UpdateData turns added or modified grid rows back into one row per non-blank day, can check them
 * against lock-day details, and sends them to a stored procedure as table-valued parameters. The
 * Start_day to End_day range drives every query and the day numbering, so set it before LoadData,
 * RefreshDm or UpdateData. LoadOtherDm must have filled the lookup tables before
 * CreateDataTableExcel or Import_Hr_Shift_Plan run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Kế hoạch lịch làm việc thuần khiết
    /// </summary>
    public class Hr_Sg_Employee_PlanV2 : ObjectBase
    {
        #region Declaration
        /// <summary>
        /// The grid the user edits: one row per employee, keyed by Pr_Employee_ID, with one
        /// Hr_CA_SHIFT_n column per day of the range. It lives inside DataSet under TableNameTmp.
        /// UpdateData reads only this table, not DataTable, when it saves.
        /// </summary>
        public DataTable DataTableTmp = null;
        #endregion
        #region Contructor

        /// <summary>
        /// Keys are dates written as yyyy-MM-dd, which is how IsHoliday looks them up; while this
        /// is null, IsHoliday returns false for every date.
        /// </summary>
        private Hashtable _HolidayCollection = null;
        /// <summary>
        /// Written by Check_LockData on every call, so LoadData and UpdateData both refresh it as a
        /// side effect.
        /// </summary>
        private bool _Is_lock = false;
        /// <summary>
        /// Chooses the pivot in LoadData. False builds the grid only from stored plan rows. True
        /// also reloads Hr_Employee_Plan_Detail and adds a row for every employee listed there.
        /// </summary>
        public bool isLoadAll = false;// Load toàn bộ dữ liệu theo thời gian load
        /// <summary>
        /// Collects one line per rejected day during the lock check in UpdateData. It is reset at
        /// the start of each UpdateData and becomes the detail text of the thrown exception.
        /// </summary>
        private string msgError = string.Empty;

        /// <summary>
        /// Set by CreateDataTableTmp; the grid is stored in DataSet under this name.
        /// </summary>
        public string TableNameTmp = string.Empty;
        /// <summary>
        /// LoadFields must run before CreateDataTableTmp, because the grid's columns are built from
        /// FieldCollection.
        /// </summary>
        public Hr_Sg_Employee_PlanV2(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Sg_Employee_Plan")
        {
            LoadFields();
            CreateDataTableTmp();
        }
        #endregion
        #region MyRegion
        /// <summary>
        /// Tells callers whether the start of the current range is locked; LoadData sets it on each
        /// load.
        /// </summary>
        public bool Is_lock
        {
            get
            {
                return _Is_lock;
            }
            set
            {
                this._Is_lock = value;
            }
        }
        #endregion

        #region Variable
        /// <summary>
        /// First day of the plan range; column Hr_CA_SHIFT_1 holds this date. It defaults to today
        /// at midnight. Its time of day matters, because grid columns are found by exact DateTime
        /// equality with stored StartDate values.
        /// </summary>
        DateTime _Start_day = System.DateTime.Today;

        public DateTime Start_day
        {
            get { return _Start_day; }
            set
            {
                _Start_day = value;
            }
        }
        /// <summary>
        /// Last day of the range, inclusive. The grid has only Hr_CA_SHIFT_1 to Hr_CA_SHIFT_32, so
        /// a range longer than 32 days leaves the later days with no column to go in.
        /// </summary>
        DateTime _End_day = System.DateTime.Today;

        public DateTime End_day
        {
            get { return _End_day; }
            set
            {
                _End_day = value;
            }
        }

        /// <summary>
        /// Ordered dates of the range, rebuilt from Start_day and End_day by CreateDataTable,
        /// CreateDataTableExcel and UpdateData. Position k holds the date of column
        /// Hr_CA_SHIFT_(k+1).
        /// </summary>
        List<DateTime> _list_datework_edit = new List<DateTime>();

        public List<DateTime> listDayWoking
        {
            get { return _list_datework_edit; }
            set
            {
                _list_datework_edit = value;
            }
        }
        #endregion

        #region Overrides of ObjectBase

        /// <summary>
        /// Registers the plan-table fields, then 32 day columns for the grid, then the detail and
        /// audit fields that CreateDataTableTmp turns into grid columns.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Sg_Employee_Plan_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StartDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FinishDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_CA_SHIFT_Ps_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CrBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CrDate", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MdBy", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MdDate", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TransferNo", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Employee_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Org_Restriction_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UnitofShares", DbType.String, true));
            // Day columns are numbered 1 to 32, matching the 1-based day positions that
            // GetDateList produces.
            for (var i = 1; i <= 32; i++)
            {
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_CA_SHIFT_" + i.ToString(), DbType.String, false));
                ExcludedFieldList += "," + "Hr_CA_SHIFT_" + i.ToString();
            }
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Employee_Plan_Detail_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Sg_Shift_Plan_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CrData", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MdData", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDRef", DbType.String, false));
            // This assignment replaces everything the loop above appended to ExcludedFieldList.
            // The final list holds exactly these base fields and none of the Hr_CA_SHIFT_n day
            // columns.
            ExcludedFieldList = "Hr_Sg_Employee_Plan_ID,Organization_ID,StartDate,FinishDate,Hr_CA_SHIFT_Ps_ID,CrBy,CrDate,MdBy,MdDate,TransferNo,Pr_Employee_ID,Hr_Org_Restriction_ID,Description,Hr_Employee_Plan_Detail_ID,Hr_Sg_Shift_Plan_ID,CrData,MdData,IDRef";
        }

        /// <summary>
        /// Loads each lookup table into DataSet only when it is not already there, so repeated
        /// calls do not reload. The two tables tied to the date range are refreshed by RefreshDm
        /// instead.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("Hr_Org_Restriction") < 0)
            {
                DataTable tblOrg = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Org_Restriction", "Pr_Organization_ID,Pr_Organization_Code,Pr_Organization_Name", "1 = 1");
            }
            if (DataSet.Tables.IndexOf("Hr_CA_Shift_Ps") < 0)
            {
                DataTable tblShift_Ps = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_CA_Shift_Ps", "Hr_CA_Shift_Ps_ID,Hr_CA_Shift_Ps_Code,Hr_CA_Shift_Ps_Name", String.Concat(this.GetOrganizationFilter(), " AND (Organization_ID = ''", this.GetPrOrganizationFilter().Replace("Organization_ID", "Pr_Organization_ID"), "'' OR Organization_ID IN (SELECT Hr_Org_Restriction_ID FROM Hr_Org_Restriction AS Pr_Organization WHERE (1 = 1)))"));
            }
            if (DataSet.Tables.IndexOf("Hr_CA_Shift") < 0)//CA chi tiết
            {
                string strSql = "SELECT * FROM Hr_CA_Shift ORDER BY GroupType,Hr_CA_Shift_Code";
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_CA_Shift");
                // Keyed on Hr_CA_SHIFT_Ps_ID so that Import_Hr_Shift_Plan can check an imported
                // shift code with Rows.Find. Setting the key throws if the loaded rows repeat a
                // value.
                DataSet.Tables["Hr_CA_Shift"].PrimaryKey = new DataColumn[1] { DataSet.Tables["Hr_CA_Shift"].Columns["Hr_CA_SHIFT_Ps_ID"], };
            }
            if (DataSet.Tables.IndexOf("Hr_Sg_Shift_Plan") < 0)//Kế hoạch chi tiết lịch
            {
                string strSql = "SELECT * FROM Hr_Sg_Shift_Plan ORDER BY Hr_Sg_Shift_Plan_Code";
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Sg_Shift_Plan");
                // Keyed on the same column name, Hr_CA_SHIFT_Ps_ID.
                DataSet.Tables["Hr_Sg_Shift_Plan"].PrimaryKey = new DataColumn[1] { DataSet.Tables["Hr_Sg_Shift_Plan"].Columns["Hr_CA_SHIFT_Ps_ID"], };
            }
            if (DataSet.Tables.IndexOf("Pr_Employee") < 0)
            {
                string strSql = "Pr_Employee_Code";
                DataTable tblEmployee = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Employee", "Pr_Employee_ID,Pr_Employee_Code,Pr_Employee_Name", "(1 = 1)", strSql);
                // Keyed on employee code, so Find on this table takes a code, not an ID.
                DataSet.Tables["Pr_Employee"].PrimaryKey = new DataColumn[1] { DataSet.Tables["Pr_Employee"].Columns["Pr_Employee_Code"], };
            }
            if (DataSet.Tables.IndexOf("Hr_Employee_Plan_Detail") < 0)
            {
                // Hr_Org_Restriction_Filter is a placeholder. The next line replaces it with the
                // org filter, with the column renamed to Hr_Org_Restriction_List. Only plans whose
                // StartDate falls inside the current range are loaded.
                string strSql = "select * from Hr_Employee_Plan_Detail where Organization_ID = @Organization_ID and StartDate between @StartDate and @FinishDate Hr_Org_Restriction_Filter";
                strSql = Functions.StringReplace(strSql, "Hr_Org_Restriction_Filter", this.GetPrOrganizationFilter().Replace("Organization_ID", "Hr_Org_Restriction_List"));
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@FinishDate", DbType.DateTime, End_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@StartDate", DbType.DateTime, Start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Organization_ID", DbType.String, GARRERIAMain.SystemVars.GetSystemVar("Organization_ID").ToString());
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Employee_Plan_Detail");
                // One row per employee, because the key is Pr_Employee_ID. Setting it throws if
                // the range holds two detail rows for one employee. CreateDataTableExcel relies on
                // this uniqueness when it adds rows without checking.
                DataSet.Tables["Hr_Employee_Plan_Detail"].PrimaryKey = new DataColumn[1] { DataSet.Tables["Hr_Employee_Plan_Detail"].Columns["Pr_Employee_ID"], };
            }
            if (DataSet.Tables.IndexOf("Pr_Sa_Lock_Day_Detail") < 0)
            {
                // Lock-day details are limited to DateTimeStatus values inside the range;
                // UpdateData uses them to check the shift chosen for each day.
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM Pr_Sa_Lock_Day_Detail WHERE DateTimeStatus BETWEEN @pr_ID AND @pr_ToDate");
                cmd.CommandType = CommandType.Text;
                GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_ID", DbType.DateTime, Start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_ToDate", DbType.DateTime, End_day);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Pr_Sa_Lock_Day_Detail");
            }
        }
        /// <summary>
        /// Reloads only the two tables that depend on Start_day and End_day, and only if
        /// LoadOtherDm already created them. Each table is cleared first, so rows of an earlier
        /// range do not stay next to the new ones.
        /// </summary>
        public override void RefreshDm()
        {
            var strSql = string.Empty;
            //Danh sách nhân viên theo kế hoạch
            if (DataSet.Tables["Hr_Employee_Plan_Detail"] != null)
            {
                DataSet.Tables["Hr_Employee_Plan_Detail"].Clear();
                strSql = "SELECT * FROM Hr_Employee_Plan_Detail WHERE Organization_ID = @Organization_ID AND StartDate BETWEEN @StartDate AND @FinishDate Hr_Org_Restriction_Filter";
                strSql = Functions.StringReplace(strSql, "Hr_Org_Restriction_Filter", this.GetPrOrganizationFilter().Replace("Organization_ID", "Hr_Org_Restriction_List"));
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@FinishDate", DbType.DateTime, End_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@StartDate", DbType.DateTime, Start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Organization_ID", DbType.String, GARRERIAMain.SystemVars.GetSystemVar("Organization_ID").ToString());
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Employee_Plan_Detail");
                DataSet.Tables["Hr_Employee_Plan_Detail"].PrimaryKey = new DataColumn[1] { DataSet.Tables["Hr_Employee_Plan_Detail"].Columns["Pr_Employee_ID"], };
            }
            /*------------------------------------------------------------------------------------------------*/
            if (DataSet.Tables["Pr_Sa_Lock_Day_Detail"] != null)
            {
                DataSet.Tables["Pr_Sa_Lock_Day_Detail"].Clear();
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM Pr_Sa_Lock_Day_Detail WHERE DateTimeStatus BETWEEN @pr_ID AND @pr_ToDate");
                cmd.CommandType = CommandType.Text;
                GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_ID", DbType.DateTime, Start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@pr_ToDate", DbType.DateTime, End_day);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Pr_Sa_Lock_Day_Detail");
            }
        }
        /// <summary>
        /// Refreshes the lock flag, reloads the stored plan rows for the range into DataTable, then
        /// rebuilds the grid. Any exception is passed on unchanged.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // Check_LockData already stores its result in _Is_lock; this branch writes the
                // same value again through Is_lock.
                if (Check_LockData(Start_day))
                {
                    Is_lock = true;
                }
                else
                {
                    Is_lock = false;
                }
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                // Nine slots are allocated but only seven are filled; string.Concat treats the
                // null entries as empty.
                string[] tmp = new string[9];
                tmp[0] = "SELECT * FROM Hr_Sg_Employee_Plan";
                tmp[1] = " WHERE  (StartDate BETWEEN " + GARRERIAMain.BuildParameterName(Start_day);
                tmp[2] = " AND " + GARRERIAMain.BuildParameterName(End_day) + ")";
                tmp[3] = " OR (FinishDate BETWEEN " + GARRERIAMain.BuildParameterName(Start_day);
                tmp[4] = " AND  " + GARRERIAMain.BuildParameterName(End_day) + ")";
                // The organization value comes from system variable Organization_ID.
                tmp[5] = " AND  Organization_ID = " + GARRERIAMain.BuildParameterName(GARRERIAMain.SystemVars.GetSystemVar("Organization_ID"));
                // Pr_Organization in the org filter text is renamed to Pr_Hr_Organization before
                // the filter is appended.
                tmp[6] = " AND  (1 = 1)" + this.GetPrOrganizationFilter().Replace(" Pr_Organization", " Pr_Hr_Organization");
                string strSql = string.Concat(tmp);
                strSql = Functions.StringReplace(strSql, "Hr_Sg_Employee_Plan");
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@StartDate", DbType.DateTime, Start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@FinishDate", DbType.DateTime, End_day);
                // Fills the table named TableName. DataTable is then pointed at it so the pivot
                // methods read the fresh rows.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // The plain path pivots only stored plan rows. The isLoadAll path first refreshes
                // Hr_Employee_Plan_Detail, because CreateDataTableExcel adds an empty grid row for
                // each employee listed there.
                if (!isLoadAll)
                    CreateDataTable();
                else
                {
                    RefreshDm();
                    CreateDataTableExcel();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Kiểm tra công thức trên bảng dữ liệu tạm
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="msg"></param>
        /// <param name="isRunSql"></param>
        /// <param name="isRunExpression"></param>
        /// <returns></returns>
        public override bool CheckSysFormCalculation(DataTable dataTable, ref string msg, bool isRunSql = true, bool isRunExpression = true)
        {
            // The dataTable argument is ignored. The checks always run on DataTableTmp, the grid
            // that UpdateData saves from.
            return base.CheckSysFormCalculation(DataTableTmp, ref msg, isRunSql, isRunExpression);
        }

        /// <summary>
        /// Load dữ liệu trống/ bắt đầu ngày mới
        /// </summary>
        public override void LoadEmptyData()
        {
            // Loads only the schema of the plan table, since 1 = 0 returns no rows. Then it sets a
            // two-column key of Pr_Employee_ID and StartDate, meaning one plan row per employee
            // per day, and loads the lookup tables.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string strSql = "SELECT * FROM Hr_Sg_Employee_Plan WHERE  (1 = 0)";
            strSql = Functions.StringReplace(strSql, "Hr_Sg_Employee_Plan");
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[]
            {
                DataTable.Columns["Pr_Employee_ID"],
                DataTable.Columns["StartDate"]
            };
            // LoadOtherDm also creates Hr_Employee_Plan_Detail and Pr_Sa_Lock_Day_Detail.
            // RefreshDm refreshes these tables later and skips them if they were never created.
            LoadOtherDm();
        }
        /// <summary>
        /// Tao bảng data
        /// </summary>
        public void CreateDataTableTmp()
        {
            // Builds the empty grid: an ID column read from the plan table's schema, plus one
            // typed column for each registered field.
            TableNameTmp = "Hr_Sg_Employee_Plan_Tmp";// đặt tên theo quy tắc
            // The old grid is removed from DataSet first, so the columns below are added to a
            // freshly loaded table and not to one that already has them.
            if (DataTableTmp != null) DataSet.Tables.Remove(DataTableTmp);// Xoa bang Tmp

            // top(0) with 1 = 0 returns no rows; the query only brings the database type of
            // Hr_Sg_Employee_Plan_ID.
            string strSql1 = "SELECT top(0) Hr_Sg_Employee_Plan_ID FROM " + TableName + " WHERE (1 = 0)";
            var cmd1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSql1);
            GARRERIAMain.DbMain.LoadDataSet(cmd1, DataSet, TableNameTmp);
            DataTableTmp = DataSet.Tables[TableNameTmp];
            foreach (FieldInfo field in FieldCollection)
            {
                // The ID column already came from the query, so it is skipped here to avoid adding
                // it twice.
                if (field.FieldName != "Hr_Sg_Employee_Plan_ID")
                {
                    DataColumn col;
                    // Column types come from MakeType. For example, the DbType.Date fields CrDate
                    // and MdDate become String columns, while StartDate and FinishDate become
                    // DateTime.
                    col = col = new DataColumn(field.FieldName, MakeType(field.FieldType));
                    DataTableTmp.Columns.Add(col);
                }
            }
            try
            {
                // Keying on Pr_Employee_ID alone gives one grid row per employee. Rows.Find in the
                // pivot, add and import methods relies on this.
                DataTableTmp.PrimaryKey = new DataColumn[1] {
                DataTableTmp.Columns["Pr_Employee_ID"]
            };
            }
            catch (Exception)
            {
                // A failure to set the key is reported as a localized message instead of the raw
                // exception.
                throw new GARRERIAException(string.Empty, GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Sg_Employee_Plan_PrimaryKey", "Lỗi. Cột mức quan trọng không được chứa giá trị trống hoặc trùng!"));
            }
        }


        /// <summary>
        /// Pivots stored plan rows into the grid. The first row met for an employee creates that
        /// employee's grid row and copies its header fields. Each later row of the same employee
        /// only fills its own day column. Example: with a range of 1 to 31 March, a row with
        /// StartDate 5 March and shift S sets Hr_CA_SHIFT_5 to S.
        /// </summary>
        private void CreateDataTable()
        {
            // The grid is cleared rather than rebuilt, so its columns and key stay as
            // CreateDataTableTmp made them.
            if (DataTableTmp != null) DataTableTmp.Clear();
            listDayWoking = GetDateList(Start_day, End_day);
            foreach (DataRow row in DataTable.Rows)
            {
                // The day position is found by exact equality between this value and an entry of
                // listDayWoking.
                DateTime checkday = Convert.ToDateTime(row["StartDate"]);
                if (row.RowState != DataRowState.Deleted)
                {
                    #region "Xử lý2"
                    //Dò tim dữ liệu đã có trong DTMP chưa, nếu chưa có mới thêm vào
                    DataRow rowTmp;
                    // Find uses the grid's single-column key, Pr_Employee_ID.
                    rowTmp = DataTableTmp.Rows.Find(new object[] { row["Pr_Employee_ID"] });
                    if (rowTmp == null)
                    {
                        rowTmp = DataTableTmp.NewRow();
                        // A new Guid is made on each load, so the grid row's ID is not the stored
                        // plan row's ID.
                        rowTmp["Hr_Sg_Employee_Plan_ID"] = Guid.NewGuid();
                        rowTmp["Pr_Employee_ID"] = row["Pr_Employee_ID"];
                        rowTmp["Hr_Org_Restriction_ID"] = row["Hr_Org_Restriction_ID"];
                        rowTmp["FinishDate"] = row["FinishDate"];
                        rowTmp["CrDate"] = row["CrDate"];
                        rowTmp["MdDate"] = row["MdDate"];
                        rowTmp["MdBy"] = row["MdBy"];
                        rowTmp["Organization_ID"] = row["Organization_ID"];
                        rowTmp["CrBy"] = row["CrBy"];
                        rowTmp["UnitofShares"] = row["UnitofShares"];
                        // DBNull.ToString() is empty, so a missing description is stored as an
                        // empty string rather than DBNull.
                        rowTmp["Description"] = string.IsNullOrEmpty(row["Description"].ToString()) ? "" : row["Description"];
                        // IndexOf returns -1 for a StartDate that is not in the range list, which
                        // gives Hr_CA_SHIFT_0. No such column exists, so the row indexer throws.
                        rowTmp["Hr_CA_SHIFT_" + (listDayWoking.IndexOf(checkday) + 1).ToString()] = row["Hr_CA_SHIFT_Ps_ID"];
                        rowTmp.EndEdit();
                        // Rows added here are in the Added state. UpdateData writes back every
                        // Added or Modified grid row until a DataSet.AcceptChanges marks them
                        // Unchanged.
                        DataTableTmp.Rows.Add(rowTmp);
                    }
                    else
                    {
                        rowTmp["Hr_CA_SHIFT_" + (listDayWoking.IndexOf(checkday) + 1).ToString()] = row["Hr_CA_SHIFT_Ps_ID"];
                        rowTmp.EndEdit();
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// set data to DataTableTmp
        /// </summary>
        private void CreateDataTableExcel()
        {
            if (DataTableTmp != null) DataTableTmp.Clear();
            listDayWoking = GetDateList(Start_day, End_day);
            // With no stored plan rows, the else branch copies the detail list straight into the
            // grid.
            if (DataTable.Rows.Count >= 1)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    #region "Xử lý1"
                    DateTime checkday = Convert.ToDateTime(row["StartDate"]);
                    if (row.RowState != DataRowState.Deleted)
                    {
                        //Dò tim dữ liệu đã có trong DTMP chưa, nếu chưa có mới thêm vào
                        var rowTmp = DataTableTmp.Rows.Find(new object[] { row["Pr_Employee_ID"].ToString() });
                        if (rowTmp == null)
                        {
                            DataRow row1 = DataTableTmp.NewRow();
                            row1["Hr_Sg_Employee_Plan_ID"] = Guid.NewGuid();
                            row1["Pr_Employee_ID"] = row["Pr_Employee_ID"];
                            row1["Hr_Org_Restriction_ID"] = row["Hr_Org_Restriction_ID"];
                            row1["FinishDate"] = row["FinishDate"];
                            row1["Organization_ID"] = row["Organization_ID"];
                            row1["CrBy"] = row["CrBy"];
                            row1["CrDate"] = row["CrDate"];
                            row1["MdDate"] = row["MdDate"];
                            row1["MdBy"] = row["MdBy"];
                            row1["UnitofShares"] = row["UnitofShares"];
                            row1["Description"] = string.IsNullOrEmpty(row["Description"].ToString()) ? "" : row["Description"];
                            row1["Hr_CA_SHIFT_" + (listDayWoking.IndexOf(checkday) + 1).ToString()] = row["Hr_CA_SHIFT_Ps_ID"];
                            DataTableTmp.Rows.Add(row1);
                        }
                        else
                        {
                            rowTmp["Hr_CA_SHIFT_" + (listDayWoking.IndexOf(checkday) + 1).ToString()] = row["Hr_CA_SHIFT_Ps_ID"];
                        }
                    }
                    #endregion
                }
                // Only employees missing from the grid are added, with no day column filled.
                // Creation and change dates are set to now and the modifier to the current user.
                foreach (DataRow row in DataSet.Tables["Hr_Employee_Plan_Detail"].Rows)
                {
                    //Dò tim dữ liệu đã có trong DTMP chưa, nếu chưa có mới thêm vào
                    var rowTmp = DataTableTmp.Rows.Find(new object[] { row["Pr_Employee_ID"].ToString() });
                    if (rowTmp == null)
                    {
                        rowTmp = DataTableTmp.NewRow();
                        rowTmp["Hr_Sg_Employee_Plan_ID"] = Guid.NewGuid();
                        rowTmp["Pr_Employee_ID"] = row["Pr_Employee_ID"];
                        rowTmp["Hr_Org_Restriction_ID"] = row["Hr_Org_Restriction_ID"];
                        rowTmp["FinishDate"] = row["FinishDate"];
                        rowTmp["Organization_ID"] = row["Organization_ID"];
                        rowTmp["CrBy"] = row["CrBy"];
                        rowTmp["UnitofShares"] = row["UnitofShares"];
                        rowTmp["CrDate"] = DateTime.Now;
                        rowTmp["MdDate"] = DateTime.Now;
                        rowTmp["MdBy"] = GARRERIAMain.UserInfo.UserID;
                        rowTmp["Description"] = string.IsNullOrEmpty(row["Description"].ToString()) ? "" : row["Description"];
                        DataTableTmp.Rows.Add(rowTmp);
                    }
                }
            }
            else
            {
                // No Find check is needed here. Hr_Employee_Plan_Detail is keyed on
                // Pr_Employee_ID, so each employee appears once and the grid key cannot repeat.
                foreach (DataRow row in DataSet.Tables["Hr_Employee_Plan_Detail"].Rows)
                {
                    var rowTmp = DataTableTmp.NewRow();
                    rowTmp["Hr_Sg_Employee_Plan_ID"] = Guid.NewGuid();
                    rowTmp["Pr_Employee_ID"] = row["Pr_Employee_ID"];
                    rowTmp["Hr_Org_Restriction_ID"] = row["Hr_Org_Restriction_ID"];
                    rowTmp["FinishDate"] = row["FinishDate"];
                    rowTmp["Organization_ID"] = row["Organization_ID"];
                    rowTmp["CrBy"] = row["CrBy"];
                    rowTmp["UnitofShares"] = row["UnitofShares"];
                    rowTmp["CrDate"] = DateTime.Now;
                    rowTmp["MdDate"] = DateTime.Now;
                    rowTmp["MdBy"] = GARRERIAMain.UserInfo.UserID;
                    // Unlike the other branches, Description is copied as it is, so DBNull stays
                    // DBNull.
                    rowTmp["Description"] = row["Description"];
                    DataTableTmp.Rows.Add(rowTmp);
                }
            }
        }
		#endregion

        /// <summary>
        /// Saves grid edits. If the start day falls in a locked period, it returns without saving
        /// and without a message. Otherwise it turns Added and Modified grid rows into one row per
        /// non-blank day, can check them against lock-day details, and passes them to UpdateData1.
        /// </summary>
        public override void UpdateData()
        {
            //Kiểm tra ngày khóa sổ có hợp lệ
            if (Check_LockData(Start_day))
            {
                return;
            }
            msgError = string.Empty;
            EndEdit();
            CheckBusinessRules();
            // RefreshDm reloads Pr_Sa_Lock_Day_Detail for the current range, which the lock check
            // below reads.
            RefreshDm();

            string strSql1 = "SELECT * FROM Hr_Employee_Plan_Detail";
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql1);
            // Both tables come from the same command, so they share the Hr_Employee_Plan_Detail
            // schema. New day rows are appended to dtDestination, and UpdateData1 empties dtSource
            // before sending it.
            DataTable dtDestination = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
            DataTable dtSource = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
            _list_datework_edit = GetDateList(Start_day, End_day);
            foreach (DataRow row in DataTableTmp.Rows)
            {
                // j is the day number of the column being read. It advances once per date, but
                // only for Added or Modified rows, the only ones written.
                int j = 1;
                foreach (DateTime thisdate in _list_datework_edit)
                {
                    if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)// bỏ ghi các dòng chưa Edit
                    {
                        // Convert.ToString turns DBNull into an empty string, so blank and null
                        // cells both produce no row.
                        if (!Convert.ToString(row["Hr_CA_SHIFT_" + (j).ToString()]).Trim().Equals(string.Empty))
                        {
                            DataRow row1 = dtDestination.NewRow();
                            row1["Hr_Sg_Employee_Plan_ID"] = Guid.NewGuid();
                            row1["Pr_Employee_ID"] = row["Pr_Employee_ID"];
                            // Example: with Start_day 1 March, column Hr_CA_SHIFT_3 is read on the
                            // third date of the list, 3 March. The date is assigned as text and
                            // converted to the column's type.
                            row1["StartDate"] = thisdate.ToString();
                            row1["Hr_CA_SHIFT_Ps_ID"] = row["Hr_CA_SHIFT_" + (j).ToString()];
                            // Keeps the grid row's creation date when it has one, otherwise stamps
                            // now.
                            row1["CrDate"] = string.IsNullOrEmpty(row["CrDate"].ToString()) ? (object)DateTime.Now : row["CrDate"];
                            row1["MdDate"] = DateTime.Now;
                            row1["MdBy"] = GARRERIAMain.UserInfo.UserID;
                            row1["TransferNo"] = string.Empty;
                            dtDestination.Rows.Add(row1);
                            row1.EndEdit();
                        }
                        j += 1;
                    }
                }

            }
            try
            {
                if (dtDestination.Rows.Count > 0)
                {
                    // The lock check runs only when Hr_Sg_Employee_Plan_Chk is not empty,
                    // Hr_Sg_Employee_Plan_Cont_Calc_Shift_Lock is true, and the range has lock-day
                    // details. Otherwise the rows go straight to UpdateData1.
                    if (!string.Equals(GARRERIAMain.SystemVars.GetSystemVar("Hr_Sg_Employee_Plan_Chk").ToString(), string.Empty))
                    {

                        if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("Hr_Sg_Employee_Plan_Cont_Calc_Shift_Lock")))// Load theo biến hệ thống Hr_Sg_Employee_Plan_Cont_Calc_Shift_Lock 1: Cho phép set ca khi chấm công đã phân quyền và không bị khóa sổ tháng này
                        {
                            string workdayrule = GARRERIAMain.SystemVars.GetSystemVar("Hr_Sg_Employee_Plan_Chk").ToString().Trim();
                            // datelst holds the comma-separated entries of
                            // Hr_Sg_Employee_Plan_Chk. Each day row's Hr_CA_SHIFT_Ps_ID is
                            // compared with it below.
                            string[] datelst = workdayrule.Split(new char[] { ',' });
                            if (DataSet.Tables["Pr_Sa_Lock_Day_Detail"].Rows.Count > 0)
                            {
                                int intError = 0;
                                // top(0) brings only the schema of Pr_Sa_Lock_Day_Detail, giving
                                // an empty table into which the lock details are expanded.
                                string strChk = "Select top(0) * from Pr_Sa_Lock_Day_Detail ";
                                var cmdChk = GARRERIAMain.DbMain.GetSqlStringCommand(strChk);
                                DataTable tbl1 = GARRERIAMain.DbMain.LoadDataTable(cmdChk, "Pr_Sa_Lock");
                                // Adds DateTimeStatus as a String column only when the schema
                                // lacks it, because it is part of the lookup key below.
                                if (tbl1.Columns.IndexOf("DateTimeStatus") < 0)
                                {
                                    DataColumn DateTimeStatus = new DataColumn();
                                    DateTimeStatus.ColumnName = "DateTimeStatus";
                                    DateTimeStatus.DataType = System.Type.GetType("System.String");
                                    DateTimeStatus.DefaultValue = "";
                                    tbl1.Columns.Add(DateTimeStatus);
                                }
                                //Tách ngày chấm công
                                string[] holiday = { "" };
                                // Each lock detail with a non-blank Value is split on commas into
                                // one tbl1 row per piece. Example: Value "Saturday,Sunday" gives
                                // two rows with the same employee and DateTimeStatus.
                                foreach (DataRow row in DataSet.Tables["Pr_Sa_Lock_Day_Detail"].Rows)
                                {
                                    if (!string.IsNullOrEmpty(row["Value"].ToString().Trim()))
                                    {
                                        holiday = Functions.ParseStringbySymbol(row["Value"].ToString().Trim(), ",");
                                        if (holiday.Length >= 0)
                                        {
                                            foreach (string thedate in holiday)
                                            {
                                                DataRow row1 = tbl1.NewRow();
                                                row1["Hr_Sg_Employee_Plan_ID"] = Guid.NewGuid();
                                                row1["Pr_Employee_ID"] = row["Pr_Employee_ID"];
                                                row1["Status"] = row["Status"];
                                                row1["Value"] = thedate;
                                                row1["DateTimeStatus"] = row["DateTimeStatus"];
                                                tbl1.Rows.Add(row1);
                                                row1.EndEdit();
                                            }
                                        }
                                    }
                                }
                                try
                                {
                                    // The key of employee, Value and DateTimeStatus must be
                                    // unique. A repeated set of the three makes this throw, and
                                    // nothing is saved.
                                    tbl1.PrimaryKey = new DataColumn[3]
                                    {
                                        tbl1.Columns["Pr_Employee_ID"],
                                        tbl1.Columns["Value"],
                                        tbl1.Columns["DateTimeStatus"]
                                    };
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                foreach (DataRow row in dtDestination.Rows)
                                {
                                    object[] keys = new object[3];
                                    keys[0] = row["Pr_Employee_ID"].ToString();
                                    // The key pairs the employee with the English weekday name
                                    // from DayOfWeek.ToString(), such as "Monday", and with the
                                    // date itself. A piece of Value therefore matches only when it
                                    // equals that name.
                                    keys[1] = Convert.ToDateTime(row["StartDate"]).DayOfWeek.ToString();
                                    keys[2] = Convert.ToDateTime(row["StartDate"]);
                                    // A day found in tbl1 must use a shift listed in datelst, and
                                    // a day not found there must not use one. Each breach adds a
                                    // line to msgError.
                                    if (tbl1.Rows.Find(keys) != null)
                                    {
                                        if (!datelst.Contains(row["Hr_CA_SHIFT_Ps_ID"].ToString()))
                                        {
                                            msgError = string.Concat(msgError, "\r\nNhân viên ", row["Pr_Employee_ID"].ToString(), " ngày ", Convert.ToDateTime(row["StartDate"]).ToString("dd/MM/yyyy"), ": ca làm việc không đúng quy định.");
                                            intError += 1;
                                            // On the fourth error the save stops at once; fewer
                                            // errors are reported together after the loop.
                                            if (intError == 4)
                                            {
                                                throw new GARRERIAException("Dữ liệu thuộc tháng đã khóa sổ!", msgError);
                                            }
                                        }
                                    }
                                    else if (datelst.Contains(row["Hr_CA_SHIFT_Ps_ID"].ToString()))
                                    {
                                        msgError = string.Concat(msgError, "\r\nNhân viên ", row["Pr_Employee_ID"].ToString(), " ngày ", Convert.ToDateTime(row["StartDate"]).ToString("dd/MM/yyyy"), ": không được đăng ký ca làm việc này.");
                                        intError += 1;
                                        if (intError == 4)
                                        {
                                            throw new GARRERIAException("Dữ liệu thuộc tháng đã khóa sổ!", msgError);
                                        }
                                    }
                                }
                                // Any error at all blocks the whole save; no row is written.
                                if (intError > 0)
                                {
                                    throw new GARRERIAException("Dữ liệu thuộc tháng đã khóa sổ!", msgError);
                                }
                            }
                        }
                    }
                    // Rows are sent only after the check passes or is skipped.
                    if (dtDestination.Rows.Count > 0)
                        UpdateData1(dtDestination, dtSource);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Ghi dữ liệu Hr_Employee_Plan_Detail qua thủ tục InputSql_Hr_Employee_Plan_Detail
        /// </summary>
        private void UpdateData1(DataTable dtDestination, DataTable dtSource)
        {
            try
            {
                if (dtDestination.Rows.Count <= 0)
                {
                    return;
                }
                if (dtSource.Rows.Count > 0)
                {
                    dtSource.Clear();// Fix double data
                }              
                GARRERIAMain.SetConnectionEncryption(true);
                string strSql1 = "[InputSql_Hr_Employee_Plan_Detail]";
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql1);
                cmd.CommandType = CommandType.StoredProcedure;

                // SqlDbType.Structured passes the DataTable as a table-valued parameter, so its
                // columns must match the table type the procedure declares.
                var msqlP = new SqlParameter("@tblData", dtDestination) { SqlDbType = SqlDbType.Structured };
                cmd.Parameters.Add(msqlP);

                var msqlP1 = new SqlParameter("@tblDatass", dtSource) { SqlDbType = SqlDbType.Structured };
                cmd.Parameters.Add(msqlP1);

                var result = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

                // AcceptChanges marks every row in DataSet as Unchanged, the grid included, so a
                // later UpdateData writes only rows edited after this save. dtDestination and
                // dtSource are not in DataSet and are not affected.
                DataSet.AcceptChanges();// Reset database
            }
            catch (Exception ex)
            {
                // The error is logged under this key and then rethrown, so the caller still sees
                // it.
                ExceptionManager.SaveLogError("Hr_Sg_Employee_PlanV2_Load", ex);
                throw ex;
            }
            finally
            {
                GARRERIAMain.SetConnectionEncryption(false);
            }
        }

        #region Check Business rules

        /// <summary>
        /// Adds no rules of its own; UpdateData calls it before building day rows.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        #endregion

        #region Common Functions

        /// <summary>
        /// Maps a field's DbType to the .NET type of its grid column. DateTime, Int64 and Boolean
        /// are built from the enum name, so DbType.Int64 gives System.Int64. Every type not listed,
        /// such as DbType.Date or DbType.Guid, falls back to String.
        /// </summary>
        Type MakeType(DbType garreriaDbType)
        {
            if (garreriaDbType == DbType.String)
                return Type.GetType("System.String");
            else if (garreriaDbType == DbType.Int32)
                return Type.GetType("System.Int32");
            else if (garreriaDbType == DbType.Currency || garreriaDbType == DbType.Decimal)
                return Type.GetType("System.Decimal");
            else if (garreriaDbType == DbType.AnsiString)
                return Type.GetType("System.String");
            else if (garreriaDbType == DbType.DateTime || garreriaDbType == DbType.Int64 || garreriaDbType == DbType.Boolean)
                return Type.GetType("System." + garreriaDbType.ToString());
            return Type.GetType("System.String");
        }
        /// <summary>
        /// Looks the date up by its yyyy-MM-dd text, so the time of day is ignored. Returns false
        /// when no holiday collection is set.
        /// </summary>
        public bool IsHoliday(DateTime date_holiday)
        {
            if (_HolidayCollection != null)
            {
                return _HolidayCollection.ContainsKey(date_holiday.ToString("yyyy-MM-dd"));
            }
            return false;
        }
        /// <summary>
        /// Returns every day from daystart to dayend inclusive, each keeping daystart's time of
        /// day. Example: 1 March to 3 March gives three dates. If daystart is after dayend, the
        /// list is empty.
        /// </summary>
        public static List<DateTime> GetDateList(DateTime daystart, DateTime dayend)
        {
            List<DateTime> ListDate = new List<DateTime>();
            for (DateTime date = daystart; date.CompareTo(dayend) <= 0; date = date.AddDays(1))
            {
                ListDate.Add(date);
            }

            return ListDate;
        }
        /// <summary>
        /// Hàm dự kiến cho việc hàng loạt khi copy từ excel Sẽ báo lỗi chi tiết cho biết dòng nào lỗi
        /// </summary>
        /// <param name="tblAdd">Add thêm nhân viên</param>
        /// <param name="msg">Ghi nhận lỗi</param>
        /// <returns></returns>
        public bool AddEmployeeBeCot(DataTable tblAdd, ref string msg)
        {
            try
            {
                if (tblAdd != null && tblAdd.Rows.Count >= 0)
                {
                    //Add số dòng bằng bảng vị trí công việc
                    foreach (DataRow row in tblAdd.Rows)
                    {
                        // A repeat inside tblAdd is also skipped, because the row added for its
                        // first occurrence is found here.
                        if (DataTableTmp.Rows.Find(row["Pr_Employee_ID"].ToString()) == null)
                        {
                            DataRow rowTmp;
                            rowTmp = DataTableTmp.NewRow();
                            rowTmp["Hr_Sg_Employee_Plan_ID"] = Guid.NewGuid();
                            rowTmp["Pr_Employee_ID"] = row["Pr_Employee_ID"];
                            rowTmp["Hr_Org_Restriction_ID"] = row["Hr_Org_Restriction_ID"];
                            rowTmp["TransferNo"] = row["TransferNo"];
                            rowTmp["UnitofShares"] = row["UnitofShares"];
                            rowTmp["CrDate"] = DateTime.Now;
                            rowTmp["MdDate"] = DateTime.Now;
                            rowTmp["MdBy"] = GARRERIAMain.UserInfo.UserID;
                            DataTableTmp.Rows.Add(rowTmp);
                            rowTmp.EndEdit();
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                msg = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the permission function checked for this object's operations.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_SG_EMPLOYEE_PLANV2;
        }
        public DateTime AddDays(DateTime date, int days)
        {
            return date.AddDays(days);
        }
        /// <summary>
        /// Copy plan-shift to Tbl_tmp -> DataTable
        /// </summary>
        /// <param name="tbl_sou"></param>
        /// <returns></returns>
        public bool Import_Hr_Shift_Plan(DataTable tbl_sou)//KH lịch phân ca: Copy từ USB thì những trường nói chung giống nhau, chỉ khác [day_1,2,3,4...]
        {
            // Only the column's name is taken here. Each sheet row's value in that column is
            // compared with the grid row's Pr_Employee_ID as text.
            string column = "Pr_Employee_ID", Pr_Employee_Code = tbl_sou.Columns[2].ToString();
            foreach (DataRow row in tbl_sou.Rows)//rows ex
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row != null)
                    {
                        if (row[Pr_Employee_Code] != null)
                        {
                            if (row[Pr_Employee_Code] != System.DBNull.Value)
                            {
                                if (row[Pr_Employee_Code].ToString().Trim().Length >= 0)
                                {
                                    foreach (DataRow row1 in DataTableTmp.Rows)//row1 Tmp
                                    {// Xác định cột 2

                                        if (row[Pr_Employee_Code].ToString() == row1[column].ToString())
                                        {
                                            foreach (DataColumn column_Tmp in DataTableTmp.Columns)//column_tmp
                                            {
                                                try
                                                {
                                                    // "Hr_CA_SHIFT_" is 12 characters long, so
                                                    // Substring(12) below yields the day number, such as
                                                    // "7" for Hr_CA_SHIFT_7. Hr_CA_SHIFT_Ps_ID also
                                                    // passes this test, but its suffix "Ps_ID" never
                                                    // equals a number, so that column is left unchanged.
                                                    if (column_Tmp.ColumnName.IndexOf("Hr_CA_SHIFT_") >= 0)
                                                    {
                                                        var dayvalue = 0;
                                                        // i gives positions to sheet days whose number is
                                                        // below DayStart_Salary. It restarts at 2 for every
                                                        // grid column, and each positive day resets it to
                                                        // the next position.
                                                        var i = 2;
                                                        foreach (DataColumn column_ex in tbl_sou.Columns)//column_ex
                                                        {
                                                            // Xac dinh column cua file excel == column tableTmp
                                                            if (column_ex.ColumnName.IndexOf("Date") > 0)
                                                            {
                                                                // The day position counts from DayStart_Salary.
                                                                // Example: with DayStart_Salary 26, column "28Date"
                                                                // gives 28 - 26 + 1 = 3, so its value goes to
                                                                // Hr_CA_SHIFT_3.
                                                                dayvalue = Convert.ToInt32(column_ex.ColumnName.Substring(0, column_ex.ColumnName.IndexOf("Date"))) - Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("DayStart_Salary")) + 1;
                                                                if (dayvalue > 0)
                                                                {
                                                                    if (row[column_ex.ColumnName].ToString().Trim().Length > 0)// Không copy giá trị trống dữ liệu
                                                                    {
                                                                        if (row[column_ex.ColumnName] != System.DBNull.Value)
                                                                        {
                                                                            if (Convert.ToString(dayvalue).Equals((column_Tmp.ColumnName).Substring(12)))
                                                                            {
                                                                                // A code found in Hr_CA_Shift is stored trimmed and
                                                                                // upper-cased. An unknown code is stored as "NONE",
                                                                                // so the cell is still non-blank and UpdateData will
                                                                                // save it.
                                                                                if (DataSet.Tables["Hr_CA_Shift"].Rows.Find(row[column_ex.ColumnName].ToString().Trim()) != null)
                                                                                {
                                                                                    row1[column_Tmp.ColumnName] = row[column_ex.ColumnName].ToString().Trim().ToUpper();
                                                                                }
                                                                                else
                                                                                {
                                                                                    row1[column_Tmp.ColumnName] = "NONE";
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    // The next day numbered below DayStart_Salary
                                                                    // continues after this position. Example: after
                                                                    // "31Date" maps to 6, i is 7.
                                                                    i = dayvalue + 1;
                                                                }
                                                                else
                                                                {
                                                                    // Days numbered below DayStart_Salary are placed at
                                                                    // the running position i instead; with 26, "1Date"
                                                                    // gives -24. Example: with columns 26Date to 31Date
                                                                    // first, 1Date goes to Hr_CA_SHIFT_7 and 2Date to
                                                                    // Hr_CA_SHIFT_8.
                                                                    if (row[column_ex.ColumnName].ToString().Trim().Length > 0)// Không copy giá trị trống dữ liệu
                                                                    {
                                                                        if (row[column_ex.ColumnName] != System.DBNull.Value)
                                                                        {
                                                                            if (Convert.ToString(i).Equals((column_Tmp.ColumnName).Substring(12)))
                                                                            {
                                                                                if (DataSet.Tables["Hr_CA_Shift"].Rows.Find(row[column_ex.ColumnName].ToString().Trim()) != null)
                                                                                {
                                                                                    row1[column_Tmp.ColumnName] = row[column_ex.ColumnName].ToString().Trim().ToUpper();
                                                                                }
                                                                                else
                                                                                {
                                                                                    row1[column_Tmp.ColumnName] = "NONE";
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    // i advances for every such sheet column, even when
                                                                    // the cell is blank, so blank days keep their
                                                                    // positions.
                                                                    i += 1;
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
                                            row1.EndEdit();
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Asks Pr_Sa_Lock whether start_date is locked for this plan type and keeps the answer in
        /// _Is_lock. Any exception is swallowed and counts as not locked, so LoadData and
        /// UpdateData carry on when the check fails.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                _Is_lock = PR.Pr_Sa_Lock.Check_LockData(base.GARRERIAMain, start_date, Pr_Sa_Lock_Type.HR_SG_EMPLOYEE_PLAN);
                return _Is_lock;
            }
            catch
            {
                _Is_lock = false;
                return false;
            }

        }
        #endregion
    }
}
