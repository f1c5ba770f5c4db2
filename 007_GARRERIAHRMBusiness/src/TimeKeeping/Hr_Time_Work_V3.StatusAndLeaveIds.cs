/*
 * Looks up reason ids and reason settings in the Hr_Reason_Cst_3 table of the shared DataSet,
 * checks dates against holidays, reads shift types and reloads the time and leave rows for one
 * date. The GETID methods scan for the first live row whose Is_Weekend code equals a
 * Hr_Reason_Type constant, while the LEAVE methods use Rows.Find on a reason id; each falls back
 * to a default when nothing matches. The reason, holiday and shift tables must already be in
 * DataSet before these calls. Refresh_Leave must run before getShift, which reads the leave table
 * it fills.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : ObjectBase
    {
        /// <summary>
        /// Returns the first matching row's id, so when two rows carry the same Is_Weekend code,
        /// row order decides which id comes back; an empty string means no row has that code.
        /// </summary>
        public string GETID_ISWORKING_OFF()
        {
            foreach (DataRow dr in DataSet.Tables["Hr_Reason_Cst_3"].Rows)
            {
                // Reading a column of a deleted row throws DeletedRowInaccessibleException, so
                // deleted rows are skipped before Is_Weekend is read.
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (dr["Is_Weekend"].ToString() == Hr_Reason_Type.Is_Weekend)
                {
                    return dr["Hr_Reason_ID"].ToString();
                }
            }
            return string.Empty;
        }
        public string GETID_ISWORKING_HOLIDAY()
        {
            foreach (DataRow dr in DataSet.Tables["Hr_Reason_Cst_3"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (dr["Is_Weekend"].ToString() == Hr_Reason_Type.Is_Holiday)
                {
                    return dr["Hr_Reason_ID"].ToString();
                }
            }
            return string.Empty;
        }
        public string GETID_ISUNKNOW()
        {
            foreach (DataRow dr in DataSet.Tables["Hr_Reason_Cst_3"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (dr["Is_Weekend"].ToString() == Hr_Reason_Type.Is_Unknow)
                {
                    // Trimmed here and in GetID_IS_FORGET but not in the other GETID methods, so
                    // only these two return ids without surrounding spaces.
                    return dr["Hr_Reason_ID"].ToString().Trim();
                }
            }
            return string.Empty;
        }
        public string GetID_IS_BEFORE()
        {
            foreach (DataRow dr in DataSet.Tables["Hr_Reason_Cst_3"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (dr["Is_Weekend"].ToString() == Hr_Reason_Type.Is_Before)
                {
                    return dr["Hr_Reason_ID"].ToString();
                }
            }
            return string.Empty;
        }
        public string GetID_Is_Come()
        {
            foreach (DataRow dr in DataSet.Tables["Hr_Reason_Cst_3"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (dr["Is_Weekend"].ToString() == Hr_Reason_Type.Is_Come)
                {
                    return dr["Hr_Reason_ID"].ToString();
                }
            }
            return string.Empty;
        }
        public string GetID_Is_Check_Odd()
        {
            foreach (DataRow dr in DataSet.Tables["Hr_Reason_Cst_3"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (dr["Is_Weekend"].ToString() == Hr_Reason_Type.Is_Check_Odd)
                {
                    return dr["Hr_Reason_ID"].ToString();
                }
            }
            return string.Empty;
        }
        public string GetID_IS_FORGET()
        {
            foreach (DataRow dr in DataSet.Tables["Hr_Reason_Cst_3"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (dr["Is_Weekend"].ToString() == Hr_Reason_Type.Is_Forget)
                {
                    return dr["Hr_Reason_ID"].ToString().Trim();
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns false only when the row exists and Leave_Type_ID is 0; an id that Rows.Find
        /// cannot locate counts as leave and returns true. Rows.Find needs a primary key on
        /// Hr_Reason_Cst_3.
        /// </summary>
        public bool LEAVE_IS_LEAVE(string leave_reason_id)
        {
            DataRow dr = DataSet.Tables["Hr_Reason_Cst_3"].Rows.Find(leave_reason_id);
            if (dr != null)
            {
                if (Convert.ToInt16(dr["Leave_Type_ID"]) == 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Needs both Leave_Priority_Level 2 and Is_Override_Shift 1. For example, level 2 with
        /// override 0 gives false here, while LEAVE_IS_PRIORITY gives true for the same row.
        /// leave_reason_id must not be null because Length is read; an empty id returns false
        /// without a lookup.
        /// </summary>
        public bool LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(string leave_reason_id)
        {
            if (leave_reason_id.Length > 0)
            {
                DataRow dr = DataSet.Tables["Hr_Reason_Cst_3"].Rows.Find(leave_reason_id);
                if (dr != null)
                {
                    if (Convert.ToInt16(dr["Leave_Priority_Level"]) == 2)
                    {
                        if (Convert.ToInt16(dr["Is_Override_Shift"]) == 1)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same empty-id rule as LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT, but only the priority level
        /// is checked.
        /// </summary>
        public bool LEAVE_IS_PRIORITY(string leave_reason_id)
        {
            if (leave_reason_id.Length > 0)
            {
                DataRow dr = DataSet.Tables["Hr_Reason_Cst_3"].Rows.Find(leave_reason_id);
                if (dr != null)
                {
                    if (Convert.ToInt16(dr["Leave_Priority_Level"]) == 2)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Matches on the Is_Weekend code and not on a leave column; an id that is not found gives
        /// false.
        /// </summary>
        public bool LEAVE_IS_WORK_DAY(string leave_reason_id)
        {
            DataRow dr = DataSet.Tables["Hr_Reason_Cst_3"].Rows.Find(leave_reason_id);
            if (dr != null)
            {
                if (dr["Is_Weekend"].ToString() == Hr_Reason_Type.Is_Work)
                {
                    return true;
                }
            }
            return false;
        }

        public bool LEAVE_IS_UNKNOW(string leave_reason_id)
        {
            DataRow dr = DataSet.Tables["Hr_Reason_Cst_3"].Rows.Find(leave_reason_id);
            if (dr != null)
            {
                if (dr["Is_Weekend"].ToString() == Hr_Reason_Type.Is_Unknow)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when Is_Not_Ot is exactly 1; any other value, or an id that is not found,
        /// gives false.
        /// </summary>
        public bool Leave_Is_Not_Overtime(string leave_reason_id)
        {
            DataRow dr = DataSet.Tables["Hr_Reason_Cst_3"].Rows.Find(leave_reason_id);
            if (dr != null)
            {
                if (Convert.ToInt16(dr["Is_Not_Ot"]) == 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the row's break_time. An id that is not found also gives 0, so callers cannot
        /// tell it apart from a reason with zero break time.
        /// </summary>
        public decimal Reason_Is_BreakTime(string leave_reason_id)
        {
            DataRow dr = DataSet.Tables["Hr_Reason_Cst_3"].Rows.Find(leave_reason_id);
            if (dr != null)
            {
                return (Convert.ToDecimal(dr["break_time"]));
            }
            return 0;
        }

        /// <summary>
        /// The range is inclusive at both ends, and only the time part of date_holiday is removed.
        /// For example, a date on the 3rd at 14:00 becomes midnight on the 3rd; against From on the
        /// 1st and To on the 3rd at midnight, both comparisons pass, so the result is true.
        /// </summary>
        public bool IsHoliday(DateTime date_holiday)
        {
            foreach (DataRow dr in DataSet.Tables["Hr_Holiday_Cst_2"].Rows)
            {
                if (date_holiday.Date.CompareTo(Convert.ToDateTime(dr["Holiday_From_Date"])) >= 0)
                {
                    if (date_holiday.Date.CompareTo(Convert.ToDateTime(dr["Holiday_To_Date"])) <= 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses an exact, case-sensitive string match on Hr_Shift_ID with no trimming. The first
        /// matching row wins, and an empty string means the shift is unknown.
        /// </summary>
        public string Get_Workday_Type_Shift(string shift_id)
        {
            foreach (DataRow dr in DataSet.Tables["HR_Shift_Cst_4"].Rows)
            {
                if (dr["Hr_Shift_ID"].ToString() == shift_id)
                {
                    return dr["Hr_Type_Shift_ID"].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reloads both tables for the date in cb8d368a79b7aad7e47559a9683fcd4d0, so rows already
        /// held for an earlier date are replaced and not merged.
        /// </summary>
        public void Refresh_Leave()
        {
            try
            {
                string _sql = string.Empty;
                DbCommand _cmd;
                // Clear removes rows but keeps the table and its columns, so LoadDataSet fills the
                // same table. The null check covers the first call, before the table exists.
                if (DataSet.Tables["Hr_Time_Table"] != null)
                {
                    DataSet.Tables["Hr_Time_Table"].Clear();
                }
                // isNULL treats a missing Is_Lock as 0, so employees with no lock flag are still
                // included.
                _sql = " Select hr_time_table.*, hr_employee.Hr_Employee_Name,hr_branch.Branch_Code " +
                " from hr_time_table left join hr_employee on hr_time_table.hr_employee_id = hr_employee.hr_employee_id " +
                " left join hr_branch on hr_employee.branch_id = hr_branch.branch_id  where hr_time_table.Time_Work_Date = " +
                GARRERIAMain.BuildParameterName("U") +
                " and isNULL(hr_employee.Is_Lock,0)=0 ";
                _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
                GARRERIAMain.DbMain.AddInParameter(_cmd, "U", DbType.Date, cb8d368a79b7aad7e47559a9683fcd4d0);
                GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, "Hr_Time_Table");
                if (DataSet.Tables["Hr_Leave_Cst2"] != null)
                {
                    DataSet.Tables["Hr_Leave_Cst2"].Clear();
                }

                // The SQL BETWEEN is inclusive, so a leave whose Date_From or Date_To equals the
                // date is loaded. Only leaves whose status equals HR_Employee_Leave_Status.OK are
                // returned.
                string[] args = new string[5];
                args[0] = "Select Hr_Leave.*,Hr_Employee_Name,Hr_Department_Code,Branch_Type,Branch_ID from Hr_Leave left join Hr_Employee on Hr_Leave.Hr_Employee_ID=Hr_Employee.Hr_Employee_ID where ";
                args[1] = GARRERIAMain.BuildParameterName("U");
                args[2] = " between Date_From and Date_To and Leave_Status=";
                args[3] = GARRERIAMain.BuildParameterName("LS");
                args[4] = " ";
                string sql = string.Concat(args);
                _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(_cmd, "U", DbType.Date, cb8d368a79b7aad7e47559a9683fcd4d0);
                GARRERIAMain.DbMain.AddInParameter(_cmd, "LS", DbType.String, HR_Employee_Leave_Status.OK);
                GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, "Hr_Leave_Cst2");
            }
            catch (Exception _er)
            {
                // Exceptions are stored in error and not rethrown. If the time table load fails,
                // Hr_Leave_Cst2 has not been cleared yet and keeps its old rows.
                error = _er.Message;
            }
        }

        /// <summary>
        /// Returns the Hr_Reason_ID of the first live leave row for the employee, from rows that
        /// Refresh_Leave loaded. An empty string means the employee has no approved leave on that
        /// date.
        /// </summary>
        private string getShift(string hr_employee_id)
        {
            foreach (DataRow dr in DataSet.Tables["Hr_Leave_Cst2"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (dr["Hr_Employee_ID"].ToString() == hr_employee_id)
                {
                    return dr["Hr_Reason_ID"].ToString();
                }
            }
            return string.Empty;
        }
    }
}
