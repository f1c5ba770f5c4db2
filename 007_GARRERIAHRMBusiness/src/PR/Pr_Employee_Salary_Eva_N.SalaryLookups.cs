/*
 * Reads payroll lookup data for the partial class, mostly from tables already loaded into the
 * shared DataSet. CheckList_Is_Paid_Ins is the only member here that touches the database: it
 * refills a temporary table. The private helpers scan in-memory tables by EMPLOYEE_ID and skip
 * deleted rows. Several of them stop as soon as an employee's run of rows ends, so they rely on
 * each table keeping rows of one employee next to each other. SumLeaveTime fills the caller's
 * leave_reason list in place instead of returning totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.SI;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N : ObjectBase
    {
        /// <summary>
        /// Returns false when the object is locked or when any exception is thrown, and true after
        /// the temporary table has been reloaded and scanned.
        /// </summary>
        public Boolean CheckList_Is_Paid_Ins()
        {
            try
            {
                if (Is_lock == true)
                {
                    return false;
                }

                // Builds the query by joining fixed SQL fragments with provider-specific parameter
                // names, in the order the four parameters are added below. The same connecting
                // fragment is used in slots 4 and 6.
                String[] sql = new String[9];
                sql[0] = PrConst.SQL_PAID_INS_1;
                sql[1] = GARRERIAMain.BuildParameterName(PrConst.EMP_ID);
                sql[2] = PrConst.SQL_PAID_INS_2;
                sql[3] = GARRERIAMain.BuildParameterName(PrConst.TRANTYPE);
                sql[4] = PrConst.SQL_PAID_INS_3;
                sql[5] = GARRERIAMain.BuildParameterName(PrConst.JOB_GRADE);
                sql[6] = PrConst.SQL_PAID_INS_3;
                sql[7] = GARRERIAMain.BuildParameterName(PrConst.SENIORITY);
                sql[8] = PrConst.SQL_PAID_INS_4;

                String sql_final = String.Concat(sql);

                // The three INCREASE, ADJ_INCREASE and ADJ_REDUCTION transaction types are bound
                // as string parameters, alongside the field c8243badc6a5905726e2f04ab7b07a33a.
                DbCommand dc = GARRERIAMain.DbMain.GetSqlStringCommand(sql_final);

                GARRERIAMain.DbMain.AddInParameter(
                    dc,
                    PrConst.EMP_ID,
                    DbType.DateTime,
                    c8243badc6a5905726e2f04ab7b07a33a);

                GARRERIAMain.DbMain.AddInParameter(
                    dc,
                    PrConst.TRANTYPE,
                    DbType.String, Si_Tran_Type.INCREASE);

                GARRERIAMain.DbMain.AddInParameter(
                    dc,
                    PrConst.JOB_GRADE,
                    DbType.String,
                    Si_Tran_Type.ADJ_INCREASE);

                GARRERIAMain.DbMain.AddInParameter(
                    dc,
                    PrConst.SENIORITY,
                    DbType.String, Si_Tran_Type.ADJ_REDUCTION);

                // Clearing first keeps rows from an earlier call from mixing with the new result,
                // because LoadDataSet adds rows into the named table.
                if (DataSet.Tables[PrConst.TMP_TABLE] != null)
                {
                    DataSet.Tables[PrConst.TMP_TABLE].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dc, DataSet, PrConst.TMP_TABLE);

                if (DataSet.Tables[PrConst.TMP_TABLE].Rows.Count > 0)
                {
                    // For each live row of the main table, the inner scan stops at the first
                    // temporary row with the same EMPLOYEE_ID.
                    foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            foreach (DataRow dr1 in DataSet.Tables[PrConst.TMP_TABLE].Rows)
                            {
                                if (dr1.RowState != DataRowState.Deleted
                                    &&
                                    dr1["EMPLOYEE_ID"].ToString() == dr["EMPLOYEE_ID"].ToString())
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Finds where a salary period ends: the day before the first later FROMDATE for the same
        /// employee, in table order. For example, a later FROMDATE of the 15th gives the 14th. If
        /// no later row exists, it returns the field c8243badc6a5905726e2f04ab7b07a33a.
        /// </summary>
        private DateTime GetSalaryEndDate
            (string emp_id, DateTime fromdate)
        {
            DateTime result =
                c8243badc6a5905726e2f04ab7b07a33a;

            bool isFound = false;

            foreach (DataRow dr in DataSet.Tables[PrConst.PR_EMP_SAL].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {   
                    if (emp_id == dr["EMPLOYEE_ID"].ToString())
                    {
                        isFound = true;
                        DateTime pr_sal_frm_date =

                            Convert.ToDateTime
                            (
                                dr
                                [
                                "FROMDATE"
                                ]
                            );

                        // Rows starting on or before fromdate belong to the current or earlier
                        // periods, so they are skipped.
                        if (pr_sal_frm_date.CompareTo(fromdate) <= 0)
                        {
                            continue;
                        }
                        else{
                            pr_sal_frm_date = 

                                Convert.ToDateTime
                                (
                                    dr
                                    [
                                    "FROMDATE"
                                    ]
                                );
                            
                            result =  
                                pr_sal_frm_date
                                
                                .AddDays(-1);
                            break;
                        }
                    }
                    else
                    {
                        // Once this employee's rows have been seen, a row for another employee
                        // ends the search. Rows of one employee must be contiguous, or later
                        // matches are missed.
                        if (isFound)
                            break;
                        else continue;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first live row of this employee, in table order, whose FROMDATE is on or
        /// before fromdate. It gives the latest effective detail only if that employee's rows are
        /// ordered newest first. It returns null when nothing matches or when the employee's block
        /// ends.
        /// </summary>
        private DataRow GetSalaryDetailRow(string emp_id, DateTime fromdate)
        {
            bool isFound = false;

            foreach (DataRow dr in DataSet.Tables[PrConst.EMP_SALARY_DETAIL].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {

                    if (emp_id == dr["EMPLOYEE_ID"].ToString())
                    {
                        isFound = true;
                        if (Convert.ToDateTime(dr["FROMDATE"]).CompareTo(fromdate) <= 0)
                            return dr;
                    }
                    else if (isFound)
                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Works like GetSalaryDetailRow but compares SENIORITY_DATE, so the table order decides
        /// which qualifying seniority row wins.
        /// </summary>
        private DataRow GetSeniorityRow(string emp_id, DateTime fromdate)
        {
            bool isFound = false;

            foreach (DataRow dr in DataSet.Tables[PrConst.EMP_SENIORITY].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {

                    if (emp_id == dr["EMPLOYEE_ID"].ToString())
                    {
                        isFound = true;
                        if (Convert.ToDateTime(dr["SENIORITY_DATE"]).CompareTo(fromdate) <= 0)
                            return dr;
                    }
                    else if (isFound)
                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Takes the first live row for the employee. The value -1 tells the caller that no row
        /// exists.
        /// </summary>
        private int GetOtOccPerMonth(string emp_id)
        {
            foreach (DataRow dr in DataSet.Tables[PrConst.EMP_OT_OCCURRENCE].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {

                    if (emp_id == dr["EMPLOYEE_ID"].ToString())
                    {
                        return Convert.ToInt32(dr["OT_OCC_PER_MONTH"]);
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns decimal.MinusOne (-1) when the employee has no live row, mirroring
        /// GetOtOccPerMonth.
        /// </summary>
        private decimal GetOtMaxMoney(string emp_id)
        {
            foreach (DataRow dr in DataSet.Tables[PrConst.EMP_OT_MAX].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {

                    if (emp_id == dr["EMPLOYEE_ID"].ToString())
                    {
                        return Convert.ToDecimal(dr["OT_MAX_MONEY"]);
                    }
                }
            }

            return decimal.MinusOne;
        }

        /// <summary>
        /// Totals LEAVE_TIME per LEAVE_ID for one employee over the inclusive range fromdate to
        /// todate, writing into the list items. It returns whether any row for the employee was
        /// seen, even if all of them fall outside the range.
        /// </summary>
        private bool SumLeaveTime
            (string emp_id, DateTime fromdate, DateTime todate, ref List<leave_reason> hh)
        {
            decimal time_mon = 0;
            // A locked object returns false before the reset below, so the list keeps whatever
            // values it already held.
            if (Is_lock == true)
            {
                return false;
            }

            bool isFound = false;

            // Zeroing first makes each call a fresh total rather than adding onto an earlier
            // call's sums.
            foreach (leave_reason l in hh)
            {
                l.Leave_Num_Day = 0;
            }

            foreach (DataRow dr in DataSet.Tables[PrConst.EMP_LEAVE].Rows)
            {
                if (dr.RowState != DataRowState.Deleted
                    && dr["EMPLOYEE_ID"].ToString() == emp_id)
                {
                    isFound = true;
                    if (Convert.ToDateTime(dr["REQUEST_DATE"]).CompareTo(fromdate) < 0
                         ||
                        Convert.ToDateTime(dr["REQUEST_DATE"]).CompareTo(todate) > 0)
                        continue;

                    // Only the first list item with a matching Leave_ID is credited. For example,
                    // rows of 0.5 and 1 for one ID give Leave_Num_Day = 1.5, and a row whose ID is
                    // not in the list adds nothing.
                    foreach (leave_reason l in hh)
                    {
                        if (l.Leave_ID == dr["LEAVE_ID"].ToString())
                        {
                            l.Leave_Num_Day =
                                l.Leave_Num_Day + Convert.ToDecimal(dr["LEAVE_TIME"]);

                            break;
                        }
                    }

                    time_mon = time_mon + Convert.ToDecimal(dr["LEAVE_TIME"]);
                    continue;
                }

                // After the employee's rows start, the first row that fails the check above ends
                // the scan with true. That row may be another employee's or a deleted one.
                if (isFound)
                    return true;
            }

            return isFound;
        }
    }
}
