/*
 * Recomputes the per-employee timesheet columns of the object's DataTable for the period _dayStart
 * to _dayEnd. Calc_TimeSheet first loads the reference data it needs into the shared DataSet: the
 * hr_time_type table (kept between calls), the day rows from Pr_EmployeeDay, and the registered
 * timesheet rows keyed by employee and type. It then walks DataTable twice. The first pass handles
 * rows whose hr_kieu_tc is 1, and the second handles rows whose hr_kieu_tc is above 0 and whose
 * hr_kieu_nghi is 0. Each pass copies or zeroes the supplementary-record columns, fills leave
 * counts, "tk" and the grouped hour totals, and ends each row's edit. The tables hr_time_dkbs,
 * pr_employee_temp and Hr_Time_Ng_Lv_Specific_TableName are read from DataSet but never loaded
 * here, so they must be present with suitable primary keys before the call.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        #region timesheet
        /// <summary>
        /// hr_time_type_tmp is not used directly; it is passed on to each CheckWorkDay call. Rows
        /// in the Added state are skipped by both passes, so only rows that came from a load are
        /// rewritten.
        /// </summary>
        public void Calc_TimeSheet(string hr_time_type_tmp)
        {
            //update dữ liệu
            try
            {
                // A locked object leaves every table and row untouched, and no query is run.
                if (Is_lock)
                {
                    return;
                }
                string Sql = string.Empty;
                // htvl is rebuilt in the second pass for each row as the quoted employee id passed
                // to CheckWorkDay.
                string htvl = "0";
                DbCommand cmd = null;
                // These three codes are compared with the Hr_Time_Type_TableName column of each
                // specific-hours row. That comparison decides whether hours go to the workday,
                // day-off or holiday target columns.
                string dayofwork = GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DayOfWork;
                string dayoff = GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DayOff;
                string holiday = GARRERIA.ShareBusiness.HR.Hr_Workday_Type.Holiday;

                //load data cua bang hr_time_type
                if (DataSet.Tables.IndexOf("hr_time_type") < 0)
                {
                    // The type list is filtered by TypeData and ordered by short_name, so the
                    // leave-reason list built below follows that order.
                    Sql = string.Concat("select * from hr_time_type where type_data = ", TypeData, " order by short_name");
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);

                    // This load runs only when DataSet has no hr_time_type table yet. Later calls
                    // on the same DataSet reuse the cached rows and their key, even if TypeData
                    // has changed since.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "hr_time_type");
                    DataTable dttmp = DataSet.Tables["hr_time_type"];
                    DataColumn[] columns = new DataColumn[1];
                    columns[0] = DataSet.Tables["hr_time_type"].Columns[Pr_Type.TypeID];
                    // Setting the key to the type id column allows keyed lookups on this table.
                    // The assignment throws if two loaded rows share a type id or if the column
                    // holds a null.
                    dttmp.PrimaryKey = columns;
                }

                //tạo danh sách lí do nghỉ
                List<leave_reason> lsreason = new List<leave_reason>();
                // One leave_reason entry is seeded per type row, using its type id and Short_Name
                // with a zero count. The same list is later passed by reference to
                // CheckConditionNghiLe for every row of the second pass.
                foreach (DataRow rowtype in DataSet.Tables["hr_time_type"].Rows)
                {
                    lsreason.Add(new leave_reason(rowtype[Pr_Type.TypeID].ToString(),
                        rowtype["Short_Name"].ToString(), 0));
                }
                // A DateTime whose Year is 1 is the unset default value. In that case both bounds
                // are taken from Day_Start and Day_End with the time of day dropped: for example,
                // 15 Mar 14:30 becomes 15 Mar 00:00.
                if (_dayStart.Year == 1 || _dayEnd.Year == 1)
                {
                    _dayStart = new DateTime(Day_Start.Year, Day_Start.Month, Day_Start.Day);
                    _dayEnd = new DateTime(Day_End.Year, Day_End.Month, Day_End.Day);
                }
                // Runs CheckWorkDay over the whole period with an empty first argument, before any
                // per-employee call. Its result is kept in boCheckWorkDay.
                bool boCheckWorkDay = CheckWorkDay(string.Empty, _dayStart, _dayEnd, hr_time_type_tmp);
                //data tìm kiếm
                string[] sqlArr ={
                    "select " + EmACID + ", " + EmWorkday + "," + EmCa + ", " + EmHour_QD + ", " + EmCheckTime + ", " + EmShiftId + @"
                        from " + Pr_EmployeeDay + @"
                        where trunc(" + EmWorkday + ") >= trunc(",
                    GARRERIAMain.BuildParameterName("Day_Start"),
                    ") and trunc(" + EmWorkday + ") <= trunc(",
                    GARRERIAMain.BuildParameterName("Day_End"),
                    @")
                        order by " + EmACID + ", " + EmWorkday};
                // The query reads account id, workday, shift fields and check time from
                // Pr_EmployeeDay. Because trunc removes the time on both sides, the match is by
                // calendar day. For example, a workday of 31 Mar 18:00 still falls within a period
                // that ends 31 Mar 00:00.
                Sql = string.Concat(sqlArr);

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                // The names given here must match the placeholders built by BuildParameterName in
                // the SQL text. Both queries bind the same two bounds.
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, _dayStart);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, _dayEnd);

                // Existing rows are cleared first so that reloading does not pile new rows on top
                // of rows from an earlier call. Columns and keys of the table are kept.
                if (DataSet.Tables[EmTimeSheetTableName] != null)
                {
                    DataSet.Tables[EmTimeSheetTableName].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, EmTimeSheetTableName);

                //tìm kiếm dữ liệu pr_employee_timesheet (bản ghi đăng ký và bản ghi bổ sung)
                string[] sqlArr1 ={
                    "select * from " + PrEmployeeTimesheetTableName + PrEmployeeTimesheet + @" 
                        where trunc(" + EmWorkday + ") >= trunc(",
                    GARRERIAMain.BuildParameterName("Day_Start"),
                    ") and trunc(" + EmWorkday + ") <= trunc(",
                    GARRERIAMain.BuildParameterName("Day_End"),
                    @")
                        order by " + EmACID + ", id desc"};
                // The registered timesheet rows use the same day filter and are ordered by account
                // and then by id descending.
                Sql = string.Concat(sqlArr1);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, _dayStart);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, _dayEnd);

                if (DataSet.Tables[PrEmployeeTimesheetTableName] != null)
                {
                    DataSet.Tables[PrEmployeeTimesheetTableName].Clear();
                }
                // dtchkbs is the table just filled, and its key is set right after the load.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, PrEmployeeTimesheetTableName);
                DataTable dtchkbs = DataSet.Tables[PrEmployeeTimesheetTableName];
                //thiết lập datatable với employee_id và loại công
                DataColumn[] columnschkbs = new DataColumn[2];
                columnschkbs[0] = DataSet.Tables[PrEmployeeTimesheetTableName].Columns[Pr_Employee.EmployeeID];
                columnschkbs[1] = DataSet.Tables[PrEmployeeTimesheetTableName].Columns[Pr_Type.TypeID];
                // The key is the pair of employee id and type id, which lets the first pass look
                // up one row per employee and leave type. Assigning the key throws if any pair
                // occurs twice in the loaded rows, or if either column holds a null.
                dtchkbs.PrimaryKey = columnschkbs;

                // _row is reused for each keyed lookup, first into hr_time_dkbs and then into
                // pr_employee_temp.
                DataRow _row = null;
                if (DataTable != null)
                {
                    // Kiểm tra xem bảng có dữ liệu hay không
                    if (DataTable.Rows.Count > 0)
                    {
                        // Rows are indexed by position. Neither pass adds or removes rows, so the
                        // count stays stable while the loop runs.
                        int i = 0;
                        bool boFinished;
                        /// Duyệt qua từng dòng dữ liệu
                        while (i < DataTable.Rows.Count)
                        {
                            DataRow _dr = DataTable.Rows[i];

                            //Chỉ cập nhật nếu dữ liệu ở trạng thái khác Added
                            if (_dr.RowState != DataRowState.Added)
                            {
                                // The first pass only touches rows with hr_kieu_tc equal to 1. A
                                // null in that column makes Convert.ToInt16 throw, which aborts
                                // the whole calculation.
                                if (Convert.ToInt16(_dr["hr_kieu_tc"]) == 1)
                                {
                                    ///đưa dữ liệu bản ghi bổ sung vào dòng
                                    _row = DataSet.Tables["hr_time_dkbs"].Rows.Find(new object[] { _dr[Pr_Employee.EmployeeID] });
                                    // hr_time_dkbs must already be in DataSet with a primary key
                                    // made of the employee id alone, because Rows.Find throws when
                                    // the table has no key. A found row supplies the in/out times,
                                    // day and night hours, the overtime type and the fourteen
                                    // NgayTC and six Day_TC values.
                                    if (_row != null)
                                    {
                                        try
                                        {
                                            _dr[EmGioVao] = _row[EmTime_In];
                                            _dr[EmGioRa] = _row[EmTime_Out];
                                            _dr[EmGiolam1] = _row[EmDay_Hours];
                                            _dr[EmGiolam2] = _row[EmNight_Hours];
                                            _dr[EmGiolam] = _row[EmDay_Hours_Value];
                                            _dr[EmGiolam_HC] = _row[EmDay_Hours_HC];
                                            _dr[EmGiolam_HT] = _row[EmDay_Hours_Net];
                                            _dr[EmKieuTC5] = _row[EmKieuTC];
                                            _dr[EmGlTH] = _row[EmTC_HC_HL];
                                            _dr[PrEm_NgayTC1] = _row[PrEm_NgayTC1];
                                            _dr[PrEm_NgayTC2] = _row[PrEm_NgayTC2];
                                            _dr[PrEm_NgayTC3] = _row[PrEm_NgayTC3];
                                            _dr[PrEm_NgayTC4] = _row[PrEm_NgayTC4];
                                            _dr[PrEm_NgayTC5] = _row[PrEm_NgayTC5];
                                            _dr[PrEm_NgayTC6] = _row[PrEm_NgayTC6];
                                            _dr[PrEm_NgayTC7] = _row[PrEm_NgayTC7];
                                            _dr[PrEm_NgayTC8] = _row[PrEm_NgayTC8];
                                            _dr[PrEm_NgayTC9] = _row[PrEm_NgayTC9];
                                            _dr[PrEm_NgayTC10] = _row[PrEm_NgayTC10];
                                            _dr[PrEm_NgayTC11] = _row[PrEm_NgayTC11];
                                            _dr[PrEm_NgayTC12] = _row[PrEm_NgayTC12];
                                            _dr[PrEm_NgayTC13] = _row[PrEm_NgayTC13];
                                            _dr[PrEm_NgayTC14] = _row[PrEm_NgayTC14];
                                            _dr[EmDay_TC1] = _row[EmDay_TC1];
                                            _dr[EmDay_TC2] = _row[EmDay_TC2];
                                            _dr[EmDay_TC3] = _row[EmDay_TC3];
                                            _dr[EmDay_TC4] = _row[EmDay_TC4];
                                            _dr[EmDay_TC5] = _row[EmDay_TC5];
                                            _dr[EmDay_TC6] = _row[EmDay_TC6];
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                    }
                                    else
                                    {
                                        // When there is no supplementary record, the same columns
                                        // are set to 0, so values left from an earlier calculation
                                        // do not stay in the row.
                                        _dr[EmGioVao] = 0;
                                        _dr[EmGioRa] = 0;
                                        _dr[EmGiolam1] = 0;
                                        _dr[EmGiolam2] = 0;
                                        _dr[EmGiolam] = 0;
                                        _dr[EmGiolam_HC] = 0;
                                        _dr[EmGiolam_HT] = 0;
                                        _dr[EmKieuTC5] = 0;
                                        _dr[EmGlTH] = 0;
                                        _dr[PrEm_NgayTC1] = 0;
                                        _dr[PrEm_NgayTC2] = 0;
                                        _dr[PrEm_NgayTC3] = 0;
                                        _dr[PrEm_NgayTC4] = 0;
                                        _dr[PrEm_NgayTC5] = 0;
                                        _dr[PrEm_NgayTC6] = 0;
                                        _dr[PrEm_NgayTC7] = 0;
                                        _dr[PrEm_NgayTC8] = 0;
                                        _dr[PrEm_NgayTC9] = 0;
                                        _dr[PrEm_NgayTC10] = 0;
                                        _dr[PrEm_NgayTC11] = 0;
                                        _dr[PrEm_NgayTC12] = 0;
                                        _dr[PrEm_NgayTC13] = 0;
                                        _dr[PrEm_NgayTC14] = 0;
                                        _dr[EmDay_TC1] = 0;
                                        _dr[EmDay_TC2] = 0;
                                        _dr[EmDay_TC3] = 0;
                                        _dr[EmDay_TC4] = 0;
                                        _dr[EmDay_TC5] = 0;
                                        _dr[EmDay_TC6] = 0;
                                    }

                                    //Cập nhật ngày công theo loại nghỉ
                                    try
                                    {
                                        // The check-in hours and the weekday columns Thu1 to Thu7,
                                        // plus Thu2L and Thu3L, are reset to 0 for every processed
                                        // row. This pass does not recompute them.
                                        _dr[EmGioChamCong] = 0;
                                        _dr[EmThu2] = 0;
                                        _dr[EmThu3] = 0;
                                        _dr[EmThu4] = 0;
                                        _dr[EmThu5] = 0;
                                        _dr[EmThu6] = 0;
                                        _dr[EmThu7] = 0;
                                        _dr[EmThu1] = 0;
                                        _dr[EmThu2L] = 0;
                                        _dr[EmThu3L] = 0;
                                        foreach (DataRow _drTmp in DataSet.Tables["hr_time_type"].Rows)
                                        {
                                            ///Chỉ cập nhật khi dữ liệu ở trạng thái khác Added
                                            if (_drTmp.RowState != DataRowState.Added)
                                            {
                                                // A type is written only if DataTable has a column
                                                // named exactly as the type's Short_Name. Types
                                                // without such a column are ignored.
                                                if (DataTable.Columns.Contains(_drTmp["Short_Name"].ToString()))
                                                {
                                                    // The lookup passes both key parts as strings, and
                                                    // the key columns compare them after conversion to
                                                    // their own types.
                                                    DataRow _rowTmp = DataSet.Tables[PrEmployeeTimesheetTableName].Rows.Find(new object[] { _dr[Pr_Employee.EmployeeID].ToString(), _drTmp[Pr_Type.TypeID].ToString() });
                                                    if (_rowTmp != null)
                                                    {
                                                        // The registered whole-day count is parsed from its
                                                        // string form, and a null stored value counts as 0.
                                                        // For example, if a type with short name P has a
                                                        // registered row with CaNgay 1.5 for this employee,
                                                        // then _dr["P"] becomes 1.5. If there is no
                                                        // registered row for that type, P becomes 0.
                                                        _dr[_drTmp["Short_Name"].ToString()] = _rowTmp.IsNull(PrEm_CaNgay) ? 0 : Convert.ToDecimal(_rowTmp[PrEm_CaNgay].ToString());
                                                    }
                                                    else
                                                    {
                                                        _dr[_drTmp["Short_Name"].ToString()] = Convert.ToDecimal(0);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        throw ex;
                                    }

                                    //Cập nhật ngày thường, chủ nhật, ngày lễ
                                    try
                                    {
                                        // pr_employee_temp must be in DataSet with a primary key
                                        // made of the employee id alone. Its NgayCong value
                                        // becomes "tk", and an employee with no row there gets 0.
                                        _row = DataSet.Tables["pr_employee_temp"].Rows.Find(new object[] { _dr[Pr_Employee.EmployeeID] });
                                        if (_row != null)
                                        {
                                            _dr["tk"] = _row[PrEm_NgayCong];
                                        }
                                        else
                                        {
                                            _dr["tk"] = 0;
                                        }
                                        // Commits the edits made so far before the grouped hour
                                        // totals are rebuilt.
                                        _dr.EndEdit();

                                        // boFinished records that at least one specific-hours row
                                        // for this employee has been seen. It is used to stop the
                                        // scan once that employee's rows are over.
                                        boFinished = false;
                                        // All nine total columns start at 0, so a type with no
                                        // matching row keeps 0 instead of an old value.
                                        _dr[EmGl_TH_N_HC] = 0;
                                        _dr[EmGl_TH_N_TT] = 0;
                                        _dr[EmGl_TH_CN_HC] = 0;
                                        _dr[EmGl_TH_L_HC] = 0;
                                        _dr[EmGl_TH_N_HT] = 0;
                                        _dr[EmGl_TT] = 0;
                                        _dr[EmGlTHLT] = 0;
                                        _dr[EmGl_TH_CN_HT] = 0;
                                        _dr[EmGl_TH_L_HT] = 0;
                                        foreach (DataRow drTmp in DataSet.Tables[Hr_Time_Ng_Lv_Specific_TableName].Rows)
                                        {
                                            if (drTmp.RowState != DataRowState.Added)
                                            {
                                                // Rows are matched by comparing the employee ids as
                                                // strings.
                                                if (_dr[Pr_Employee.EmployeeID].ToString() == drTmp[Pr_Employee.EmployeeID].ToString())
                                                {
                                                    boFinished = true;
                                                    // When the Hr_Year_Cond_TableName flag is true,
                                                    // hours go to the HC columns (N_HC, N_TT, CN_HC,
                                                    // L_HC). Otherwise they go to the HT-side columns
                                                    // (N_HT, TT, CN_HT, L_HT). EmGlTHLT is written by
                                                    // workday rows in both cases.
                                                    if (Convert.ToBoolean(drTmp[Hr_Year_Cond_TableName]))
                                                    {
                                                        if (drTmp[Hr_Time_Type_TableName].ToString() == dayofwork)
                                                        {
                                                            _dr[EmGlTHLT] = drTmp[EmGiolam];
                                                            _dr[EmGl_TH_N_HC] = drTmp[EmWh];
                                                            _dr[EmGl_TH_N_TT] = drTmp[EmDay_TC_ALL];
                                                            // Each continue skips the break test below. The loop
                                                            // therefore keeps scanning while rows belong to this
                                                            // employee, and a later row of the same day type
                                                            // overwrites an earlier one.
                                                            continue;
                                                        }
                                                        if (drTmp[Hr_Time_Type_TableName].ToString() == dayoff)
                                                        {
                                                            _dr[EmGl_TH_CN_HC] = drTmp[EmWh];
                                                            continue;
                                                        }
                                                        if (drTmp[Hr_Time_Type_TableName].ToString() == holiday)
                                                        {
                                                            _dr[EmGl_TH_L_HC] = drTmp[EmWh];
                                                        }
                                                        // A matched row whose type code is none of the three
                                                        // still counts as found but writes nothing.
                                                        continue;
                                                    }
                                                    if (drTmp[Hr_Time_Type_TableName].ToString() == dayofwork)
                                                    {
                                                        _dr[EmGlTHLT] = drTmp[EmGiolam];
                                                        _dr[EmGl_TH_N_HT] = drTmp[EmWh];
                                                        _dr[EmGl_TT] = drTmp[EmDay_TC_ALL];
                                                        continue;
                                                    }
                                                    if (drTmp[Hr_Time_Type_TableName].ToString() == dayoff)
                                                    {
                                                        _dr[EmGl_TH_CN_HT] = drTmp[EmWh];
                                                        continue;
                                                    }
                                                    if (drTmp[Hr_Time_Type_TableName].ToString() == holiday)
                                                    {
                                                        _dr[EmGl_TH_L_HT] = drTmp[EmWh];
                                                    }
                                                    continue;
                                                }
                                            }
                                            // This is reached only for an Added row or another
                                            // employee's row. After a match has been seen, the
                                            // scan stops at the first such row. That relies on
                                            // each employee's rows being next to each other: with
                                            // rows ordered A, A, B, A and the current employee A,
                                            // the last A row is never read.
                                            if (boFinished)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        throw ex;
                                    }
                                    // Cập nhật điểm 
                                    _dr[EmDiemTh] = 0;
                                    // The points column is set to 0 and the row's edit is closed.
                                    // Processing then moves to the next index.
                                    _dr.EndEdit();
                                }
                            }
                            //Tăng dòng mục dữ liệu
                            i += 1;
                        }

                        //cập nhật ngày công nghỉ phép
                        int j = 0;
                        // boBreak plays the same role in the second pass that boFinished plays in
                        // the first.
                        bool boBreak;
                        //Duyệt qua từng dòng dữ liệu
                        while (j < DataTable.Rows.Count)
                        {
                            DataRow _dr = DataTable.Rows[j];
                            //Chỉ cập nhật nếu dữ liệu ở trạng thái khác Added
                            if (_dr.RowState != DataRowState.Added)
                            {
                                // The second pass takes every row with a positive hr_kieu_tc and
                                // an hr_kieu_nghi of 0. A row with hr_kieu_tc equal to 1 may
                                // therefore already have been rewritten by the first pass, and is
                                // rewritten here again.
                                if (Convert.ToInt16(_dr["hr_kieu_tc"]) > 0)
                                {
                                    if (Convert.ToInt16(_dr["hr_kieu_nghi"]) == 0)
                                    {
                                        // The employee id is wrapped in single quotes: for
                                        // example, 123 becomes '123'.
                                        htvl = string.Concat("'", _dr[Pr_Employee.EmployeeID].ToString(), "'");
                                        // Ngay1 and Ngay2 start as the row's Time_In and Time_Out,
                                        // and the branches below pick the range actually used. A
                                        // null in either column makes Convert.ToDateTime throw.
                                        DateTime Ngay1 = Convert.ToDateTime(_dr["Time_In"]);
                                        DateTime Ngay2 = Convert.ToDateTime(_dr["Time_Out"]);

                                        // Kiểm tra giờ để xác định khoảng ngày cần tính
                                        if (Ngay2.CompareTo(_dayStart) < 0 || Ngay1.CompareTo(_dayEnd) > 0)
                                        {
                                            // If the row ends before the period starts or starts
                                            // after it ends, the two times are exchanged: Ngay1
                                            // takes Time_Out and Ngay2 takes Time_In.
                                            Ngay1 = Convert.ToDateTime(_dr["Time_Out"]);
                                            Ngay2 = Convert.ToDateTime(_dr["Time_In"]);
                                        }
                                        else if (Convert.ToInt16(_dr["kieu_tc"]) == 1 && Ngay2.CompareTo(_dayStart) >= 0 && Ngay2.CompareTo(_dayEnd) <= 0)
                                        {
                                            // For kieu_tc 1, when the row ends inside the period,
                                            // the range runs from the period start to Time_Out.
                                            // For example, with a period of 1–31 Mar, Time_In 25
                                            // Feb and Time_Out 10 Mar, the range is 1–10 Mar.
                                            Ngay1 = _dayStart;
                                            Ngay2 = Convert.ToDateTime(_dr["Time_Out"]);
                                        }
                                        else if (Convert.ToInt16(_dr["kieu_tc"]) == Convert.ToInt16(_dr["hr_kieu_tc"]) && Ngay1.CompareTo(_dayStart) >= 0 && Ngay1.CompareTo(_dayEnd) <= 0)
                                        {
                                            // When kieu_tc equals hr_kieu_tc and the row starts
                                            // inside the period, the range runs from Time_In to
                                            // the period end. For example, with both set to 2,
                                            // Time_In 20 Mar and Time_Out 5 Apr, the range is
                                            // 20–31 Mar.
                                            Ngay1 = Convert.ToDateTime(_dr["Time_In"]);
                                            Ngay2 = _dayEnd;
                                        }
                                        else if ((Ngay1.CompareTo(_dayStart) >= 0 && Ngay1.CompareTo(_dayEnd) <= 0 && Ngay2.CompareTo(_dayEnd) >= 0)
                                            || (Ngay2.CompareTo(_dayStart) >= 0 && Ngay2.CompareTo(_dayEnd) <= 0 && Ngay1.CompareTo(_dayStart) <= 0)
                                            || (_dayStart.CompareTo(Ngay1) >= 0 && _dayEnd.CompareTo(Ngay2) <= 0))
                                        {
                                            // This branch applies to a row that starts inside and
                                            // ends after the period, a row that starts before and
                                            // ends inside it, or a row that starts on or before
                                            // the period start and ends on or after the period
                                            // end. Each of these uses the whole period. For
                                            // example, with kieu_tc 3 and hr_kieu_tc 2, Time_In 20
                                            // Mar and Time_Out 5 Apr give 1–31 Mar.
                                            Ngay1 = _dayStart;
                                            Ngay2 = _dayEnd;
                                        }
                                        else
                                        {
                                            // The remaining case is a row lying fully inside the
                                            // period, which keeps its own times. For example, with
                                            // kieu_tc 3 and hr_kieu_tc 2, 5–10 Mar stays 5–10 Mar.
                                            Ngay1 = Convert.ToDateTime(_dr["Time_In"]);
                                            Ngay2 = Convert.ToDateTime(_dr["Time_Out"]);
                                        }
                                        //Tính toán lại ngày làm việc trong khoảng mới
                                        bool boWorkTimeLate = CheckWorkDay(htvl, Ngay1, Ngay2, hr_time_type_tmp);
                                        // CheckWorkDay has just been called for this employee over
                                        // the chosen range. The copying and zeroing that follow
                                        // repeat the first pass's rules for hr_time_dkbs.
                                        try
                                        {
                                            ///đưa dữ liệu bản ghi bổ sung vào dòng
                                            _row = DataSet.Tables["hr_time_dkbs"].Rows.Find(new object[] { _dr[Pr_Employee.EmployeeID] });
                                            // As in the first pass, the keyed lookup needs
                                            // hr_time_dkbs to have a one-column primary key made
                                            // of the employee id.
                                            if (_row != null)
                                            {
                                                _dr[EmGioVao] = _row[EmTime_In];
                                                _dr[EmGioRa] = _row[EmTime_Out];
                                                _dr[EmGiolam1] = _row[EmDay_Hours];
                                                _dr[EmGiolam2] = _row[EmNight_Hours];
                                                _dr[EmGiolam] = _row[EmDay_Hours_Value];
                                                _dr[EmGiolam_HC] = _row[EmDay_Hours_HC];
                                                _dr[EmGiolam_HT] = _row[EmDay_Hours_Net];
                                                _dr[EmKieuTC5] = _row[EmKieuTC];
                                                _dr[EmGlTH] = _row[EmTC_HC_HL];
                                                _dr[PrEm_NgayTC1] = _row[PrEm_NgayTC1];
                                                _dr[PrEm_NgayTC2] = _row[PrEm_NgayTC2];
                                                _dr[PrEm_NgayTC3] = _row[PrEm_NgayTC3];
                                                _dr[PrEm_NgayTC4] = _row[PrEm_NgayTC4];
                                                _dr[PrEm_NgayTC5] = _row[PrEm_NgayTC5];
                                                _dr[PrEm_NgayTC6] = _row[PrEm_NgayTC6];
                                                _dr[PrEm_NgayTC7] = _row[PrEm_NgayTC7];
                                                _dr[PrEm_NgayTC8] = _row[PrEm_NgayTC8];
                                                _dr[PrEm_NgayTC9] = _row[PrEm_NgayTC9];
                                                _dr[PrEm_NgayTC10] = _row[PrEm_NgayTC10];
                                                _dr[PrEm_NgayTC11] = _row[PrEm_NgayTC11];
                                                _dr[PrEm_NgayTC12] = _row[PrEm_NgayTC12];
                                                _dr[PrEm_NgayTC13] = _row[PrEm_NgayTC13];
                                                _dr[PrEm_NgayTC14] = _row[PrEm_NgayTC14];
                                                _dr[EmDay_TC1] = _row[EmDay_TC1];
                                                _dr[EmDay_TC2] = _row[EmDay_TC2];
                                                _dr[EmDay_TC3] = _row[EmDay_TC3];
                                                _dr[EmDay_TC4] = _row[EmDay_TC4];
                                                _dr[EmDay_TC5] = _row[EmDay_TC5];
                                                _dr[EmDay_TC6] = _row[EmDay_TC6];
                                            }
                                            else
                                            {
                                                _dr[EmGioVao] = 0;
                                                _dr[EmGioRa] = 0;
                                                _dr[EmGiolam1] = 0;
                                                _dr[EmGiolam2] = 0;
                                                _dr[EmGiolam] = 0;
                                                _dr[EmGiolam_HC] = 0;
                                                _dr[EmGiolam_HT] = 0;
                                                _dr[EmKieuTC5] = 0;
                                                _dr[EmGlTH] = 0;
                                                _dr[PrEm_NgayTC1] = 0;
                                                _dr[PrEm_NgayTC2] = 0;
                                                _dr[PrEm_NgayTC3] = 0;
                                                _dr[PrEm_NgayTC4] = 0;
                                                _dr[PrEm_NgayTC5] = 0;
                                                _dr[PrEm_NgayTC6] = 0;
                                                _dr[PrEm_NgayTC7] = 0;
                                                _dr[PrEm_NgayTC8] = 0;
                                                _dr[PrEm_NgayTC9] = 0;
                                                _dr[PrEm_NgayTC10] = 0;
                                                _dr[PrEm_NgayTC11] = 0;
                                                _dr[PrEm_NgayTC12] = 0;
                                                _dr[PrEm_NgayTC13] = 0;
                                                _dr[PrEm_NgayTC14] = 0;
                                                _dr[EmDay_TC1] = 0;
                                                _dr[EmDay_TC2] = 0;
                                                _dr[EmDay_TC3] = 0;
                                                _dr[EmDay_TC4] = 0;
                                                _dr[EmDay_TC5] = 0;
                                                _dr[EmDay_TC6] = 0;
                                            }
                                            // Check-in hours and all weekday columns are reset to
                                            // 0 before the leave counts are written.
                                            _dr[EmGioChamCong] = 0;
                                            _dr[EmThu2] = 0;
                                            _dr[EmThu3] = 0;
                                            _dr[EmThu4] = 0;
                                            _dr[EmThu5] = 0;
                                            _dr[EmThu6] = 0;
                                            _dr[EmThu7] = 0;
                                            _dr[EmThu1] = 0;
                                            _dr[EmThu2L] = 0;
                                            _dr[EmThu3L] = 0;

                                            // The leave counts are taken for this employee over
                                            // the chosen range only. The same list object is
                                            // passed to every row, so the counts written next are
                                            // whatever CheckConditionNghiLe leaves in it for this
                                            // call.
                                            CheckConditionNghiLe(_dr[Pr_Employee.EmployeeID].ToString(), System.Convert.ToDateTime(Ngay1), System.Convert.ToDateTime(Ngay2), ref lsreason);

                                            //Đưa số ngày nghỉ theo từng lí do vào dòng
                                            foreach (leave_reason leave in lsreason)
                                            {
                                                // As in the first pass, a leave entry is written
                                                // only if DataTable has a column with its
                                                // Column_Name. Entries without such a column are
                                                // ignored.
                                                if (DataTable.Columns.Contains(leave.Column_Name))
                                                {
                                                    _dr[leave.Column_Name] = leave.Leave_Num_Day;
                                                }
                                            }
                                            // "tk" comes from pr_employee_temp exactly as in the
                                            // first pass, and is 0 when the employee has no row
                                            // there.
                                            DataRow _drtk = DataSet.Tables["pr_employee_temp"].Rows.Find(new object[] { _dr[Pr_Employee.EmployeeID] });
                                            if (_drtk != null)
                                            {
                                                _dr["tk"] = _drtk[PrEm_NgayCong];
                                            }
                                            else
                                            {
                                                _dr["tk"] = 0;
                                            }

                                            // The nine total columns are reset before the scan so
                                            // that a missing day type leaves 0.
                                            boBreak = false;
                                            _dr[EmGl_TH_N_HC] = 0;
                                            _dr[EmGl_TH_N_TT] = 0;
                                            _dr[EmGl_TH_CN_HC] = 0;
                                            _dr[EmGl_TH_L_HC] = 0;
                                            _dr[EmGl_TH_N_HT] = 0;
                                            _dr[EmGl_TT] = 0;
                                            _dr[EmGlTHLT] = 0;
                                            _dr[EmGl_TH_CN_HT] = 0;
                                            _dr[EmGl_TH_L_HT] = 0;
                                            //Duyệt qua từng bản ghi của phần dữ liệu chấm công
                                            foreach (DataRow _drT in DataSet.Tables[Hr_Time_Ng_Lv_Specific_TableName].Rows)
                                            {
                                                //Chỉ cập nhật khi dữ liệu ở trạng thái khác Added
                                                if (_drT.RowState != DataRowState.Added)
                                                {
                                                    // In this pass the rows are not compared with the
                                                    // current employee's id. Every non-Added row writes
                                                    // into _dr, so for each day type the value comes
                                                    // from the last such row in the table.
                                                    boBreak = true;
                                                    // The HC/HT split and the three day-type codes
                                                    // follow the same mapping as in the first pass,
                                                    // using if/else instead of continue.
                                                    if (Convert.ToBoolean(_drT[Hr_Year_Cond_TableName]))
                                                    {
                                                        if (_drT[Hr_Time_Type_TableName].ToString() == dayofwork)
                                                        {
                                                            _dr[EmGlTHLT] = _drT[EmGiolam];
                                                            _dr[EmGl_TH_N_HC] = _drT[EmWh];
                                                            _dr[EmGl_TH_N_TT] = _drT[EmDay_TC_ALL];
                                                        }
                                                        else if (_drT[Hr_Time_Type_TableName].ToString() == dayoff)
                                                        {
                                                            _dr[EmGl_TH_CN_HC] = _drT[EmWh];
                                                        }
                                                        else if (_drT[Hr_Time_Type_TableName].ToString() == holiday)
                                                        {
                                                            _dr[EmGl_TH_L_HC] = _drT[EmWh];
                                                        }
                                                    }
                                                    else if (_drT[Hr_Time_Type_TableName].ToString() == dayofwork)
                                                    {
                                                        _dr[EmGlTHLT] = _drT[EmGiolam];
                                                        _dr[EmGl_TH_N_HT] = _drT[EmWh];
                                                        _dr[EmGl_TT] = _drT[EmDay_TC_ALL];
                                                    }
                                                    else if (_drT[Hr_Time_Type_TableName].ToString() == dayoff)
                                                    {
                                                        _dr[EmGl_TH_CN_HT] = _drT[EmWh];
                                                    }
                                                    else if (_drT[Hr_Time_Type_TableName].ToString() == holiday)
                                                    {
                                                        _dr[EmGl_TH_L_HT] = _drT[EmWh];
                                                    }
                                                }
                                                else if (boBreak)
                                                {
                                                    // The scan ends at the first Added row found after
                                                    // at least one non-Added row has been applied. Added
                                                    // rows that come before any such row are passed
                                                    // over.
                                                    break;
                                                }
                                            }
                                            // Cập nhật điểm 
                                            _dr[EmDiemTh] = 0;
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                        // The row's edit is closed only for rows that passed both
                                        // type checks. Every other row is left as it was after the
                                        // first pass.
                                        _dr.EndEdit();
                                    }
                                }
                            }
                            //Tăng dòng mục dữ liệu thêm một 
                            j += 1;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure in loading, key setup or row updates propagates to the caller. Rows
                // already changed before the failure keep their new values in DataTable.
                throw ex;
            }
        }
        #endregion timesheet
    }
}
