/*
 * Builds and runs parameterized SQL for shift plans: loading plan rows for a date range into the
 * shared DataSet, looking up a shift's start and end times, finding a shift code for an employee
 * and day, checking the plan lock and testing holiday dates. The SQL text comes from
 * CommonProcess.SQL_TIMEKEEPING fragments joined with parameter names from BuildParameterName.
 * Values are bound under those same names, so the names built into the text and the names bound
 * must match. Lookups read tables already in the DataSet, and ColumnValueChanged feeds a row's
 * organization and shift into the instance GetShift_Info and writes the times back.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan : ObjectBase
    {
        #region procedure ms
        /// <summary>
        /// Both inputs are '|'-separated lists. A list that splits into one element, such as an
        /// empty string or a single value with no '|', adds no clause and binds no parameters for
        /// that list. The result replaces the contents of one DataSet table.
        /// </summary>
        void Save_HR_Shift_Plan(DateTime work_date, DateTime work_date_end, string hr_shift_input, string holidag_sh)
        {
            string str_hr_shift_input = hr_shift_input;
            String[] arr_hr_shift_input = str_hr_shift_input.Split('|');
            string str_HolidayaState = holidag_sh;
            string[] arr_HolidayaState = str_HolidayaState.Split('|');
            // The two date parameters are always present; the range clauses that follow are
            // optional.
            string sql = CommonProcess.SQL_TIMEKEEPING(2322565) + GARRERIAMain.BuildParameterName(CommonProcess.SQL_TIMEKEEPING(1866556)) + CommonProcess.SQL_TIMEKEEPING(92954) + GARRERIAMain.BuildParameterName(CommonProcess.SQL_TIMEKEEPING(1866579));
            if (arr_hr_shift_input.Length > 1)
            {
                sql += CommonProcess.SQL_TIMEKEEPING(1866874);
                // Only every seventh element becomes a parameter, and it is named with its array
                // index. For "a|b|c|d|e|f|g|h" (8 elements), i takes 0 and 7, binding "a" and "h".
                for (int i = 0; i < arr_hr_shift_input.Length; i = i + 7)
                {
                    sql += CommonProcess.SQL_TIMEKEEPING(1866887) + GARRERIAMain.BuildParameterName(CommonProcess.SQL_TIMEKEEPING(1866912) + i.ToString());
                    // A separator fragment goes between entries but not after the last one: with
                    // 15 elements, i = 0 and 7 are below 8 and get one, while i = 14 does not.
                    if (i < arr_hr_shift_input.Length - 7)
                    {
                        sql += CommonProcess.SQL_TIMEKEEPING(1866933);
                    }
                }
                sql += CommonProcess.SQL_TIMEKEEPING(1866942);
            }
            if (arr_HolidayaState.Length > 1)
            {
                sql += CommonProcess.SQL_TIMEKEEPING(92954);
                // Empty holiday entries are skipped, but parameter names keep the original index,
                // so "x||y" yields names ending in 0 and 2.
                for (int i = 0; i < arr_HolidayaState.Length; i++)
                {
                    if (!string.IsNullOrEmpty(arr_HolidayaState[i].ToString()))
                    {
                        sql += CommonProcess.SQL_TIMEKEEPING(1866949) + GARRERIAMain.BuildParameterName(CommonProcess.SQL_TIMEKEEPING(421424) + i.ToString());
                        sql += CommonProcess.SQL_TIMEKEEPING(92954);
                    }
                }
                sql += CommonProcess.SQL_TIMEKEEPING(181665);
            }
            
            sql += CommonProcess.SQL_TIMEKEEPING(2323013);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The start bound is work_date plus 60 minutes, not work_date itself, while
            // work_date_end is bound unchanged.
            GARRERIAMain.DbMain.AddInParameter(cmd, CommonProcess.SQL_TIMEKEEPING(1866556), DbType.DateTime, work_date.AddMinutes(60));
            GARRERIAMain.DbMain.AddInParameter(cmd, CommonProcess.SQL_TIMEKEEPING(1866579), DbType.DateTime, work_date_end);

            // This repeats the stepping and skipping of the text-building loops exactly, so each
            // name placed in the SQL gets a bound value.
            if (arr_hr_shift_input.Length > 1)
            {
                for (int i = 0; i < arr_hr_shift_input.Length; i = i + 7)
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, CommonProcess.SQL_TIMEKEEPING(1866912) + i.ToString(), DbType.String, arr_hr_shift_input[i]);
                }
            }
            if (arr_HolidayaState.Length > 1)
            {
                for (int i = 0; i < arr_HolidayaState.Length; i++)
                {
                    if (!string.IsNullOrEmpty(arr_HolidayaState[i].ToString()))
                    {
                        GARRERIAMain.DbMain.AddInParameter(cmd, CommonProcess.SQL_TIMEKEEPING(421424) + i.ToString(), DbType.String, arr_HolidayaState[i]);
                    }
                }
            }
            // Clearing the existing table first keeps rows from an earlier load from staying mixed
            // in with the new result.
            if (DataSet.Tables[CommonProcess.SQL_TIMEKEEPING(1866383)] != null)
            {
                DataSet.Tables[CommonProcess.SQL_TIMEKEEPING(1866383)].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, CommonProcess.SQL_TIMEKEEPING(1866383));
        }
        #endregion
        #region procedure public
        /// <summary>
        /// Both outputs start at the field cec625c29f5718c4d74899a282e7abf6e and change only when
        /// the query returns a row; only the first row is read.
        /// </summary>
        public void GetShift_Info(DateTime day_work, string organization_id, string shift_id, out DateTime day_start, out DateTime day_end)
        {
            day_end = cec625c29f5718c4d74899a282e7abf6e;
            day_start = cec625c29f5718c4d74899a282e7abf6e;
            DataRow org_row = DataSet.Tables[CommonProcess.SQL_TIMEKEEPING(31283)].Rows.Find(organization_id);
            string shift_table = string.Empty;
            // The table name comes from the organization's row and is spliced into the SQL text;
            // if the organization is not in the loaded table it stays empty.
            if (org_row != null) { shift_table = Functions.PopulateString(org_row[CommonProcess.SQL_TIMEKEEPING(1927268)].ToString()); }
           
            string sql = string.Empty;
            sql = CommonProcess.SQL_TIMEKEEPING(2323080) + shift_table + CommonProcess.SQL_TIMEKEEPING(2323201)
                + GARRERIAMain.BuildParameterName(CommonProcess.SQL_TIMEKEEPING(1756646)) + CommonProcess.SQL_TIMEKEEPING(2323230)
                + GARRERIAMain.BuildParameterName(CommonProcess.SQL_TIMEKEEPING(12406));
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonProcess.SQL_TIMEKEEPING(12406), DbType.DateTime, day_work);
            // The organization is bound as Int64 from a string, so a non-numeric id fails when the
            // value is converted.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonProcess.SQL_TIMEKEEPING(36334), DbType.Int64, organization_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, CommonProcess.SQL_TIMEKEEPING(1756646), DbType.Int64, shift_id);
            DataTable dt_result = GARRERIAMain.DbMain.LoadDataTable(dbCommand, CommonProcess.SQL_TIMEKEEPING(2323273));
            if (dt_result.Rows.Count > 0)
            {
                day_start = Convert.ToDateTime(dt_result.Rows[0][CommonProcess.SQL_TIMEKEEPING(2038966)]);
                day_end = Convert.ToDateTime(dt_result.Rows[0][CommonProcess.SQL_TIMEKEEPING(2038949)]);
            }
        }
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            // Reading field values from a deleted DataRow throws, so deleted rows are left alone.
            if (row.RowState != DataRowState.Deleted)
            {
                if (fieldName == CommonProcess.SQL_TIMEKEEPING(1756646))
                {
                    DateTime start = cec625c29f5718c4d74899a282e7abf6e;
                    DateTime end = cec625c29f5718c4d74899a282e7abf6e;
                    // The work day passed is the field cb8d368a79b7aad7e47559a9683fcd4d0, not a
                    // value from the row; the row supplies organization and shift.
                    this.GetShift_Info(cb8d368a79b7aad7e47559a9683fcd4d0, row[CommonProcess.SQL_TIMEKEEPING(36334)].ToString(), row[CommonProcess.SQL_TIMEKEEPING(1756646)].ToString(),out start, out end);
                    row[CommonProcess.SQL_TIMEKEEPING(2323294)] = start;
                    row[CommonProcess.SQL_TIMEKEEPING(2323317)] = end;
                    // EndEdit commits the two time values just written onto the row.
                    row.EndEdit();
                }
                
            }
        }
        /// <summary>
        /// Queries the database directly. The day of the month, 1 to 31, is written into the SQL
        /// text rather than bound, while organization, employee and date are parameters. A null or
        /// DBNull result returns an empty string.
        /// </summary>
        public static string GetShift_Info(GARRERIAMain ftsmain,string pr_organization_id, string employee_id, DateTime day_work)
        {
            try
            {
                string sql = CommonProcess.SQL_TIMEKEEPING(2323342) + day_work.Day.ToString()
                    + CommonProcess.SQL_TIMEKEEPING(2323375) + ftsmain.BuildParameterName(CommonProcess.SQL_TIMEKEEPING(36984)) + CommonProcess.SQL_TIMEKEEPING(2323458)
                    + ftsmain.BuildParameterName(CommonProcess.SQL_TIMEKEEPING(36334)) + CommonProcess.SQL_TIMEKEEPING(92954) + ftsmain.BuildParameterName(CommonProcess.SQL_TIMEKEEPING(1950850))
                    + CommonProcess.SQL_TIMEKEEPING(2323511);

                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, CommonProcess.SQL_TIMEKEEPING(36334), DbType.Int64, pr_organization_id);
                ftsmain.DbMain.AddInParameter(cmd, CommonProcess.SQL_TIMEKEEPING(36984), DbType.Int64, employee_id);
                ftsmain.DbMain.AddInParameter(cmd, CommonProcess.SQL_TIMEKEEPING(1950850), DbType.DateTime, day_work);
                object shiftCode = ftsmain.DbMain.ExecuteScalar(cmd);
                if (shiftCode != null && shiftCode != DBNull.Value) 
                {
                    return shiftCode.ToString();
                }
                else 
                {
                    return string.Empty; 
                }
                
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Searches an already loaded plan table in memory; the column read is a fixed fragment
        /// plus the day number, so 5 March reads the column ending in "5". The first matching row
        /// wins, and no match returns an empty string.
        /// </summary>
        public static string GetShift_Info(DataTable hr_shift_plan ,string pr_organization_id, string employee_id, DateTime day_work,bool one_em_one_row)
        {
            try
            {
                if (one_em_one_row)
                {
                    // With one row per employee and an employee given, only the employee column is
                    // compared and the organization is ignored.
                    if (employee_id != string.Empty)
                    {
                        foreach (DataRow row in hr_shift_plan.Rows)
                        {
                            if (row[CommonProcess.SQL_TIMEKEEPING(36984)].ToString() == employee_id)
                            {
                                return row[CommonProcess.SQL_TIMEKEEPING(1952874) + day_work.Day.ToString()].ToString();
                            }
                        }
                    }
                    else
                    {
                        foreach (DataRow row in hr_shift_plan.Rows)
                        {
                            // DBNull.ToString() is empty, so rows with a null employee also count
                            // as organization-level rows here.
                            if (row[CommonProcess.SQL_TIMEKEEPING(36984)].ToString() == string.Empty)
                            {
                                if (row[CommonProcess.SQL_TIMEKEEPING(36334)].ToString() == pr_organization_id)
                                {
                                    return row[CommonProcess.SQL_TIMEKEEPING(1952874) + day_work.Day.ToString()].ToString();
                                }
                            }
                        }
                    }
                    
                }
                else
                {
                    // Otherwise a row must match both employee and organization.
                    foreach (DataRow row in hr_shift_plan.Rows)
                    {
                        if (row[CommonProcess.SQL_TIMEKEEPING(36984)].ToString() == employee_id)
                        {
                            if (row[CommonProcess.SQL_TIMEKEEPING(36334)].ToString() == pr_organization_id)
                            {
                                return row[CommonProcess.SQL_TIMEKEEPING(1952874) + day_work.Day.ToString()].ToString();
                            }
                        }
                    }
                }
                return string.Empty;
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion
        #region function
        /// <summary>
        /// The result is kept in the field c7cce5f38e3c7a5dcedaf7de1c7c4083d as well as returned.
        /// Any exception from the lock check counts as locked, returning true.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                this.c7cce5f38e3c7a5dcedaf7de1c7c4083d = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.HR_SHIFT_PLAN);
                return this.c7cce5f38e3c7a5dcedaf7de1c7c4083d;
            }
            catch { this.c7cce5f38e3c7a5dcedaf7de1c7c4083d = true; return this.c7cce5f38e3c7a5dcedaf7de1c7c4083d; }
        }
        #endregion
        #region Ho tro tim status
        /// <summary>
        /// A row counts only if its first date column equals the given date exactly, time of day
        /// included, and its second date column is not later than it. With no match the result is
        /// false.
        /// </summary>
        public bool IsHoliday(DateTime date_holiday)
        {
            foreach (DataRow row in DataSet.Tables[CommonProcess.SQL_TIMEKEEPING(181563)].Rows)
            {
                if (Convert.ToDateTime(row[CommonProcess.SQL_TIMEKEEPING(1013144)]) == date_holiday)
                {
                    if (Convert.ToDateTime(row[CommonProcess.SQL_TIMEKEEPING(1013171)]) <= date_holiday)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
