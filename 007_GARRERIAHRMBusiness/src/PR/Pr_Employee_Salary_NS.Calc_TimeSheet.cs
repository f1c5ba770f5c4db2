/*
 * Recalculates the timesheet columns of the salary rows held in DataTable for one pay sheet and
 * day, and does nothing when the object is locked. It loads the time-type list and two pay-sheet
 * views into the shared DataSet. It also reads three more employee-keyed tables from DataSet,
 * matching rows to employees through primary-key Find calls. Each row that is not in the Added
 * state is filled in two passes. The first pass copies worked and overtime hours, hours per time
 * type, and day-off conversion hours. The second pass repeats those copies, adds leave amounts
 * from the absence check, and stamps UpdateBy again.
 */
using System;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS : ObjectBase
    {
        #region [Calculation Timesheet]

        /// <summary>
        /// hr_time_type_tmp is passed on to the day-off check and is not used as the filter value
        /// for the time-type query. Rows of V_hr_select_pay_WS_Calc_Emp,
        /// V_hr_select_pay_WS_HD_Calc_Emp and V_hr_select_pay_WS_HD are read but not loaded by this
        /// method. So they must already be in DataSet, and the two _Emp tables need a primary key
        /// on hr_emp_id, or Find throws.
        /// </summary>
        public void Calc_TimeSheet(string hr_time_type_tmp)
        {
            try
            {
                // A locked object returns at once, leaving every row and every DataSet table as it
                // was.
                if (this.Is_lock)
                {
                    return;
                }
                else
                {
                    string sqlcom = string.Empty;
                    string grp_hr_emp_day_id_tmp = string.Empty;
                    DbCommand command = null;
                    // The three workday-type codes pick which timework_con_* column a day-off
                    // conversion row feeds. DayOfWork feeds the CN columns, DayOff feeds
                    // Ngay_Thuong, and Holiday feeds Le.
                    string str_DaysOfWork = Hr_Workday_Type.DayOfWork;
                    string str_DaysOfff = Hr_Workday_Type.DayOff;
                    string str_Holidays = Hr_Workday_Type.Holiday;
                    List<leave_reason> list_leave_reason = null;

                    // The time-type table is loaded only once per DataSet. Later calls reuse it
                    // even if hr_time_type_group has changed since.
                    if (this.DataSet.Tables.IndexOf("dt_time_type") < 0)
                    {
                        sqlcom = string.Concat("select * from [dbo].[dt_time_type] where [dt_time_type].[hr_time_type_tmp] = ",
                                               this.GARRERIAMain.BuildParameterName("hr_time_type_tmp"),
                                               " order by [dt_time_type].[hr_time_type]");

                        DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcom);
                        // The SQL parameter is named hr_time_type_tmp, but its value is the
                        // hr_time_type_group field, not the method argument.
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "hr_time_type_tmp", DbType.String, this.hr_time_type_group);
                        this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "dt_time_type");

                        DataTable table = this.DataSet.Tables["dt_time_type"];
                        // The key on hr_time_type lets the table be searched by code. The loops
                        // below only enumerate its rows.
                        table.PrimaryKey = new DataColumn[] { this.DataSet.Tables["dt_time_type"].Columns["hr_time_type"] };
                    }
                    // One leave_reason per time type, each starting with a zero amount. The same
                    // list instance is passed by ref to the absence check for every row in the
                    // second pass.
                    list_leave_reason = new List<leave_reason>();

                    foreach (DataRow row in this.DataSet.Tables["dt_time_type"].Rows)
                    {
                        list_leave_reason.Add(new leave_reason(row["hr_time_type"].ToString(),
                                                               row["hr_time_type_name"].ToString(),
                                                               decimal.Zero));
                    }

                    // Called with an empty employee filter and the pay sheet and day, unlike the
                    // per-employee call in the second pass.
                    bool dt_time_areIn = this.Check_WorkDay_Is_DayOff(string.Empty, 
                                                                      this.hr_pr_pay_sheet_id, 
                                                                      this.string_day,
                                                                      hr_time_type_tmp);

                    // Both views are filtered on the same pay sheet id and day number. string_day
                    // is bound as Int32.
                    string[] v_sqlkey = new string[] { "select * from [dbo].[V_hr_select_pay_WS_Calc] where [hr_pr_pay_sheet_id] = ",
                                                       this.GARRERIAMain.BuildParameterName("hr_pr_pay_sheet_id"),
                                                       " and [string_day] = ",
                                                       this.GARRERIAMain.BuildParameterName("string_day"),
                                                       " order by [hr_emp_id]" };
                    sqlcom = string.Concat(v_sqlkey);
                    command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcom);
                    this.GARRERIAMain.DbMain.AddInParameter(command, "hr_pr_pay_sheet_id", DbType.String, this.hr_pr_pay_sheet_id);
                    this.GARRERIAMain.DbMain.AddInParameter(command, "string_day", DbType.Int32, this.string_day);
                    this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "V_hr_select_pay_WS_Calc");

                    string[] v_sqlkey_2 = new string[] { "select * from [dbo].[V_hr_select_pay_WS_HD_Calc] where [hr_pr_pay_sheet_id] = ",
                                                         this.GARRERIAMain.BuildParameterName("hr_pr_pay_sheet_id"),
                                                         " and [string_day] = ",
                                                         this.GARRERIAMain.BuildParameterName("string_day"),
                                                         " order by [hr_emp_id], [hr_time_type]" };
                    sqlcom = string.Concat(v_sqlkey_2);
                    command = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcom);
                    this.GARRERIAMain.DbMain.AddInParameter(command, "hr_pr_pay_sheet_id", DbType.String, this.hr_pr_pay_sheet_id);
                    this.GARRERIAMain.DbMain.AddInParameter(command, "string_day", DbType.Int32, this.string_day);
                    this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, "V_hr_select_pay_WS_HD_Calc");

                    DataTable table2 = this.DataSet.Tables["V_hr_select_pay_WS_HD_Calc"];
                    // The composite key (hr_emp_id, hr_time_type) is what makes the two-value
                    // Rows.Find in the first pass work. Without it, Find throws
                    // MissingPrimaryKeyException.
                    table2.PrimaryKey = new DataColumn[] { this.DataSet.Tables["V_hr_select_pay_WS_HD_Calc"].Columns["hr_emp_id"], this.DataSet.Tables["V_hr_select_pay_WS_HD_Calc"].Columns["hr_time_type"] };

                    DataRow src_row = null;

                    // A null or empty DataTable skips both passes. The three loads above still
                    // happen.
                    if (this.DataTable != null)
                    {
                        if (this.DataTable.Rows.Count > 0)
                        {
                            for (int i = 0; i < this.DataTable.Rows.Count; i++)
                            {
                                DataRow row = this.DataTable.Rows[i];
                                // Added rows are skipped in both passes, so only rows already
                                // present before this call are recalculated.
                                if (row.RowState != DataRowState.Added)
                                {
                                    // No match in the per-employee work table leaves all 22 copied
                                    // hour columns unchanged.
                                    src_row = this.DataSet.Tables["V_hr_select_pay_WS_Calc_Emp"].Rows.
                                                                                                    Find(new object[] { row["hr_emp_id"] });
                                    if (src_row != null)
                                    {
                                        row["timework_ofw_use"] = src_row["timework_ifw"];
                                        row["timework_ofw_ab_use"] = src_row["timework_ifw_ab"];
                                        row["OT1_use"] = src_row["OT1"];
                                        row["OT1_ab_use"] = src_row["OT1_ab"];
                                        row["OT2_use"] = src_row["OT2"];
                                        row["OT2_ab_use"] = src_row["OT2_ab"];

                                        row["OT2_ab_kh_use"] = src_row["OT2_ab_kh"];
                                        row["OT2_kh_use"] = src_row["OT2_kh"];
                                        // Several source columns here already end in _use and are
                                        // copied under the same name. The ones above drop the
                                        // suffix, for example OT1 goes to OT1_use.
                                        row["OT1_ab_kh_use"] = src_row["OT1_ab_kh_use"];
                                        row["OT1_kh_use"] = src_row["OT1_kh_use"];
                                        row["timework_ifw_ab_kh_use"] = src_row["timework_ifw_ab_kh_use"];
                                        row["timework_ifw_kh_use"] = src_row["timework_ifw_kh_use"];

                                        row["OT2_ab_kd_use"] = src_row["OT2_ab_kd_use"];
                                        row["OT2_kd_use"] = src_row["OT2_kd_use"];
                                        row["OT1_ab_kd_use"] = src_row["OT1_ab_kd_use"];
                                        row["OT1_kd_use"] = src_row["OT1_kd_use"];

                                        row["OT2_ab_n_use"] = src_row["OT2_ab_n_use"];
                                        row["OT2_n_use"] = src_row["OT2_n_use"];
                                        row["OT1_ab_n_use"] = src_row["OT1_ab_n_use"];
                                        row["OT1_n_use"] = src_row["OT1_n_use"];
                                        row["timework_ifw_ab_n_use"] = src_row["timework_ifw_ab_n_use"];
                                        row["timework_ifw_n_use"] = src_row["timework_ifw_n_use"];
                                    }
                                    // Writes one value per time type whose hr_time_type_name is
                                    // also a column of DataTable. Types with no such column are
                                    // ignored.
                                    foreach (DataRow row2 in this.DataSet.Tables["dt_time_type"].Rows)
                                    {
                                        if (row2.RowState != DataRowState.Added)
                                        {
                                            if (this.DataTable.Columns.Contains(row2["hr_time_type_name"].ToString()))
                                            {
                                                // The lookup key is (employee id, time type code),
                                                // both as strings. For example, employee 'E01' with
                                                // type 'AL' finds that employee's row for that type.
                                                src_row = this.DataSet.Tables["V_hr_select_pay_WS_HD_Calc"].Rows.
                                                                                                            Find(new object[] { row["hr_emp_id"].ToString(),
                                                                                                                                row2["hr_time_type"].ToString() });
                                                if (src_row != null)
                                                {
                                                    // A DBNull in timework_ols_use is written as 0.
                                                    row[row2["hr_time_type_name"].ToString()] = src_row.IsNull("timework_ols_use") ? 0 : Convert.ToDecimal(src_row["timework_ols_use"].ToString());
                                                }
                                                else
                                                {
                                                    // A time type with no hours row for this employee is
                                                    // set to 0, so stale values from an earlier run do
                                                    // not survive.
                                                    row[row2["hr_time_type_name"].ToString()] = 0;
                                                }
                                            }
                                        }
                                    }
                                    
                                    // change_day_off_to_work of the employee's row, or 0 when the
                                    // employee has no row.
                                    src_row = this.DataSet.Tables["V_hr_select_pay_WS_HD_Calc_Emp"].Rows.
                                                                                                    Find(new object[] { row["hr_emp_id"] });
                                    if (src_row != null)
                                    {
                                        row["timework_con_DTPT"] = src_row["change_day_off_to_work"];
                                    }
                                    else
                                    {
                                        row["timework_con_DTPT"] = 0;
                                    }
                                    // Closes the edit for the copied and per-type values. The
                                    // assignments below open a new edit that is closed further
                                    // down.
                                    row.EndEdit();
                                    
                                    bool ext = false;

                                    // All nine conversion columns are zeroed first, so a category
                                    // with no matching row ends at 0. The second pass does not
                                    // reset them and relies on this.
                                    row["timework_con_CN"] = 0;
                                    row["timework_con_CN_N"] = 0;
                                    row["timework_con_Ngay_Thuong"] = 0;
                                    row["timework_con_Le"] = 0;
                                    row["timework_con_CN_KH"] = 0;
                                    row["timework_con_CN_N_KH"] = 0;
                                    row["timework_con_DTPT_Day"] = 0;
                                    row["timework_con_Ngay_Thuong_KH"] = 0;
                                    row["timework_con_Le_KH"] = 0;

                                    // Scans every row of V_hr_select_pay_WS_HD for this employee.
                                    // When several matching rows hit the same category, the last
                                    // one wins.
                                    foreach (DataRow src_row_key in this.DataSet.Tables["V_hr_select_pay_WS_HD"].Rows)
                                    {
                                        if (src_row_key.RowState != DataRowState.Added)
                                        {
                                            if (row["hr_emp_id"].ToString().Equals(src_row_key["hr_emp_id"].ToString()))
                                            {
                                                ext = true;
                                                // Overwritten by each matching row, so the last
                                                // matching row's change_day_off remains.
                                                row["timework_con_DTPT_Day"] = src_row_key["change_day_off"];

                                                // isInOT splits the hours between the plain columns
                                                // and the _KH columns. A DBNull value makes
                                                // Convert.ToBoolean throw, which ends the whole run
                                                // through the catch below.
                                                if (Convert.ToBoolean(src_row_key["isInOT"]))
                                                {
                                                    // Only the DayOfWork category also carries night
                                                    // hours, in timework_con_CN_N.
                                                    if (str_DaysOfWork.Equals(src_row_key["hr_dayoff_type"].ToString()))
                                                    {
                                                        row["timework_con_CN"] = src_row_key["timework"];
                                                        row["timework_con_CN_N"] = src_row_key["timework_night"];
                                                        continue;
                                                    }
                                                    if (str_DaysOfff.Equals(src_row_key["hr_dayoff_type"].ToString()))
                                                    {
                                                        row["timework_con_Ngay_Thuong"] = src_row_key["timework"];
                                                        continue;
                                                    }
                                                    if (str_Holidays.Equals(src_row_key["hr_dayoff_type"].ToString()))
                                                    {
                                                        row["timework_con_Le"] = src_row_key["timework"];
                                                        continue;
                                                    }
                                                    // A matching row whose hr_dayoff_type is none of the
                                                    // three codes changes only timework_con_DTPT_Day.
                                                    continue;
                                                }
                                                else
                                                {
                                                    // Same three-way mapping as above, written to the
                                                    // _KH columns.
                                                    if (str_DaysOfWork.Equals(src_row_key["hr_dayoff_type"].ToString()))
                                                    {
                                                        row["timework_con_CN_KH"] = src_row_key["timework"];
                                                        row["timework_con_CN_N_KH"] = src_row_key["timework_night"];
                                                        continue;
                                                    }
                                                    if (str_DaysOfff.Equals(src_row_key["hr_dayoff_type"].ToString()))
                                                    {
                                                        row["timework_con_Ngay_Thuong_KH"] = src_row_key["timework"];
                                                        continue;
                                                    }
                                                    if (str_Holidays.Equals(src_row_key["hr_dayoff_type"].ToString()))
                                                    {
                                                        row["timework_con_Le_KH"] = src_row_key["timework"];
                                                        continue;
                                                    }
                                                    continue;
                                                }   
                                            }
                                        }
                                        // Matching rows always continue before this point, so it
                                        // is only reached on a non-matching or Added row after a
                                        // match. For rows ordered E01, E01, E02, E01, employee E01
                                        // takes the first two and stops at E02, and the fourth row
                                        // is never read.
                                        if (ext)
                                        {
                                            break;
                                        }
                                    }
                                    // Each recalculated row gets UpdateBy = 1. It is set again in
                                    // the second pass.
                                    row["UpdateBy"] = 1;
                                    row.EndEdit();
                                }
                            }
                            // The second pass walks the same rows and again skips Added rows. It
                            // needs the first pass to have run, because that pass zeroed the nine
                            // conversion columns.
                            for (int j = 0; j < this.DataTable.Rows.Count; j++)
                            {
                                DataRow row3 = this.DataTable.Rows[j];
                                if (row3.RowState != DataRowState.Added)
                                {
                                    // Builds a SQL fragment restricting to one employee, with
                                    // single quotes doubled. An id of O'Hara becomes ' and
                                    // hr_emp_id = 'O''Hara''.
                                    grp_hr_emp_day_id_tmp = string.Concat(" and hr_emp_id = '", row3["hr_emp_id"].ToString().Replace("'", "''"), "'");

                                    // Unlike the first call, this one passes the row's own
                                    // time_start and time_end. A DBNull in either makes
                                    // Convert.ToDateTime throw.
                                    bool isEmployeeDayOff = this.Check_WorkDay_Is_DayOff(grp_hr_emp_day_id_tmp, 
                                                                              Convert.ToDateTime(row3["time_start"]), 
                                                                              Convert.ToDateTime(row3["time_end"]), 
                                                                              hr_time_type_tmp);
                                    // Repeats the 22 hour copies of the first pass for this
                                    // employee.
                                    src_row = this.DataSet.Tables["V_hr_select_pay_WS_Calc_Emp"].Rows.
                                                                                                    Find(new object[] { row3["hr_emp_id"] });
                                    if (src_row != null)
                                    {
                                        row3["timework_ofw_use"] = src_row["timework_ifw"];
                                        row3["timework_ofw_ab_use"] = src_row["timework_ifw_ab"];
                                        row3["OT1_use"] = src_row["OT1"];
                                        row3["OT1_ab_use"] = src_row["OT1_ab"];
                                        row3["OT2_use"] = src_row["OT2"];
                                        row3["OT2_ab_use"] = src_row["OT2_ab"];
                                        row3["OT2_ab_kh_use"] = src_row["OT2_ab_kh"];
                                        row3["OT2_kh_use"] = src_row["OT2_kh"];
                                        row3["OT1_ab_kh_use"] = src_row["OT1_ab_kh_use"];
                                        row3["OT1_kh_use"] = src_row["OT1_kh_use"];
                                        row3["timework_ifw_ab_kh_use"] = src_row["timework_ifw_ab_kh_use"];
                                        row3["timework_ifw_kh_use"] = src_row["timework_ifw_kh_use"];
                                        row3["OT2_ab_kd_use"] = src_row["OT2_ab_kd_use"];
                                        row3["OT2_kd_use"] = src_row["OT2_kd_use"];
                                        row3["OT1_ab_kd_use"] = src_row["OT1_ab_kd_use"];
                                        row3["OT1_kd_use"] = src_row["OT1_kd_use"];
                                        row3["OT2_ab_n_use"] = src_row["OT2_ab_n_use"];
                                        row3["OT2_n_use"] = src_row["OT2_n_use"];
                                        row3["OT1_ab_n_use"] = src_row["OT1_ab_n_use"];
                                        row3["OT1_n_use"] = src_row["OT1_n_use"];
                                        row3["timework_ifw_ab_n_use"] = src_row["timework_ifw_ab_n_use"];
                                        row3["timework_ifw_n_use"] = src_row["timework_ifw_n_use"];
                                    }

                                    bool idEqualsColumnName = row3["hr_emp_id"].ToString().Equals("hr_emp_id");
                                    // Passes the shared leave list by ref. Only what the list
                                    // holds after this call is written to the row below.
                                    bool isAbsent = this.Check_WorkDay_Is_ABSEND(row3["hr_emp_id"].ToString(), 
                                                                              Convert.ToDateTime(row3["time_start"]), 
                                                                              Convert.ToDateTime(row3["time_end"]), 
                                                                              ref list_leave_reason);
                                    // Entries with a Column_Name not present in DataTable are
                                    // skipped. A Column_Name that matches a time-type column
                                    // replaces the value the first pass wrote there.
                                    foreach (leave_reason reason in list_leave_reason)
                                    {
                                        if (this.DataTable.Columns.Contains(reason.Column_Name))
                                        {
                                            // The amounts come from the shared list, not from the
                                            // employee's row, so they hold whatever the absence
                                            // check left for this employee.
                                            row3[reason.Column_Name] = reason.Leave_Num_Day;
                                        }
                                    }

                                    // Recomputes timework_con_DTPT exactly as the first pass did,
                                    // from the same table.
                                    src_row = this.DataSet.Tables["V_hr_select_pay_WS_HD_Calc_Emp"].Rows.
                                                                                                    Find(new object[] { row3["hr_emp_id"] });
                                    if (src_row != null)
                                    {
                                        row3["timework_con_DTPT"] = src_row["change_day_off_to_work"];
                                    }
                                    else
                                    {
                                        row3["timework_con_DTPT"] = 0;
                                    }

                                    // Same stop rule as ext in the first pass. The scan ends at
                                    // the first non-matching or Added row after a match.
                                    bool employeeRowFound = false;
                                    // Repeats the first pass's mapping without zeroing first.
                                    // Categories with no row keep the 0 the first pass wrote.
                                    foreach (DataRow row4 in this.DataSet.Tables["V_hr_select_pay_WS_HD"].Rows)
                                    {
                                        if (row4.RowState != DataRowState.Added)
                                        {
                                            if (row3["hr_emp_id"].ToString().Equals(row4["hr_emp_id"].ToString()))
                                            {
                                                employeeRowFound = true;
                                                row3["timework_con_DTPT_Day"] = row4["change_day_off"];

                                                if (Convert.ToBoolean(row4["isInOT"]))
                                                {
                                                    if (str_DaysOfWork.Equals(row4["hr_dayoff_type"].ToString()))
                                                    {
                                                        row3["timework_con_CN"] = row4["timework"];
                                                        row3["timework_con_CN_N"] = row4["timework_night"];
                                                        continue;
                                                    }
                                                    if (str_DaysOfff.Equals(row4["hr_dayoff_type"].ToString()))
                                                    {
                                                        row3["timework_con_Ngay_Thuong"] = row4["timework"];
                                                        continue;
                                                    }
                                                    if (str_Holidays.Equals(row4["hr_dayoff_type"].ToString()))
                                                    {
                                                        row3["timework_con_Le"] = row4["timework"];
                                                        continue;
                                                    }
                                                    continue;
                                                }
                                                else
                                                {
                                                    if (str_DaysOfWork.Equals(row4["hr_dayoff_type"].ToString()))
                                                    {
                                                        row3["timework_con_CN_KH"] = row4["timework"];
                                                        row3["timework_con_CN_N_KH"] = row4["timework_night"];
                                                        continue;
                                                    }
                                                    if (str_DaysOfff.Equals(row4["hr_dayoff_type"].ToString()))
                                                    {
                                                        row3["timework_con_Ngay_Thuong_KH"] = row4["timework"];
                                                        continue;
                                                    }
                                                    if (str_Holidays.Equals(row4["hr_dayoff_type"].ToString()))
                                                    {
                                                        row3["timework_con_Le_KH"] = row4["timework"];
                                                        continue;
                                                    }
                                                    continue;
                                                }
                                            }
                                        }
                                        // Matching rows always continue, so this break is only
                                        // reached after a match is followed by a row for another
                                        // employee.
                                        if (employeeRowFound)
                                        {
                                            break;
                                        }
                                    }
                                    // Ends the second edit of the row.
                                    row3["UpdateBy"] = 1;
                                    row3.EndEdit();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure in loading or in either pass is logged under this label and then
                // rethrown. Rows updated before the failure keep their new values.
                ExceptionManager.SaveLogError("Pr_Employee_Salary_NS : Calc_TimeSheet", exception);
                throw exception;
            }
        }
        #endregion
    }
}
