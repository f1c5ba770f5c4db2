/*
 * Reconciles each employee row's IS_PAID_INS flag with the paid-insurance records held in the
 * database, and provides lookups over DataSet tables that are already loaded (Pr_Si, Pr_Si_UM,
 * Pr_Unpaid, Pr_Sick, Pr_Salary, Pr_Salary_UM, HU_Leaveday). CheckList_Is_Paid_Ins fills the Pr_Si
 * table, which GetValueEmployee then reads, so it has to run first. Several lookups stop scanning
 * once they pass the requested employee's rows, so they rely on each table keeping an employee's
 * rows next to each other. When Is_lock is set, the methods that honour it return true and change
 * nothing.
 */
using GARRERIA.HRMBusiness.SI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Sets IS_PAID_INS to 1 on every non-deleted row of the main table whose EMPLOYEE_CODE
        /// appears in Pr_Si, and to 0 otherwise. Returns false on any exception and true in all
        /// other cases.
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
                    string sql;
                    // The select lists only SI.HU_Employee_SI rows that have IS_PAID_INS = 1, so
                    // any code found in Pr_Si marks a paid employee.
                    sql = commonStringVB.Concatenate((Convert.ToInt16(6)), "SELECT", " ", commonStringVB.Quote, "ELE_SI_INCREASE_DATE", commonStringVB.Quote, " = SI.HU_Employee_SI.DIS_INCREASE_DATE, ", commonStringVB.Quote, "ELE_Si_Tran_Type_Increase", commonStringVB.Quote, " = ", "@ELE_Si_Tran_Type_Increase", ", ", commonStringVB.Quote, "ELE_Si_Tran_Type_Adj_Increase", commonStringVB.Quote, " = ", "@ELE_Si_Tran_Type_Adj_Increase", ", ", commonStringVB.Quote, "ELE_Si_Tran_Type_Adj_Reduction", commonStringVB.Quote, " = ", "@ELE_Si_Tran_Type_Adj_Reduction");
                    sql += ", HU_Employee_SI.EMPLOYEE_CODE";
                    sql += " FROM SI.HU_Employee_SI";
                    sql += " WHERE HU_Employee_SI.IS_PAID_INS = 1";
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ELE_SI_INCREASE_DATE", DbType.String, c8243badc6a5905726e2f04ab7b07a33a);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ELE_Si_Tran_Type_Increase", DbType.String, Si_Tran_Type.INCREASE);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ELE_Si_Tran_Type_Adj_Increase", DbType.String, Si_Tran_Type.ADJ_INCREASE);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ELE_Si_Tran_Type_Adj_Reduction", DbType.String, Si_Tran_Type.ADJ_REDUCTION);
                    // Clearing before the load keeps rows from an earlier call from building up
                    // and marking employees as paid from stale data.
                    if (DataSet.Tables["Pr_Si"] != null)
                        DataSet.Tables["Pr_Si"].Clear();
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Pr_Si");
                    // When no paid rows come back, the main table is left untouched rather than
                    // having every flag reset to 0.
                    if (DataSet.Tables["Pr_Si"].Rows.Count > 0)
                    {
                        short has_Is_Paid_Ins = 0;
                        foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                        {
                            if (dr.RowState != DataRowState.Deleted)
                            {
                                has_Is_Paid_Ins = 0;
                                foreach (DataRow dr_si in DataSet.Tables["Pr_Si"].Rows)
                                {
                                    if (dr_si.RowState != DataRowState.Deleted)
                                    {

                                        if (dr_si["EMPLOYEE_CODE"].ToString().Equals(dr["EMPLOYEE_CODE"].ToString()))
                                        {
                                            has_Is_Paid_Ins = 1;
                                            break;
                                        }
                                    }
                                }
                                // Writing only when the value differs leaves rows that already
                                // agree in their current RowState. For example, with Pr_Si holding
                                // code A, row A at 0 becomes 1, row B at 1 becomes 0, and a row A
                                // already at 1 is skipped.
                                if (Convert.ToInt16(dr["IS_PAID_INS"]) != has_Is_Paid_Ins)
                                {
                                    dr["IS_PAID_INS"] = has_Is_Paid_Ins;
                                    dr.EndEdit();
                                }
                            }
                        }
                    }
                    return true;
                }
                    
            }
            catch (Exception ex)
            {
                return false;
            }
            
        }

        /// <summary>
        /// Returns the day before the first INCREASE_DATE in Pr_Si that falls after pv_Start_Date
        /// for the employee, or the c8243badc6a5905726e2f04ab7b07a33a field if there is none. For
        /// example, a start of 10 March and an increase on 15 March give 14 March.
        /// </summary>
        private DateTime GetValueEmployee(string pv_Employee_ID, DateTime pv_Start_Date)
        {
            DateTime ReturnValue = c8243badc6a5905726e2f04ab7b07a33a;
            bool has_employee = false;
            foreach (DataRow dr in DataSet.Tables["Pr_Si"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["EMPLOYEE_CODE"].ToString().Equals(pv_Employee_ID))
                    {
                        has_employee = true;
                        if (Convert.ToDateTime(dr["INCREASE_DATE"]).CompareTo(pv_Start_Date) > 0)
                        {
                            ReturnValue = Convert.ToDateTime(dr["INCREASE_DATE"]).AddDays(-1);
                            break;
                        }
                    }
                    else if (has_employee)
                    {
                        break;
                    }
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Returns the first Pr_Si_UM row for the employee whose INCREASE_DATE is on or before
        /// pv_Start_Date. Row order decides which one is chosen. Returns null when no row
        /// qualifies.
        /// </summary>
        private DataRow GetValueEmployee_Si(string pv_Employee_ID, DateTime pv_Start_Date)
        {
            bool has_employee = false;
            foreach (DataRow dr in DataSet.Tables["Pr_Si_UM"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["EMPLOYEE_CODE"].ToString().Equals(pv_Employee_ID))
                    {
                        has_employee = true;
                        if (Convert.ToDateTime(dr["INCREASE_DATE"]).CompareTo(pv_Start_Date) <= 0)
                        {
                            return dr;
                        }
                    }
                    else if (has_employee)
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Works like GetValueEmployee_Si, but reads Pr_Unpaid and compares UN_UNPAID_DATE.
        /// </summary>
        private DataRow GetValueEmployee_Unpaid(string pv_Employee_ID, DateTime pv_Start_Date)
        {
            bool has_employee = false;
            foreach (DataRow dr in DataSet.Tables["Pr_Unpaid"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["EMPLOYEE_CODE"].ToString().Equals(pv_Employee_ID))
                    {
                        has_employee = true;
                        if (Convert.ToDateTime(dr["UN_UNPAID_DATE"]).CompareTo(pv_Start_Date) <= 0)
                        {
                            return dr;
                        }
                    }
                    else if (has_employee)
                    {
                        return null;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Unlike the other date lookups, this one scans the whole Pr_Sick table and does not stop
        /// after the employee's group. It returns the first row whose SI_FROM_DATE is on or before
        /// the start date, or null.
        /// </summary>
        private DataRow GetValueEmployee_Sick(string pv_Employee_ID, DateTime pv_Start_Date)
        {
            foreach (DataRow dr in DataSet.Tables["Pr_Sick"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["EMPLOYEE_CODE"].ToString().Equals(pv_Employee_ID))
                    {
                        if (Convert.ToDateTime(dr["SI_FROM_DATE"]).CompareTo(pv_Start_Date) <= 0)
                        {
                            return dr;
                        }
                    }

                }
            }
            return null;
        }

        /// <summary>
        /// Returns SUN_TINH_THEO_GIO from the first matching Pr_Salary row. An employee who is not
        /// found and an employee whose stored value is 0 both give 0.
        /// </summary>
        private int GetValuwEmployee_Salary(string pv_Employee_ID)
        {
            foreach (DataRow dr in DataSet.Tables["Pr_Salary"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["EMPLOYEE_CODE"].ToString().Equals(pv_Employee_ID))
                    {

                        return Convert.ToInt32(dr["SUN_TINH_THEO_GIO"]);
                    }
                }
                
            }
            return 0;
        }

        /// <summary>
        /// Returns PC_PER_DAY from the first matching Pr_Salary_UM row. When the employee is
        /// missing it returns -1, so callers can tell that case apart from a stored zero.
        /// </summary>
        private decimal GetValuwEmployee_Salary_UM(string pv_Employee_ID)
        {
            foreach (DataRow dr in DataSet.Tables["Pr_Salary_UM"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["EMPLOYEE_CODE"].ToString().Equals(pv_Employee_ID))
                    {
                        return Convert.ToDecimal(dr["PC_PER_DAY"]);
                    }
                }
               
            }
            return decimal.MinusOne;
        }

        /// <summary>
        /// Fills Leave_Num_Day on each entry in pv_LeaveReasonList with the DAY_ON_LEAVE total for
        /// that LEAVE_ID, counting HU_Leaveday rows whose LEAVE_FROM_DATE lies within the inclusive
        /// range from pv_Start_Date to pv_End_Date. When Is_lock is set, it returns true and leaves
        /// the list's values as they were.
        /// </summary>
        private bool CheckLeaveDay(string pv_Employee_ID, DateTime pv_Start_Date, DateTime pv_End_Date, ref List<Pr_Employee_Salary_NS.leave_reason> pv_LeaveReasonList)
        {
            decimal LeaveDay = decimal.Zero;
            if (Is_lock)
            {
                return true;
            }
            else
            {
                bool has_leave = false;
                // Resetting every reason first keeps totals from a previous employee or period out
                // of the new sums.
                foreach (leave_reason reason in pv_LeaveReasonList)
                {
                    reason.Leave_Num_Day = decimal.Zero;
                }
                foreach (DataRow dr in DataSet.Tables["HU_Leaveday"].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (dr["EMPLOYEE_CODE"].ToString().Equals(pv_Employee_ID))
                        {
                            // has_leave becomes true for any row of this employee, even one
                            // outside the date range, so the return value means the employee has
                            // leave rows, not that leave was counted.
                            has_leave = true;
                            if (Convert.ToDateTime(dr["LEAVE_FROM_DATE"]).CompareTo(pv_Start_Date) >= 0 && Convert.ToDateTime(dr["LEAVE_FROM_DATE"]).CompareTo(pv_End_Date) <= 0)
                            {
                                foreach (leave_reason rc in pv_LeaveReasonList)
                                {
                                    // The IDs are compared as strings so that a numeric LEAVE_ID
                                    // column and the reason's Leave_ID can match. A row whose ID
                                    // matches no reason still adds to LeaveDay but to no entry.
                                    // For example, two in-range rows for one reason of 1 and 0.5
                                    // days give that reason 1.5.
                                    if (Convert.ToString(rc.Leave_ID).Equals(Convert.ToString(dr["LEAVE_ID"])))
                                    {
                                        rc.Leave_Num_Day = rc.Leave_Num_Day + Convert.ToDecimal(dr["DAY_ON_LEAVE"]);
                                        break;
                                    }
                                }
                                LeaveDay = LeaveDay + Convert.ToDecimal(dr["DAY_ON_LEAVE"]);
                            }
                        }
                        else if (has_leave)
                        {
                            break;
                        }
                    }

                }
                return has_leave;
            }
        }
    }
}
