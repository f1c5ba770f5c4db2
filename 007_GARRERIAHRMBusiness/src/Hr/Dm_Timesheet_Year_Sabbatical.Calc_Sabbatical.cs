/*
 * Computes sabbatical leave figures for a set of employees as of a calculation date and returns
 * them as a DataTable. Calc_Sabbatical reads its rates, thresholds and switches from
 * garreriaMain.SystemVars. It then runs one SQL query that loads the matching Hr_Employee rows
 * with summed Trans_Timesheet_Takes figures, plus zero-valued result columns. Finally it walks the
 * rows in memory, prorating entitlement by months with a day-of-month threshold, and writes
 * year_day, day_character, balance_day, max_balance and unconfirmed_day back into those same rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical : ObjectBase
    {
        /// <summary>
        /// Returns the loaded table itself with its result columns filled; condition must be a
        /// complete SQL predicate on employee_id, because it is placed between two AND keywords.
        /// </summary>
        public static DataTable Calc_Sabbatical(DateTime date_cal, GARRERIAMain garreriaMain, string condition)
        {
            DataTable employeeTable;
            // Fallback monthly rates: an employee's own positive month_deduct_hour wins, otherwise
            // one of these two is chosen by organization type.
            decimal sab_last_day_rate = Convert.ToDecimal(garreriaMain.SystemVars["HR_TS_SAB_LAST_DAY_RATE"]);
            decimal sab_last_day_other_rate = Convert.ToDecimal(garreriaMain.SystemVars["HR_TS_SAB_LAST_DAY_OTHER_RATE"]);
            // Every '-' is stripped and the final character dropped; the result is passed to
            // Functions.PopulateString and placed inside NOT IN, so matching timesheet codes are
            // left out of planned_day.
            string descriptions = garreriaMain.SystemVars["HR_TS_SAB_EXCEPTION_LIST"].ToString();
            descriptions = descriptions.Replace("-", string.Empty);
            if (descriptions.Length > 0)
            {
                descriptions = descriptions.Substring(0, descriptions.Length - 1);
            }
            // thresholdno is the day of month that decides whether a start or end month counts;
            // for example, with 15, a date on the 10th adds its month to start counts, while an
            // end date must be after the 15th to count.
            int thresholdno = Convert.ToInt32(garreriaMain.SystemVars["HR_TS_SAB_THRESHOLD_DAY"]);
            // no_update_month scales the month-to-day division below (12 * no_update_month), so a
            // value of zero makes those divisions throw.
            int no_update_month = Convert.ToInt32(garreriaMain.SystemVars["HR_TS_SAB_NO_UPDATE_MONTH"]);
            int no_update_month_before_ini = Convert.ToInt32(garreriaMain.SystemVars["HR_TS_SAB_NO_UPDATE_MONTH_BEFORE_INI"]);
            // Months added to res_date in SQL to form column s32, which can replace the start and
            // last-taking dates.
            int no_update_take_before = Convert.ToInt32(garreriaMain.SystemVars["HR_TS_SAB_NO_UPDATE_TAKE_BEFORE"]);
            int no_update_lastday_valid_to = Convert.ToInt32(garreriaMain.SystemVars["HR_TS_SAB_NO_UPDATE_LASTDAY_VALID_TO"]);
            // These two switches choose whether s32 replaces res_date as the start date and as the
            // last-taking date.
            bool absenceDateToStartTaking = Convert.ToBoolean(garreriaMain.SystemVars["HR_TS_SAB_APPLY_STARTING_TAKING"]);
            bool absenceDateToEndTaking = Convert.ToBoolean(garreriaMain.SystemVars["HR_TS_SAB_APPLY_ENDING_TAKING"]);
            int mgrDays = Convert.ToInt32(garreriaMain.SystemVars["HR_TS_SAB_ANNUAL_DAY"]);
            // Selects between two formulas for day_character, balance_day and max_balance further
            // down.
            bool totalCalcIndefiniteNegative = Convert.ToBoolean(garreriaMain.SystemVars["HR_TS_SAB_APPLY_NEGATIVE"]);
            string defaultStatus = Hr_Default_Values.GetEmployee_Status_Default(garreriaMain);

            DbCommand cmd = null;
            string sql = string.Empty;
            // fromDate is the first day of date_cal's month; for 10 Mar 2024 it is 1 Mar 2024,
            // lastDateOfMonth is 31 Mar 2024 and lastDateOfYear is 31 Dec 2024.
            DateTime fromDate = new DateTime(date_cal.Year, date_cal.Month, 1);
            DateTime lastDateOfMonth = fromDate.AddMonths(1).AddDays(-1);
            DateTime lastDateOfYear = new DateTime(date_cal.Year, 12, 31);
            string[] sqlParts = new string[31];
            // Columns are aliased so later code can read them by name; s32 is res_date shifted by
            // no_update_take_before months.
            sqlParts[0] = "SELECT Hr_Employee.[employee_id], Hr_Employee.[employee_code] [res_employee_code], Hr_Employee.[employee_name] [res_employee_name], Hr_Employee.[organization_type], Hr_Employee.[res_date], DATEADD(MONTH, ";
            sqlParts[1] = no_update_take_before.ToString();
            // day_earned, taking_day and confirmed_day are each summed over the employee's takes
            // dated up to date_cal, with ISNULL turning "no rows" into 0.
            sqlParts[2] = ", Hr_Employee.[res_date]) [s32], ISNULL(Hr_Employee.[month_deduct_hour], 0) [month_deduct_hour], ISNULL((SELECT SUM(Trans_Timesheet_Takes.[day_earned]) FROM Trans_Timesheet_Takes WHERE Trans_Timesheet_Takes.[employee_id] = Hr_Employee.[employee_id] AND Trans_Timesheet_Takes.[timesheet_date] <= ";
            sqlParts[3] = garreriaMain.BuildParameterName("Hr_Employee.s31");
            sqlParts[4] = "), 0) [day_earned], ISNULL((SELECT SUM(Trans_Timesheet_Takes.[taking_day]) FROM Trans_Timesheet_Takes WHERE Trans_Timesheet_Takes.[employee_id] = Hr_Employee.[employee_id] AND Trans_Timesheet_Takes.[timesheet_date] <= ";
            sqlParts[5] = garreriaMain.BuildParameterName("Hr_Employee.s31");
            sqlParts[6] = "), 0) [taking_day], ISNULL((SELECT SUM(Trans_Timesheet_Takes.[confirmed_day]) FROM Trans_Timesheet_Takes WHERE Trans_Timesheet_Takes.[employee_id] = Hr_Employee.[employee_id] AND Trans_Timesheet_Takes.[timesheet_date] <= ";
            sqlParts[7] = garreriaMain.BuildParameterName("Hr_Employee.s31");
            // planned_day sums taking_day for takes after the month end and up to the year end,
            // excluding the exception codes.
            sqlParts[8] = "), 0) [confirmed_day], ISNULL((SELECT SUM(Trans_Timesheet_Takes.[taking_day]) FROM Trans_Timesheet_Takes WHERE Trans_Timesheet_Takes.[employee_id] = Hr_Employee.[employee_id] AND Trans_Timesheet_Takes.[timesheet_date] <= ";
            sqlParts[9] = garreriaMain.BuildParameterName("Trans_Timesheet_Takes.[timesheet_status_refid]");
            sqlParts[10] = " AND Trans_Timesheet_Takes.[timesheet_date] > ";
            sqlParts[11] = garreriaMain.BuildParameterName("*");
            sqlParts[12] = " AND Trans_Timesheet_Takes.[timesheet_code] NOT IN (";
            sqlParts[13] = Functions.PopulateString(descriptions);
            // Result columns start as decimal(18, 2) zeros, so rows the calculation skips still
            // return numeric values.
            sqlParts[14] = ")), 0) [planned_day], CONVERT(decimal(18, 2), 0) [year_day], CONVERT(decimal(18, 2), 0) [day_character], CONVERT(decimal(18, 2), 0) [balance_day], CONVERT(decimal(18, 2), 0) [max_balance], CONVERT(decimal(18, 2), 0) [unconfirmed_day] FROM Hr_Employee WHERE YEAR(Hr_Employee.[res_date]) <= ";
            sqlParts[15] = garreriaMain.BuildParameterName("Sys_Access_Details.[access_year]");
            // Keeps employees whose res_date year is no later than the month's year and who have
            // no end_date or end in that year or later.
            sqlParts[16] = " AND (Hr_Employee.[end_date] IS NULL OR YEAR(Hr_Employee.[end_date]) >= ";
            sqlParts[17] = garreriaMain.BuildParameterName("Sys_Access_Details.[access_year]");
            // Rows with a null hr_status are treated as having the default status, so they pass
            // alongside rows that carry it.
            sqlParts[18] = ") AND ISNULL(Hr_Employee.[hr_status], ";
            sqlParts[19] = garreriaMain.BuildParameterName("Hr_Employee.[hr_status]");
            sqlParts[20] = ") = ";
            sqlParts[21] = garreriaMain.BuildParameterName("Hr_Employee.[hr_status]");
            // Employees with no res_date pass this filter but are skipped by the in-memory
            // calculation, which needs a date.
            sqlParts[22] = " AND (Hr_Employee.[res_date] IS NULL OR Hr_Employee.[res_date] <= ";
            sqlParts[23] = garreriaMain.BuildParameterName("*");
            sqlParts[24] = ") AND ";
            // Every occurrence of employee_id in the caller's condition is table-qualified to
            // avoid ambiguity with the subqueries' Trans_Timesheet_Takes.[employee_id].
            sqlParts[25] = condition.Replace("employee_id", "Hr_Employee.[employee_id]");
            sqlParts[26] = " AND ";
            sqlParts[27] = ObjectBase.GetOrganizationFilter(garreriaMain).Replace("organization_id", "Hr_Employee.[organization_id]");
            sqlParts[28] = " AND ";
            sqlParts[29] = ObjectBase.GetPrOrganizationFilter(garreriaMain).Replace("pr_organization_id", "Hr_Employee.[pr_organization_id]");
            sqlParts[30] = " ORDER BY Hr_Employee.[employee_code]";
            sql = string.Concat(sqlParts);
            cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);

            // Placeholder bindings: s31 is date_cal, "*" is the month end, the
            // timesheet_status_refid name carries the year end, access_year carries the month's
            // year, and hr_status carries the default status.
            garreriaMain.DbMain.AddInParameter(cmd, "Hr_Employee.s31", DbType.DateTime, date_cal);
            garreriaMain.DbMain.AddInParameter(cmd, "Hr_Employee.s32", DbType.DateTime, fromDate);
            garreriaMain.DbMain.AddInParameter(cmd, "*", DbType.DateTime, lastDateOfMonth);
            garreriaMain.DbMain.AddInParameter(cmd, "Trans_Timesheet_Takes.[timesheet_status_refid]", DbType.DateTime, lastDateOfYear);
            garreriaMain.DbMain.AddInParameter(cmd, "Sys_Access_Details.[access_year]", DbType.Int32, lastDateOfMonth.Year);
            garreriaMain.DbMain.AddInParameter(cmd, "Hr_Employee.[hr_status]", DbType.String, defaultStatus);
            employeeTable = garreriaMain.DbMain.LoadDataTable(cmd, "Hr_Employee");
            #region Calculate Available Balance
            DataTable dt = employeeTable;
            // Keys the rows by employee_id so callers can look a row up by employee.
            dt.PrimaryKey = new DataColumn[] { employeeTable.Columns["employee_id"] };

            if (employeeTable != null)
            {
                if (fromDate.CompareTo(lastDateOfMonth) != 0)
                {
                    // The calculation stops at date_cal, or at the month end if date_cal's time
                    // makes it later.
                    DateTime toDate = date_cal.Date;
                    if (toDate.CompareTo(lastDateOfMonth) > 0)
                    {
                        toDate = lastDateOfMonth;
                    }

                    // Only employees whose res_date is before 1 January of this year get the
                    // month-based calculation; others keep the SQL zeros.
                    DateTime firstsDateOfJanuary = new DateTime(toDate.Year, 1, 1);
                    foreach (DataRow dr in employeeTable.Rows)
                    {
                        // Deleted rows cannot be read or written, so they are skipped.
                        if (dr.RowState == DataRowState.Deleted) continue;
                        {
                            DateTime end_date = toDate;
                            if (dr["res_date"] != null)
                            {
                                if (dr["res_date"] != DBNull.Value)
                                {
                                    DateTime res_date = Convert.ToDateTime(dr["res_date"]);
                                    if (res_date.CompareTo(firstsDateOfJanuary) < 0)
                                    {
                                        // An end date before the threshold day rolls back to the
                                        // previous month's last day; with threshold 15, 10 Mar
                                        // 2024 becomes 29 Feb 2024.
                                        if (end_date.Day < thresholdno)
                                        {
                                            end_date = new DateTime(end_date.Year, end_date.Month, 1);
                                            end_date = end_date.AddDays(-1);
                                        }
                                        decimal indefiniteAnnualLeave = 0;
                                        // Monthly rate choice: a positive month_deduct_hour, else
                                        // the direct-organization rate, else the other rate.
                                        if (Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.MONTH_DEDUCT_HOUR]) > decimal.Zero)
                                        {
                                            indefiniteAnnualLeave = Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.MONTH_DEDUCT_HOUR]);
                                        }
                                        else if (Hr_Organization_Type.Direct.Equals(dr[Dm_Timesheet_Year_Sabbatical_Row.ORGANIZATION_TYPE].ToString()))
                                        {
                                            indefiniteAnnualLeave = sab_last_day_rate;
                                        }
                                        else
                                        {
                                            indefiniteAnnualLeave = sab_last_day_other_rate;
                                        }

                                        // Both dates start at res_date and may be replaced by s32
                                        // according to the two switches.
                                        DateTime ini_date = Convert.ToDateTime(dr["res_date"]);
                                        DateTime last_taking_date = Convert.ToDateTime(dr["res_date"]);
                                        if (absenceDateToStartTaking)
                                        {
                                            DateTime start_taking = Convert.ToDateTime(dr["s32"]);
                                            ini_date = start_taking.Date;
                                        }
                                        if (absenceDateToEndTaking)
                                        {
                                            DateTime end_taking = Convert.ToDateTime(dr["s32"]);
                                            last_taking_date = end_taking.Date;
                                        }
                                        // The month-based path runs when the start date falls
                                        // before 31 December of date_cal's year; otherwise the
                                        // else branch prorates within that year only.
                                        if (ini_date.CompareTo(lastDateOfYear) < 0)
                                        {
                                            // Only calendar months are compared, so the difference
                                            // ignores years and can be negative; a zero is raised
                                            // to 1.
                                            decimal diffMonth = Convert.ToDecimal(end_date.Month - ini_date.Month);
                                            decimal noUpdateDiffMonth = Convert.ToDecimal(12 - ini_date.Month);
                                            if (diffMonth == decimal.Zero)
                                            {
                                                diffMonth = Functions.Max(new decimal(1), diffMonth);
                                            }
                                            // A start before the threshold day counts its own
                                            // month, so both month counts are forced to at least
                                            // 1.
                                            if (ini_date.Day < thresholdno)
                                            {
                                                diffMonth = Functions.Max(diffMonth, decimal.One);
                                                noUpdateDiffMonth = Functions.Max(noUpdateDiffMonth, decimal.One);
                                            }
                                            int OverTime = 0;
                                            // OverTime counts whole months strictly between
                                            // last_taking_date and end_date, plus one for each end
                                            // that passes its threshold test; for 10 Jun 2020 to
                                            // 31 Mar 2024 with threshold 15, that is 45 - 1 + 1 +
                                            // 1 = 46.
                                            OverTime = (end_date.Year * 12) + end_date.Month - ((last_taking_date.Year * 12) + last_taking_date.Month) - 1;
                                            if (last_taking_date.Day < thresholdno)
                                            {
                                                OverTime += 1;
                                            }
                                            if (end_date.Day > thresholdno)
                                            {
                                                OverTime += 1;
                                            }
                                            int CountMonth = 0;
                                            int currentYear = end_date.Year;
                                            // EndMonth is the first day of the month before
                                            // last_taking_date's month, placed in end_date's year;
                                            // for a June last-taking date and end year 2024 it is
                                            // 1 May 2024.
                                            DateTime tmpdate = last_taking_date.AddMonths(-1);
                                            DateTime EndMonth = new DateTime(currentYear, tmpdate.Month, 1);
                                            CountMonth = (EndMonth.Year * 12) + EndMonth.Month - ((last_taking_date.Year * 12) + last_taking_date.Month) - 1;
                                            if (last_taking_date.Day < thresholdno)
                                            {
                                                CountMonth += 1;
                                            }
                                            // EndMonth.Day is 1 here, so this increment applies
                                            // only when thresholdno is below 1.
                                            if (EndMonth.Day > thresholdno)
                                            {
                                                CountMonth += 1;
                                            }

                                            int TotalMonth = 0;
                                            // TotalMonth counts to 31 December of end_date's year;
                                            // in the example above it is 53 - 1 + 1 + 1 = 55.
                                            EndMonth = new DateTime(end_date.Year, 12, 31);
                                            TotalMonth = (EndMonth.Year * 12) + EndMonth.Month - ((last_taking_date.Year * 12) + last_taking_date.Month) - 1;
                                            if (last_taking_date.Day < thresholdno)
                                            {
                                                TotalMonth += 1;
                                            }
                                            if (EndMonth.Day > thresholdno)
                                            {
                                                TotalMonth += 1;
                                            }

                                            // Months become days by dividing by 12 *
                                            // no_update_month; with no_update_month 1, OverTime 46
                                            // gives 3.83.
                                            decimal maxIncludeDay1 = Convert.ToDecimal(OverTime) / Convert.ToDecimal(12 * no_update_month);
                                            decimal maxExcludeDay1 = Convert.ToDecimal(CountMonth) / Convert.ToDecimal(12 * no_update_month);

                                            decimal TotalMaxIncludeDay1 = Convert.ToDecimal(TotalMonth) / Convert.ToDecimal(12 * no_update_month);
                                            // The (int) casts truncate toward zero, so 3.83
                                            // becomes 3, and each result is then capped at
                                            // mgrDays.
                                            maxIncludeDay1 = (int)maxIncludeDay1;
                                            if (maxIncludeDay1 > mgrDays)
                                            {
                                                maxIncludeDay1 = mgrDays;
                                            }
                                            maxExcludeDay1 = (int)maxExcludeDay1;
                                            if (maxExcludeDay1 > mgrDays)
                                            {
                                                maxExcludeDay1 = mgrDays;
                                            }
                                            TotalMaxIncludeDay1 = (int)TotalMaxIncludeDay1;
                                            if (TotalMaxIncludeDay1 > mgrDays)
                                            {
                                                TotalMaxIncludeDay1 = mgrDays;
                                            }

                                            dr[Dm_Timesheet_Year_Sabbatical_Row.YEAR_DAY] = maxIncludeDay1;
                                            // With this switch on, day_character takes the larger
                                            // of the prorated rate and the month-based share, and
                                            // balance_day takes the largest of three candidates.
                                            if (totalCalcIndefiniteNegative)
                                            {
                                                if (end_date.CompareTo(ini_date) < 0)
                                                {
                                                    dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_CHARACTER] = 0;
                                                }
                                                else
                                                {
                                                    // Example: rate 12, end month March and
                                                    // maxIncludeDay1 3 with diffMonth 2 give max(3, 0.5)
                                                    // = 3 before Functions.Round_05.
                                                    dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_CHARACTER] = Functions.Round_05(Math.Max((indefiniteAnnualLeave / 12) * Convert.ToDecimal(end_date.Month), (maxIncludeDay1 * diffMonth) / 12));
                                                }
                                                dr[Dm_Timesheet_Year_Sabbatical_Row.BALANCE_DAY] = Functions.Round_05(Math.Max(Math.Max(indefiniteAnnualLeave, (maxExcludeDay1 * (12 - noUpdateDiffMonth)) / 12), (TotalMaxIncludeDay1 * noUpdateDiffMonth) / 12));
                                            }
                                            else
                                            {
                                                if (end_date.CompareTo(ini_date) < 0)
                                                {
                                                    dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_CHARACTER] = 0;
                                                }
                                                else
                                                {
                                                    // Prorates the monthly rate to end_date's month, so
                                                    // rate 12 and March give 3 before rounding.
                                                    dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_CHARACTER] = Functions.Round_05((indefiniteAnnualLeave / 12) * Convert.ToDecimal(end_date.Month));
                                                }
                                                // Without the switch, balance_day is simply the
                                                // larger of the rate and the truncated year_day,
                                                // with no rounding.
                                                dr[Dm_Timesheet_Year_Sabbatical_Row.BALANCE_DAY] = Math.Max(indefiniteAnnualLeave, maxIncludeDay1);
                                            }
                                        }
                                        else
                                        {
                                            // When the start date is on or after 31 December, no
                                            // month-based days are granted and only the rate is
                                            // prorated.
                                            dr[Dm_Timesheet_Year_Sabbatical_Row.YEAR_DAY] = 0;
                                            if (ini_date.Day < thresholdno)
                                            {
                                                // A start before the threshold day counts its own
                                                // month, so March gives 10 months; otherwise the
                                                // next branch uses 9.
                                                dr[Dm_Timesheet_Year_Sabbatical_Row.BALANCE_DAY] = Functions.Round_05((Convert.ToDecimal(12 - ini_date.Month + 1) * indefiniteAnnualLeave) / 12);
                                                if (end_date.CompareTo(ini_date) < 0)
                                                {
                                                    dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_CHARACTER] = 0;
                                                }
                                                else
                                                {
                                                    dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_CHARACTER] = Functions.Round_05((indefiniteAnnualLeave / 12) * Convert.ToDecimal(end_date.Month - ini_date.Month + 1));
                                                }
                                            }
                                            else
                                            {
                                                // In this branch day_character has no guard for an
                                                // end before the start, so the month difference may
                                                // be negative.
                                                dr[Dm_Timesheet_Year_Sabbatical_Row.BALANCE_DAY] = Functions.Round_05((Convert.ToDecimal(12 - ini_date.Month) * indefiniteAnnualLeave) / 12);
                                                dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_CHARACTER] = Functions.Round_05((indefiniteAnnualLeave / 12) * Convert.ToDecimal(end_date.Month - ini_date.Month));
                                            }
                                        }
                                        // The computed balance is raised to day_earned if that is
                                        // larger, then taking_day is subtracted, so the result can
                                        // go below zero.
                                        dr[Dm_Timesheet_Year_Sabbatical_Row.BALANCE_DAY] = (Math.Max(Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.BALANCE_DAY]), Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_EARNED])) - Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.TAKING_DAY]));
                                        if (totalCalcIndefiniteNegative)
                                        {
                                            // Without the switch, year_day also enters the
                                            // maximum, so max_balance is at least year_day minus
                                            // taking_day.
                                            dr[Dm_Timesheet_Year_Sabbatical_Row.MAX_BALANCE] = (Math.Max(Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_CHARACTER]), Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_EARNED])) - Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.TAKING_DAY]));
                                        }
                                        else
                                        {
                                            dr[Dm_Timesheet_Year_Sabbatical_Row.MAX_BALANCE] = (Math.Max(Math.Max(Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_CHARACTER]), Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_EARNED])), Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.YEAR_DAY])) - Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.TAKING_DAY]));
                                        }
                                        // Unconfirmed days are what remains after confirmed days,
                                        // but never less than the planned days.
                                        dr[Dm_Timesheet_Year_Sabbatical_Row.UNCONFIRMED_DAY] = Math.Max(Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.MAX_BALANCE]) - Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.CONFIRMED_DAY]), Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.PLANNED_DAY]));
                                        dr.EndEdit();
                                    }
                                }
                            }

                            // This step runs for every non-deleted row, including those the
                            // calculation skipped.
                            if (no_update_lastday_valid_to > 0)
                            {
                                // day_character and max_balance are each reduced by
                                // no_update_lastday_valid_to only when they reach it; with 5, a
                                // max_balance of 7 becomes 2.
                                if (Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_CHARACTER]) >= Convert.ToDecimal(no_update_lastday_valid_to))
                                {
                                    dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_CHARACTER] = Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.DAY_CHARACTER]) - Convert.ToDecimal(no_update_lastday_valid_to);
                                }
                                if (Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.MAX_BALANCE]) >= Convert.ToDecimal(no_update_lastday_valid_to))
                                {
                                    dr[Dm_Timesheet_Year_Sabbatical_Row.MAX_BALANCE] = Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.MAX_BALANCE]) - Convert.ToDecimal(no_update_lastday_valid_to);
                                }
                                // The recomputation drops the planned_day floor used above; with
                                // max_balance 2 and confirmed 1 the result is 1.
                                dr[Dm_Timesheet_Year_Sabbatical_Row.UNCONFIRMED_DAY] = Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.MAX_BALANCE]) - Convert.ToDecimal(dr[Dm_Timesheet_Year_Sabbatical_Row.CONFIRMED_DAY]);
                            }
                            dr.EndEdit();
                        }
                    }
                }
            }
            #endregion
            // The same table is returned, with its rows in employee_code order as fetched.
            return employeeTable;
        }
    }
}
