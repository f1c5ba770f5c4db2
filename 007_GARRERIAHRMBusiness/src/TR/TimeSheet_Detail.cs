/*
 * Loads the TS_DETAIL timesheet table together with its lookup tables and builds a per-employee
 * pivot table in which each day of the month becomes its own column. The constructors set the date
 * range and then call LoadFields and LoadData, in an order that varies by constructor; LoadFields
 * registers the fixed fields and one group of per-day fields for each date from FromDate to
 * ToDate. LoadEmptyData fetches only the column layout and calls Create_Table to build the pivot
 * table. LoadData fills the main table, merges its rows into that pivot through InsertTable, and
 * then loads the range result into the "TAM" table through CopyData. Notification_Max_Rate flags
 * the rows of a caller's detail table whose running hours pass a per-employee limit worked out
 * from two database batches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.TR
{
    /// <summary>
    /// Lookup tables and helper tables are added to the shared DataSet by name and are skipped when
    /// a table of that name already exists, so a second load never refreshes them.
    /// </summary>
    public class TimeSheet_Detail : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Pivot copy of DataTable, keyed by Employee_id, Task_Id and Work_Day, with 31 day
        /// columns. It stays null until Create_Table runs, and InsertTable writes into it.
        /// </summary>
        public DataTable DataTableTmp;
        /// <summary>
        /// Name given to DataTableTmp when it is added to the DataSet. A second table with the same
        /// name cannot be added.
        /// </summary>
        public string TableNameTmp = "TS_DETAIL_TMP";
        /// <summary>
        /// Default views of the TS_TASK and TS_PROJECT lookup tables. They are set only by the
        /// method that first loads each table.
        /// </summary>
        public DataView TaskView;
        public DataView ProjectView;


        /// <summary>
        /// Both default to the moment of construction, so unless the third constructor sets them,
        /// LoadFields registers a single day group for today.
        /// </summary>
        public DateTime FromDate = DateTime.Now;
        public DateTime ToDate = DateTime.Now;

        public string mEmployee_id = string.Empty;

        public string Job_Tran_Status_Id = string.Empty;

        /// <summary>
        /// When non-empty, LoadData and LoadData_TS filter on it. It must parse as a Guid, or new
        /// Guid throws a FormatException.
        /// </summary>
        public string Fr_Key = string.Empty;

        public bool checkhour;
        /// <summary>
        /// Calls LoadData before LoadFields, so fields are registered after the rows are loaded;
        /// the second constructor reverses this order.
        /// </summary>
        public TimeSheet_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "TS_DETAIL")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Passes NoDanhmuc to the base. LoadOtherDm reads it and skips every lookup table when it
        /// is true.
        /// </summary>
        public TimeSheet_Detail(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "TS_DETAIL", NoDanhmuc)
        {
            this.LoadFields();
            if (!isEmpty)
            {
                this.LoadData();
            }
        }

        /// <summary>
        /// Sets the date range before LoadFields runs, so the per-day fields match
        /// Day_Start..Day_End rather than today.
        /// </summary>
        public TimeSheet_Detail(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc, string Day_Start, string Day_End)
            : base(ftsmain, "TS_DETAIL", NoDanhmuc)
        {
            // Convert.ToDateTime parses with the current culture, so the string format must match
            // it, or a FormatException is thrown.
            this.FromDate = Convert.ToDateTime(Day_Start);
            this.ToDate = Convert.ToDateTime(Day_End);
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }


        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call. Each field is looked up through
        /// FieldManager by this table's name, with the DbType given.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_Key", DbType.Guid));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Employee_Key", DbType.Guid));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Task_Id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Task_Name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Type", DbType.String));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Total_Work", DbType.Double)); //giờ làm

            #region CUT_AND_ADD_COLUMN               
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Date", DbType.DateTime)); //ngay lam
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_Input", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day", DbType.Int16));




            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Customer_ID", DbType.Int16));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Method", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_Ok", DbType.Int16));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_Cancel", DbType.Int16));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AttachmentFile", DbType.Int16));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_User_Id", DbType.Int16));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id_Leave", DbType.Int16));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Date", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PL_Key", DbType.Int16));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "C_Key", DbType.Int16));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Div_Key", DbType.Int16));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Object_Type_Key", DbType.Int16));

            #endregion
            // The "#name#name#" list starts with only the separator, and every per-day field added
            // below is appended to it.
            this.ExcludedFieldList = "#";

            int i = 0;
            // The i == 0 clause always lets the first pass run, and i < 31 caps the range at 31
            // days. For example, 28 Jan to 2 Feb runs i = 0..5 and registers days 28, 29, 30, 31,
            // 1 and 2.
            while ((i == 0 || this.FromDate.AddDays(i) <= this.ToDate) && i < 31)
            {
                DateTime lk = FromDate.AddDays(i);

                // Guards the forced first pass: when FromDate is later than ToDate, nothing is
                // registered.
                if (lk.CompareTo(this.ToDate) <= 0)
                {


                    // The name is "TKTS_20" followed by the unpadded day of the month, so 1 Feb
                    // gives "TKTS_201" and 28 Jan gives "TKTS_2028". The month is not part of the
                    // name.
                    this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TKTS_20" + lk.Day.ToString() + "", DbType.Double));
                    this.ExcludedFieldList = this.ExcludedFieldList + "TKTS_20" + lk.Day.ToString() + "#";

                    this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TKTS_20" + lk.Day.ToString() + "" + "tt", DbType.Double));
                    this.ExcludedFieldList = this.ExcludedFieldList + "TKTS_20" + lk.Day.ToString() + "" + "tt#";


                    this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TKTS_20" + lk.Day.ToString() + "log", DbType.Double));
                    this.ExcludedFieldList = this.ExcludedFieldList + "TKTS_20" + lk.Day.ToString() + "log#";

                }
                i++;
            }
        }

        public override void LoadEmptyData()
        {
            // The filter never matches, so the query is only meant to
            // return the column layout. Create_Table then builds the pivot table from that empty
            // layout.
            string sCommandText = "SELECT *, 'TKTS_20'+CONVERT(varchar(2), " + this.TableName + ".Work_Day) AS Work_Date FROM " + this.TableName + " WITH (NOLOCK) WHERE 1 = 0";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sCommandText);
            // DataTable must hold this layout before Create_Table runs, because Create_Table
            // copies it.
            this.LoadDataByCommand(dbCommand);

            //tao bang luu tam thoi cua bang detail
            Create_Table();
        }
        /// <summary>
        /// Loads every TS_DETAIL row, or only the one matching Fr_Key. It then merges the rows into
        /// DataTableTmp and loads the "TAM" range table. InsertTable needs DataTableTmp to exist
        /// already.
        /// </summary>
        public override void LoadData()
        {
            // The computed Work_Date is "TKTS_20" plus Work_Day, with "_NOW" appended when
            // Work_Day equals today's day of the month. For example, Work_Day 5 on the 5th gives
            // "TKTS_205_NOW", and on other days it gives "TKTS_205".
            string sCommandText = "SELECT *, 'TKTS_20'+CONVERT(varchar(2), " + this.TableName + ".Work_Day) + case when 'TKTS_20'+CONVERT(varchar(2), " + this.TableName + ".Work_Day) = 'TKTS_20'+CONVERT(varchar(2),  DAY(GETDATE())) THEN '_NOW' ELSE '' END AS Work_Date FROM " + this.TableName + " WITH (NOLOCK)";
            if (!string.IsNullOrEmpty(Fr_Key))
            {
                sCommandText = sCommandText + " WHERE [FR_Key] = @FR_Key";
            }
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sCommandText);

            // The parameter is added under the same condition that appended the WHERE clause, so
            // the SQL text and the parameter list stay in step.
            if (!string.IsNullOrEmpty(Fr_Key))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_Key", DbType.Guid, new Guid(Fr_Key));
            }
            // The order matters: InsertTable reads the rows just loaded into DataTable, and
            // CopyData runs only after the pivot has been built.
            this.LoadDataByCommand(dbCommand);

            //chen du lieu vao bang tam
            InsertTable();

            //copy data vao bang tam
            CopyData();
        }

        /// <summary>
        /// Loads each lookup table only if it is missing from the DataSet. When NoDanhmuc is true,
        /// none is loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                #region 6
                // A Copy of TS_PROJECT is kept as TS_PROJECT_E. The copy is a snapshot, so later
                // changes to TS_PROJECT do not reach it. GetEmployeeName searches this copy.
                if (this.DataSet.Tables.IndexOf("TS_PROJECT") < 0)
                {
                    string DisplayFields = "#Project_ID#Project_Name#";
                    DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "TS_PROJECT", "TS_PROJECT_P01", DisplayFields);
                    // Any old TS_PROJECT_E is removed first, because adding a second table with
                    // the same name would throw.
                    if (this.DataSet.Tables["TS_PROJECT_E"] != null)
                        this.DataSet.Tables.Remove("TS_PROJECT_E");

                    DataTable clone = this.DataSet.Tables["TS_PROJECT"].Copy();
                    clone.TableName = "TS_PROJECT_E";

                    this.DataSet.Tables.Add(clone);

                    this.ProjectView = this.DataSet.Tables["TS_PROJECT"].DefaultView;
                }


                // Uses TS_TASK_PVN with Task_Name_VN. CopyData loads the same table name with
                // TS_TASK_P01 and Task_Name, so whichever of the two runs first decides which
                // version the DataSet holds.
                if (this.DataSet.Tables.IndexOf("TS_TASK") < 0)
                {
                    string DisplayFields = "#Task_ID#Task_Name_VN#";
                    DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "TS_TASK", "TS_TASK_PVN", DisplayFields);

                    if (this.DataSet.Tables["TS_TASK_E"] != null)
                        this.DataSet.Tables.Remove("TS_TASK_E");

                    DataTable clone = this.DataSet.Tables["TS_TASK"].Copy();
                    clone.TableName = "TS_TASK_E";

                    this.DataSet.Tables.Add(clone);

                    this.TaskView = this.DataSet.Tables["TS_TASK"].DefaultView;
                }

                if (this.DataSet.Tables.IndexOf("TS_CUSTOMER") < 0)
                {
                    DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "TS_CUSTOMER", "TS_CUSTOMER_SELECTALL", "#Project_ID#Project_Name#");
                }
                // check trạng thái
                if (this.DataSet.Tables.IndexOf("TS_CHECK") < 0)
                {
                    // The status table comes from Status_TS.GetCheckStatus rather than from a
                    // database query, and is added under whatever name it carries.
                    DataTable Tsstatus = Status_TS.GetCheckStatus();
                    this.DataSet.Tables.Add(Tsstatus);
                }

                if (this.DataSet.Tables.IndexOf("EMPLOYEE") < 0)
                {
                    DataTable employee = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "EMPLOYEE", "P03", "#Employee_ID#Employee_Name#");
                }

                if (this.DataSet.Tables.IndexOf("TS_LEAVE_TYPE") < 0)
                {
                    // Fills TS_LEAVE_TYPE straight from a stored procedure instead of going
                    // through TableManager.
                    string SelectToGetData = "EXEC TS_LEAVE_TYPE_SELECTALL 'TS_LEAVE_TYPE'";
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SelectToGetData);
                    DataTable dtPL = GARRERIAMain.DbMain.LoadDataTable(cmd, "TS_LEAVE_TYPE");
                    this.DataSet.Tables.Add(dtPL);
                }


                #endregion

            }
        }

        /// <summary>
        /// Sets Status_Notify on the rows of dt_ts_detail for employees who have newly added rows.
        /// The limit is SALARY / 3600 from TS_MAX_RATE, and the starting total is the sum of
        /// Total_Work from the second batch's TS_DETAIL. Both results go into a local DataSet, not
        /// this object's DataSet.
        /// </summary>
        public void Notification_Max_Rate(DateTime dayStart, DateTime dayEnd, DataTable dt_ts_detail)
        {
            DataSet dataSetTmp = new DataSet();
            // xử lý thông báo cập nhật tỷ lệ
            List<string> employeeIds = dt_ts_detail.AsEnumerable().Where(x => x.RowState == DataRowState.Added).Select(w => w["Employee_id"].ToString()).Distinct().ToList();
            // With ids "A" and "B", this gives "@Employee_Id0,@Employee_Id1", and the values are
            // bound in the loops below. With no ids, it gives "IN (NULL)", which matches no
            // employee.
            string employeeParams = employeeIds.Count == 0 ? "NULL" : string.Join(",", employeeIds.Select((w, index) => "@Employee_Id" + index));


            var commandStringHrm = GARRERIAMain.DbMain.Replace("#CommandText#",
                new[]
                {
                        "DECLARE @Year INT = @Work_Year;",
                        "DECLARE @Employees AS [DBO].[EmployeeKeys];",
                        "DECLARE @Organization_Ids VARCHAR(MAX) = [DBO].[GARRERIA_GETORGANIZATIONBYEMPLOYEEID](@User_Employee_Id);",
                        "DECLARE @Excel BIT = 0;",
                        "",
                        "BEGIN",
                        "    DECLARE @TempOrganization TABLE(Organization_Id INT);",
                        "",
                        "    INSERT INTO @TempOrganization",
                        "        SELECT DataValue FROM [dbo].[GARRERIA_SPLIT_DATA_TO_TABLE](@Organization_ids, ',');",
                        "",
                        "    INSERT INTO @Employees",
                        "        SELECT EMPLOYEE.Fr_Employee_Key FROM dbo.EMPLOYEE WHERE Employee_Id in (" + employeeParams + ");",
                        "",
                        "    EXEC dbo.HRM_REPORT_EMPDWORK_SELECT @Employees, @Organization_IDs, @Year, @Excel",
                        "END"
                });

            // The first batch builds the employee key list and the organizations of the current
            // user, then runs HRM_REPORT_EMPDWORK_SELECT for dayStart's year.
            DbCommand dbCommandHrm = GARRERIAMain.DbMain.GetSqlStringCommand(commandStringHrm);

            GARRERIAMain.DbMain.AddInParameter(dbCommandHrm, "Work_Year", DbType.Int32, dayStart.Year);
            GARRERIAMain.DbMain.AddInParameter(dbCommandHrm, "User_Employee_Id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            for (int index = 0; index < employeeIds.Count; index++)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommandHrm, "Employee_Id" + index, DbType.String, employeeIds[index]);
            }

            // This result supplies the per-employee SALARY value that the loop below turns into a
            // limit.
            GARRERIAMain.DbMain.LoadDataSet(dbCommandHrm, dataSetTmp, "TS_MAX_RATE");

           



            var commandString = GARRERIAMain.DbMain.Replace("#CommandText#",
                new[]
                {
                        "DECLARE @Employees AS [dbo].[EmployeeKeys];",
                        "DECLARE @Organization_Ids VARCHAR(MAX) = [DBO].[GARRERIA_GETORGANIZATIONBYEMPLOYEEID](@User_Employee_Id);",
                        "DECLARE @Calculate_Date DATETIME = @Work_Day;",
                        "DECLARE @Excel BIT = 0;",
                        "BEGIN",
                        "    DECLARE @TempOrganization TABLE(Organization_Id INT);",
                        "",
                        "    INSERT INTO @TempOrganization",
                        "        SELECT DataValue FROM [dbo].[GARRERIA_SPLIT_DATA_TO_TABLE](@Organization_ids, ',');",
                        "",
                        "    INSERT INTO @Employees",
                        "        SELECT EMPLOYEE.Fr_Employee_Key FROM dbo.EMPLOYEE WHERE Employee_Id in (" + employeeParams + ");",
                        "",
                        "    EXEC dbo.TS_REPORT_TIMESHEET_MAX_RATE @Employees, @Organization_Ids, @Work_Year, @Calculate_Date, @Excel",
                        "END"
                });

            // The second batch uses the same employee and organization setup, and also passes
            // dayStart as the calculation date to TS_REPORT_TIMESHEET_MAX_RATE.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(commandString);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Work_Year", DbType.Int32, dayStart.Year);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Work_Day", DbType.DateTime, dayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "User_Employee_Id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            for (int index = 0; index < employeeIds.Count; index++)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id" + index, DbType.String, employeeIds[index]);
            }

            // These rows give the hours already counted for each employee, and they are summed
            // into rate below.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, dataSetTmp, "TS_DETAIL");

            foreach (DataRow employeeMaxRateRow in dataSetTmp.Tables["TS_MAX_RATE"].Rows)
            {

                // Rounded to 2 places, so for example SALARY 576000 gives a limit of 160.00. A
                // null SALARY makes Convert.ToDecimal throw.
                var employeeMaxRate = Math.Round(Convert.ToDecimal(employeeMaxRateRow["SALARY"]) / 3600, 2);
                decimal? rate = 0;
                // The running total starts from the Total_Work of this employee's rows in the
                // second result.
                var workDayRows = dataSetTmp.Tables["TS_DETAIL"].AsEnumerable().Where(x => x["Employee_id"].ToString() == employeeMaxRateRow["Employee_id"].ToString()).ToList();
                workDayRows.ForEach(w => rate = rate + Convert.ToDecimal(w["Total_Work"]));

                // This covers every non-deleted row of the employee in the caller's table, not
                // just the added ones, sorted by Work_Date so the total builds up in date order.
                var workDays = dt_ts_detail.AsEnumerable().Where(x => x.RowState != DataRowState.Deleted && x["Employee_id"].ToString() == employeeMaxRateRow["Employee_id"].ToString()).OrderBy(x => Convert.ToDateTime(x["Work_Date"])).ToList();

                workDays.ForEach(w =>
                {
                    // With a start of 150 and a limit of 160, rows of 8 and then 4 give 158, which
                    // is not over the limit (flag 0), and then 162, which is (flag 1).
                    // dt_ts_detail must have a Status_Notify column, or the assignment throws.
                    if (rate + Convert.ToDecimal(w["Total_Work"]) > employeeMaxRate)
                    {
                        w["Status_Notify"] = 1;
                    }
                    else
                    {
                        w["Status_Notify"] = 0;
                    }
                    rate = rate + Convert.ToDecimal(w["Total_Work"]);
                });

            }
        }

        /// <summary>
        /// tkts_detail
        /// </summary>
        public void LoadData_TS()
        {
            // Runs the statement through LoadDataByCommand, so its result set fills this object's
            // main table. FR_Key is bound only when Fr_Key is set.
            string sCommandText = "EXEC TS_GET_TIMESHEET_BY_FR_EMPLOYEE_KEY @Fr_Employee_Key,@FromDay , @ToDay , @StatusIdList,@Employee_ID";
            if (!string.IsNullOrEmpty(Fr_Key))
            {
                sCommandText = string.Concat(sCommandText, " WHERE [FR_Key] = @FR_Key");
            }
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sCommandText);
            if (!string.IsNullOrEmpty(this.Fr_Key))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_Key", DbType.Guid, new Guid(this.Fr_Key));
            }
            this.LoadDataByCommand(dbCommand);
        }        

        /// <summary>
        /// hiển thị dữ liệu bảng tam
        /// </summary>
        public void CopyData()
        {
            string sCommandText = string.Empty;

            DbCommand dbCommand = null;

            string fromDate = string.Empty;
            string toDate = string.Empty;

            #region 6
            // Loads TS_TASK here as well, because CopyData can run before LoadOtherDm.
            if (this.DataSet.Tables.IndexOf("TS_TASK") < 0)
            {
                string DisplayFields = "#Task_ID#Task_Name#";
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "TS_TASK", "TS_TASK_P01", DisplayFields);

                if (this.DataSet.Tables["TS_TASK_E"] != null)
                    this.DataSet.Tables.Remove("TS_TASK_E");

                DataTable clone = this.DataSet.Tables["TS_TASK"].Copy();
                clone.TableName = "TS_TASK_E";

                this.DataSet.Tables.Add(clone);

                this.TaskView = this.DataSet.Tables["TS_TASK"].DefaultView;
            }

            // "TAM" is fetched only once. Later calls keep the first result even if FromDate,
            // ToDate or mEmployee_id have changed since.
            if (this.DataSet.Tables.IndexOf("TAM") < 0)
            {
                // The dates are passed as strings in the format that ParseDate produces, not as
                // DateTime parameters.
                fromDate = GARRERIA.Base.Utilities.Functions.ParseDate(FromDate); toDate = GARRERIA.Base.Utilities.Functions.ParseDate(ToDate);

                sCommandText = "EXEC [TS_DETAIL_SELECT] @FromDay=@FromDay, @ToDay=@ToDay, @Fr_Employee_Key=@Fr_Employee_Key, @StatusIdList ='ALL'";

                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sCommandText);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "FromDay", DbType.String, fromDate);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ToDay", DbType.String, toDate);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Fr_Employee_Key", DbType.String, mEmployee_id);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "TAM");
            }
            #endregion
        }

        /// <summary>
        /// tạo bản tạm thời cho bảng timesheet_detail 
        /// </summary>
        private void Create_Table()
        {
            // DataTable.Copy takes both the structure and the rows, so the pivot starts with
            // whatever DataTable holds at this point.
            DataTableTmp = DataTable.Copy();
            DataTableTmp.TableName = this.TableNameTmp;
            try
            {
                // Setting a primary key throws when existing rows hold duplicate keys. Here that
                // surfaces as GARRERIAException.
                DataTableTmp.PrimaryKey = new DataColumn[] { DataTableTmp.Columns["Employee_id"], DataTableTmp.Columns["Task_Id"], DataTableTmp.Columns["Work_Day"] };
                // Adds TKTS_201..TKTS_2031 as Decimal columns defaulting to 0, and a matching "tt"
                // string column for each, defaulting to "". If DataTable already has a column with
                // one of these names, the Add throws.
                for (int i = 1; i <= 31; i += 1)
                {
                    DataColumn tgdai = DataTableTmp.Columns.Add("TKTS_20" + i.ToString(), System.Type.GetType("System.Decimal"));
                    DataTableTmp.Columns["TKTS_20" + i.ToString()].DefaultValue = 0;
                    DataColumn tgdaitt = DataTableTmp.Columns.Add("TKTS_20" + i.ToString() + "tt", typeof(string));
                    DataTableTmp.Columns["TKTS_20" + i.ToString() + "tt"].DefaultValue = "";
                }

                // A second call adds a second table named TS_DETAIL_TMP, which throws. The catch
                // below turns that into the same error.
                this.DataSet.Tables.Add(DataTableTmp);
            }
            catch (Exception ex)
            {
                // Any failure in this block, whether a duplicate key, a duplicate column or a
                // duplicate table, comes out as this one message, and the original exception is
                // dropped.
                throw new GARRERIAException("Create Table Temp Fail!");
            }
        }
        /// <summary>
        /// hàm này dùng để insert dữ liệu vào bảng tạm
        /// </summary>
        private void InsertTable()
        {
            DateTime workDay;

            // Walks the non-deleted rows of DataTable and either creates a pivot row or merges
            // into an existing one. The pivot keeps one row per primary-key value.
            foreach (DataRow item in DataTable.Rows)
            {
                if (item.RowState != DataRowState.Deleted)
                {
                    // Work_Date must convert to a DateTime. Only its Day is used, to choose the
                    // day column.
                    workDay = Convert.ToDateTime(item["Work_Date"]);
                    try
                    {
                        // The key is set again on every pass, so rows added earlier are checked
                        // for duplicates before each Find.
                        DataTableTmp.PrimaryKey = new DataColumn[] { DataTableTmp.Columns["Employee_id"], DataTableTmp.Columns["Task_Id"], DataTableTmp.Columns["Work_Day"] };
                    }
                    catch (Exception ex)
                    {
                        throw new GARRERIAException("Create Table Temp Fail!");
                    }
                    // Find matches these three values by position against the primary-key columns
                    // Employee_id, Task_Id and Work_Day.
                    var keys = new object[] { item["Employee_id"], item["Task_Id"], item["Status_Ok"] };

                    DataRow tmp = DataTableTmp.Rows.Find(keys);

                    // A new pivot row gets a fresh FR_Key, so it never shares its key with the
                    // source row.
                    if (tmp == null)
                    {
                        DataRow newRow = DataTableTmp.NewRow();

                        newRow["FR_Key"] = Guid.NewGuid();
                        newRow["Fr_Employee_Key"] = item["Fr_Employee_Key"];
                        newRow["Employee_id"] = item["Employee_id"];
                        newRow["Employee_Name"] = GetEmployeeName(item["Employee_id"].ToString());

                        newRow["Task_Id"] = item["Task_Id"];

                        #region
                        newRow["Time_Input"] = item["Time_Input"];
                        newRow["Create_Date"] = item["Create_Date"];
                        // Only the day column is written here. Its "tt" column keeps its default
                        // of "".
                        newRow["TKTS_20" + workDay.Day] = Convert.ToDouble(item["Total_Work"]);

                        newRow["Total_Work"] = item["Total_Work"];
                        newRow["Work_Day"] = item["Work_Day"];

                        newRow["Method"] = item["Method"].ToString();
                        newRow["AttachmentFile"] = item["AttachmentFile"];
                        newRow["Status_Ok"] = item["Status_Ok"];
                        #endregion

                        DataTableTmp.Rows.Add(newRow);
                    }
                    else
                    {
                        // Merging two rows on days 3 and 4 with 8 and 4 hours sets TKTS_203 = 8
                        // and TKTS_204 = 4, and Total_Work becomes 12. The Status_Ok of the last
                        // row merged wins.
                        tmp["TKTS_20" + workDay.Day] = Convert.ToDouble(item["Total_Work"]);
                        tmp["TKTS_20" + workDay.Day + "tt"] = item["Time_Input"].ToString();

                        tmp["Total_Work"] = Convert.ToDouble(item["Total_Work"]) + Convert.ToDouble(tmp["Total_Work"]);

                        tmp["Status_Ok"] = item["Status_Ok"];
                    }
                }
            }
            try
            {
                // Checks the key once more after the loop. Duplicates are reported as the same
                // GARRERIAException.
                DataTableTmp.PrimaryKey = new DataColumn[] { DataTableTmp.Columns["Employee_id"], DataTableTmp.Columns["Task_Id"], DataTableTmp.Columns["Work_Day"] };
            }
            catch (Exception ex)
            {
                throw new GARRERIAException("Create Table Temp Fail!");
            }


        }

        /// <summary>
        /// gets the name of the employee.
        /// </summary>
        /// <param name="EmployeeID">The employee ID.</param>
        /// <returns></returns>
        private string GetEmployeeName(string EmployeeID)
        {
            DataRow drfind;
            // Makes sure TS_PROJECT_E exists, loading TS_PROJECT first if needed. It then looks up
            // the employee by Employee_id in that copy.
            if (this.DataSet.Tables.IndexOf("TS_PROJECT_E") < 0)
            {
                string DisplayFields = "#Project_ID#Project_Name#";
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "TS_PROJECT", "TS_PROJECT_P01", DisplayFields);
                if (this.DataSet.Tables["TS_PROJECT_E"] != null)
                    this.DataSet.Tables.Remove("TS_PROJECT_E");
                DataTable clone = this.DataSet.Tables["TS_PROJECT"].Copy();
                clone.TableName = "TS_PROJECT_E";
                this.DataSet.Tables.Add(clone);
                this.ProjectView = this.DataSet.Tables["TS_PROJECT"].DefaultView;
            }
            // The key is set on every call. It throws if TS_PROJECT_E has no Employee_id column or
            // holds duplicate ids.
            this.DataSet.Tables["TS_PROJECT_E"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["TS_PROJECT_E"].Columns["Employee_id"] };
            // Returns the matching Employee_Name, or an empty string when the id is not found.
            drfind = this.DataSet.Tables["TS_PROJECT_E"].Rows.Find(EmployeeID);
            if (drfind != null)
                return drfind["Employee_Name"].ToString();
            else
                return string.Empty;
        }

        public override void CheckBusinessRules()
        {
            // Adds no rules of its own; it only runs the base checks.
            base.CheckBusinessRules();
        }
    }
}
