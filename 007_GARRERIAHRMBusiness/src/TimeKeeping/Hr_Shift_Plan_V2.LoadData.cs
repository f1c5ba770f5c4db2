/*
 * Builds the shift-plan table for the range DateWork to DateWorkTo and brings it in line with the
 * employees' current work status. When the two dates differ, LoadData loads the holiday calendar,
 * may run the holiday calculation for one day, and may load leave reasons. It then fills DataTable
 * with employee method rows keyed by employee id and deletes duplicates if that key cannot be set.
 * It deletes plan rows whose employee has no work-status row, adds rows for employees missing from
 * the plan, and merges reason dates and time-work fields into each row. It saves only when rows
 * were added or deleted, then marks everything unchanged.
 */
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping {
    public partial class Hr_Shift_Plan_V2 : GARRERIA.Base.Classes.ObjectBase {
        /// <summary>
        /// Every step sits in one try block, so any exception not caught by the inner handlers
        /// leaves LoadData and reaches the caller.
        /// </summary>
        public override void LoadData() {
            try {
                // When DateWork equals DateWorkTo nothing is loaded; only the two AcceptChanges
                // calls at the end run.
                if (DateWork.CompareTo(DateWorkTo) != 0) {
                    // Check_LockData decides editing for the whole range from DateWork alone: a
                    // locked first date makes IsEdit false.
                    if (Check_LockData(DateWork)) {
                        IsEdit = false;
                    }
                    else {
                        IsEdit = true;
                    }
                    // Set to true wherever a plan row is deleted or added, and read at the end to
                    // decide whether to save. It shares its name with the save method, which is
                    // why the call at the end is written as this.UpdateData().
                    Boolean UpdateData = false;
                    /// <summary>
                    /// Lay Nhung ngay Nghi Le
                    /// </summary>
                    String stbValues = string.Empty;
                    DbCommand cmdTemp = null;
                    // The calendar rows are cleared before the reload so the table holds only this
                    // load's rows.
                    if (this.DataSet.Tables[TABLE_HR_HOLIDAY_V2_CALENDAR] != null) {
                        this.DataSet.Tables[TABLE_HR_HOLIDAY_V2_CALENDAR].Clear();
                    }
                    // The query is keyed on DateWork's year only, so when DateWorkTo falls in the
                    // next year, that year's holidays are not loaded here.
                    stbValues = SQL_LOAD_HR_HOLIDAY_V2_CALENDAR + GARRERIAMain.BuildParameterName(PARAM_HOLIDAY_YEAR);
                    cmdTemp = GARRERIAMain.DbMain.GetSqlStringCommand(stbValues);
                    GARRERIAMain.DbMain.AddInParameter(cmdTemp, PARAM_HOLIDAY_YEAR, DbType.Int32, DateWork.Year);
                    GARRERIAMain.DbMain.LoadDataSet(cmdTemp, this.DataSet, TABLE_HR_HOLIDAY_V2_CALENDAR);
                    // Set when the holiday calculation runs; it then stops the reason query below
                    // from running in the same call.
                    Boolean HolidayCalculated = false;
                    // The calculation runs only when Day_Start <= DateCalculate <= DateWorkTo. It
                    // covers a one-day window from DateCalculate to the next day and uses the
                    // DayWorkChange and DayRestChange system variables.
                    if (DateCalculate.CompareTo(DateWorkTo) <= 0) {
                        if (DateCalculate.CompareTo(Day_Start) >= 0) {
                            String dayWorkChange = GARRERIAMain.SystemVars.GetSystemVar("DayWorkChange").ToString();
                            String dayRestChange = GARRERIAMain.SystemVars.GetSystemVar("DayRestChange").ToString();
                            this.Calculate_Holiday_V2(DateCalculate, DateCalculate.AddDays(1), dayWorkChange, dayRestChange);
                            HolidayCalculated = true;
                        }
                    }
                    /// <summary>
                    /// Lấy lý do
                    /// </summary>
                    if (!HolidayCalculated && this.show_reason) {
                        if (this.DataSet.Tables.IndexOf(TABLE_HR_REASON_V2) > 0) {
                            this.DataSet.Tables[TABLE_HR_REASON_V2].Clear();
                        }
                        // The reason query is put together from ten fixed fragments around named
                        // placeholders. The from and to names appear several times, but each
                        // parameter is added once below and fills every placeholder that carries
                        // its name.
                        stbValues = String.Concat(new String[] {
                            SQL_SELECT_REASON_V2_PART1, GARRERIAMain.BuildParameterName(FIELD_FROM_DATE), " and ", GARRERIAMain.BuildParameterName(FIELD_TO_DATE),
                            SQL_SELECT_REASON_V2_PART2, GARRERIAMain.BuildParameterName(FIELD_FROM_DATE), " and ", GARRERIAMain.BuildParameterName(FIELD_TO_DATE),
                            SQL_SELECT_REASON_V2_PART3, GARRERIAMain.BuildParameterName(FIELD_FROM_DATE),
                            SQL_SELECT_REASON_V2_PART4, GARRERIAMain.BuildParameterName(FIELD_TO_DATE),
                            SQL_SELECT_REASON_V2_PART5, GARRERIAMain.BuildParameterName("Leave_Type_ID"),
                            SQL_SELECT_REASON_V2_PART6, GARRERIAMain.BuildParameterName(FIELD_FROM_DATE), " and ", GARRERIAMain.BuildParameterName(FIELD_TO_DATE),
                            SQL_SELECT_REASON_V2_PART7, GARRERIAMain.BuildParameterName(FIELD_FROM_DATE), " and ", GARRERIAMain.BuildParameterName(FIELD_TO_DATE),
                            SQL_SELECT_REASON_V2_PART8, GARRERIAMain.BuildParameterName(FIELD_FROM_DATE),
                            SQL_SELECT_REASON_V2_PART9, GARRERIAMain.BuildParameterName(FIELD_TO_DATE),
                            SQL_SELECT_REASON_V2_PART10 });
                        cmdTemp = this.GARRERIAMain.DbMain.GetSqlStringCommand(stbValues);
                        // The system variable is passed as the text value of the Leave_Type_ID
                        // parameter, so the reason rows are filtered by whatever that variable
                        // holds.
                        String ReasonFilter = this.GARRERIAMain.SystemVars.GetSystemVar(SYSVAR_REASON_FILTER).ToString();
                        this.GARRERIAMain.DbMain.AddInParameter(cmdTemp, "Leave_Type_ID", DbType.String, ReasonFilter);
                        this.GARRERIAMain.DbMain.AddInParameter(cmdTemp, FIELD_FROM_DATE, DbType.DateTime, DateWork);
                        this.GARRERIAMain.DbMain.AddInParameter(cmdTemp, FIELD_TO_DATE, DbType.DateTime, DateWorkTo);
                        this.GARRERIAMain.DbMain.LoadDataSet(cmdTemp, this.DataSet, TABLE_HR_REASON_V2);
                    }

                    // The plan table is emptied before the employee query refills it under
                    // TableName.
                    if (this.DataTable != null) {
                        this.DataTable.Clear();
                    }
                    /// <summary>
                    /// Kiểm tra xem có phương pháp chấm công riêng cho Employee_ID nào ko
                    /// </summary>
                    stbValues = SQL_SELECT_Hr_Time_Employee_Method;
                    // Each human-type id from TABLE_HR_TIME_HUMAN_V2 is written into the SQL text
                    // after SQL_EMPLOYEE_METHOD_SEPARATOR, not passed as a parameter. Two rows
                    // with ids A and B give the base query followed by separator, A, separator, B.
                    foreach (DataRow r in this.DataSet.Tables[TABLE_HR_TIME_HUMAN_V2].Rows) {
                        stbValues = String.Concat(stbValues, SQL_EMPLOYEE_METHOD_SEPARATOR, r[TableFields.ColumnHrTimeHumanId].ToString());
                    }
                    stbValues = String.Concat(new String[] { stbValues, SQL_SELECT_EMPLOYEE_METHOD_PART1, GARRERIAMain.BuildParameterName(FIELD_FROM_DATE), SQL_WORK_STATUS_PERIOD_PART1, GARRERIAMain.BuildParameterName(FIELD_TO_DATE), SQL_WORK_STATUS_PERIOD_PART2 });
                    // The organization filter is added only for users whose OrganizationID equals
                    // Organizational_Default. Its Organization_ID column is renamed so that it
                    // filters on the employee's default organization.
                    if ((GARRERIAMain.UserInfo.OrganizationID == TypeWork.Organizational_Default)) {
                        stbValues = String.Concat(stbValues, " and ", this.GetOrganizationFilter().Replace("Organization_ID", "Hr_Employee.Organization_Default_ID"));
                    }
                    stbValues = stbValues + SQL_SELECT_EMPLOYEE_METHOD_END;
                    cmdTemp = GARRERIAMain.DbMain.GetSqlStringCommand(stbValues);
                    GARRERIAMain.DbMain.AddInParameter(cmdTemp, FIELD_FROM_DATE, DbType.DateTime, DateWork);
                    GARRERIAMain.DbMain.AddInParameter(cmdTemp, FIELD_TO_DATE, DbType.DateTime, DateWorkTo);
                    // LoadDataSet fills the table named TableName, and DataTable is then pointed
                    // at that table, so later steps work on the freshly loaded rows.
                    GARRERIAMain.DbMain.LoadDataSet(cmdTemp, this.DataSet, this.TableName);
                    this.DataTable = this.DataSet.Tables[TableName];
                    // The loaded rows become Unchanged, so only the deletes and additions made
                    // below count as pending changes.
                    this.DataTable.AcceptChanges();
                    try {
                        // Setting Employee_ID as the key throws when the loaded rows hold a
                        // repeated employee id; the catch removes the repeats and sets the key
                        // again.
                        this.DataTable.PrimaryKey = new DataColumn[] {this.DataTable.Columns[TableFields.ColumnEmployeeId]};
                    }
                    catch (Exception) {
                        // The duplicate query uses the same date range and organization filter as
                        // the employee method query, so it sees the same set of employees.
                        stbValues = String.Concat(new String[] { SQL_SELECT_EMPLOYEE_DUPLICATE, GARRERIAMain.BuildParameterName(FIELD_FROM_DATE), SQL_WORK_STATUS_PERIOD_PART1, GARRERIAMain.BuildParameterName(FIELD_TO_DATE), SQL_WORK_STATUS_PERIOD_PART2 });
                        if ((GARRERIAMain.UserInfo.OrganizationID == TypeWork.Organizational_Default)) {
                            stbValues = String.Concat(stbValues, " and ", this.GetOrganizationFilter().Replace("Organization_ID", "Hr_Employee.Organization_Default_ID"));
                        }
                        stbValues = stbValues + SQL_SELECT_EMPLOYEE_DUPLICATE_END;
                        cmdTemp = GARRERIAMain.DbMain.GetSqlStringCommand(stbValues);
                        GARRERIAMain.DbMain.AddInParameter(cmdTemp, FIELD_FROM_DATE, DbType.DateTime, DateWork);
                        GARRERIAMain.DbMain.AddInParameter(cmdTemp, FIELD_TO_DATE, DbType.DateTime, DateWorkTo);
                        // The result is a separate table and is not added to the DataSet; it is
                        // used only to pick the rows to drop.
                        DataTable _table = GARRERIAMain.DbMain.LoadDataTable(cmdTemp, "Store_Time_Employee_v2");
                        /// <summary>
                        /// Loai bo nhan vien trung
                        /// </summary>
                        string EmployeeID = string.Empty;
                        string EmployeeListSearch = string.Empty;
                        // Only adjacent rows with the same Employee_ID count as repeats, so the
                        // query's order decides what is caught. The first row of each run is kept
                        // and later rows add their Employee_ID_2. Rows (E1,x), (E1,y), (E2,z) give
                        // the list ",y".
                        foreach (DataRow dr in _table.Rows) {
                            if (EmployeeID == dr[TableFields.ColumnEmployeeId].ToString()) {
                                EmployeeListSearch = String.Concat(EmployeeListSearch, ",", dr["Employee_ID_2"].ToString());
                            }
                            else {
                                EmployeeID = dr[TableFields.ColumnEmployeeId].ToString();
                            }
                        }

                        // Matching rows are marked Deleted and UpdateData is set, so the save at
                        // the end removes them from the database.
                        foreach (DataRow dr in this.DataTable.Rows) {
                            if ((dr.RowState != DataRowState.Deleted)) {
                                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dr["Employee_ID_2"].ToString(), EmployeeListSearch)) {
                                    UpdateData = true;
                                    dr.Delete();
                                }
                            }
                        }

                        // The key is set again after the deletions; if it still fails, the
                        // exception leaves LoadData through the outer catch.
                        this.DataTable.PrimaryKey = new DataColumn[] {this.DataTable.Columns[TableFields.ColumnEmployeeId]};
                    }

                    /// <summary>
                    /// lay du lieu cho tat ca nhan vien
                    /// </summary>
                    stbValues = String.Empty;

                    // DateWork.AddDays(1).Day is written into the SQL as literal text. A DateWork
                    // on the last day of a 31-day month gives "1"; all other values are passed as
                    // parameters.
                    stbValues = String.Concat(new String[] {
                        SQL_SELECT_WORK_STATUS_PART1, DateWork.AddDays(1).Day.ToString(),
                        SQL_SELECT_WORK_STATUS_PART2, GARRERIAMain.BuildParameterName(FIELD_WORK_STATUS_TO_DATE),
                        SQL_SELECT_WORK_STATUS_PART3, GARRERIAMain.BuildParameterName(FIELD_WORK_STATUS_TO_DATE),
                        SQL_SELECT_WORK_STATUS_PART4, GARRERIAMain.BuildParameterName("Employee_Work_Status_ID"),
                        SQL_SELECT_WORK_STATUS_PART5, GARRERIAMain.BuildParameterName(FIELD_WORK_STATUS_TO_DATE),
                        SQL_SELECT_WORK_STATUS_PART6, GARRERIAMain.BuildParameterName("Employee_Work_Status_ID"),
                        SQL_SELECT_WORK_STATUS_PART7, GARRERIAMain.BuildParameterName(FIELD_WORK_STATUS_FROM_DATE),
                        SQL_SELECT_WORK_STATUS_PART8, GARRERIAMain.BuildParameterName(FIELD_WORK_STATUS_TO_DATE),
                        SQL_SELECT_WORK_STATUS_PART9, GARRERIAMain.BuildParameterName("Date_Work"),
                        SQL_SELECT_WORK_STATUS_PART10, GARRERIAMain.BuildParameterName("To_Date"),
                        SQL_SELECT_WORK_STATUS_PART11, GARRERIAMain.BuildParameterName("EmployeeAcceptStatusID") });
                    if ((GARRERIAMain.UserInfo.OrganizationID == TypeWork.Organizational_Default)) {
                        stbValues = String.Concat(stbValues, " and ", this.GetOrganizationFilter().Replace("Organization_ID", ORGANIZATION_DEFAULT_FILTER_FIELD));
                    }
                    stbValues = stbValues + SQL_SELECT_WORK_STATUS_PART12;
                    cmdTemp = GARRERIAMain.DbMain.GetSqlStringCommand(stbValues);
                    GARRERIAMain.DbMain.AddInParameter(cmdTemp, FIELD_WORK_STATUS_FROM_DATE, DbType.DateTime, DateWork);
                    GARRERIAMain.DbMain.AddInParameter(cmdTemp, FIELD_WORK_STATUS_TO_DATE, DbType.DateTime, DateWorkTo);
                    // Date_Work is one month after DateWork and To_Date one day after it, so these
                    // two placeholders do not carry the plan's own range.
                    GARRERIAMain.DbMain.AddInParameter(cmdTemp, "Date_Work", DbType.DateTime, DateWork.AddMonths(1));
                    GARRERIAMain.DbMain.AddInParameter(cmdTemp, "To_Date", DbType.DateTime, DateWork.AddDays(1));
                    // Only work-status rows in the approved accept status are matched, together
                    // with the default employee status from Hr_Default_Values.
                    GARRERIAMain.DbMain.AddInParameter(cmdTemp, "EmployeeAcceptStatusID", DbType.String, HR.Hr_Employee_Accept_Status.Approved);
                    GARRERIAMain.DbMain.AddInParameter(cmdTemp, "Employee_Work_Status_ID", DbType.String, HR.Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));

                    /// <summary>
                    ///  them hr_Employee_Work_Status vao data set
                    /// </summary>
                    this.GARRERIAMain.DbMain.LoadDataSet(cmdTemp, this.DataSet, TABLE_HR_TIME_EMPLOYEE_WORK_STATUS_V2);
                    // The work-status table is keyed on Employee_ID so that Rows.Find can match
                    // plan rows to it. A repeated id throws here, outside the inner try.
                    this.DataSet.Tables[TABLE_HR_TIME_EMPLOYEE_WORK_STATUS_V2].PrimaryKey = new DataColumn[] {this.DataSet.Tables[TABLE_HR_TIME_EMPLOYEE_WORK_STATUS_V2].Columns[TableFields.ColumnEmployeeId]};
                    // Any exception inside this block, such as TABLE_HR_TIME_HUMAN_V2 having no
                    // rows for Rows[0], ends the sync quietly and the method goes on to the reason
                    // merge.
                    try {
                        DataRow dr = null;
                        // The first human-type row gives the starting default shift code for new
                        // rows, before any per-employee override is applied.
                        string HumanType = this.DataSet.Tables[TABLE_HR_TIME_HUMAN_V2].Rows[0][TableFields.ColumnHrTimeHumanId].ToString();
                        string Employee_Status = (this.GARRERIAMain.SystemVars.GetSystemVar("Employee_Status_Default")).ToString().Trim();
                        // Plan rows whose employee has no approved work-status row in range are
                        // marked Deleted, which also sets the save flag.
                        foreach (DataRow drNew in this.DataTable.Rows) {
                            if ((drNew.RowState != DataRowState.Deleted)) {
                                dr = this.DataSet.Tables[TABLE_HR_TIME_EMPLOYEE_WORK_STATUS_V2].Rows.Find(drNew[TableFields.ColumnEmployeeId]);
                                if (dr == null) {
                                    drNew.Delete();
                                    UpdateData = true;
                                }
                            }
                        }

                        // This loop is the reverse of the one above. Work-status employees missing
                        // from the plan get a new row, and existing rows get their name and
                        // organization fields refreshed.
                        foreach (DataRow drH in this.DataSet.Tables[TABLE_HR_TIME_EMPLOYEE_WORK_STATUS_V2].Rows) {

                            if ((drH.RowState != DataRowState.Deleted)) {
                                dr = this.DataTable.Rows.Find(drH[TableFields.ColumnEmployeeId]);
                                if (dr == null) {
                                    UpdateData = true;
                                    DataRow dr1 = AddNew();
                                    // The shift code is picked in order: the row's own human-type
                                    // id, then its method id, then the Employee_Status_Default
                                    // system variable. If all are empty, HumanType keeps its value
                                    // from the previous new row, not the first human-type row.
                                    if (drH[TableFields.ColumnHrTimeHumanId] != null && drH[TableFields.ColumnHrTimeHumanId] != System.DBNull.Value && drH[TableFields.ColumnHrTimeHumanId].ToString().Trim().Length > 0) {
                                        HumanType = drH[TableFields.ColumnHrTimeHumanId].ToString().Trim();
                                    }
                                    else if (drH["Hr_Time_Employee_Method_ID"] != null && drH["Hr_Time_Employee_Method_ID"] != System.DBNull.Value && drH["Hr_Time_Employee_Method_ID"].ToString().Trim().Length > 0) {
                                        HumanType = drH["Hr_Time_Employee_Method_ID"].ToString().Trim();
                                    }
                                    else if ((Employee_Status.Trim().Length > 0)) {
                                        HumanType = Employee_Status;
                                    }

                                    // Descriptive fields are copied from the work-status row. The
                                    // plan range is set to DateWork and DateWorkTo, with
                                    // FIELD_PLAN_TO_DATE also taking DateWorkTo.
                                    dr1[TableFields.ColumnEmployeeId] = drH[TableFields.ColumnEmployeeId];
                                    dr1["Employee_Code"] = drH["Employee_Code"];
                                    dr1["Employee_Work_Status_ID"] = drH["Employee_Work_Status_ID"];
                                    dr1["Employee_Default_ID"] = drH["Employee_Default_ID"];
                                    dr1["Organization_Default_ID"] = drH["Organization_Default_ID"];
                                    dr1["Employee_Name"] = drH["Employee_Name"];
                                    dr1["Organization_ID"] = drH["Organization_ID"];
                                    dr1["Organization_Default_Name"] = drH["Organization_Default_Name"];
                                    dr1[FIELD_PLAN_TO_DATE] = DateWorkTo;
                                    dr1[FIELD_FROM_DATE] = DateWork;
                                    dr1[FIELD_TO_DATE] = DateWorkTo;
                                    // Every day column of the new row starts with the same shift
                                    // code.
                                    foreach (String dayColumn in SHIFT_DAY_COLUMNS) {
                                        dr1[dayColumn] = HumanType;
                                    }
                                    dr1.EndEdit();
                                }
                                else {
                                    // Employee_Code is not refreshed for existing rows.
                                    // AcceptChanges keeps these copied values from counting as
                                    // edits, and UpdateData is not set for them.
                                    dr["Employee_Work_Status_ID"] = drH["Employee_Work_Status_ID"];
                                    dr["Employee_Default_ID"] = drH["Employee_Default_ID"];
                                    dr["Organization_Default_ID"] = drH["Organization_Default_ID"];
                                    dr["Employee_Name"] = drH["Employee_Name"];
                                    dr["Organization_ID"] = drH["Organization_ID"];
                                    dr["Organization_Default_Name"] = drH["Organization_Default_Name"];
                                    dr.EndEdit();
                                    dr.AcceptChanges();
                                }
                            }
                        }
                    }
                    catch (Exception) {
                    }

                    // The reason list and time-work fields are merged only when the reason-list
                    // table exists in the DataSet.
                    if ((this.DataSet.Tables[TABLE_HR_TIME_REASON_LIST_V2] != null)) {
                        foreach (DataRow drH in this.DataTable.Rows) {
                            if ((drH.RowState != DataRowState.Deleted)) {
                                bool _delExit = false;
                                // After the first match, the scan stops at the next row for
                                // another employee, so only a contiguous block of reason-list rows
                                // per employee is read. Dates on Day_Work go to Reason_ID and
                                // other dates go to Reason_ID_After, each as yyyy-MM-dd values
                                // joined by semicolons.
                                foreach (DataRow drH_Reason_v2 in this.DataSet.Tables[TABLE_HR_TIME_REASON_LIST_V2].Rows) {
                                    if (drH[TableFields.ColumnEmployeeId].ToString() == drH_Reason_v2[TableFields.ColumnEmployeeId].ToString()) {
                                        _delExit = true;
                                        System.DateTime dt = Convert.ToDateTime(drH_Reason_v2["Reason_Date"]);
                                        if ((dt.Date.CompareTo(this.Day_Work) == 0)) {
                                            if (drH["Reason_ID"].ToString() == string.Empty) {
                                                drH["Reason_ID"] = dt.ToString("yyyy-MM-dd");
                                            }
                                            else {
                                                drH["Reason_ID"] = String.Concat(drH["Reason_ID"].ToString(), ";", dt.ToString("yyyy-MM-dd"));
                                            }
                                        }
                                        else {
                                            if (drH["Reason_ID_After"].ToString() == string.Empty) {
                                                drH["Reason_ID_After"] = dt.ToString("yyyy-MM-dd");
                                            }
                                            else {
                                                drH["Reason_ID_After"] = String.Concat(drH["Reason_ID_After"].ToString(), ";", dt.ToString("yyyy-MM-dd"));
                                            }
                                        }
                                    }
                                    else if (_delExit) {
                                        break;
                                    }
                                }

                                // Five fields are copied from the first non-deleted
                                // Table_hr_time_work_v2 row with the same Employee_ID; later
                                // matches are ignored.
                                foreach (DataRow drTime in this.Table_hr_time_work_v2.Rows) {
                                    if ((drTime.RowState != DataRowState.Deleted)) {
                                        if (drH[TableFields.ColumnEmployeeId].ToString() == drTime[TableFields.ColumnEmployeeId].ToString()) {
                                            drH["ShiftChange"] = drTime["ShiftChange"];
                                            drH["Reason"] = drTime["Reason"];
                                            drH["Leave_Type_ID"] = drTime["Leave_Type_ID"];
                                            drH["Leave_Type_Request"] = drTime["Leave_Type_Request"];
                                            drH["Check_Worktime_Type_ID"] = drTime["Check_Worktime_Type_ID"];
                                            break;
                                        }
                                    }
                                }

                                drH.EndEdit();
                                // Newly added rows stay Added so the save can insert them.
                                // AcceptChanges on them would turn them Unchanged, and they would
                                // never be written.
                                if (drH.RowState != DataRowState.Added) {
                                    drH.AcceptChanges();
                                }
                            }
                        }
                    }

                    // Leave reasons loaded earlier are attached to plan rows by key. This block
                    // does nothing when the reason query was skipped because the holiday
                    // calculation ran and the table was not loaded before.
                    if (this.show_reason) {
                        if (this.DataSet.Tables[TABLE_HR_REASON_V2] != null) {
                            if (this.DataSet.Tables[TABLE_HR_REASON_V2].Rows.Count > 0) {
                                DataRow drFind = null;
                                foreach (DataRow drReason in this.DataSet.Tables[TABLE_HR_REASON_V2].Rows) {
                                    drFind = this.DataTable.Rows.Find(drReason[TableFields.ColumnEmployeeId]);
                                    if (drFind != null) {
                                        // Leave types build up as a comma-separated list on the
                                        // row, so an employee with two reason rows ends with both
                                        // ids.
                                        if ((drFind["Leave_Type_ID"].ToString().Trim().Length > 0)) {
                                            drFind["Leave_Type_ID"] = drFind["Leave_Type_ID"].ToString() + "," + drReason["Leave_Type_ID"];
                                        }
                                        else {
                                            drFind["Leave_Type_ID"] = drReason["Leave_Type_ID"];
                                        }
                                        System.DateTime fromDate = Convert.ToDateTime(drReason[FIELD_FROM_DATE]);
                                        System.DateTime toDate = Convert.ToDateTime(drReason[FIELD_TO_DATE]);
                                        // Each reason period is written as from and to dates in
                                        // REASON_DATE_FORMAT, joined by
                                        // REASON_DATE_RANGE_SEPARATOR. A second period is added
                                        // after REASON_PERIOD_SEPARATOR, after any dates the
                                        // reason-list merge already wrote into Reason_ID.
                                        if ((drFind["Reason_ID"].ToString().Trim().Length > 0)) {
                                            drFind["Reason_ID"] = String.Concat(new String[] { drFind["Reason_ID"].ToString(), REASON_PERIOD_SEPARATOR, fromDate.ToString(REASON_DATE_FORMAT), REASON_DATE_RANGE_SEPARATOR, toDate.ToString(REASON_DATE_FORMAT) });
                                        }
                                        else {
                                            drFind["Reason_ID"] = String.Concat(fromDate.ToString(REASON_DATE_FORMAT), REASON_DATE_RANGE_SEPARATOR, toDate.ToString(REASON_DATE_FORMAT));
                                        }
                                        drFind.EndEdit();
                                        if (drFind.RowState != DataRowState.Added) {
                                            drFind.AcceptChanges();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The save runs only when rows were deleted or added; field refreshes and
                    // reason merges alone do not trigger it.
                    if (UpdateData) {
                        this.UpdateData();
                    }
                }

                // All rows of DataTable and the DataSet end Unchanged, also on the equal-dates
                // path, so later saves see no pending edits from this load.
                DataTable.AcceptChanges();
                DataSet.AcceptChanges();
            }
            catch (Exception exc) {
                // The caught exception is thrown again, so LoadData never hides an error from
                // outside the inner handlers.
                throw exc;
            }
        }
    }
}
