/*
 * Helpers on the salary object read per-employee rows from the shared DataSet tables and skip
 * deleted rows. The setup lookup and the leave-history tally stop scanning once a run of rows for
 * the employee ends, so they rely on each table keeping an employee's rows together. The
 * leave-info lookups return a field from the first matching row, or -1 when there is none. The
 * history tally rebuilds the caller's leave_reason list with days taken per leave ID inside the
 * payroll window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Tools;
using System.Collections.Generic;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        #region Methods
        /// <summary>
        /// Returns the first undeleted HRM_EMPLOYEE_PS row for the employee whose R_DATE is on or
        /// before the period date, else null. With rows for E1 dated March then January and a
        /// February period, March is skipped and January is returned, so which qualifying row wins
        /// depends on row order.
        /// </summary>
        private DataRow GetStrSearchInDT(string pstrEmpID, DateTime pdtpPayRollPeriodDate)
        {
            bool employeeFound = false;
            foreach (DataRow setupRow in base.DataSet.Tables["HRM_EMPLOYEE_PS"].Rows)
            {
                if (setupRow.RowState != DataRowState.Deleted)
                {
                    if (StringHelper.IsSame(pstrEmpID, setupRow["EMPLOYEE_ID"].ToString()))
                    {
                        employeeFound = true;
                        if (Convert.ToDateTime(setupRow["R_DATE"]).CompareTo(pdtpPayRollPeriodDate) <= 0)
                        {
                            return setupRow;
                        }
                        continue;
                    }
                    // A non-matching row after matches means the employee's block has ended.
                    if (employeeFound)
                    {
                        break;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns LEAVE_NUM_DAY from the first matching undeleted row, or -1 when none exists, so
        /// callers can tell a missing row from zero.
        /// </summary>
        private int intGetMinLeaveNumDayOfAnEmployee(string pstrEmpID)
        {
            foreach (DataRow leaveRow in base.DataSet.Tables["HRM_LEAVE_EMP_INFO"].Rows)
            {
                if (leaveRow.RowState != DataRowState.Deleted && StringHelper.IsSame(pstrEmpID, leaveRow["EMPLOYEE_ID"].ToString()))
                {
                    return Convert.ToInt32(leaveRow["LEAVE_NUM_DAY"]);
                }
            }
            return -1;
        }

        /// <summary>
        /// Same lookup for NUM_DAY_NO_PAID, with -1 meaning not found.
        /// </summary>
        private decimal DecGetNumDayNotOffPaidOfTheEmployee(string pstrEmpID)
        {
            foreach (DataRow leaveRow in base.DataSet.Tables["HRM_LEAVE_EMP_INFO"].Rows)
            {
                if (leaveRow.RowState != DataRowState.Deleted && StringHelper.IsSame(pstrEmpID, leaveRow["EMPLOYEE_ID"].ToString()))
                {
                    return Convert.ToDecimal(leaveRow["NUM_DAY_NO_PAID"]);
                }
            }
            return decimal.MinusOne;
        }

        /// <summary>
        /// Returns true when any undeleted history row belongs to the employee, even if every one
        /// falls outside the period.
        /// </summary>
        private bool CheckHasEnoughLeaveDayForDeduct(string pstrEmployeeId, DateTime pdtpPayRollPeriodDate, DateTime pdtpPayRollPeriodDateTo, ref List<leave_reason> pslrLeaveReasonInfo)
        {
            decimal totalDaysOff = default(decimal);
            // When Is_lock is set, returns false before the reset, so the list keeps its earlier
            // values.
            if (Is_lock) return false;

            GARRERIAFuncs.CReplace_DC(ref totalDaysOff);
            bool employeeFound = false;
            foreach (leave_reason leaveReason in pslrLeaveReasonInfo)
            {
                leaveReason.Leave_Num_Day = 0m;
            }
            foreach (DataRow historyRow in base.DataSet.Tables["HRM_LEAVE_DAYS_HISTORY_PD"].Rows)
            {
                if (historyRow.RowState != DataRowState.Deleted)
                {
                    if (StringHelper.IsSame(historyRow["EMPLOYEE_ID"].ToString(), pstrEmployeeId))
                    {
                        employeeFound = true;
                        // Both bounds are inclusive: a DAY_OFF equal to either date is counted.
                        if (Convert.ToDateTime(historyRow["DAY_OFF"]).CompareTo(pdtpPayRollPeriodDate) < 0 || Convert.ToDateTime(historyRow["DAY_OFF"]).CompareTo(pdtpPayRollPeriodDateTo) > 0)
                        {
                            continue;
                        }
                        using (List<leave_reason>.Enumerator reasonEnumerator = pslrLeaveReasonInfo.GetEnumerator())
                        {
                            while (reasonEnumerator.MoveNext())
                            {
                                leave_reason leaveReason = reasonEnumerator.Current;
                                if (StringHelper.IsSame(leaveReason.Leave_ID, historyRow["LEAVE_ID"].ToString()))
                                {
                                    leaveReason.Leave_Num_Day = leaveReason.Leave_Num_Day + Convert.ToDecimal(historyRow["DAY_OFF_CONSIDER"]);
                                    // Only the first entry with a matching Leave_ID gets the days,
                                    // so a later duplicate ID stays at 0.
                                    break;
                                }
                            }
                        }
                        totalDaysOff = totalDaysOff + Convert.ToDecimal(historyRow["DAY_OFF_CONSIDER"]);
                        continue;
                    }
                    if (employeeFound)
                    {
                        break;
                    }
                }
            }
            return employeeFound;
        }
        #endregion
    }
}
