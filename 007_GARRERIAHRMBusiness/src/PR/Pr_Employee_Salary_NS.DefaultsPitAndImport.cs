/*
 * Fills and imports rows of the employee salary table held by this object. SetDefaultDayTotal and
 * SetPIT copy a value from a supplied lookup table into a named column of matching rows, keyed on
 * employee id, with working-day ids as a fallback for day totals. ImportData applies Excel rows to
 * the table, matching them either by employee and period or by employee, working-day id and date
 * range. Rows changed by SetDefaultDayTotal or ImportData are flagged IS_MANUALLY = 1 and closed
 * with EndEdit, while SetPIT only closes its edits.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS : ObjectBase
    {
        /// <summary>
        /// Copies a working-day value from tblworkingDays into column_ncc of each live salary row.
        /// A row is first matched on employee id, and only when that does not give exactly one
        /// lookup row does it fall back to the ids listed in WORK_DAYS_id_Ncc. A null or empty
        /// tblworkingDays leaves every row untouched.
        /// </summary>
        public void SetDefaultDayTotal(string column_ncc, DataTable tblworkingDays)
        {
            try
            {
                if (tblworkingDays != null)
                {
                    if (tblworkingDays.Rows.Count > OFFIconst.NUMBER_0)
                    {
                        DataView dv = new DataView();
                        string worKingDayShiftId = string.Empty;
                        // One view serves every lookup, and its RowFilter is reassigned before
                        // each count, so a filter left by one row's fallback never carries into
                        // the next row's employee-id lookup.
                        dv = new DataView(tblworkingDays);
                        foreach (DataRow dtrow in DataSet.Tables[TableName].Rows)
                        {
                            if (dtrow.RowState != DataRowState.Deleted)
                            {
                                worKingDayShiftId = dtrow[V_HR_EMPLOYEE._id].ToString();
                                dv.RowFilter = "" + V_HR_EMPLOYEE._id + "='" + worKingDayShiftId + "'";
                                // Zero matches and several matches both send the row to the
                                // fallback, for example when an employee is listed twice in
                                // tblworkingDays.
                                if (dv.Count == DataConst.NUMBER_ONES)
                                {
                                    // The value is written, and the row flagged, only when the
                                    // text forms differ, so a row that already holds the value
                                    // keeps its state; a value that differs only in formatting
                                    // still counts as a change.
                                    if (dtrow[column_ncc].ToString() != dv[OFFIconst.NUMBER_0][PR_WORK_DAYS._value].ToString())
                                    {
                                        dtrow[column_ncc] = dv[OFFIconst.NUMBER_0][PR_WORK_DAYS._value];
                                        dtrow[DanhMuc.IS_MANUALLY] = OFFIconst.NUMBER_1;
                                        dtrow.EndEdit();
                                    }
                                }
                                else
                                {
                                    // A DBNull value gives empty text, so the length check below
                                    // is what skips an empty id list.
                                    if (dtrow[PR_Pr_Employee_Salary.WORK_DAYS_id_Ncc] != null)
                                    {
                                        if (dtrow[PR_Pr_Employee_Salary.WORK_DAYS_id_Ncc].ToString().Length > OFFIconst.NUMBER_0)
                                        {
                                            string selected = dtrow[PR_Pr_Employee_Salary.WORK_DAYS_id_Ncc].ToString();
                                            char[] separatingChars = { DanhMuc.COMMA[0] };
                                            string[] listChar = selected.Split(separatingChars);
                                            // The last piece of the split is never looked up, so a
                                            // list of three pieces such as id1, id2 and an empty
                                            // piece after a trailing separator tries id1 and id2.
                                            // Each id that matches exactly one lookup row
                                            // overwrites the column, so when several match, the
                                            // last one in list order wins.
                                            for (int i = OFFIconst.NUMBER_0; i < listChar.Length - OFFIconst.NUMBER_1; i++)
                                            {
                                                dv.RowFilter = "" + PR_WORK_DAYS._id + "='" + listChar[i] + "'";
                                                if (dv.Count == DataConst.NUMBER_ONES)
                                                {
                                                    if (dtrow[column_ncc].ToString() != dv[OFFIconst.NUMBER_0][PR_WORK_DAYS._value].ToString())
                                                    {
                                                        dtrow[column_ncc] = dv[OFFIconst.NUMBER_0][PR_WORK_DAYS._value];
                                                        dtrow[DanhMuc.IS_MANUALLY] = OFFIconst.NUMBER_1;
                                                        dtrow.EndEdit();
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
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes each lookup row's value for the Day_Start month into column_name of that
        /// employee's salary rows. The salary rows are scanned forward from a moving start index,
        /// so a single pass works only when DataTable keeps each employee's rows together and in
        /// the same order as the view's sort. A row lying before start is never reached again. A
        /// null or empty tbl does nothing.
        /// </summary>
        public void SetPIT(string column_name, DataTable tbl)
        {
            try
            {
                if (tbl != null)
                {
                    if (tbl.Rows.Count > OFFIconst.NUMBER_0)
                    {
                        string employeeId = string.Empty;
                        int start = OFFIconst.NUMBER_0;
                        // This is tbl's shared DefaultView, so the filter and sort set here stay
                        // on it after the method returns.
                        DataView dvSetColumn = tbl.DefaultView;
                        dvSetColumn.RowFilter = DanhMuc.DANHMUC_month_year + "='" + Day_Start.ToString() + "'";
                        dvSetColumn.Sort = V_HR_EMPLOYEE._id;
                        for (int j = OFFIconst.NUMBER_0; j < dvSetColumn.Count; j++)
                        {
                            // Trace with salary rows A, A, B, C and lookup rows A, B, C: A matches
                            // rows 0 and 1 and row 2 stops the scan with start = 2; B matches row
                            // 2 and row 3 stops with start = 3; C matches row 3. A second lookup
                            // row for the same employee starts past that employee's block and
                            // writes nothing.
                            employeeId = dvSetColumn[j][V_HR_EMPLOYEE._id].ToString();
                            // An employee with no salary row scans to the end without moving
                            // start, so the next employee still begins from the same place.
                            bool bchuathay = true;
                            for (int i = start; i < DataTable.Rows.Count; i++)
                            {
                                if (DataTable.Rows[i].RowState != DataRowState.Deleted)
                                {
                                    if (DataTable.Rows[i][V_HR_EMPLOYEE._id].ToString().EqualsIgnoreCase(employeeId))
                                    {
                                        DataTable.Rows[i][column_name] = dvSetColumn[j][PR_Pr_Employee_Salary._value];
                                        DataTable.Rows[i].EndEdit();
                                        bchuathay = false;
                                        start = i + 1;
                                        continue;
                                    }
                                }

                                // The scan stops at the first row that follows the matches for
                                // this employee, and that row becomes the starting point for the
                                // next employee.
                                if (!bchuathay && DataTable.Rows[i].RowState != DataRowState.Deleted)
                                {
                                    start = i;
                                    break;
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

        /// <summary>
        /// In employee-and-period mode only existing rows of active employees are updated. In
        /// date-range mode a missing row is added. Applied Excel rows are removed from excelData at
        /// the end, so what stays there is the rows that were skipped or rejected.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            // A locked Day_Start period ends the import with nothing changed.
            if (CheckLockSalary(Day_Start))
            {
                return;
            }
            // A null setting gives false and selects the date-range mode; text that
            // Convert.ToBoolean cannot read throws here.
            bool bUpdateByEmployeeMonthYear = Convert.ToBoolean(GARRERIAMain.SystemVars[SYS_SystemVars.IMPORT_BY_EMPLOYEE_MONTH_YEAR]);
            // The server time is read once and written into _ngayhieuluc of every row imported in
            // date-range mode.
            DateTime ngayHieuLuc = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            //danh sách những dòng được update từ excel data
            List<DataRow> lstDataRowExcelUpdated = new List<DataRow>();
            // The early returns below leave before this key is restored and before excelData is
            // cleaned up.
            DataColumn[] backupPrimaryKey = DataTable.PrimaryKey;
            if (bUpdateByEmployeeMonthYear)
            {
                // Columns named in this list are checked with InList and left as they are in the
                // table rather than copied from Excel.
                string strExceptColumns = ",ATTENDANCE_qty_in_day_set,LEAVE_qty_in_day_set,TAKE_LEAVE_qty_set,LEAVE_qty_in_month_set,LEAVE_qty_in_year_remain_set,RESIGN_num_set,";
                // Only employees whose _stop_working is 0 are kept, so Excel rows for stopped
                // employees match nothing and are neither applied nor rejected.
                DataTable dtTemp = new DataView(DataTable) { RowFilter = "" + V_HR_EMPLOYEE._stop_working + "=0", Sort = MaNV.EMPLOYEE_ID }.ToTable();
                // Setting this key throws if the filtered copy holds two rows with the same
                // employee id.
                dtTemp.PrimaryKey = new DataColumn[] { dtTemp.Columns[V_HR_EMPLOYEE._id] };
                foreach (DataRow drImport in excelData.Rows)
                {
                    if (IsValidExcelData(drImport, dm_template_detail))
                    {
                        DataRow drEmployee = dtTemp.Rows.Find(drImport[V_HR_EMPLOYEE._id]);
                        if (drEmployee != null)
                        {
                            // Find needs DataTable's primary key to be exactly employee id, _from
                            // and _to, in this order, while this mode runs.
                            DataRow drow = DataTable.Rows.Find(new object[] { drEmployee[V_HR_EMPLOYEE._id], drEmployee[PR_Pr_Employee_Salary._from], drEmployee[PR_Pr_Employee_Salary._to] });
                            if (drow != null)
                            {
                                foreach (DataColumn column in excelData.Columns)
                                {
                                    if ((!column.ColumnName.ToUpper().StartsWith(MaNV.EMPLOYEE_ID)) || (!column.ColumnName.ToUpper().StartsWith(MaNV.EMPLOYEE_CODE)))
                                    {
                                        if (DataTable.Columns.IndexOf(column.ColumnName) >= OFFIconst.NUMBER_0)
                                        {
                                            if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(column.ColumnName, strExceptColumns))
                                            {
                                                // Values are copied as they are, without the date
                                                // parsing used in the other mode.
                                                drow[column.ColumnName] = drImport[column.ColumnName];
                                            }
                                        }
                                    }
                                }
                                drow[DanhMuc.IS_MANUALLY] = OFFIconst.NUMBER_1;
                                drow.EndEdit();
                                // The Excel row, not the salary row, is recorded so it can be
                                // removed from excelData at the end.
                                lstDataRowExcelUpdated.Add(drImport);
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (DataRow dr in excelData.Rows)
                {
                    if (IsValidExcelData(dr, dm_template_detail))
                    {
                        string banCongId = string.Empty;
                        // These two defaults are also the range bounds checked below, so a date
                        // that is missing or fails to parse keeps its default and still passes the
                        // check.
                        DateTime tu_ngay = cb8d368a79b7aad7e47559a9683fcd4d0;
                        DateTime den_ngay = c8243badc6a5905726e2f04ab7b07a33a;
                        if (excelData.Columns.IndexOf(V_HR_EMPLOYEE._id) < OFFIconst.NUMBER_0)
                        {
                            // The column set is the same for every row, so this fires at the first
                            // valid row, before anything is applied.
                            return;
                        }

                        if (excelData.Columns.IndexOf(PR_Pr_Employee_Salary._work_days_id) >= OFFIconst.NUMBER_0)
                        {
                            // Without this column banCongId stays empty and takes part in the key
                            // lookup as it is.
                            banCongId = dr[PR_Pr_Employee_Salary._work_days_id].ToString();
                        }

                        if (excelData.Columns.IndexOf(PR_Pr_Employee_Salary._from) >= OFFIconst.NUMBER_0)
                        {
                            DateTime parsedTuNgay;
                            // A date must match DANHMUC_shortdate exactly under the invariant
                            // culture; text in any other form is ignored rather than rejected.
                            bool bTuNgay = DateTime.TryParseExact(dr[PR_Pr_Employee_Salary._from].ToString(), DanhMuc.DANHMUC_shortdate, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedTuNgay);
                            if (bTuNgay)
                            {
                                tu_ngay = parsedTuNgay;
                            }
                        }

                        if (excelData.Columns.IndexOf(PR_Pr_Employee_Salary._to) >= OFFIconst.NUMBER_0)
                        {
                            DateTime parsedDenNgay;
                            bool bDenNgay = DateTime.TryParseExact(dr[PR_Pr_Employee_Salary._to].ToString(), DanhMuc.DANHMUC_shortdate, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDenNgay);
                            if (bDenNgay)
                            {
                                den_ngay = parsedDenNgay;
                            }
                        }

                        if (IsValidExcelData(dr, dm_template_detail))
                        {
                            // A date outside the bounds falls through to the rejection below.
                            if (tu_ngay.CompareTo(cb8d368a79b7aad7e47559a9683fcd4d0) >= OFFIconst.NUMBER_0)
                            {
                                if (den_ngay.CompareTo(c8243badc6a5905726e2f04ab7b07a33a) <= OFFIconst.NUMBER_0)
                                {
                                    // In this mode the key has four parts, employee id,
                                    // working-day id, start and end, so DataTable's primary key
                                    // must have this layout.
                                    DataRow drow = DataTable.Rows.Find(new object[] { dr[V_HR_EMPLOYEE._id], banCongId, tu_ngay, den_ngay });
                                    if (drow != null)
                                    {
                                        foreach (DataColumn column in excelData.Columns)
                                        {
                                            if ((!column.ColumnName.ToUpper().StartsWith(MaNV.EMPLOYEE_ID)) || (!column.ColumnName.ToUpper().StartsWith(MaNV.EMPLOYEE_CODE)))
                                            {
                                                if (DataTable.Columns.IndexOf(column.ColumnName) >= OFFIconst.NUMBER_0)
                                                {
                                                    // The parsed dates and the server timestamp replace
                                                    // whatever the sheet holds in those columns.
                                                    if (column.ColumnName.EqualsIgnoreCase(PR_Pr_Employee_Salary._from))
                                                    {
                                                        drow[column.ColumnName] = tu_ngay;
                                                    }
                                                    else if (column.ColumnName.EqualsIgnoreCase(PR_Pr_Employee_Salary._to))
                                                    {
                                                        drow[column.ColumnName] = den_ngay;
                                                    }
                                                    else if (column.ColumnName.EqualsIgnoreCase(PR_Pr_Employee_Salary._ngayhieuluc))
                                                    {
                                                        drow[column.ColumnName] = ngayHieuLuc;
                                                    }
                                                    else
                                                    {
                                                        drow[column.ColumnName] = dr[column.ColumnName];
                                                    }
                                                }
                                            }
                                        }
                                        drow[DanhMuc.IS_MANUALLY] = OFFIconst.NUMBER_1;
                                        drow.EndEdit();
                                        lstDataRowExcelUpdated.Add(dr);
                                        // continue skips the rejection mark at the end of this
                                        // block.
                                        continue;
                                    }

                                    // When no row matches the key, a new row from AddNew is filled
                                    // the same way.
                                    DataRow drAdd = AddNew();
                                    foreach (DataColumn column in excelData.Columns)
                                    {
                                        if ((!column.ColumnName.ToUpper().StartsWith(MaNV.EMPLOYEE_ID)) || (!column.ColumnName.ToUpper().StartsWith(MaNV.EMPLOYEE_CODE)))
                                        {
                                            if (DataTable.Columns.IndexOf(column.ColumnName) >= OFFIconst.NUMBER_0)
                                            {
                                                if (column.ColumnName.EqualsIgnoreCase(PR_Pr_Employee_Salary._from))
                                                {
                                                    drAdd[column.ColumnName] = tu_ngay;
                                                }
                                                else if (column.ColumnName.EqualsIgnoreCase(PR_Pr_Employee_Salary._to))
                                                {
                                                    drAdd[column.ColumnName] = den_ngay;
                                                }
                                                else if (column.ColumnName.EqualsIgnoreCase(PR_Pr_Employee_Salary._ngayhieuluc))
                                                {
                                                    drAdd[column.ColumnName] = ngayHieuLuc;
                                                }
                                                else
                                                {
                                                    drAdd[column.ColumnName] = dr[column.ColumnName];
                                                }
                                            }
                                        }
                                    }
                                    drAdd[DanhMuc.IS_MANUALLY] = OFFIconst.NUMBER_1;
                                    // _from and _to are set again after the copy, so the new row
                                    // carries the dates even when the sheet has no such columns.
                                    drAdd[PR_Pr_Employee_Salary._from] = tu_ngay;
                                    drAdd[PR_Pr_Employee_Salary._to] = den_ngay;
                                    drAdd.EndEdit();
                                    lstDataRowExcelUpdated.Add(dr);
                                    continue;
                                }
                            }

                            // Only rows with out-of-range dates reach this point; they keep the
                            // rejected status and stay in excelData.
                            dr[MSG.STT] = MSG.STATUS_REJECTED;
                        }
                    }
                }
            }

            foreach (DataRow dr in lstDataRowExcelUpdated)
            {
                // Delete removes a row that was never accepted at once, and marks any other row
                // for removal by AcceptChanges, which also commits the rejected statuses written
                // above.
                dr.Delete();
            }
            excelData.AcceptChanges();
            DataTable.PrimaryKey = backupPrimaryKey;
        }
    }
}
