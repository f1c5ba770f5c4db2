/*
 * Fills the timesheet columns of each salary row in DataTable for one pay period. Calc_TimeSheet
 * settles the period from the lock record or from Day_Start/Day_End, then loads leave reasons,
 * time details and leave rules into named tables of the shared DataSet. It then walks DataTable
 * twice. The first pass handles rows whose SALARY_COLUMN_SERIAL equals TIME_TYPE_DETAIL and takes
 * leave days straight from the rule table; the second handles later rows of TKC_TYPE 0, clips each
 * row's break window to the period and takes leave days from GetLeaveReasonDays. For every row it
 * handles, the helpers copy calculator values, reset and refill leave columns, set remaining
 * annual leave and workday totals, and set CALC_STATUS to 0; the tables FIELD_NAME_TMP_CALCULATOR,
 * FIELD_NAME_EMP_LEAVE_REMAIN and FIELD_NAME_EMP_TIME_HM are read here but not loaded here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1 : ObjectBase
    {
        /// <summary>
        /// Destination columns on the salary row, paired by index with CalculatorSourceColumns:
        /// entry i here receives entry i there, so both arrays must keep the same length and order.
        /// </summary>
        private static readonly string[] CalculatorTargetColumns =
        {
            TIMEKEEPER_COLUMN_NAMES.TEC_DAYS_WORKING,
            TIMEKEEPER_COLUMN_NAMES.TEC_WORKING_TIME,
            TIMEKEEPER_COLUMN_NAMES.TEC_HOUR_WORKING_OF_TIME,
            TIMEKEEPER_COLUMN_NAMES.TEC_DAYS_WAGE_OF_TIME,
            TIMEKEEPER_COLUMN_NAMES.TEC_NUMBER_OF_HOLIDAYS,
            TIMEKEEPER_COLUMN_NAMES.REAL_WORK,
            TIMEKEEPER_COLUMN_NAMES.WORKING_DAY,
            TIMEKEEPER_COLUMN_NAMES.DAY_OFF,
            TIMEKEEPER_COLUMN_NAMES.HOLIDAY,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_01,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_02,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_03,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_04,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_05,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_06,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_07,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_08,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_09,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_10,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_11,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_12,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_13,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_14,
            TIMEKEEPER_COLUMN_NAMES.CALC_EXTRA_01,
            TIMEKEEPER_COLUMN_NAMES.CALC_EXTRA_02,
            TIMEKEEPER_COLUMN_NAMES.CALC_EXTRA_03,
            TIMEKEEPER_COLUMN_NAMES.CALC_EXTRA_04,
            TIMEKEEPER_COLUMN_NAMES.CALC_EXTRA_05,
            TIMEKEEPER_COLUMN_NAMES.CALC_EXTRA_06
        };

        /// <summary>
        /// Columns read from the FIELD_NAME_TMP_CALCULATOR row; the CALC_VALUE and CALC_EXTRA names
        /// appear in both arrays, so those values are copied to a column of the same name.
        /// </summary>
        private static readonly string[] CalculatorSourceColumns =
        {
            TIMEKEEPER_COLUMN_NAMES.CALC_DAYS_WORKING,
            TIMEKEEPER_COLUMN_NAMES.CALC_WORKING_TIME,
            TIMEKEEPER_COLUMN_NAMES.CALC_HOUR_WORKING_OF_TIME,
            TIMEKEEPER_COLUMN_NAMES.CALC_DAYS_WAGE_OF_TIME,
            TIMEKEEPER_COLUMN_NAMES.CALC_NUMBER_OF_HOLIDAYS,
            TIMEKEEPER_COLUMN_NAMES.CALC_REAL_WORK,
            TIMEKEEPER_COLUMN_NAMES.CALC_WORKING_DAY,
            TIMEKEEPER_COLUMN_NAMES.CALC_DAY_OFF,
            TIMEKEEPER_COLUMN_NAMES.CALC_HOLIDAY,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_01,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_02,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_03,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_04,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_05,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_06,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_07,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_08,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_09,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_10,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_11,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_12,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_13,
            TIMEKEEPER_COLUMN_NAMES.CALC_VALUE_14,
            TIMEKEEPER_COLUMN_NAMES.CALC_EXTRA_01,
            TIMEKEEPER_COLUMN_NAMES.CALC_EXTRA_02,
            TIMEKEEPER_COLUMN_NAMES.CALC_EXTRA_03,
            TIMEKEEPER_COLUMN_NAMES.CALC_EXTRA_04,
            TIMEKEEPER_COLUMN_NAMES.CALC_EXTRA_05,
            TIMEKEEPER_COLUMN_NAMES.CALC_EXTRA_06
        };

        /// <summary>
        /// Fixed leave columns set to zero on each processed row before any leave days are written.
        /// </summary>
        private static readonly string[] LeaveColumns =
        {
            TIMEKEEPER_COLUMN_NAMES.LEAVE_DAYS,
            TIMEKEEPER_COLUMN_NAMES.LEAVE_COLUMN_01,
            TIMEKEEPER_COLUMN_NAMES.LEAVE_COLUMN_02,
            TIMEKEEPER_COLUMN_NAMES.LEAVE_COLUMN_03,
            TIMEKEEPER_COLUMN_NAMES.LEAVE_COLUMN_04,
            TIMEKEEPER_COLUMN_NAMES.LEAVE_COLUMN_05,
            TIMEKEEPER_COLUMN_NAMES.LEAVE_COLUMN_06,
            TIMEKEEPER_COLUMN_NAMES.LEAVE_COLUMN_07,
            TIMEKEEPER_COLUMN_NAMES.LEAVE_COLUMN_08,
            TIMEKEEPER_COLUMN_NAMES.LEAVE_COLUMN_09,
            TIMEKEEPER_COLUMN_NAMES.LEAVE_COLUMN_10
        };

        /// <summary>
        /// Workday totals set to zero at the start of FillWorkdayColumns, so an employee with no
        /// rows in FIELD_NAME_EMP_TIME_HM ends with zeros rather than the previous values.
        /// </summary>
        private static readonly string[] WorkdayColumns =
        {
            TIMEKEEPER_COLUMN_NAMES.AUTO_WORKING_DAY,
            TIMEKEEPER_COLUMN_NAMES.AUTO_WORKING_HOUR,
            TIMEKEEPER_COLUMN_NAMES.AUTO_DAY_OFF,
            TIMEKEEPER_COLUMN_NAMES.AUTO_HOLIDAY,
            TIMEKEEPER_COLUMN_NAMES.MANUAL_WORKING_DAY,
            TIMEKEEPER_COLUMN_NAMES.MANUAL_WORKING_HOUR,
            TIMEKEEPER_COLUMN_NAMES.WORKDAY_TYPE_CODE,
            TIMEKEEPER_COLUMN_NAMES.MANUAL_DAY_OFF,
            TIMEKEEPER_COLUMN_NAMES.MANUAL_HOLIDAY
        };

        /// <summary>
        /// Recomputes the timesheet values in place on the rows of DataTable; hr_time_type_tmp is
        /// only passed through to IsExitsKey.
        /// </summary>
        public void Calc_TimeSheet(string hr_time_type_tmp)
        {
            try
            {
                var strSql = string.Empty;
                DbCommand cmd = null;
                // The lock lookup may overwrite _dayStart and _dayEnd through the ref arguments.
                var lockResult = Pr_Employee_Salary_Lock.Get_Period_Timesheet(GARRERIAMain, _empCode, ref _dayStart,
                    ref _dayEnd);
                // Year 1 is the year of DateTime's default value, taken here as no period; the
                // fallback copies only year, month and day, so any time of day on Day_Start or
                // Day_End is dropped.
                if (_dayStart.Year == 1
                    || _dayEnd.Year == 1)
                {
                    _dayStart = new DateTime(Day_Start.Year, Day_Start.Month, Day_Start.Day);
                    _dayEnd = new DateTime(Day_End.Year, Day_End.Month, Day_End.Day);
                }
                var hmWorkingDay =
                    Hr_Workday_Type.DayOfWork;
                var hmWeekHoliday =
                   Hr_Workday_Type.DayOff;
                var hmHoliday =
                   Hr_Workday_Type.Holiday;
                // The leave reason table is loaded once and then reused on later calls, so the
                // employee code escaped into this query is the one from the first load.
                if (DataSet.Tables.IndexOf(FIELD_NAME_TMP) < 0)
                {
                    #region Load Data Completed

                    strSql = string.Concat(SQL_SELECT_LEAVE_REASON, EscapeSqlValue(_empCode),
                        SQL_SELECT_LEAVE_REASON_END);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd,
                        DataSet, FIELD_NAME_TMP);
                    var tableEmpTime = DataSet.Tables[FIELD_NAME_TMP];
                    // Keying on the reason code lets rows be found by that code; setting the key
                    // throws if two loaded rows share a reason code.
                    tableEmpTime.PrimaryKey = new[] { DataSet.Tables[FIELD_NAME_TMP].Columns[TIMEKEEPER_COLUMN_NAMES.TKC_REASON_CODE] };
                    #endregion Load Data Completed
                }

                // One entry per leave reason, each starting at zero days; the second pass hands
                // this same list to GetLeaveReasonDays for every row it processes.
                var lstLeaveReason = new List<leave_reason>();
                foreach (DataRow rowEmpTime in DataSet.Tables[FIELD_NAME_TMP].Rows)
                {
                    lstLeaveReason.Add(new leave_reason(rowEmpTime[TIMEKEEPER_COLUMN_NAMES.TKC_REASON_CODE].ToString(), rowEmpTime[TIMEKEEPER_COLUMN_NAMES.TKC_COLUMN_NAME].ToString(), decimal.Zero));
                }
                #region Select rule for employee time
                var flagBreakLoop = IsExitsKey(string.Empty,
                        _dayStart, _dayEnd, hr_time_type_tmp);
                #endregion Select rule for employee time
                // The query text is built from constant fragments and parameter names; the two
                // dates are bound as DbType.DateTime parameters rather than written into the text.
                string[] paramQueryRules =
                {
                    SQL_SELECT_EMP_TIME_DETAIL,
                    GARRERIAMain.BuildParameterName(SysParameter.FIELD_DATE_START),
                    SQL_PARAM_SEPARATOR,
                    GARRERIAMain.BuildParameterName(SysParameter.FIELD_DATE_END),
                    SQL_SELECT_EMP_TIME_DETAIL_END
                };
                strSql = string.Concat(paramQueryRules);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, SysParameter.FIELD_DATE_START, DbType.DateTime, _dayStart);
                GARRERIAMain.DbMain.AddInParameter(cmd, SysParameter.FIELD_DATE_END, DbType.DateTime, _dayEnd);
                // Clearing first keeps rows from an earlier call out of the table that LoadDataSet
                // fills again.
                if (DataSet.Tables[FIELD_NAME_EMP_TIME_DETAIL] != null)
                {
                    DataSet.Tables[FIELD_NAME_EMP_TIME_DETAIL].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd,
                    DataSet, FIELD_NAME_EMP_TIME_DETAIL);

                string[] paramQueryRuleValues =
                {
                    SQL_SELECT_EMP_RULE,
                    GARRERIAMain.BuildParameterName(SysParameter.FIELD_DATE_START),
                    SQL_PARAM_SEPARATOR,
                    GARRERIAMain.BuildParameterName(SysParameter.FIELD_DATE_END),
                    SQL_SELECT_EMP_RULE_END
                };
                strSql = string.Concat(paramQueryRuleValues);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(cmd, SysParameter.FIELD_DATE_START, DbType.DateTime, _dayStart);
                GARRERIAMain.DbMain.AddInParameter(cmd, SysParameter.FIELD_DATE_END, DbType.DateTime, _dayEnd);
                // Same clearing step for the rule table, whose key below would reject a pair
                // loaded twice.
                if (DataSet.Tables[FIELD_NAME_INF_RULE] != null)
                {
                    DataSet.Tables[FIELD_NAME_INF_RULE].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd,
                    DataSet, FIELD_NAME_INF_RULE);

                var tableRuleInf = DataSet.Tables[FIELD_NAME_INF_RULE];
                // The composite key of employee code and reason code lets the inner loop find one
                // rule row per employee and leave reason with Rows.Find.
                tableRuleInf.PrimaryKey = new[] { DataSet.Tables[FIELD_NAME_INF_RULE].Columns[SysColumn.Code],
                    DataSet.Tables[FIELD_NAME_INF_RULE].Columns[TIMEKEEPER_COLUMN_NAMES.TKC_REASON_CODE] };

                DataRow rowEmpTimeRule = null;
                // A null or empty DataTable leaves the method with only the queries above done.
                if (DataTable != null && DataTable.Rows.Count > 0)
                {
                    #region Fill data từng rule
                    for (var i = 0; i < DataTable.Rows.Count; i++)
                    {
                        var rowSalaryEmp = DataTable.Rows[i];
                        if (rowSalaryEmp.RowState
                            == DataRowState.Deleted)
                        {
                            continue;
                        }
                        // First pass: only rows whose serial equals TIME_TYPE_DETAIL; rows with
                        // any other serial wait for the second pass or are left untouched.
                        if (Convert.ToInt16(rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.SALARY_COLUMN_SERIAL])
                            != TIME_TYPE_DETAIL)
                        {
                            continue;
                        }
                        // Find returns null when the employee has no calculator row, and
                        // FillCalculatorColumns then writes zeros.
                        rowEmpTimeRule = DataSet.Tables[FIELD_NAME_TMP_CALCULATOR]
                            .Rows.Find(new object[] { rowSalaryEmp[SysColumn.Code] });
                        FillCalculatorColumns(rowSalaryEmp, rowEmpTimeRule);
                        ClearLeaveColumns(rowSalaryEmp);
                        // Each leave reason names a salary column through TKC_COLUMN_NAME; that
                        // column gets the employee's day count for the reason.
                        foreach (DataRow rowLeaveReason in DataSet.Tables[FIELD_NAME_TMP].Rows)
                        {
                            if (rowLeaveReason.RowState == DataRowState.Deleted)
                            {
                                continue;
                            }
                            var columnName = rowLeaveReason[TIMEKEEPER_COLUMN_NAMES.TKC_COLUMN_NAME].ToString();
                            // Reasons that point at a column DataTable does not have are skipped,
                            // as writing to it would throw.
                            if (!DataTable.Columns.Contains(columnName))
                            {
                                continue;
                            }
                            var rowInfRule = DataSet.Tables[FIELD_NAME_INF_RULE]
                                .Rows.Find(new object[]
                                {   rowSalaryEmp[SysColumn.Code].ToString(),
                                    rowLeaveReason[TIMEKEEPER_COLUMN_NAMES.TKC_REASON_CODE].ToString()
                                });
                            if (rowInfRule != null)
                            {
                                // A rule row with a null TKC_NUM_OF_DAY counts as 0 days;
                                // otherwise the value is parsed from its string form.
                                rowSalaryEmp[columnName] =
                                    rowInfRule.IsNull(TIMEKEEPER_COLUMN_NAMES.TKC_NUM_OF_DAY) ? 0 : Convert.ToDecimal(rowInfRule[TIMEKEEPER_COLUMN_NAMES.TKC_NUM_OF_DAY].ToString());
                            }
                            else
                            {
                                // No rule for this employee and reason writes 0 days, so no value
                                // from an earlier run stays in the column.
                                rowSalaryEmp[columnName] = Convert.ToDecimal(0);
                            }
                        }
                        FillLeaveRemainColumn(rowSalaryEmp);
                        rowSalaryEmp.EndEdit();
                        FillWorkdayColumns(rowSalaryEmp, hmWorkingDay, hmWeekHoliday, hmHoliday);
                        rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.CALC_STATUS] = 0;
                        rowSalaryEmp.EndEdit();
                    }
                    // Second pass: rows with a serial above TIME_TYPE_DETAIL and TKC_TYPE 0, each
                    // carrying its own break dates.
                    for (var idx = 0; idx < DataTable.Rows.Count; idx++)
                    {
                        var rowSalaryEmp = DataTable.Rows[idx];
                        if (rowSalaryEmp.RowState == DataRowState.Deleted)
                        {
                            continue;
                        }
                        if (Convert.ToInt16(rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.SALARY_COLUMN_SERIAL])
                            <= TIME_TYPE_DETAIL)
                        {
                            continue;
                        }
                        if (Convert.ToInt16(rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.TKC_TYPE])
                            != 0)
                        {
                            continue;
                        }
                        // Filter text for IsExitsKey; the code is quote-escaped because it is
                        // written inside a quoted literal.
                        var filterKey = string.Concat(FILTER_EMP_CODE_BEGIN,
                            EscapeSqlValue(rowSalaryEmp[SysColumn.Code].ToString()), FILTER_EMP_CODE_END);
                        // Both break dates must be non-null, as Convert.ToDateTime throws on
                        // DBNull.
                        var dBreakFrom = Convert.ToDateTime(rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.TKC_REASON_DAY_FROM]);
                        var dBreakTo = Convert.ToDateTime(rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.TKC_REASON_DAY_TO]);
                        // No overlap with the period: the two dates are swapped, so dBreakFrom
                        // ends up later than dBreakTo; a break from the 5th to the 20th of the
                        // next month gives from the 20th to the 5th.
                        if ((dBreakTo.CompareTo(_dayStart) < 0)
                            || (dBreakFrom.CompareTo(_dayEnd) > 0))
                        {
                            dBreakFrom = Convert.ToDateTime(rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.TKC_REASON_DAY_TO]);
                            dBreakTo = Convert.ToDateTime(rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.TKC_REASON_DAY_FROM]);
                        }
                        else
                        {
                            //truong hop maternity
                            if (Convert.ToInt16(rowSalaryEmp[SQLAlias.PARAM_TYPE]) ==
                                2
                                && dBreakTo.CompareTo(_dayStart) >= 0
                                && dBreakTo.CompareTo(_dayEnd) <= 0)
                            {
                                // PARAM_TYPE 2 with an end inside the period starts the window at
                                // the period start: a break from the 20th of the previous month to
                                // the 15th, in a period from the 1st to the 31st, gives the 1st to
                                // the 15th.
                                dBreakFrom = _dayStart;
                                dBreakTo = Convert.ToDateTime(rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.TKC_REASON_DAY_TO]);
                            }
                            else
                            if (Convert.ToInt16(rowSalaryEmp[SQLAlias.PARAM_TYPE]) ==
                                Convert.ToInt16(rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.SALARY_COLUMN_SERIAL])
                                && dBreakFrom.CompareTo(_dayStart) >= 0
                                && dBreakFrom.CompareTo(_dayEnd) <= 0)
                            {
                                // When PARAM_TYPE equals the row's serial and the break starts
                                // inside the period, the window runs to the period end: a break
                                // from the 25th to the 10th of the next month gives the 25th to
                                // the 31st.
                                dBreakFrom = Convert.ToDateTime(rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.TKC_REASON_DAY_FROM]);
                                dBreakTo = _dayEnd;
                            }
                            else
                            if ((dBreakFrom.CompareTo(_dayStart) >= 0
                                       && dBreakFrom.CompareTo(_dayEnd) <= 0
                                       && dBreakTo.CompareTo(_dayEnd) >= 0)
                                       || (dBreakTo.CompareTo(_dayStart) >= 0
                                           && dBreakTo.CompareTo(_dayEnd) <= 0
                                           && dBreakFrom.CompareTo(_dayStart) <= 0)
                                       || (_dayStart.CompareTo(dBreakFrom) >= 0
                                           && _dayEnd.CompareTo(dBreakTo) <= 0))
                            {
                                // Clips the window to the period: a break covering the whole
                                // period gives the period itself, and one from the 25th to the
                                // 10th of the next month gives the 25th to the 31st.
                                dBreakFrom = dBreakFrom.CompareTo(_dayStart) > 0 ? dBreakFrom : _dayStart;
                                dBreakTo = dBreakTo.CompareTo(_dayEnd) < 0 ? dBreakTo : _dayEnd;
                            }
                            else
                            {
                                // A break lying wholly inside the period matches none of the tests
                                // above and keeps its own dates, which equal the clipped result.
                                dBreakFrom = Convert.ToDateTime(rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.TKC_REASON_DAY_FROM]);
                                dBreakTo = Convert.ToDateTime(rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.TKC_REASON_DAY_TO]);
                            }
                        }
                        // Run with this employee's filter over the computed window, before the
                        // calculator row is read.
                        var flagBreakLoop1 = IsExitsKey(filterKey, dBreakFrom, dBreakTo, hr_time_type_tmp);
                        rowEmpTimeRule = DataSet.Tables[FIELD_NAME_TMP_CALCULATOR]
                            .Rows.Find(new object[] { rowSalaryEmp[SysColumn.Code] });
                        FillCalculatorColumns(rowSalaryEmp, rowEmpTimeRule);
                        ClearLeaveColumns(rowSalaryEmp);
                        // GetLeaveReasonDays receives the shared list by ref; the loop below
                        // writes whatever day counts the list holds after that call.
                        GetLeaveReasonDays(rowSalaryEmp[SysColumn.Code].ToString(), dBreakFrom, dBreakTo,
                            ref lstLeaveReason);
                        foreach (var leaveReason in lstLeaveReason)
                        {
                            // As in the first pass, entries whose column is not in DataTable are
                            // skipped.
                            if (DataTable.Columns.Contains(leaveReason.Column_Name))
                            {
                                rowSalaryEmp[leaveReason.Column_Name] = leaveReason.Leave_Num_Day;
                            }
                        }
                        FillLeaveRemainColumn(rowSalaryEmp);
                        FillWorkdayColumns(rowSalaryEmp, hmWorkingDay, hmWeekHoliday, hmHoliday);
                        rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.CALC_STATUS] = 0;
                        rowSalaryEmp.EndEdit();
                    }
                    #endregion Fill data từng rule
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so "a'b"
        /// becomes "a''b"; null is returned unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Copies each calculator source column to its paired target by shared index, or writes 0
        /// to every target when rowEmpTimeRule is null.
        /// </summary>
        private void FillCalculatorColumns(DataRow rowSalaryEmp, DataRow rowEmpTimeRule)
        {
            for (var i = 0; i < CalculatorTargetColumns.Length; i++)
            {
                if (rowEmpTimeRule != null)
                {
                    rowSalaryEmp[CalculatorTargetColumns[i]] = rowEmpTimeRule[CalculatorSourceColumns[i]];
                }
                else
                {
                    rowSalaryEmp[CalculatorTargetColumns[i]] = 0;
                }
            }
        }

        /// <summary>
        /// Resets the fixed leave columns so that a leave column not written afterwards reads 0.
        /// </summary>
        private static void ClearLeaveColumns(DataRow rowSalaryEmp)
        {
            foreach (var column in LeaveColumns)
            {
                rowSalaryEmp[column] = 0;
            }
        }

        /// <summary>
        /// Rows.Find needs a primary key on FIELD_NAME_EMP_LEAVE_REMAIN matching the employee code;
        /// an employee with no row there gets 0 remaining days.
        /// </summary>
        private void FillLeaveRemainColumn(DataRow rowSalaryEmp)
        {
            var rowLeaveRemain = DataSet.Tables[FIELD_NAME_EMP_LEAVE_REMAIN]
                .Rows.Find(new object[] { rowSalaryEmp[SysColumn.Code] });
            if (rowLeaveRemain != null)
            {
                rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.ANNUAL_LEAVE_REMAIN] =
                    rowLeaveRemain[TIMEKEEPER_COLUMN_NAMES.LEAVE_REMAIN_DAYS];
            }
            else
            {
                rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.ANNUAL_LEAVE_REMAIN] = 0;
            }
        }

        /// <summary>
        /// Zeroes the workday columns, then copies amounts from the employee's rows in
        /// FIELD_NAME_EMP_TIME_HM into the auto or manual group according to the row's calculation
        /// flag.
        /// </summary>
        private void FillWorkdayColumns(DataRow rowSalaryEmp, string hmWorkingDay, string hmWeekHoliday,
            string hmHoliday)
        {
            var isFound = false;
            foreach (var column in WorkdayColumns)
            {
                rowSalaryEmp[column] = 0;
            }
            // The scan stops at the first non-matching row after a match, so it relies on each
            // employee's rows being adjacent: for codes A, A, B, A and employee A, only the first
            // two rows are read.
            foreach (DataRow rowWorkday in DataSet.Tables[FIELD_NAME_EMP_TIME_HM].Rows)
            {
                // The RowState test comes first so a deleted row's columns are never read, as that
                // would throw; a deleted row after a match also ends the scan.
                if (rowWorkday.RowState != DataRowState.Deleted
                    && string.Equals(rowSalaryEmp[SysColumn.Code].ToString(), rowWorkday[SysColumn.Code].ToString()))
                {
                    isFound = true;
                    // With several matching rows, the last one read sets the workday type code.
                    rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.WORKDAY_TYPE_CODE] = rowWorkday[SQLAlias.CORE_ITEM_CODE];
                    var workdayType = rowWorkday[FIELD_NAME_MORE_TIME].ToString();
                    // The calculation flag selects the auto columns when true and the manual
                    // columns when false; workdayType then picks working day, weekly day off or
                    // holiday by ordinal string match, and other types write nothing.
                    if (Convert.ToBoolean(rowWorkday[FIELD_NAME_IS_CAL])) //Công thức tính Style Auto
                    {
                        if (string.Equals(workdayType, hmWorkingDay))
                        {
                            rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.AUTO_WORKING_DAY] = rowWorkday[SQLAlias.AMOUNT];
                            rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.AUTO_WORKING_HOUR] = rowWorkday[TIMEKEEPER_COLUMN_NAMES.TOTAL_TIME];
                        }
                        else if (string.Equals(workdayType, hmWeekHoliday))
                        {
                            rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.AUTO_DAY_OFF] = rowWorkday[SQLAlias.AMOUNT];
                        }
                        else if (string.Equals(workdayType, hmHoliday))
                        {
                            rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.AUTO_HOLIDAY] = rowWorkday[SQLAlias.AMOUNT];
                        }
                    }
                    else //Công thức tự nhập
                    {
                        if (string.Equals(workdayType, hmWorkingDay))
                        {
                            rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.MANUAL_WORKING_DAY] = rowWorkday[SQLAlias.AMOUNT];
                            rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.MANUAL_WORKING_HOUR] = rowWorkday[TIMEKEEPER_COLUMN_NAMES.TOTAL_TIME];
                        }
                        else if (string.Equals(workdayType, hmWeekHoliday))
                        {
                            rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.MANUAL_DAY_OFF] = rowWorkday[SQLAlias.AMOUNT];
                        }
                        else if (string.Equals(workdayType, hmHoliday))
                        {
                            rowSalaryEmp[TIMEKEEPER_COLUMN_NAMES.MANUAL_HOLIDAY] = rowWorkday[SQLAlias.AMOUNT];
                        }
                    }
                    // Skipping the isFound check here keeps the scan going through the current run
                    // of matching rows.
                    continue;
                }
                if (isFound)
                {
                    break;
                }
            }
        }
    }
}
