/*
 * Reads insurance and leave data for a yearly salary object, mostly from tables already loaded
 * into the object's DataSet. CheckList_Is_Paid_Ins is the one method that goes to the database,
 * refilling ins_info_data with closing details. The private lookups scan one table each, matching
 * rows by Emp_ID. Several of them stop once they pass the employee's rows, so they rely on each
 * employee's rows sitting together. CalculateLeaveDays fills per-reason totals in a list the
 * caller passes in and owns.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Year : ObjectBase
    {
        /// <summary>
        /// Returns true at once when locked. Otherwise it refills ins_info_data from
        /// Si_Tran_Closing_Details and returns true once the load and the row scan finish. It
        /// returns false if any step throws.
        /// </summary>
        public bool CheckList_Is_Paid_Ins()
        {
            try
            {
                if (Is_lock)
                {
                    return true;
                }
                else
                {
                    string sSQL;
                    // The three transaction-type parameters are OR-ed, so increase, adjusted
                    // increase and adjusted reduction rows all come back for the date bound to
                    // Tran_ID.
                    sSQL = "Select Emp_ID, Tran_Type_ID From Si_Tran_Closing_Details Where Tran_Date = " + GARRERIAMain.BuildParameterName("Tran_ID")
                         + " And (Tran_Type_ID = " + GARRERIAMain.BuildParameterName("Tran_Type_ID")
                         + " Or Tran_Type_ID = " + GARRERIAMain.BuildParameterName("Adjust_Tran_ID")
                         + " Or Tran_Type_ID = " + GARRERIAMain.BuildParameterName("Reduce_Tran_ID")
                         + ")";
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Tran_ID", DbType.String, c8243badc6a5905726e2f04ab7b07a33a);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Tran_Type_ID", DbType.Int32, SI.Si_Tran_Type.INCREASE);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Adjust_Tran_ID", DbType.Int32, SI.Si_Tran_Type.ADJ_INCREASE);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Reduce_Tran_ID", DbType.Int32, SI.Si_Tran_Type.ADJ_REDUCTION);
                    // Clearing first stops LoadDataSet from adding to rows left by an earlier
                    // call. The null check covers the first call, before the table exists.
                    if(DataSet.Tables["ins_info_data"] != null)
                    {
                        DataSet.Tables["ins_info_data"].Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "ins_info_data");
                    if (DataSet.Tables["ins_info_data"].Rows.Count > 1)
                    {
                        foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                        {
                            if(dr.RowState != DataRowState.Deleted)
                            {
                                foreach(DataRow dr1 in DataSet.Tables["ins_info_data"].Rows)
                                {
                                    if(dr1.RowState != DataRowState.Deleted && dr1["Emp_ID"].ToString() == dr["Emp_ID"].ToString())
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the day after the first Effect_Date, in table order, that falls later than
        /// fromDate. If no row qualifies, it returns the field's value. Example: with fromDate on
        /// the 5th and rows effective on the 3rd and 9th, the 3rd is skipped and the result is the
        /// 10th.
        /// </summary>
        private DateTime GetSiTranNextDate(string empId, DateTime fromDate)
        {
            DateTime result = c8243badc6a5905726e2f04ab7b07a33a;
            bool found = false;
            // Once a match has been seen, the first row of another employee ends the scan. Each
            // employee's rows must therefore be adjacent and in the order they should be tried.
            foreach (DataRow dr in DataSet.Tables["tb_SI_Tran"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted) { continue; }
                if (empId == dr["Emp_ID"].ToString())
                {
                    found = true;
                    DateTime effectDate = Convert.ToDateTime(dr["Effect_Date"]);
                    if (effectDate.CompareTo(fromDate) > 0)
                    {
                        effectDate = Convert.ToDateTime(dr["Effect_Date"]);
                        result = effectDate.AddDays(1);
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (found)
                {
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the employee's first row, in table order, whose Effect_Date is on or before
        /// fromDate. It returns null when no row qualifies or the employee has no rows.
        /// </summary>
        private DataRow GetRegistrationChange(string empId, DateTime fromDate)
        {
            bool found = false;
            foreach (DataRow dr in DataSet.Tables["tb_hrm_ins_registration_change"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted) { continue; }
                if (empId == dr["Emp_ID"].ToString())
                {
                    found = true;
                    if (Convert.ToDateTime(dr["Effect_Date"]).CompareTo(fromDate) <= 0)
                    {
                        return dr;
                    }
                }
                else if (found)
                {
                    // Leaving the employee's adjacent block of rows ends the search early, without
                    // reading the rest of the table.
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// Same search as GetRegistrationChange, but it compares registration_date in
        /// tb_hrm_ins_registration.
        /// </summary>
        private DataRow GetRegistration(string empId, DateTime fromDate)
        {
            bool found = false;
            foreach (DataRow dr in DataSet.Tables["tb_hrm_ins_registration"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted) { continue; }
                if (empId == dr["Emp_ID"].ToString())
                {
                    found = true;
                    if (Convert.ToDateTime(dr["registration_date"]).CompareTo(fromDate) <= 0)
                    {
                        return dr;
                    }
                }
                else if (found)
                {
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// Uses the employee's first non-deleted row. It returns 0 when there is none, so a missing
        /// row cannot be told apart from a stored zero.
        /// </summary>
        private int GetNormalWorkingDay(string empId)
        {
            foreach (DataRow dr in DataSet.Tables["tb_HRM_Employee_ISnO"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted) { continue; }
                if (empId == dr["Emp_ID"].ToString())
                {
                    return Convert.ToInt32(dr["Nomal_Working_Day"]);
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns -1 when the employee has no row, so callers can tell a missing row apart from a
        /// stored zero total.
        /// </summary>
        private decimal GetInsuranceHour(string empId)
        {
            foreach (DataRow dr in DataSet.Tables["tb_hrm_employee_ins_hour"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted) { continue; }
                if (empId == dr["Emp_ID"].ToString())
                {
                    return Convert.ToDecimal(dr["Total_Hour"]);
                }
            }
            return -1;
        }
        /// <summary>
        /// Refills Leave_Num_Day for each reason from leave rows dated fromDate to toDate. It
        /// returns whether the employee had any leave rows, including rows outside the range. When
        /// locked, it returns false and leaves the list as it was.
        /// </summary>
        private bool CalculateLeaveDays(string empId, DateTime fromDate, DateTime toDate, ref List<leave_reason> leaveReasons)
        {
            if (Is_lock)
            {
                return false;
            }
            decimal totalLeave = 0;
            bool found = false;
            // Zeroing first keeps a previous employee's totals out of this result. Reasons with no
            // matching row end at zero.
            foreach (leave_reason lvr in leaveReasons)
            {
                lvr.Leave_Num_Day = decimal.Zero;
            }
            foreach (DataRow dr in DataSet.Tables["tb_hrm_employee_leave_ijn"].Rows)
            {
                if (dr.RowState == DataRowState.Deleted) { continue; }
                if (dr["Emp_ID"].ToString() == empId)
                {
                    found = true;
                    // Both bounds are inclusive, so a Breme_Date equal to fromDate or toDate is
                    // counted.
                    if (Convert.ToDateTime(dr["Breme_Date"]).CompareTo(fromDate) < 0 || Convert.ToDateTime(dr["Breme_Date"]).CompareTo(toDate) > 0)
                    {
                        continue;
                    }
                    foreach (leave_reason lvr in leaveReasons)
                    {
                        if (lvr.Leave_ID == dr["Leave_Reason_ID"].ToString())
                        {
                            // The Leave_Num_Hour value is added unchanged into Leave_Num_Day. A
                            // row whose Leave_Reason_ID matches no reason adds nothing to the
                            // list. Example: rows of 4 and 8 for reason A give A a total of 12.
                            lvr.Leave_Num_Day += Convert.ToDecimal(dr["Leave_Num_Hour"]);
                            break;
                        }
                    }
                    totalLeave += Convert.ToDecimal(dr["Leave_Num_Hour"]);
                }
                else if (found)
                {
                    // The same adjacency rule as the other lookups applies here.
                    break;
                }
            }
            return found;
        }
    }
}
