/*
 * Builds an editable grid of work shifts with one row per employee and one text column per day
 * from FromDate through ToDate, capped at 30 days, each named Shift_ plus the day as ddMMyyyy. The
 * constructors run LoadFields first, which creates the day columns and the StrColumnSql fragment.
 * The load methods then splice that fragment into a query that returns no rows, so only the table
 * schema is fetched. The rows are built by pivoting the day-level rows of an Hr_Work_Online_Detail
 * instance into the day columns. LoadDataByFrkey also creates default day rows and checks holidays
 * through a DataSet table named subTable before pivoting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;


namespace GARRERIA.HRMBusiness.TimeKeeping
{

    /// <summary>
    /// Each row is one employee, keyed by Employee_Id after LoadData or by Work_Plan_Id plus
    /// Employee_Id after LoadDataByFrkey; each day cell holds a shift code or a marker number.
    /// </summary>
    public class Hr_Work_Online_Detail_List : ObjectBase
    {
        /// <summary>
        /// FromDate and ToDate bound the generated day columns; they must be set before LoadFields
        /// runs, since they are only read there and in AddDefaultShifts.
        /// </summary>
        public DateTime FromDate;
        public DateTime ToDate;
        /// <summary>
        /// Copied onto the detail object in LoadData so its own LoadData can use it;
        /// LoadDataByFrkey ignores it and uses fr_key instead.
        /// </summary>
        public string Work_Plan_Id;
        /// <summary>
        /// Comma-prefixed list of tOLT.Shift_ columns produced by LoadFields and inserted after
        /// Tran_Status_Name in every SELECT below; it stays empty when no day columns were
        /// generated.
        /// </summary>
        public string StrColumnSql = string.Empty;
        /// <summary>
        /// Passed unchanged as the employee list to LoadPivotTableByFrkey, and from there to the
        /// status query and to PySelectEmp.
        /// </summary>
        public string List_Employee_Id_Reg = string.Empty;
        /// <summary>
        /// Holds the day-level shift rows that the pivot methods read; a new instance is created on
        /// every LoadData or LoadDataByFrkey call.
        /// </summary>
        Hr_Work_Online_Detail hr_work_online_detail = null;
        /// <summary>
        /// This constructor leaves FromDate and ToDate at DateTime.MinValue, so LoadFields produces
        /// exactly one day column for that date: day 0 passes the check and day 1 is already past
        /// ToDate.
        /// </summary>
        public Hr_Work_Online_Detail_List(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, TableNames.TBL_HR_WORK_ONLINE_DETAIL_LIST, nodanhmuc)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }
        /// <summary>
        /// The dates are assigned before LoadFields because the number and names of the day columns
        /// depend on them; setting them after construction does not rebuild the columns.
        /// </summary>
        public Hr_Work_Online_Detail_List(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc, DateTime fromDate, DateTime toDate) : base(ftsmain, TableNames.TBL_HR_WORK_ONLINE_DETAIL_LIST, nodanhmuc)
        {
            this.FromDate = fromDate;
            this.ToDate = toDate;
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }
        /// <summary>
        /// Fixed columns come first. Then one column is added per day, marked with true in the last
        /// argument, unlike the fixed ones marked false.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Master_Id", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Plan_Id", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Document_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Shift_Id", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tran_Status", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tran_Status_Name", DbType.String, false));
            // The day loop below appends each day's day-of-month number to this list, not the
            // Shift_ column name.
            this.ExcludedFieldList = "Master_Id,Tran_Status,Employee_Id,Employee_Code,Employee_Name,Employee_Type_Id,Department_Name,Job_Name,Note,Tran_Status_Name";
            // i counts the days already added and caps them at 30. For FromDate equal to ToDate
            // minus 2, days 0, 1 and 2 are added. Day 3 falls past ToDate, so i stays at 3 and the
            // while test then fails. If FromDate is after ToDate, no column is added.
            int i = 0;
            var toDate = FromDate;
            while (toDate.CompareTo(ToDate) <= 0 && i < 30)
            {
                toDate = FromDate.AddDays(i);
                if (toDate.CompareTo(ToDate) <= 0)
                {
                    string strColumn = GenerateColumnName(toDate);
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strColumn, DbType.String, true));
                    this.ExcludedFieldList += "," + toDate.Day.ToString();
                    // The first column is written without a leading comma; later ones are appended
                    // with one, so the list can be joined as-is.
                    StrColumnSql += string.IsNullOrEmpty(StrColumnSql) ? ("tOLT." + strColumn) : ("," + "tOLT." + strColumn + "'");
                    i += 1;
                }
            }
            // The leading comma lets the fragment follow tOL.[Tran_Status_Name] directly in the
            // SELECT lists; an empty fragment adds nothing.
            StrColumnSql = string.IsNullOrEmpty(StrColumnSql) ? StrColumnSql : ("," + StrColumnSql);
        }

        /// <summary>
        /// The format pads day and month to two digits and uses a four-digit year, so each date
        /// maps to exactly one column name. LoadFields and both pivot methods must share this
        /// method to find the same column.
        /// </summary>
        private string GenerateColumnName(DateTime currentDate)
        {
            return "Shift_" + currentDate.ToString("ddMMyyyy");
        }

        /// <summary>
        /// Ends the pending edit on the row from base.AddNew before returning it, so callers get a
        /// row that is not left in edit mode.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow drNew = base.AddNew();
            drNew.EndEdit();
            return drNew;
        }
        /// <summary>
        /// The where 1=2 condition matches no rows, so LoadDataSet only creates the table's
        /// columns, including the dynamic Shift_ columns from StrColumnSql.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = @"Select 
                                    tOL.[Tran_Status]
                                    ,tOL.[Employee_Id]
                                    ,tOL.[Employee_Code]
                                    ,tOL.[Employee_Name]
                                    ,tOL.[Employee_Type_Id]
                                    ,tOL.[Department_Name]
                                    ,tOL.[Job_Name]
                                    ,tOL.[Note]
                                    ,tOL.[Tran_Status_Name]
                                     " + StrColumnSql + @" ,tOL.[Master_Id]
                                From [Vw_Empty] tOL where 1=2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand( sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Loads an empty schema, then fills it by pivoting the detail rows for Work_Plan_Id. Only
        /// Employee_Id is the key here, so all shifts of one employee merge into one row.
        /// </summary>
        public override void LoadData()
        {
            if (this.DataTable != null)
            {
                DataTable.Clear(); // dam bao table Parent chua bi trung mau tin
            }

            // This query also returns no rows; it only gives the pivot an empty table with the
            // right columns to fill.
            string sql = @"Select 
                                    tOL.[Tran_Status]
                                    ,tOL.[Employee_Id]
                                    ,tOL.[Employee_Code]
                                    ,tOL.[Employee_Name]
                                    ,tOL.[Employee_Type_Id]
                                    ,tOL.[Department_Name]
                                    ,tOL.[Job_Name]
                                    ,tOL.[Note]
                                    ,tOL.[Tran_Status_Name]
                                     " + StrColumnSql + @" ,tOL.[Master_Id]
                                From [Vw_Empty] tOL where 1=2";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            LoadOtherDm();
            // The detail object is built with isempty false and then loaded again after
            // Work_Plan_Id is set, so its final rows follow the plan id.
            this.hr_work_online_detail = new Hr_Work_Online_Detail(GARRERIAMain, false, true);
            this.hr_work_online_detail.Work_Plan_Id = this.Work_Plan_Id;
            this.hr_work_online_detail.LoadData();
            // Rows.Find in LoadPivotTable needs a primary key, so the key must be set before the
            // pivot runs. It is a single column here, matching the one-value Find array used
            // there.
            this.DataTable.PrimaryKey
                = new DataColumn[1] { this.DataTable.Columns["Employee_Id"] };
            LoadPivotTable();
        }

        /// <summary>
        /// Same schema load as LoadData, but the detail rows come from fr_key. The default shifts
        /// and holiday checks of LoadPivotTableByFrkey are also applied.
        /// </summary>
        public override void LoadDataByFrkey(Object fr_key)
        {
            if (this.DataTable != null)
            {
                DataTable.Clear(); // dam bao table Parent chua bi trung mau tin
            }
            string sql = @"Select 
                                    tOL.[Tran_Status]
                                    ,tOL.[Employee_Id]
                                    ,tOL.[Employee_Code]
                                    ,tOL.[Employee_Name]
                                    ,tOL.[Employee_Type_Id]
                                    ,tOL.[Department_Name]
                                    ,tOL.[Job_Name]
                                    ,tOL.[Note]
                                    ,tOL.[Tran_Status_Name]
                                     " + StrColumnSql + @" ,tOL.[Master_Id]
                                From [Vw_Empty] tOL where 1=2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            // Built with nodanhmuc true and loaded through fr_key. Work_Plan_Id is not copied
            // here, unlike in LoadData.
            hr_work_online_detail = new Hr_Work_Online_Detail(GARRERIAMain, false, true);
            hr_work_online_detail.LoadDataByFrkey(fr_key);
            // This two-column key must match the two-value Find array in LoadPivotTableByFrkey;
            // Find with a different number of values than key columns throws.
            this.DataTable.PrimaryKey
                = new DataColumn[2] { this.DataTable.Columns["Work_Plan_Id"], this.DataTable.Columns["Employee_Id"] };
            LoadPivotTableByFrkey(fr_key, this.List_Employee_Id_Reg);
            // DataTable is read again from the DataSet after the pivot, so it points at the table
            // currently registered under TableName.
            this.DataTable = DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// load ca lam viec theo plan id tu Hr_Work_Online_Detail de set vao datatable
        /// </summary>
        private void LoadPivotTable()
        {
            // Detail rows are visited in table order. The first row for an employee creates the
            // grid row and fixes its Work_Plan_Id, Work_Shift_Id and descriptive fields. Later
            // rows for that employee only fill their own day cell.
            foreach (DataRow drShift in this.hr_work_online_detail.DataTable.Rows)
            {
                DateTime dtFrom = Convert.ToDateTime(drShift["Swipping_Date"]);
                string strDate = GenerateColumnName(dtFrom);
                // The single-value lookup depends on the Employee_Id key set in LoadData.
                DataRow drRow = this.DataTable.Rows.Find(new Object[1] { drShift["Employee_Id"] });
                if (drRow == null)
                { // add new
                    DataRow drNew = this.DataTable.NewRow();
                    drNew["Master_Id"] = Guid.NewGuid();
                    drNew["Work_Plan_Id"] = drShift["Work_Plan_Id"];
                    drNew["Employee_Id"] = drShift["Employee_Id"];
                    drNew["Work_Shift_Id"] = drShift["Work_Shift_Id"];
                    drNew["Employee_Code"] = drShift["Employee_Code"];
                    drNew["Employee_Name"] = drShift["Employee_Name"];
                    drNew["Department_Name"] = drShift["Department_Name"];
                    drNew["Note"] = drShift["Note"];
                    drNew["Document_Code"] = drShift["Document_Code"];
                    drNew["Tran_Status_Name"] = drShift["Tran_Status_Name"];
                    // Detail rows dated outside FromDate through ToDate have no matching column
                    // and are skipped for the cell value. They can still create the employee row.
                    if ((DataTable.Columns.Contains(strDate)))
                    {
                        // The cell becomes 1 when any detail row has this row's Work_Shift_Id and
                        // date, otherwise it takes the row's Work_Shift_Code. ParseDate formats
                        // the date for the filter text.
                        if (hr_work_online_detail.DataTable.Select(String.Format("Work_Shift_Id = '{0}' and Swipping_Date = '{1}'", drShift["Work_Shift_Id"],
                            Functions.ParseDate(dtFrom))).Length > 0)
                        {
                            drNew[strDate] = 1;
                        }
                        else
                        {
                            drNew[strDate] = drShift["Work_Shift_Code"];
                        }
                    }
                    this.DataTable.Rows.Add(drNew);
                }
                else
                {
                    // Same cell rule as for a new row, applied to the row the employee already
                    // has.
                    if ((DataTable.Columns.Contains(strDate)))
                    {
                        if (hr_work_online_detail.DataTable.Select(String.Format("Work_Shift_Id = '{0}' and Swipping_Date = '{1}'", drShift["Work_Shift_Id"],
                            Functions.ParseDate(dtFrom))).Length > 0)
                        {
                            drRow[strDate] = 1;
                        }
                        else
                        {
                            drRow[strDate] = drShift["Work_Shift_Code"];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs a status query for the given employee list and loads the result into a DataSet
        /// table named subTable. CheckIfHoliday later reads that table, so this must run before
        /// AddDefaultShifts and the pivot.
        /// </summary>
        private void AddStatusCancel(object work_plan_id, string employee_id)
        {
            // Tran_Status equal to Job_Tran_Status.CANCEL maps to one label, status 3 to another,
            // and every other value to a third. TranDate is built as dd/MM/yyyy by zero-padding
            // day and month.
            string strSql = @"select case when Tran_Status = '" + Job_Tran_Status.CANCEL + @"' then 'Huỷ yêu cầu' when tran_status ='3' then 'Hợp lệ' else 'Chưa ghi nhận' end tran_status_name
                                    ,Tran_Status,CONVERT(varchar(10), case when len(day(created_date)) = 1 then '0'+cast(day(created_date) as varchar) else cast(day(created_date) as varchar) end)+'/'+
                                 case when len(MONTH(created_date)) = 1 then '0'+cast(MONTH(created_date) as varchar) else cast(MONTH(created_date) as varchar) end+'/'+cast(YEAR(created_date) as varchar) TranDate
                                    from Py_Credit_Pay_Form_Dtl 
                                    where Employee_Id = @employee_id and Period_Id = @period";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Work_Plan_Id", DbType.Guid, new Guid(work_plan_id.ToString()));
            GARRERIAMain.DbMain.AddInParameter(cmd, "period", DbType.String, employee_id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "subTable");
        }

        /// <summary>
        /// Returns true when the table has at least one row with Job_Name equal to the Lịch làm
        /// việc literal for this employee and day. The employee id and formatted date are inserted
        /// straight into the filter text.
        /// </summary>
        private bool FindDayOfWeek(DataTable dtDayOfWeek, string employee_id, DateTime current_date)
        {
            var dr = dtDayOfWeek.Select("Job_Name = 'Lịch làm việc' and Employee_Id = '" + employee_id + "' and Date_Day = '" + Functions.ParseDate(current_date) + "'");
            if (dr.Length > 0) return true;
            return false;
        }

        /// <summary>
        /// them ca lam viec mac dinh cho nhung ngay chua co trong Hr_Work_Online_Detail
        /// </summary>
        private void AddDefaultShifts(object fr_key, string empoyeelist)
        {
            // Walks the days from FromDate to ToDate with the same 30-day cap and counter rule as
            // LoadFields. For every listed employee and day, a detail row is created through
            // hr_work_online_detail.AddNew when FindDayOfWeek finds no matching row.
            int i = 0;
            // subTable exists only if AddStatusCancel ran first; CheckIfHoliday below reads it for
            // every new row.
            DataTable subtable = this.DataSet.Tables["subTable"];
            DataTable dtInit = this.PySelectEmp(empoyeelist);
            var dr_temp = this.hr_work_online_detail.DataTable;
            DateTime temp = FromDate;
            while (temp.CompareTo(ToDate) <= 0 && i < 30)
            {
                temp = FromDate.AddDays(i);
                if (temp.CompareTo(ToDate) <= 0)
                {
                    foreach (DataRow drRow in dtInit.Rows)
                    {
                        // The check runs against the detail table, so days that already have a
                        // matching row there get no default.
                        if (!FindDayOfWeek(dr_temp, drRow["Employee_Id"].ToString(), temp))
                        {
                            DataRow drNewHr_work_online_detail = this.hr_work_online_detail.AddNew();
                            drNewHr_work_online_detail["Work_Plan_Id"] = fr_key;
                            drNewHr_work_online_detail["Employee_Id"] = drRow["Employee_Id"];
                            drNewHr_work_online_detail["Work_Shift_Id"] = drRow["Work_Shift_Id"];
                            drNewHr_work_online_detail["Employee_Code"] = drRow["Employee_Code"];
                            drNewHr_work_online_detail["Employee_Name"] = drRow["Employee_Name"];
                            drNewHr_work_online_detail["Department_Name"] = drRow["Department_Name"];
                            drNewHr_work_online_detail["Description"] = drRow["Description"];
                            drNewHr_work_online_detail["Swipping_Date"] = temp;
                            drNewHr_work_online_detail["Note"] = string.Empty;
                            drNewHr_work_online_detail["Document_Code"] = string.Empty;

                            // Holiday wins over weekend. A holiday on a Saturday gets 1, a plain
                            // Saturday or Sunday gets 2, and any other day gets 0. The same number
                            // is written to Work_Shift_Code, Work_Shift_Id and Work_Shift_Name.
                            if (CheckIfHoliday(subtable, drRow["Employee_Id"].ToString(), temp))
                            {
                                drNewHr_work_online_detail["Work_Shift_Code"] = 1;
                                drNewHr_work_online_detail["Work_Shift_Id"] = 1;
                                drNewHr_work_online_detail["Work_Shift_Name"] = 1;
                            }
                            else if (temp.DayOfWeek == (DayOfWeek.Saturday) || temp.DayOfWeek == (DayOfWeek.Sunday))
                            {
                                drNewHr_work_online_detail["Work_Shift_Code"] = 2;
                                drNewHr_work_online_detail["Work_Shift_Id"] = 2;
                                drNewHr_work_online_detail["Work_Shift_Name"] = 2;
                            }
                            else
                            {
                                drNewHr_work_online_detail["Work_Shift_Code"] = 0;
                                drNewHr_work_online_detail["Work_Shift_Id"] = 0;
                                drNewHr_work_online_detail["Work_Shift_Name"] = 0;
                            }
                        }
                    }
                    // The counter advances only for in-range days. Once a day falls past ToDate,
                    // the while test ends the loop.
                    i += 1;
                }
            }
        }

        /// <summary>
        /// load danh sách nhân viên theo plan id
        /// </summary>
        /// <param name="work_plan_id"></param>
        /// <returns></returns>
        private DataTable PySelectEmp(string work_plan_id)
        {
            // Returns a new DataTable of the employees assigned to one work plan. AddDefaultShifts
            // iterates over it to decide who gets default rows.
            var sql = @"Select 
                                    Work_Plan_Id
                                    ,Employee_Id
                                    ,Employee_Code
                                    ,From_date
                                    ,To_date
                                    ,[Description] 
                                 From [Hr_Work_Plan_Employee_List] where Work_Plan_Id=@Work_Plan_Id ";
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "period", DbType.String, work_plan_id);
            return GARRERIAMain.DbMain.LoadDataTable(cmd, "Hr_Work_Plan_Employee_List");
        }

        /// <summary>
        /// load ca lam viec theo plan id de set vao datatable
        /// </summary>
        private void LoadPivotTableByFrkey(object fr_key, string empoyeelist)
        {
            // Order matters: the status table is loaded first, then default rows are added, then
            // every detail row is pivoted. Each step reads what the previous one put into the
            // DataSet or the detail table.
            AddStatusCancel(fr_key, empoyeelist);
            AddDefaultShifts(fr_key, empoyeelist);
            DataTable subtable = this.DataSet.Tables["subTable"];
            foreach (DataRow drShift in this.hr_work_online_detail.DataTable.Rows)
            {
                DateTime dtFrom = Convert.ToDateTime(drShift["Swipping_Date"]);
                string strDate = GenerateColumnName(dtFrom);
                // Computed once per detail row. A holiday overrides the row's own Work_Shift_Code
                // in the cell, so a holiday day shows 1 whatever shift is stored.
                bool isHoliday = CheckIfHoliday(subtable, drShift["Employee_Id"].ToString(), dtFrom);
                // Grid rows are matched per plan and employee, so one employee in two plans gets
                // two rows.
                DataRow drRow = this.DataTable.Rows.Find(new Object[2] { drShift["Work_Plan_Id"], drShift["Employee_Id"] });
                if (drRow == null)
                { // add new
                    DataRow drNew = this.DataTable.NewRow();
                    drNew["Master_Id"] = Guid.NewGuid();
                    drNew["Work_Plan_Id"] = drShift["Work_Plan_Id"];
                    drNew["Employee_Id"] = drShift["Employee_Id"];
                    drNew["Work_Shift_Id"] = drShift["Work_Shift_Id"];
                    drNew["Employee_Code"] = drShift["Employee_Code"];
                    drNew["Employee_Name"] = drShift["Employee_Name"];
                    drNew["Department_Name"] = drShift["Department_Name"];
                    drNew["Note"] = drShift["Note"];
                    drNew["Document_Code"] = drShift["Document_Code"];
                    // Unlike LoadPivotTable, this path does not copy Tran_Status_Name into the new
                    // row.
                    if ((DataTable.Columns.Contains(strDate)))
                    {
                        if (isHoliday)
                        {
                            drNew[strDate] = 1;
                        }
                        else
                        {
                            drNew[strDate] = drShift["Work_Shift_Code"];
                        }
                    }
                    this.DataTable.Rows.Add(drNew);
                }
                else
                {
                    if ((DataTable.Columns.Contains(strDate)))
                    {
                        if (isHoliday)
                        {
                            drRow[strDate] = 1;
                        }
                        else
                        {
                            drRow[strDate] = drShift["Work_Shift_Code"];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when subtable has a row with Job_Name equal to the Nghỉ lễ literal for this
        /// employee and date. ParseDate must format the date the same way the stored Date_Day
        /// values compare in the filter.
        /// </summary>
        private bool CheckIfHoliday(DataTable dt, string employee_id, DateTime currentdate)
        {
            var dr = dt.Select("Job_Name = 'Nghỉ lễ' and Employee_Id = '" + employee_id + "' and Date_Day = '" + Functions.ParseDate(currentdate) + "'");
            if (dr.Length > 0) return true;
            return false;
        }

        /// <summary>
        /// Lookup tables are loaded only when NoDanhmuc is false, and each only if the DataSet does
        /// not already hold it. Repeated LoadData calls therefore reuse the first copy.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("Hr_Employee_Status") < 0)
                {
                    // Loads the code-name list filtered to the HR_EMPLOYEE_STATUS code type into a
                    // DataSet table named Hr_Employee_Status.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee_Status", TableNames.TBL_SH_CODE_NAME_LIST, "Code_Type = 'HR_EMPLOYEE_STATUS'");
                }
                if (this.DataSet.Tables.IndexOf(TableNames.TBL_HR_EMPLOYEE) < 0)
                {
                    // The employee table is stored under TableNames.TBL_HR_EMPLOYEE, which is also
                    // the name checked above to skip reloading.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableNames.TBL_HR_EMPLOYEE, "Hr_Employee_List", "Code_Type = 'HR_EMPLOYEE_STATUS'");
                }
            }
        }
    }
}
