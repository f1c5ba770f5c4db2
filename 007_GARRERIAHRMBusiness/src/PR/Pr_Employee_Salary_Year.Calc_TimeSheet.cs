/*
 * Recalculates timesheet figures on the rows of this.DataTable for the period from from_date to
 * to_date, unless the record is locked. It loads the lookup tables main_tmp, hr_calendar and
 * time_tmp into this.DataSet and gives each a primary key, so rows can be found by employee code
 * or by employee code plus code. For each non-deleted row it copies calendar values and fills
 * every column named in main_tmp with that code's hours. It then copies office overtime from the
 * hr_employee_time_over table, which must already be loaded, and totals hours by workday type and
 * off flag. Hour_Value turns null or DBNull hours into 0 so they can be added.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Year : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Works in place on this.DataTable, so the rows carry the new figures once it returns;
        /// hr_time_type_tmp is only passed on to get_timekeeping.
        /// </summary>
        public void Calc_TimeSheet(string hr_time_type_tmp)
        {
            try
            {
                // A locked record returns at once and leaves every row and table as it was.
                if (this.Is_lock == true)
                {
                    return;
                }

                string sql = string.Empty;
                System.Data.Common.DbCommand cmdSQL = null;

                // These three workday-type codes are compared with each time_tmp row's
                // hr_leave_code to choose which column its hours are added to.
                string day_work = GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DayOfWork;
                string day_off = GARRERIA.ShareBusiness.HR.Hr_Workday_Type.DayOff;
                string holiday = GARRERIA.ShareBusiness.HR.Hr_Workday_Type.Holiday;

                // main_tmp is loaded only the first time; later calls reuse the copy already held
                // in this.DataSet.
                if (this.DataSet.Tables.IndexOf("main_tmp") < 0)
                {
                    sql = "select * from main_tmp";
                    System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "main_tmp");
                    DataTable dt = this.DataSet.Tables["main_tmp"];
                    DataColumn[] columns = { new DataColumn() };
                    columns[0] = this.DataSet.Tables["main_tmp"].Columns["code"];
                    // Keying on code means setting the key throws if two main_tmp rows share a
                    // code.
                    dt.PrimaryKey = columns;
                }


                List<leave_reason> list_col = new List<leave_reason>();
                foreach (DataRow row in this.DataSet.Tables["main_tmp"].Rows)
                {
                    list_col.Add(new leave_reason(row["code"].ToString(),
                                  row["name"].ToString(), 0));
                }

                // Runs with the salary period bounds and the given time type before the calendar
                // and time tables below are loaded.
                bool rs = get_timekeeping(string.Empty, this.from_date, this.to_date, hr_time_type_tmp);

                // The placeholders come from BuildParameterName, and the same names are bound just
                // below to from_date and to_date as string parameters.
                string[] lst_string = { "select ", GARRERIAMain.BuildParameterName("hr_time_type_tmp.pr_employee_type_code"), ", ", GARRERIAMain.BuildParameterName("hr_calendar.hr_type_work_code"), ".pr_employee_code " };

                sql = string.Concat(lst_string);
                cmdSQL = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmdSQL, "hr_time_type_tmp.pr_employee_type_code", DbType.String, this.from_date);
                GARRERIAMain.DbMain.AddInParameter(cmdSQL, "hr_calendar.hr_type_work_code", DbType.String, this.to_date);
                GARRERIAMain.DbMain.LoadDataSet(cmdSQL, this.DataSet, "hr_calendar");
                DataTable dtCalendar = this.DataSet.Tables["hr_calendar"];
                // The key lets Rows.Find look up the calendar row by employee code. It requires at
                // most one hr_calendar row per employee, since setting a key on duplicate values
                // throws.
                dtCalendar.PrimaryKey = new DataColumn[] { dtCalendar.Columns["pr_employee_code"] };

                string[] lst_string1 = { "select hr_time_type_tmp.pr_employee_code ", GARRERIAMain.BuildParameterName("hr_time_type_tmp.pr_employee_type_code"), ", ", GARRERIAMain.BuildParameterName("hr_calendar.hr_type_work_code"), ".noofhour" };
                sql = string.Concat(lst_string1);
                cmdSQL = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmdSQL, "hr_time_type_tmp.pr_employee_type_code", DbType.String, this.from_date);
                GARRERIAMain.DbMain.AddInParameter(cmdSQL, "hr_calendar.hr_type_work_code", DbType.String, this.to_date);
                GARRERIAMain.DbMain.LoadDataSet(cmdSQL, this.DataSet, "time_tmp");
                DataTable dtTmp = this.DataSet.Tables["time_tmp"];
                // The composite key is (pr_employee_code, code), in that order. Any array passed
                // to Find on time_tmp must list its values in the same order, and each pair may
                // appear only once.
                DataColumn[] acolumns3 = { new DataColumn(), new DataColumn() };
                acolumns3[0] = this.DataSet.Tables["time_tmp"].Columns["pr_employee_code"];
                acolumns3[1] = this.DataSet.Tables["time_tmp"].Columns["code"];
                dtTmp.PrimaryKey = acolumns3;
                DataRow row1, rowtmp, rowtmp3;
                rowtmp = null;

                if (this.DataTable != null)
                {
                    // Rows are filled whenever the table holds at least one row.
                    if (this.DataTable.Rows.Count > 0)
                    {
                        for (var j = 0; j < this.DataTable.Rows.Count; j++)
                        {
                            row1 = this.DataTable.Rows[j];
                            if (row1.RowState != DataRowState.Deleted)
                            {
                                bool b_over = (row1["pr_employee_code"] + "").Equals("1");
                                // A null result means the employee has no calendar row, so none of
                                // the calendar columns below are written for that row.
                                rowtmp = DataSet.Tables["hr_calendar"].Rows.Find(row1["pr_employee_code"]);
                                if (rowtmp != null)
                                {
                                    row1[PhongBan] = rowtmp["pr_employee_type_code"];
                                    row1[xmPhep] = rowtmp["hr_roster_type_code"];
                                    row1[xmBu] = rowtmp["work_day"];
                                    row1[xmThucLinh] = rowtmp["off_day"];
                                    row1[xmGioBu] = rowtmp["hour_overtime"];
                                    row1[xmBu_Hoc] = rowtmp["work_day_course"];
                                    row1[xmBu_Training] = rowtmp["work_day_traning"];
                                    row1["off_day_course"] = rowtmp["off_day_course"];
                                    row1["off_day_traning"] = rowtmp["off_day_traning"];
                                    row1["holiday"] = rowtmp["holiday"];
                                    row1["work_day_scan1"] = rowtmp["work_day_scan1"];
                                    row1["work_day_scan2"] = rowtmp["work_day_scan2"];
                                    row1["work_day_scan3"] = rowtmp["work_day_scan3"];
                                    row1["work_day_scan4"] = rowtmp["work_day_scan4"];
                                    row1["work_day_shift"] = rowtmp["work_day_shift"];
                                    row1["shift_early"] = rowtmp["shift_early"];
                                    row1["shift_afternoon"] = rowtmp["shift_afternoon"];
                                    row1["shift_dinner"] = rowtmp["shift_dinner"];
                                    row1["shift_night"] = rowtmp["shift_night"];
                                    row1["hour_late_ok"] = rowtmp["hour_late_ok"];
                                    row1["hour_early_ok"] = rowtmp["hour_early_ok"];
                                    row1["work_day_pre"] = rowtmp["work_day_pre"];
                                    row1["work_day_save"] = rowtmp["work_day_save"];
                                    row1["YEAR_RELIGION_DAY"] = rowtmp["YEAR_RELIGION_DAY"];
                                    row1["DAY_OF_ACTIVITY_POST"] = rowtmp["DAY_OF_ACTIVITY_POST"];
                                    row1["MATERNITY"] = rowtmp["MATERNITY"];
                                    row1["PREG"] = rowtmp["PREG"];
                                }

                                // Each main_tmp row names a column of this.DataTable. Only names
                                // that exist as columns are written, with the hours of the
                                // time_tmp row for this employee and that code, or 0 if there is
                                // none.
                                foreach (DataRow item in this.DataSet.Tables["main_tmp"].Rows)
                                {
                                    if (item.RowState != DataRowState.Deleted)
                                    {
                                        if (this.DataTable.Columns.Contains(item["name"].ToString()))
                                        {
                                            DataRowCollection rd = this.DataSet.Tables["time_tmp"].Rows;
                                            object[] findPersonKey = { row1["pr_employee_code"].ToString(), item["code"].ToString() };
                                            rowtmp = rd.Find(findPersonKey);
                                            if (rowtmp != null)
                                            {
                                                // A DBNull noofhour is written as 0.
                                                row1[item["name"].ToString()] = Hour_Value(rowtmp["noofhour"]);
                                            }
                                            else
                                            {
                                                row1[item["name"].ToString()] = 0;
                                            }
                                        }
                                    }
                                }

                                // Rows.Find needs a primary key, so hr_employee_time_over must
                                // already be in this.DataSet, keyed on employee code, before this
                                // method runs.
                                DataRowCollection rd3 = this.DataSet.Tables["hr_employee_time_over"].Rows;
                                object[] findPersonKey3 = { row1["pr_employee_code"] };
                                rowtmp3 = rd3.Find(findPersonKey3);
                                if (rowtmp3 != null)
                                {
                                    row1[xmOT_in_Office] = rowtmp3["ot"];
                                }
                                else
                                {
                                    row1[xmOT_in_Office] = 0;
                                }
                                // Ends any open edit on the row before the totals below are
                                // rebuilt.
                                row1.EndEdit();

                                b_over = false;
                                // The totalled columns start from 0 for each employee, so values
                                // copied from the calendar into xmBu, xmGioBu, xmThucLinh,
                                // xmBu_Hoc and xmBu_Training are replaced by the sums built below.
                                // off_hour is also reset here, so each employee's day-off total
                                // starts at 0.
                                decimal off_hour = 0;
                                row1[xmBu] = 0;
                                row1[xmGioBu] = 0;
                                row1[xmThucLinh] = 0;
                                row1[xmLe_Tet] = 0;
                                row1[xmBu_Hoc] = 0;
                                row1[xmBu_Training] = 0;
                                row1[xmThucLinh] = 0;
                                row1[xmTL_Hoc] = 0;
                                row1[xmBangLuong] = 0;

                                // When several time_tmp rows match the same hour slot, their hours
                                // are added. For example, two day-off rows of 8 and 4 hours give 12.
                                foreach (DataRow dr in this.DataSet.Tables["time_tmp"].Select(string.Empty, "pr_employee_code"))
                                {
                                    // Employee codes are compared as strings, so a numeric code
                                    // and its text form count as the same employee.
                                    if (dr.RowState != DataRowState.Deleted && row1["pr_employee_code"].ToString() == dr["pr_employee_code"].ToString())
                                    {
                                        b_over = true;
                                        // xmThucLinh keeps the value from the last matching row:
                                        // the running off_hour total if that row is a day-off,
                                        // otherwise that row's roster type code. For example, a
                                        // day-off row of 8 hours followed by a day-work row leaves
                                        // the second row's roster code, not 8.
                                        row1[xmThucLinh] = dr["hr_roster_type_code"];
                                        // isoff splits each workday type into two sets of columns.
                                        // Rows whose hr_leave_code is none of the three codes only
                                        // set b_over and xmThucLinh.
                                        if (Convert.ToBoolean(dr["isoff"]))
                                        {
                                            if ((dr["hr_leave_code"] + "").Equals(day_work))
                                            {
                                                row1[xmBu] = Convert.ToDecimal(row1[xmBu]) + Hour_Value(dr["noofhour"]);
                                                // Unlike the hours, leave_id is not summed, so the
                                                // last matching day-work row decides the value.
                                                row1[xmGioBu] = dr["leave_id"];
                                            }
                                            else if ((dr["hr_leave_code"] + "").Equals(day_off))
                                            {
                                                off_hour += Hour_Value(dr["noofhour"]);
                                                row1[xmThucLinh] = off_hour;
                                            }
                                            else if ((dr["hr_leave_code"] + "").Equals(holiday))
                                            {
                                                row1[xmLe_Tet] = Convert.ToDecimal(row1[xmLe_Tet]) + Hour_Value(dr["noofhour"]);
                                            }
                                        }
                                        else
                                        {
                                            if ((dr["hr_leave_code"] + "").Equals(day_work))
                                            {
                                                row1[xmBu_Hoc] = Convert.ToDecimal(row1[xmBu_Hoc]) + Hour_Value(dr["noofhour"]);
                                                // As with xmGioBu, each matching row overwrites
                                                // xmBu_Training, so the last one's leave_id remains.
                                                row1[xmBu_Training] = dr["leave_id"];
                                            }
                                            else if ((dr["hr_leave_code"] + "").Equals(day_off))
                                            {
                                                row1[xmTL_Hoc] = Convert.ToDecimal(row1[xmTL_Hoc]) + Hour_Value(dr["noofhour"]);
                                            }
                                            else if ((dr["hr_leave_code"] + "").Equals(holiday))
                                            {
                                                row1[xmBangLuong] = Convert.ToDecimal(row1[xmBangLuong]) + Hour_Value(dr["noofhour"]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The scan stops at the first row of another employee
                                        // after a match. This relies on each employee's time_tmp
                                        // rows being next to each other, which the sort on
                                        // employee code ensures.
                                        if (b_over == true)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // Ends the edit opened by the writes in the loop before moving on
                                // to the next row.
                                row1.EndEdit();
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from the loads, lookups or conversions is passed on to the caller,
                // so rows already filled keep their new values.
                throw ex;
            }
        }

        /// <summary>
        /// Maps null and DBNull to 0 and converts anything else with Convert.ToDecimal, so a boxed
        /// 7.5 gives 7.5m. A value that cannot be converted throws.
        /// </summary>
        private static decimal Hour_Value(object value)
        {
            return (value == null || value == DBNull.Value) ? 0 : Convert.ToDecimal(value);
        }
    }
}
