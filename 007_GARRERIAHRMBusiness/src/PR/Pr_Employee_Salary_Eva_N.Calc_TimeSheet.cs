/*
 * Recomputes the time-sheet figures on each live row of this.DataTable for the month in
 * Fr_month_int and year Fr_year. It loads the leave-reason list once per DataSet, then calls
 * Get_TimeSheet_data and loads a summary table and a per-reason detail table through parameterised
 * SQL. It then fills each row by key lookups in several DataSet tables: day counts, per-reason
 * sums, other-shift value, and the nine day and hour totals. Tables searched with Rows.Find must
 * already carry primary keys, because Find throws MissingPrimaryKeyException otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N : ObjectBase
    {
        #region Methods

        /// <summary>
        /// Writes results straight into the rows of this.DataTable and returns nothing.
        /// hr_time_type_tmp is only passed on to Get_TimeSheet_data.
        /// </summary>
        public void Calc_TimeSheet(string hr_time_type_tmp)
        {
            try
            {
                // When the record is locked, nothing is loaded and no row is changed.
                if (this.Is_lock)
                    return;
                string sql_string = string.Empty;
                DbCommand dbCommand = null;

                // These three work-day type keys pick which total columns a leave-reason row feeds
                // in the last loop.
                string dayOfWork = Hr_Workday_Type.DayOfWork;
                string dayOff = Hr_Workday_Type.DayOff;
                string holiday = Hr_Workday_Type.Holiday;

                // The leave-reason table is cached in the DataSet, so it is queried only on the
                // first call. Later calls reuse those rows even if the database has changed since.
                if (this.DataSet.Tables.IndexOf(CONST_TABLE_HR_TIMESHEET) < 0)
                {
                    sql_string = CONST_SQL_HR_TIMESHEET;
                    DbCommand dbCommandTimesheet = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
                    this.GARRERIAMain.DbMain.LoadDataSet(dbCommandTimesheet, this.DataSet, CONST_TABLE_HR_TIMESHEET);
                    // The key on the leave-reason id gives the table a primary key. Setting it
                    // throws if the query returned the same id twice.
                    this.DataSet.Tables[CONST_TABLE_HR_TIMESHEET].PrimaryKey = new DataColumn[] { this.DataSet.Tables[CONST_TABLE_HR_TIMESHEET].Columns[CONST_COLUMN_HR_LEAVE_REASON_ID] };
                }

                List<leave_reason> leave_reasons = new List<leave_reason>();
                foreach (DataRow row in this.DataSet.Tables[CONST_TABLE_HR_TIMESHEET].Rows)
                {
                    leave_reasons.Add(new leave_reason(
                        row[CONST_COLUMN_HR_LEAVE_REASON_ID].ToString(),
                        row[CONST_COLUMN_LEAVE_REASON_CODE].ToString(), decimal.Zero));
                }

                #region Lay bien dem ngay cong

                // Runs with the same month and year as the two queries below, plus the caller's
                // time type.
                bool Tmp = this.Get_TimeSheet_data(string.Empty, this.Fr_month_int, this.Fr_year, hr_time_type_tmp);

                // The command text is built from a fixed prefix, two parameter names, a separator
                // and a fixed suffix. The names come from BuildParameterName on the same constants
                // passed to AddInParameter, so the text and the parameters match.
                string[] arr1 = new string[5];
                arr1[0] = CONST_STORE_HR_TIMESHEET_LIST;
                arr1[1] = this.GARRERIAMain.BuildParameterName(CONST_PARAM_MONTH_INT);
                arr1[2] = CONST_SQL_PARAM_SEPARATOR;
                arr1[3] = this.GARRERIAMain.BuildParameterName(CONST_PARAM_YEAR_INT);
                arr1[4] = CONST_STORE_HR_TIMESHEET_LIST_END;
                sql_string = string.Concat(arr1);

                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
                // Month and year are both bound as DbType.String, whatever their types on this
                // object.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, CONST_PARAM_MONTH_INT, DbType.String, this.Fr_month_int);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, CONST_PARAM_YEAR_INT, DbType.String, this.Fr_year);
                // LoadDataSet fills the named table inside this.DataSet, so the result sits beside
                // the other tables rather than replacing the DataSet.
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, CONST_TABLE_HR_TIMESHEET_LIST_SUM);

                // Lay du lieu bang cong chi tiet
                string[] arr2 = new string[5];
                // This second query has the same parameters but returns one row per employee type
                // key and leave reason, carrying a sum.
                arr2[0] = CONST_STORE_HR_TIMESHEET_LIST_DETAIL;
                arr2[1] = this.GARRERIAMain.BuildParameterName(CONST_PARAM_MONTH_INT);
                arr2[2] = CONST_SQL_PARAM_SEPARATOR;
                arr2[3] = this.GARRERIAMain.BuildParameterName(CONST_PARAM_YEAR_INT);
                arr2[4] = CONST_STORE_HR_TIMESHEET_LIST_DETAIL_END;
                sql_string = string.Concat(arr2);

                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, CONST_PARAM_MONTH_INT, DbType.String, this.Fr_month_int);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, CONST_PARAM_YEAR_INT, DbType.String, this.Fr_year);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, CONST_TABLE_HR_TIMESHEET_LIST_DETAIL);
                // The composite key of type key plus leave-reason id makes the two-value Find
                // below possible. Setting the key throws ArgumentException if the query returned a
                // duplicate pair.
                this.DataSet.Tables[CONST_TABLE_HR_TIMESHEET_LIST_DETAIL].PrimaryKey = new DataColumn[]
                {
                    this.DataSet.Tables[CONST_TABLE_HR_TIMESHEET_LIST_DETAIL].Columns[CONST_COLUMN_PR_TYPE_ON_ID],
                    this.DataSet.Tables[CONST_TABLE_HR_TIMESHEET_LIST_DETAIL].Columns[CONST_COLUMN_HR_LEAVE_REASON_ID]
                };

                #endregion

                DataRow _DataRow = null;
                // With a null or empty DataTable, the queries above still run but no row is
                // changed.
                if (this.DataTable != null)
                {
                    if (this.DataTable.Rows.Count > 0)
                    {
                        foreach (DataRow dr in this.DataTable.Rows)
                        {
                            // Deleted rows are skipped because reading their current values would
                            // throw DeletedRowInaccessibleException.
                            if (dr.RowState != DataRowState.Deleted)
                            {
                                // Looks up the summary row for this employee by its single
                                // primary-key column.
                                _DataRow = this.DataSet.Tables[CONST_TABLE_HR_TIMESHEET_LIST].Rows.Find(new object[] { dr[CONST_COLUMN_PR_TYPE_ON_ID] });
                                // When no summary row matches, the day-count columns keep whatever
                                // values they already held.
                                if (_DataRow != null)
                                {
                                    dr[CONST_COLUMN_HR_STA_DAY_DEFAULT_TIME] = _DataRow[CONST_COLUMN_STA_DAY_DEFAULT_TIME];
                                    dr[CONST_COLUMN_HR_STA_DAY_2] = _DataRow[CONST_COLUMN_STA_DAY_2];
                                    dr[CONST_COLUMN_HR_STA_DAY_3] = _DataRow[CONST_COLUMN_STA_DAY_3];
                                    dr[CONST_COLUMN_HR_STA_DAY_4] = _DataRow[CONST_COLUMN_STA_DAY_4];
                                    dr[CONST_COLUMN_HR_STA_DAY_5] = _DataRow[CONST_COLUMN_STA_DAY_5];
                                    dr[CONST_COLUMN_HR_STA_DAY_6] = _DataRow[CONST_COLUMN_STA_DAY_6];
                                    dr[CONST_COLUMN_HR_STA_DAY_7] = _DataRow[CONST_COLUMN_STA_DAY_7];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_1] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_1];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_2] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_2];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_3] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_3];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_4] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_4];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_5] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_5];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_6] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_6];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_7] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_7];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_8] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_8];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_9] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_9];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_10] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_10];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_11] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_11];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_12] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_12];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_13] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_13];
                                    dr[CONST_COLUMN_HR_NUM_DAY_ON_14] = _DataRow[CONST_COLUMN_HR_NUM_DAY_ON_14];
                                }

                                // Each leave reason becomes a column only if the DataTable has a
                                // column named exactly as its code. Reasons without such a column
                                // are ignored.
                                foreach (DataRow _DataRow_Day in this.DataSet.Tables[CONST_TABLE_HR_TIMESHEET].Rows)
                                {
                                    if (_DataRow_Day.RowState != DataRowState.Deleted)
                                    {
                                        if (this.DataTable.Columns.Contains(_DataRow_Day[CONST_COLUMN_LEAVE_REASON_CODE].ToString()))
                                        {
                                            // Both key parts are passed as strings, and Find
                                            // converts them to the key columns' types. For
                                            // example, a detail row with sum 2.5 for this employee
                                            // and reason puts 2.5 in the code's column.
                                            _DataRow = this.DataSet.Tables[CONST_TABLE_HR_TIMESHEET_LIST_DETAIL].Rows.Find(new object[] { dr[CONST_COLUMN_PR_TYPE_ON_ID].ToString(), _DataRow_Day[CONST_COLUMN_HR_LEAVE_REASON_ID].ToString() });
                                            // A missing detail row or a null sum both give 0, so
                                            // every known reason column is freshly set on each
                                            // run.
                                            if (_DataRow != null)
                                                dr[_DataRow_Day[CONST_COLUMN_LEAVE_REASON_CODE].ToString()] = _DataRow.IsNull(CONST_COLUMN_HR_SUM) ? 0 : Convert.ToDecimal(_DataRow[CONST_COLUMN_HR_SUM].ToString());
                                            else
                                                dr[_DataRow_Day[CONST_COLUMN_LEAVE_REASON_CODE].ToString()] = 0;
                                        }
                                    }
                                }

                                // The same pattern applies to the other-shift value: copy it when
                                // a row keyed by the type id exists, otherwise write 0.
                                _DataRow = this.DataSet.Tables[CONST_TABLE_HR_TIMESHEET_LIST_ANOTHER_SHIFT].Rows.Find(new object[] { dr[CONST_COLUMN_PR_TYPE_ON_ID] });
                                if (_DataRow != null)
                                    dr[CONST_COLUMN_HR_OT_SHIFT] = _DataRow[CONST_COLUMN_OT_SHIFT];
                                else
                                    dr[CONST_COLUMN_HR_OT_SHIFT] = 0;

                                dr.EndEdit();
                                bool isFound = false;
                                // The nine totals are zeroed first, so an employee with no
                                // leave-reason rows ends with zeros and not values from an earlier
                                // run.
                                dr[CONST_COLUMN_HR_NUM_DAY_ON] = 0;
                                dr[CONST_COLUMN_HR_COMP_DAY_ON] = 0;
                                dr[CONST_COLUMN_HR_HOUR_DAY_OFF] = 0;
                                dr[CONST_COLUMN_HR_HOUR_LEAVE_DAY] = 0;
                                dr[CONST_COLUMN_HR_NUM_DAY_TOTAL] = 0;
                                dr[CONST_COLUMN_HR_NUM_HOUR_TOTAL] = 0;
                                dr[CONST_COLUMN_HR_NUM_HOUR_ROOM_ON] = 0;
                                dr[CONST_COLUMN_HR_NUM_HOUR_OVER_TIME_TOTAL] = 0;
                                dr[CONST_COLUMN_HR_NUM_HOUR_HOLIDAY_TOTAL] = 0;
                                // Every matching row writes into the same nine columns, each
                                // choosing its target column by its day-off flag and work-day
                                // type. A later matching row with the same flag and type
                                // overwrites the earlier value.
                                foreach (DataRow _DataRow_Lr in this.DataSet.Tables[CONST_TABLE_HR_LEAVE_REASON].Rows)
                                {
                                    if (_DataRow_Lr.RowState != DataRowState.Deleted)
                                    {
                                        // A matching row sets the room-hours column every time, so
                                        // the last matching row decides that value.
                                        if (GARRERIA.Base.Classes.GARRERIADataHelper.IsSameKey(dr[CONST_COLUMN_PR_TYPE_ON_ID].ToString(), _DataRow_Lr[CONST_COLUMN_PR_TYPE_ON_ID].ToString()))
                                        {
                                            isFound = true;
                                            dr[CONST_COLUMN_HR_NUM_HOUR_ROOM_ON] = _DataRow_Lr[CONST_COLUMN_NUM_HOUR_ROOM_ON];
                                            // Convert.ToBoolean throws InvalidCastException if the
                                            // flag is DBNull.
                                            if (Convert.ToBoolean(_DataRow_Lr[CONST_COLUMN_HR_IS_DAY_OFF]))
                                            {
                                                // With the day-off flag set, a work day fills
                                                // NUM_DAY_ON and COMP_DAY_ON, a day off fills
                                                // HOUR_DAY_OFF, and a holiday fills HOUR_LEAVE_DAY.
                                                // Any other type sets only the room-hours value.
                                                if (GARRERIA.Base.Classes.GARRERIADataHelper.IsSameKey(_DataRow_Lr[CONST_COLUMN_HR_WDAY_TYPE].ToString(), dayOfWork))
                                                {
                                                    dr[CONST_COLUMN_HR_NUM_DAY_ON] = _DataRow_Lr[CONST_COLUMN_MONTH_DAY_NUMBER];
                                                    dr[CONST_COLUMN_HR_COMP_DAY_ON] = _DataRow_Lr[CONST_COLUMN_HR_NUM_HOUR_COMP_DETLA];
                                                }
                                                else if (GARRERIA.Base.Classes.GARRERIADataHelper.IsSameKey(_DataRow_Lr[CONST_COLUMN_HR_WDAY_TYPE].ToString(), dayOff))
                                                {
                                                    dr[CONST_COLUMN_HR_HOUR_DAY_OFF] = _DataRow_Lr[CONST_COLUMN_MONTH_DAY_NUMBER];
                                                }
                                                else if (GARRERIA.Base.Classes.GARRERIADataHelper.IsSameKey(_DataRow_Lr[CONST_COLUMN_HR_WDAY_TYPE].ToString(), holiday))
                                                {
                                                    dr[CONST_COLUMN_HR_HOUR_LEAVE_DAY] = _DataRow_Lr[CONST_COLUMN_MONTH_DAY_NUMBER];
                                                }
                                            }
                                            else
                                            {
                                                // Without the flag, a work day fills NUM_DAY_TOTAL
                                                // and NUM_HOUR_TOTAL, a day off fills the overtime
                                                // total, and a holiday fills the holiday total. Each
                                                // takes the month day number, plus the comp-detla
                                                // value for work days.
                                                if (GARRERIA.Base.Classes.GARRERIADataHelper.IsSameKey(_DataRow_Lr[CONST_COLUMN_HR_WDAY_TYPE].ToString(), dayOfWork))
                                                {
                                                    dr[CONST_COLUMN_HR_NUM_DAY_TOTAL] = _DataRow_Lr[CONST_COLUMN_MONTH_DAY_NUMBER];
                                                    dr[CONST_COLUMN_HR_NUM_HOUR_TOTAL] = _DataRow_Lr[CONST_COLUMN_HR_NUM_HOUR_COMP_DETLA];
                                                }
                                                else if (GARRERIA.Base.Classes.GARRERIADataHelper.IsSameKey(_DataRow_Lr[CONST_COLUMN_HR_WDAY_TYPE].ToString(), dayOff))
                                                {
                                                    dr[CONST_COLUMN_HR_NUM_HOUR_OVER_TIME_TOTAL] = _DataRow_Lr[CONST_COLUMN_MONTH_DAY_NUMBER];
                                                }
                                                else if (GARRERIA.Base.Classes.GARRERIADataHelper.IsSameKey(_DataRow_Lr[CONST_COLUMN_HR_WDAY_TYPE].ToString(), holiday))
                                                {
                                                    dr[CONST_COLUMN_HR_NUM_HOUR_HOLIDAY_TOTAL] = _DataRow_Lr[CONST_COLUMN_MONTH_DAY_NUMBER];
                                                }
                                            }
                                            // After a match, continue skips the break below, so
                                            // adjacent matching rows are all applied.
                                            continue;
                                        }
                                    }
                                    // The first deleted or non-matching row after a match ends the
                                    // scan. Matching rows placed after that point are never read,
                                    // so the rows for one type key must be contiguous.
                                    if (isFound)
                                        break;
                                }

                                // The row now holds every recomputed value for this employee.
                                dr.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway leaves the rows already processed with their new values, since
                // nothing here rolls them back.
                throw ex;
            }
        }

        #endregion
    }
}
