/*
 * Fills timesheet columns of this object's DataTable rows from lookup tables held in DataSet. It
 * loads a leave-code table and two date-bounded result sets, then makes two passes over DataTable.
 * Rows with is_summary equal to 1 are filled from the tables loaded for the whole period. Level-0
 * rows with is_summary above 1 first trigger a LoadSalaryTables call for their own date range and
 * are then filled the same way. Each filled row gets organisation fields, leave day counts, a
 * standard working total and calendar day counters; the method itself writes nothing back to the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Data.OleDb;

using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;
using App.Helpers;

namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// hr_time_type_tmp is only passed on to each LoadSalaryTables call. The method reads
        /// Is_lock, periodDate, snapshotDate, startDate, endDate, Day_Start and employeeStatus from
        /// this object, and writes into this.DataTable and this.DataSet.
        /// </summary>
        public void Calc_TimeSheet(string hr_time_type_tmp)
        {
            try
            {
                // A locked object returns before any query runs, so DataSet and DataTable are left
                // as they were.
                if (Is_lock)
                {
                    return;
                }

                string sql = string.Empty;
                string employee_code_tmp = string.Empty;
                DbCommand Dbcmd;
                // The three workday type codes are read once so that the calendar scans compare
                // each line's workday_type_fix against local strings.
                string DayOfWork = Hr_Workday_Type.DayOfWork;
                string DayOff = Hr_Workday_Type.DayOff;
                string Holiday = Hr_Workday_Type.Holiday;

                // The leave-code table is loaded only when DataSet does not yet hold it, so a
                // later call reuses the rows already there instead of querying again.
                if (DataSet.Tables.IndexOf("tmp_hr_time_month") < 0)
                {

                    // employeeStatus supplies the first WHERE condition as text, and TOP 1 limits
                    // this load to at most one row.
                    sql = string.Format("SELECT top 1 * FROM hr_time_month WHERE {0}" +
                                        " and dtime = '{1}'", employeeStatus, "");
                    DbCommand dcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(dcmd, DataSet, "tmp_hr_time_month");
                    // The single-column key lets leave-code rows be found by that column; setting
                    // the key throws if the loaded rows hold duplicate values in it.
                    DataSet.Tables["tmp_hr_time_month"].PrimaryKey = new DataColumn[1] { DataSet.Tables["tmp_hr_time_month"].Columns[StringTable.Get(63944)] };
                }


                // One entry per leave-code row, each starting at a count of 0; an entry's
                // column_name names the DataTable column its count is written to in the second
                // pass.
                List<leave_reason> list_leave_reason = new List<leave_reason>();
                foreach (System.Data.DataRow row1 in DataSet.Tables["tmp_hr_time_month"].Rows)
                {
                    list_leave_reason.Add(new leave_reason(row1[StringTable.Get(63944)].ToString(), row1["column_name"].ToString(), 0));
                }


                // The first load spans periodDate to snapshotDate with an empty first argument,
                // where the second pass passes an employee code pattern. The first pass reads
                // whatever this call leaves in DataSet, which is why that pass runs to completion
                // before the second pass issues its per-row loads.
                LoadSalaryTables("", periodDate, snapshotDate, hr_time_type_tmp);

                // The date bounds are bound as parameters, not formatted into the text, and a
                // StringTable suffix is appended after the date range.
                sql = string.Format("SELECT * FROM" +
                                    " v_hr_time_employee_in_company_and_transfer" +
                                    " where te_date >= {0}" +
                                    " and te_date <= {1}", GARRERIAMain.BuildParameterName(StringTable.Get(5556)), GARRERIAMain.BuildParameterName(StringTable.Get(5577))) + StringTable.Get(64239);
                Dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                GARRERIAMain.DbMain.AddInParameter(Dbcmd, StringTable.Get(5556), DbType.Date, startDate);
                GARRERIAMain.DbMain.AddInParameter(Dbcmd, StringTable.Get(5577), DbType.Date, endDate);

                GARRERIAMain.DbMain.LoadDataSet(Dbcmd, this.DataSet, "v_hr_time_employee_in_company_and_transfer");
                // The same parameter names are reused here but bound to periodDate and
                // snapshotDate. This table therefore covers the period range, while the previous
                // query covered startDate to endDate.
                sql = StringTable.Get(64454) + GARRERIAMain.BuildParameterName(StringTable.Get(5556)) +
                      " and te_date <= " + GARRERIAMain.BuildParameterName(StringTable.Get(5577)) + StringTable.Get(64690);
                Dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                GARRERIAMain.DbMain.AddInParameter(Dbcmd, StringTable.Get(5556), DbType.Date, periodDate);
                GARRERIAMain.DbMain.AddInParameter(Dbcmd, StringTable.Get(5577), DbType.Date, snapshotDate);

                GARRERIAMain.DbMain.LoadDataSet(Dbcmd, this.DataSet, StringTable.Get(64767));
                // The two-column key, employee code followed by the leave code column, gives one
                // total per employee and leave code. Find calls on this table must pass their
                // values in this same order.
                this.DataSet.Tables[StringTable.Get(64767)].PrimaryKey
                    = new DataColumn[2]{this.DataSet.Tables[StringTable.Get(64767)].Columns["employee_code"],
                                this.DataSet.Tables[StringTable.Get(64767)].Columns[StringTable.Get(63944)]
                    };
                DataRow _rs_tmp = null;

                #region Calc
                // When DataTable is null or empty, the method ends having only loaded the lookup
                // tables.
                if (this.DataTable != null)
                {
                    if (this.DataTable.Rows.Count > 0)
                    {
                        for (int i = 0; i < this.DataTable.Rows.Count; i++)
                        {
                            DataRow r = this.DataTable.Rows[i];
                            // Deleted rows are skipped because reading their fields throws
                            // DeletedRowInaccessibleException.
                            if (r.RowState != DataRowState.Deleted)
                            {
                                #region
                                // Only rows whose is_summary is exactly 1 are filled in this pass.
                                // Rows above 1 wait for the second pass, and rows below 1 are not
                                // changed by this method.
                                if (Convert.ToInt16(r["is_summary"]) == 1)
                                {
                                    // Find with one value needs that table's primary key to be a
                                    // single column holding employee codes. When no row matches,
                                    // the organisation and copied columns keep whatever values
                                    // they already had.
                                    _rs_tmp = this.DataSet.Tables[StringTable.Get(64827)].Rows.Find(new object[1] { r["employee_code"] });
                                    if (_rs_tmp != null)
                                    {
                                        r["the_department_code"] = _rs_tmp["b1_department_code"];
                                        r["the_department_name"] = _rs_tmp["b3_name"];
                                        r["the_section_code"] = _rs_tmp["b2_section_code"];
                                        r["the_section_name"] = _rs_tmp["b4_name"];
                                        r["the_group_code"] = _rs_tmp["b5_group_code"];
                                        r["the_group_name"] = _rs_tmp["b6_name"];
                                        r["the_employee_code"] = _rs_tmp[StringTable.Get(65046)];
                                        r["the_Employee_Name"] = _rs_tmp["Employee_Name"];
                                        r["the_username"] = _rs_tmp["username"];

                                        // Twenty further columns are copied by name from the
                                        // lookup row, so each of these names must exist in both
                                        // tables.
                                        r[StringTable.Get(16419)] = _rs_tmp[StringTable.Get(16419)];
                                        r[StringTable.Get(16442)] = _rs_tmp[StringTable.Get(16442)];
                                        r[StringTable.Get(16465)] = _rs_tmp[StringTable.Get(16465)];
                                        r[StringTable.Get(16488)] = _rs_tmp[StringTable.Get(16488)];
                                        r[StringTable.Get(16511)] = _rs_tmp[StringTable.Get(16511)];
                                        r[StringTable.Get(16534)] = _rs_tmp[StringTable.Get(16534)];
                                        r[StringTable.Get(16557)] = _rs_tmp[StringTable.Get(16557)];
                                        r[StringTable.Get(16580)] = _rs_tmp[StringTable.Get(16580)];
                                        r[StringTable.Get(16603)] = _rs_tmp[StringTable.Get(16603)];
                                        r[StringTable.Get(16626)] = _rs_tmp[StringTable.Get(16626)];
                                        r[StringTable.Get(16651)] = _rs_tmp[StringTable.Get(16651)];
                                        r[StringTable.Get(16676)] = _rs_tmp[StringTable.Get(16676)];
                                        r[StringTable.Get(16701)] = _rs_tmp[StringTable.Get(16701)];
                                        r[StringTable.Get(16726)] = _rs_tmp[StringTable.Get(16726)];
                                        r[StringTable.Get(16751)] = _rs_tmp[StringTable.Get(16751)];
                                        r[StringTable.Get(16776)] = _rs_tmp[StringTable.Get(16776)];
                                        r[StringTable.Get(16801)] = _rs_tmp[StringTable.Get(16801)];
                                        r[StringTable.Get(16826)] = _rs_tmp[StringTable.Get(16826)];
                                        r[StringTable.Get(16851)] = _rs_tmp[StringTable.Get(16851)];
                                        r[StringTable.Get(16876)] = _rs_tmp[StringTable.Get(16876)];
                                    }

                                    // For every leave code whose column_name exists in DataTable,
                                    // the day total is looked up by employee and leave code, and
                                    // codes without a matching column are ignored. Example: if
                                    // employee E has no total row for code L, the column named for
                                    // L becomes 0.
                                    foreach (DataRow rl in DataSet.Tables["tmp_hr_time_month"].Rows)
                                    {
                                        if (rl.RowState != DataRowState.Deleted)
                                        {
                                            if (DataTable.Columns.Contains(rl["column_name"].ToString()))
                                            {
                                                DataRow rs_leave = this.DataSet.Tables[StringTable.Get(64767)].Rows.Find(new object[2] { r["employee_code"].ToString(), rl[StringTable.Get(63944)].ToString() });
                                                if (rs_leave != null)
                                                {
                                                    // The total passes through its string form before it
                                                    // is converted to decimal.
                                                    r[rl["column_name"].ToString()] = Convert.ToDecimal(rs_leave[StringTable.Get(65135)].ToString());
                                                }
                                                else
                                                {
                                                    r[rl["column_name"].ToString()] = 0;
                                                }
                                            }
                                        }
                                    }

                                    // The standard working total comes from a lookup keyed by
                                    // employee code and is set to 0 when that employee has no row
                                    // there.
                                    _rs_tmp = this.DataSet.Tables[StringTable.Get(65162)].Rows.Find(new object[1] { r["employee_code"] });
                                    if (_rs_tmp != null)
                                    {
                                        r["total_working_standard"] = _rs_tmp["total_working"];
                                    }
                                    else
                                    {
                                        r["total_working_standard"] = 0;
                                    }
                                    r.EndEdit();

                                    // find_row records that the scan has reached this employee's
                                    // calendar lines.
                                    bool find_row = false;
                                    // All nine counters are cleared before the scan, so a category
                                    // with no calendar line reads 0 rather than keeping a value
                                    // from an earlier run.
                                    r["hr_sat_work_total"] = 0;
                                    r["hr_sat_not_work_total"] = 0;
                                    r[StringTable.Get(16256)] = 0;
                                    r["hr_holiday_sat_work_total"] = 0;
                                    r["hr_day_work_total"] = 0;
                                    r["hr_day_not_working_total"] = 0;
                                    r[StringTable.Get(16408)] = 0;
                                    r[StringTable.Get(16243)] = 0;
                                    r["hr_holiday_not_work_total"] = 0;

                                    // The scan expects one employee's calendar lines to sit next
                                    // to each other. Matching lines continue the loop, and the
                                    // first non-matching line after a match breaks out, so any
                                    // later lines for the same employee are not read. Values are
                                    // assigned, not added, so when two matching lines fall in the
                                    // same category the later one wins.
                                    foreach (DataRow rt in DataSet.Tables["v_calendar_line_month"].Rows)
                                    {
                                        if (rt.RowState != DataRowState.Deleted)
                                        {
                                            if (r["employee_code"].ToString().Equals(rt["employee_code"].ToString()))
                                            {
                                                find_row = true;
                                                r[StringTable.Get(16408)] = rt["calendar_code"];

                                                // Each line sets one category, chosen first by
                                                // Saturday or not and then by workday type. Example:
                                                // a Saturday DayOfWork line with the_day_off 4 and
                                                // the_day_not_work 1 gives hr_sat_work_total 4 and
                                                // hr_sat_not_work_total 1. A type matching none of
                                                // the three still sets the calendar code.
                                                if (Convert.ToBoolean(rt["is_saturday"]))
                                                {
                                                    if (rt["workday_type_fix"].ToString().Equals(DayOfWork))
                                                    {
                                                        r["hr_sat_work_total"] = rt["the_day_off"];
                                                        r["hr_sat_not_work_total"] = rt["the_day_not_work"];
                                                    }
                                                    else if (rt["workday_type_fix"].ToString().Equals(DayOff))
                                                    {
                                                        r[StringTable.Get(16256)] = rt["the_day_off"];
                                                    }
                                                    else if (rt["workday_type_fix"].ToString().Equals(Holiday))
                                                    {
                                                        r["hr_holiday_sat_work_total"] = rt["the_day_off"];
                                                    }
                                                }
                                                else
                                                {
                                                    if (rt["workday_type_fix"].ToString().Equals(DayOfWork))
                                                    {
                                                        r["hr_day_work_total"] = rt["the_day_off"];
                                                        r["hr_day_not_working_total"] = rt["the_day_not_work"];
                                                    }
                                                    else if (rt["workday_type_fix"].ToString().Equals(DayOff))
                                                    {
                                                        r[StringTable.Get(16243)] = rt["the_day_off"];
                                                    }
                                                    else if (rt["workday_type_fix"].ToString().Equals(Holiday))
                                                    {
                                                        r["hr_holiday_not_work_total"] = rt["the_day_off"];
                                                    }
                                                }
                                                // continue skips the break check, so the scan keeps
                                                // going while lines still match.
                                                continue;
                                            }
                                        }
                                        // This is reached only for a non-matching line, and once a
                                        // match has been seen it ends the scan.
                                        if (find_row)
                                        { break; }
                                    }
                                    r.EndEdit();

                                }
                                #endregion
                            }
                        }

                        // The second pass runs only after the whole first pass, because each row
                        // it fills reloads the lookup tables for its own dates.
                        for (int i = 0; i < this.DataTable.Rows.Count; i++)
                        {
                            DataRow r = this.DataTable.Rows[i];
                            if (r.RowState != DataRowState.Deleted)
                            {
                                // Only rows with is_summary above 1 and department_level 0 are
                                // filled here; rows at other levels keep their current values.
                                if (Convert.ToInt16(r["is_summary"]) > 1)
                                {
                                    if (Convert.ToInt16(r["department_level"]) == 0)
                                    {

                                        // The pattern is a StringTable prefix, then the employee
                                        // code, then a trailing % wildcard, and it is passed as
                                        // the first argument of LoadSalaryTables.
                                        employee_code_tmp = StringTable.Get(65362) + r["employee_code"].ToString() + "%";
                                        DateTime _str_tmp = Convert.ToDateTime(r["valid_from"]);
                                        DateTime _end_tmp = Convert.ToDateTime(r["valid_to"]);
                                        // The comparisons need an exact match, including the time
                                        // of day. Example: a valid_from equal to Day_Start becomes
                                        // periodDate, and a valid_to equal to endDate becomes
                                        // snapshotDate; any other date is used unchanged.
                                        if (_str_tmp.CompareTo(Day_Start) == 0)
                                        {
                                            _str_tmp = periodDate;
                                        }
                                        if (_end_tmp.CompareTo(endDate) == 0)
                                        {
                                            _end_tmp = snapshotDate;
                                        }

                                        // The lookups that follow read DataSet as this per-row
                                        // call leaves it, not as the call before the first pass
                                        // left it.
                                        LoadSalaryTables(employee_code_tmp, _str_tmp, _end_tmp, hr_time_type_tmp);

                                        // This uses the same single-column employee lookup and
                                        // copies the same columns as the first pass, and it leaves
                                        // them unchanged when no row matches.
                                        _rs_tmp = this.DataSet.Tables[StringTable.Get(64827)].Rows.Find(new object[1] { r["employee_code"] });
                                        if (_rs_tmp != null)
                                        {
                                            r["the_department_code"] = _rs_tmp["b1_department_code"];
                                            r["the_department_name"] = _rs_tmp["b3_name"];
                                            r["the_section_code"] = _rs_tmp["b2_section_code"];
                                            r["the_section_name"] = _rs_tmp["b4_name"];
                                            r["the_group_code"] = _rs_tmp["b5_group_code"];
                                            r["the_group_name"] = _rs_tmp["b6_name"];
                                            r["the_employee_code"] = _rs_tmp[StringTable.Get(65046)];
                                            r["the_Employee_Name"] = _rs_tmp["Employee_Name"];
                                            r["the_username"] = _rs_tmp["username"];

                                            r[StringTable.Get(16419)] = _rs_tmp[StringTable.Get(16419)];
                                            r[StringTable.Get(16442)] = _rs_tmp[StringTable.Get(16442)];
                                            r[StringTable.Get(16465)] = _rs_tmp[StringTable.Get(16465)];
                                            r[StringTable.Get(16488)] = _rs_tmp[StringTable.Get(16488)];
                                            r[StringTable.Get(16511)] = _rs_tmp[StringTable.Get(16511)];
                                            r[StringTable.Get(16534)] = _rs_tmp[StringTable.Get(16534)];
                                            r[StringTable.Get(16557)] = _rs_tmp[StringTable.Get(16557)];
                                            r[StringTable.Get(16580)] = _rs_tmp[StringTable.Get(16580)];
                                            r[StringTable.Get(16603)] = _rs_tmp[StringTable.Get(16603)];
                                            r[StringTable.Get(16626)] = _rs_tmp[StringTable.Get(16626)];
                                            r[StringTable.Get(16651)] = _rs_tmp[StringTable.Get(16651)];
                                            r[StringTable.Get(16676)] = _rs_tmp[StringTable.Get(16676)];
                                            r[StringTable.Get(16701)] = _rs_tmp[StringTable.Get(16701)];
                                            r[StringTable.Get(16726)] = _rs_tmp[StringTable.Get(16726)];
                                            r[StringTable.Get(16751)] = _rs_tmp[StringTable.Get(16751)];
                                            r[StringTable.Get(16776)] = _rs_tmp[StringTable.Get(16776)];
                                            r[StringTable.Get(16801)] = _rs_tmp[StringTable.Get(16801)];
                                            r[StringTable.Get(16826)] = _rs_tmp[StringTable.Get(16826)];
                                            r[StringTable.Get(16851)] = _rs_tmp[StringTable.Get(16851)];
                                            r[StringTable.Get(16876)] = _rs_tmp[StringTable.Get(16876)];
                                        }

                                        //get Leave_reason
                                        ApplyLeaveWithinPeriod(r["employee_code"].ToString(), Convert.ToDateTime(r["valid_from"]), Convert.ToDateTime(r["valid_to"]), ref list_leave_reason);

                                        // The counts come from list_leave_reason after
                                        // ApplyLeaveWithinPeriod has run. That call received the
                                        // row's own valid_from and valid_to rather than the
                                        // substituted dates, and every row is given the same list
                                        // instance, built once before the passes.
                                        foreach (leave_reason item in list_leave_reason)
                                        {
                                            if (DataTable.Columns.Contains(item.Column_Name))
                                            {
                                                // Only list entries whose column exists in DataTable
                                                // are written. Unlike the first pass, the counts
                                                // here come from the list and not from the
                                                // per-employee leave table.
                                                r[item.Column_Name] = item.Leave_Num_Day;
                                            }
                                        }


                                        // The standard working total falls back to 0 when the
                                        // employee has no row in this lookup.
                                        _rs_tmp = this.DataSet.Tables[StringTable.Get(65162)].Rows.Find(new object[1] { r["employee_code"] });
                                        if (_rs_tmp != null)
                                        {
                                            r["total_working_standard"] = _rs_tmp["total_working"];
                                        }
                                        else
                                        {
                                            r["total_working_standard"] = 0;
                                        }

                                        // As in the first pass, the calendar counters are zeroed
                                        // here. A combination with no calendar line reads as 0.
                                        bool find_row = false;
                                        r["hr_sat_work_total"] = 0;
                                        r["hr_sat_not_work_total"] = 0;
                                        r[StringTable.Get(16256)] = 0;
                                        r["hr_holiday_sat_work_total"] = 0;
                                        r["hr_day_work_total"] = 0;
                                        r["hr_day_not_working_total"] = 0;
                                        r[StringTable.Get(16408)] = 0;
                                        r[StringTable.Get(16243)] = 0;
                                        r["hr_holiday_not_work_total"] = 0;

                                        // This scan follows the same rule as in the first pass:
                                        // only the first run of adjacent lines for this employee
                                        // is read, and the last matching line in a category wins.
                                        foreach (DataRow rt in DataSet.Tables["v_calendar_line_month"].Rows)
                                        {
                                            if (rt.RowState != DataRowState.Deleted)
                                            {
                                                if (r["employee_code"].ToString().Equals(rt["employee_code"].ToString()))
                                                {
                                                    find_row = true;
                                                    r[StringTable.Get(16408)] = rt["calendar_code"];

                                                    if (Convert.ToBoolean(rt["is_saturday"]))
                                                    {
                                                        if (rt["workday_type_fix"].ToString().Equals(DayOfWork))
                                                        {
                                                            r["hr_sat_work_total"] = rt["the_day_off"];
                                                            r["hr_sat_not_work_total"] = rt["the_day_not_work"];
                                                        }
                                                        else if (rt["workday_type_fix"].ToString().Equals(DayOff))
                                                        {
                                                            r[StringTable.Get(16256)] = rt["the_day_off"];
                                                        }
                                                        else if (rt["workday_type_fix"].ToString().Equals(Holiday))
                                                        {
                                                            r["hr_holiday_sat_work_total"] = rt["the_day_off"];
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (rt["workday_type_fix"].ToString().Equals(DayOfWork))
                                                        {
                                                            r["hr_day_work_total"] = rt["the_day_off"];
                                                            r["hr_day_not_working_total"] = rt["the_day_not_work"];
                                                        }
                                                        else if (rt["workday_type_fix"].ToString().Equals(DayOff))
                                                        {
                                                            r[StringTable.Get(16243)] = rt["the_day_off"];
                                                        }
                                                        else if (rt["workday_type_fix"].ToString().Equals(Holiday))
                                                        {
                                                            r["hr_holiday_not_work_total"] = rt["the_day_off"];
                                                        }
                                                    }
                                                    // continue keeps the scan going while lines still
                                                    // match this employee.
                                                    continue;
                                                }
                                            }
                                            // Once a match has been seen, the first non-matching
                                            // line ends the scan.
                                            if (find_row)
                                            { break; }
                                        }

                                        // The row stays changed in memory only; saving it is left
                                        // to the caller.
                                        r.EndEdit();
                                    }
                                }
                            }

                        }
                    }
                }
                #endregion Calc

                return;
            }
            catch (Exception ex)
            {
                // Any failure goes to the caller, and rows already filled before the failure keep
                // their new values.
                throw ex;
            }
        }
    }
}
