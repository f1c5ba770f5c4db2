/*
 * Synchronises the salary-evaluation DataTable with the employees that a view returns for the
 * current filters. A SQL query is built from the employee date filter, the organisation filter and
 * an optional condition, then loaded into the "dt" table of DataSet. Each loaded row either
 * refreshes the matching DataTable row, found by a four-part key, or produces a new row through
 * AddNew. A last pass deletes every DataTable row whose Employee_ID the query did not return.
 * Nothing happens when Is_lock is set, and exceptions go to the exception manager instead of being
 * thrown.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.HRMBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N : ObjectBase
    {
        /// <summary>
        /// list_em_error is set to empty at entry and no later line writes it, so callers always
        /// receive an empty string.
        /// </summary>
        public void CreateTimeSheet_TP(out string list_em_error)
        {
            list_em_error = string.Empty;
            try
            {
                // A locked record set is left untouched, and returning here skips both the merge
                // and the deletion pass.
                if (this.Is_lock) return;
                string tsql = string.Empty;
                DbCommand cmd = null;
                // When c7cce5f38e3c7a5dcedaf7de1c7c4083d is true the method does nothing.
                if (!c7cce5f38e3c7a5dcedaf7de1c7c4083d)
                {
                    if (cb8d368a79b7aad7e47559a9683fcd4d0.CompareTo(c8243badc6a5905726e2f04ab7b07a33a) < 183400)
                    {
                        // Without a DataTable there is nothing to merge into, so the query is not
                        // run.
                        if (DataTable != null)
                        {
                            // The date filter's TK_ngay and TL_ngay placeholders both become
                            // getdate(), so those parts compare against the server's current date,
                            // while tu_ngay and den_ngay stay parameters bound below.
                            tsql = "Select * From vHRM_Employee_All_Organizations Where " +
                             _strDateFilterEm.Replace("TK_ngay", "getdate()").Replace("TL_ngay", "getdate()");
                            tsql = tsql + this.GetOrganizationFilter().Replace("Re_Orl_Reg_ID", "s1.Re_Orl_Reg_ID");
                            // Condittion is appended only when it has non-blank text, with its
                            // column names given the same s1 prefix as the organisation filter.
                            if (this.Condittion.Trim().Length > 0)
                            {
                                tsql = tsql + this.Condittion.Replace("Employee_ID", "s1.Employee_ID").Replace("Re_Orl_Reg_ID", "s1.Re_Orl_Reg_ID");
                            }
                            tsql = tsql + " Order by Employee_ID";
                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(tsql);
                            // The period bounds and the default employee status are passed as
                            // parameters rather than written into the query text.
                            GARRERIAMain.DbMain.AddInParameter(cmd, "tu_ngay", DbType.DateTime, this.cb8d368a79b7aad7e47559a9683fcd4d0);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "den_ngay", DbType.DateTime, this.c8243badc6a5905726e2f04ab7b07a33a);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Status", DbType.AnsiStringFixedLength, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                            // Clearing the reused "dt" table keeps LoadDataSet from adding the new
                            // rows to those of an earlier call.
                            if (DataSet.Tables.IndexOf("dt") > 0)
                            {
                                DataSet.Tables["dt"].Clear();
                            }
                            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "dt");
                            DataTable dtab = DataSet.Tables["dt"];
                            // Keying "dt" on Employee_ID lets the deletion pass use Rows.Find. If
                            // the result holds a duplicate Employee_ID, this assignment throws,
                            // control reaches the catch block and no rows are merged.
                            dtab.PrimaryKey = new DataColumn[] { DataSet.Tables["dt"].Columns["Employee_ID"] };
                            DataRow r = null;
                            foreach (DataRow dr in DataSet.Tables["dt"].Rows)
                            {
                                // Order matters: DataTable's primary key must be these four
                                // columns in this order, Employee_ID followed by the three period
                                // fields, or Find throws.
                                object[] keyValues = new object[]
                                {
                                    dr["Employee_ID"],
                                    c70d6f5559b639748edaab1992ccf65d2,
                                    cb8d368a79b7aad7e47559a9683fcd4d0,
                                    c8243badc6a5905726e2f04ab7b07a33a
                                };
                                r = this.DataTable.Rows.Find(keyValues);
                                if (r != null)
                                {
                                    // An existing row keeps its key values and only has these
                                    // twenty-one columns refreshed from the query.
                                    r["Total_Salary_Value"] = dr["Total_Salary_Value"];
                                    r["Total_Salary_Not_Insurance"] = dr["Total_Salary_Not_Insurance"];
                                    r["Total_KH_Entertainment"] = dr["Total_KH_Entertainment"];
                                    r["Total_KH_Entertainment1"] = dr["Total_KH_Entertainment1"];
                                    r["Total_Overtime"] = dr["Total_Overtime"];
                                    r["Total_Overtime1"] = dr["Total_Overtime1"];
                                    r["Is_Probationary"] = dr["Is_Probationary"];
                                    r["Work_At_Mission"] = dr["Work_At_Mission"];
                                    r["WORK_TIME_DISH"] = dr["WORK_TIME_DISH"];
                                    r["Department_Code"] = dr["Department_Code"];
                                    r["Department_Name"] = dr["Department_Name"];
                                    r["Re_Orl_Reg_ID"] = dr["Re_Orl_Reg_ID"];
                                    r["POSITION_TITLE"] = dr["POSITION_TITLE"];
                                    r["Basic_Salary_Value"] = dr["Basic_Salary_Value"];
                                    r["Employee_Status"] = dr["Employee_Status"];
                                    r["Pr_Grade_Salary_ID"] = dr["Pr_Grade_Salary_ID"];
                                    r["Pr_Grade_Salary_Name"] = dr["Pr_Grade_Salary_Name"];
                                    r["Is_Lock"] = dr["Is_Lock"];
                                    r["Basic_Salary_Insurance"] = dr["Basic_Salary_Insurance"];
                                    r["job_code"] = dr["job_code"];
                                    r["Real_Income"] = dr["Real_Income"];
                                }
                                else
                                {
                                    // An employee without a matching row gets a new row filled
                                    // with the same columns. EndEdit commits that edit before the
                                    // next employee is handled.
                                    DataRow newRow = AddNew();
                                    object employeeId = dr["Employee_ID"];
                                    newRow["Employee_ID"] = employeeId;
                                    newRow["Total_Salary_Value"] = dr["Total_Salary_Value"];
                                    newRow["Total_Salary_Not_Insurance"] = dr["Total_Salary_Not_Insurance"];
                                    newRow["Total_KH_Entertainment"] = dr["Total_KH_Entertainment"];
                                    newRow["Total_KH_Entertainment1"] = dr["Total_KH_Entertainment1"];
                                    newRow["Total_Overtime"] = dr["Total_Overtime"];
                                    newRow["Total_Overtime1"] = dr["Total_Overtime1"];
                                    newRow["Is_Probationary"] = dr["Is_Probationary"];
                                    newRow["Work_At_Mission"] = dr["Work_At_Mission"];
                                    newRow["WORK_TIME_DISH"] = dr["WORK_TIME_DISH"];
                                    newRow["Department_Code"] = dr["Department_Code"];
                                    newRow["Department_Name"] = dr["Department_Name"];
                                    newRow["Re_Orl_Reg_ID"] = dr["Re_Orl_Reg_ID"];
                                    newRow["POSITION_TITLE"] = dr["POSITION_TITLE"];
                                    newRow["Basic_Salary_Value"] = dr["Basic_Salary_Value"];
                                    newRow["Basic_Salary_Insurance"] = dr["Basic_Salary_Insurance"];
                                    newRow["Employee_Status"] = dr["Employee_Status"];
                                    newRow["Pr_Grade_Salary_ID"] = dr["Pr_Grade_Salary_ID"];
                                    newRow["Pr_Grade_Salary_Name"] = dr["Pr_Grade_Salary_Name"];
                                    newRow["Is_Lock"] = dr["Is_Lock"];
                                    newRow["job_code"] = dr["job_code"];
                                    newRow["Real_Income"] = dr["Real_Income"];
                                    newRow.EndEdit();
                                }
                            }
                            // Select() returns an array snapshot of the current rows, so deleting
                            // inside the loop does not alter the collection being enumerated, and
                            // rows already marked deleted are not included.
                            foreach (DataRow dr in DataTable.Select())
                            {
                                // Example: if DataTable holds employees 5, 7 and 9 and the query
                                // returns 5 and 9, row 7 is deleted, while rows 5 and 9 keep their
                                // refreshed values.
                                r = DataSet.Tables["dt"].Rows.Find(new object[] { dr["Employee_ID"] });
                                if (r == null)
                                    dr.Delete();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported and not rethrown, so the caller sees a normal return.
                // Rows merged before the failure stay changed.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
