/*
 * Gathers the offer-letter job transactions a given employee can see, and builds a new draft
 * transaction row from an existing one. GetManager reads the employee's current transactions and
 * asks Job_Tran_Config.GetChecker for the checker and finisher of each. It writes those ids and
 * names back onto the rows in memory. It then runs three IN-list queries over DIRECT_MANAGER,
 * using BuildInList to turn comma-separated id strings into bound parameters. It returns those
 * results, plus a copy of the transaction table, in one DataSet. SycnDraft works on the instance's
 * own loaded table and returns the row it adds.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Utilities;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : ObjectBase
    {
        /// <summary>
        /// The returned DataSet holds the OFFER_LETTER, OFFER_LETTER_APPROVED, OFFER_LETTER_DRAFT
        /// and TRANSACTION tables. job_tran_id is passed unchanged to GetChecker for every row and
        /// is not used in any query here.
        /// </summary>
        public static DataSet GetManager(GARRERIAMain ftsmain, string job_tran_id, string employee_id)
        {
            DataSet ds = new DataSet();
            // After the loop, job holds the result of the last GetChecker call. If no row is
            // processed it stays a new Job_item, and its fields still feed the IN lists below.
            Job_item job = new Job_item();
            // Only rows dated today or earlier and not flagged deleted are read, and both values
            // are bound as parameters.
            string str = "SELECT * FROM JOB_TRANSACTION WHERE EMPLOYEE_ID = " + ftsmain.BuildParameterName("employee_id") +
                         " AND TRAN_DATE <= " + ftsmain.BuildParameterName("today") + " AND IS_DELETED = 0";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(str);
            ftsmain.DbMain.AddInParameter(cmd, "employee_id", System.Data.DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(cmd, "today", System.Data.DbType.DateTime, DateTime.Today);
            DataTable trans_table = ftsmain.DbMain.LoadDataTable(cmd, "TRANSACTION");
            foreach (DataRow job_tran in trans_table.Rows)
            {
                if (job_tran.RowState!=DataRowState.Deleted)
                {
                    // STATUS_CODE is cast directly to int, so the column must hold a non-null
                    // integer.
                    job =Job_Tran_Config.GetChecker(ftsmain, employee_id, job_tran_id, (int)job_tran["STATUS_CODE"], "");
                    // Null checker fields become empty strings, so the row columns and the string
                    // joins below never receive null.
                    if (string.IsNullOrEmpty(job.Employee_Id_Check))
                    {
                        job.Employee_Id_Check = string.Empty;
                    }
                    if (string.IsNullOrEmpty(job.Employee_Id_Finish))
                    {
                        job.Employee_Id_Finish = string.Empty;
                    }
                    if (string.IsNullOrEmpty(job.List_Employee_Id_Check))
                    {
                        job.List_Employee_Id_Check = string.Empty;
                    }
                    if (string.IsNullOrEmpty(job.List_Employee_Id_Approved))
                    {
                        job.List_Employee_Id_Approved = string.Empty;
                    }
                    // These assignments change only the in-memory rows and nothing here saves
                    // them, but the edited values travel in the TRANSACTION table copied into the
                    // result.
                    job_tran["LAST_UPDATE"] = DateTime.Now;
                    job_tran["LAST_UPDATE_DATE"] = DateTime.Today;
                    job_tran["EMPLOYEE_ID_CHECK"] = job.Employee_Id_Check;
                    job_tran["EMPLOYEE_ID_FINISH"] = job.Employee_Id_Finish;
                    // Each name column holds the id, an apostrophe and the looked-up name: id E01
                    // with name X gives E01'X. An empty id with no matching employee gives just
                    // the apostrophe.
                    job_tran["EMPLOYEE_NAME_CHECK"] = job.Employee_Id_Check + "'" + GetEmployee_Name(ftsmain, job.Employee_Id_Check);
                    job_tran["EMPLOYEE_NAME_FINISH"] = job.Employee_Id_Finish + "'" + GetEmployee_Name(ftsmain, job.Employee_Id_Finish);
                    job_tran["LIST_EMPLOYEE_ID_CHECK"] = job.List_Employee_Id_Check;
                    job_tran["LIST_EMPLOYEE_ID_APPROVED"] = job.List_Employee_Id_Approved;
                    job_tran["IS_CHECK_APPROVAL"] = job.Is_Check_Approval;
                }
 
            }
            // The SELECT ends with an open IN list, and each command below appends its own
            // placeholders and the closing bracket.
            string task = "SELECT JOB_TRANSACTION.*,CANDIDATE.CANDIDATE_NAME,REQUIMENT_RECRUITMENT.REQUIMENT_NAME FROM JOB_TRANSACTION " +
                "INNER JOIN REQUIMENT_RECRUITMENT ON REQUIMENT_RECRUITMENT.REQUIMENT_ID=JOB_TRANSACTION.REQUIMENT_ID INNER JOIN CANDIDATE ON CANDIDATE.CANDIDATE_ID = JOB_TRANSACTION.CANDIDATE_ID " +
                "WHERE JOB_TRANSACTION.IS_DELETED = 0 AND DIRECT_MANAGER IN (";
           
            DbCommand listCmd = ftsmain.DbMain.GetSqlStringCommand(task);
            // Rows whose direct manager is the checker or anyone in the check list go to
            // OFFER_LETTER. BuildInList adds its parameters to listCmd before the text is
            // replaced, so the placeholders and bound values match.
            listCmd.CommandText = task + BuildInList(ftsmain, listCmd, job.Employee_Id_Check + "," + job.List_Employee_Id_Check) + ")";
            ftsmain.DbMain.LoadDataSet(listCmd, ds, "OFFER_LETTER");

            // A fresh command is used each time so parameter names restart at manager_id0 and
            // don't clash with the previous list.
            listCmd = ftsmain.DbMain.GetSqlStringCommand(task);
            listCmd.CommandText = task + BuildInList(ftsmain, listCmd, job.Employee_Id_Finish + "," + job.List_Employee_Id_Approved) + ")";
            ftsmain.DbMain.LoadDataSet(listCmd, ds, "OFFER_LETTER_APPROVED");

            listCmd = ftsmain.DbMain.GetSqlStringCommand(task);
            // The draft list also includes the employee. The trailing comma produces an empty
            // entry that BuildInList skips, and only rows with status DRAFT are kept.
            listCmd.CommandText = task + BuildInList(ftsmain, listCmd, employee_id + "," + job.Employee_Id_Check + "," + job.List_Employee_Id_Check + "," +
                                                  job.Employee_Id_Finish + "," + job.List_Employee_Id_Approved + ",") + ") AND JOB_TRAN_STATUS = 'DRAFT'";
            ftsmain.DbMain.LoadDataSet(listCmd, ds, "OFFER_LETTER_DRAFT");
            // A copy is added because a DataTable can belong to only one DataSet at a time.
            ds.Tables.Add(trans_table.Copy());
            return ds;
        }

        /// <summary>
        /// Binds each id in a comma-separated string as a parameter on cmd and returns the
        /// placeholders joined by commas. Items are trimmed, blanks are dropped and duplicates are
        /// kept: " E1, ,E2,E1" binds manager_id0=E1, manager_id1=E2 and manager_id2=E1, then
        /// returns three placeholders. Names are numbered from names.Count, so cmd must not already
        /// hold manager_id parameters.
        /// </summary>
        private static string BuildInList(GARRERIAMain ftsmain, DbCommand cmd, string values)
        {
            List<string> names = new List<string>();
            foreach (string rawId in (values ?? string.Empty).Split(','))
            {
                string item = rawId.Trim();
                if (item.Length == 0)
                {
                    continue;
                }
                string name = "manager_id" + names.Count;
                ftsmain.DbMain.AddInParameter(cmd, name, System.Data.DbType.String, item);
                names.Add(ftsmain.BuildParameterName(name));
            }
            // With no usable ids, a single empty-string parameter is bound so the IN list is never
            // empty; it matches only a DIRECT_MANAGER equal to the empty string.
            if (names.Count == 0)
            {
                ftsmain.DbMain.AddInParameter(cmd, "manager_id0", System.Data.DbType.String, string.Empty);
                names.Add(ftsmain.BuildParameterName("manager_id0"));
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// Returns the EMPLOYEE_NAME of the first matching row, or an empty string when no employee
        /// has that id.
        /// </summary>
        public static string GetEmployee_Name(GARRERIAMain ftsmain, string employee_id)
        {
            string str = string.Format("SELECT EMPLOYEE_NAME FROM EMPLOYEE WHERE EMPLOYEE_ID = {0}",
                                      ftsmain.BuildParameterName("employee_id"));
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(str);
            ftsmain.DbMain.AddInParameter(cmd, "employee_id", System.Data.DbType.String, employee_id);
            DataTable emp = ftsmain.DbMain.LoadDataTable(cmd, "EMPLOYEE");
            if (emp.Rows.Count > 0)
            {
                return emp.Rows[0]["EMPLOYEE_NAME"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Loads this instance's data for the row's TRAN_NO and CANDIDATE_ID, adds a new row,
        /// copies the linking and routing fields into it and returns it. The source row must have
        /// the TRAN_NO, CANDIDATE_ID, EMPLOYEE_ID_CHECK and EMPLOYEE_ID_FINISH columns. The
        /// optional columns below are copied only when the needed columns are present.
        /// </summary>
        public DataRow SycnDraft(DataRow row, string comment = "", string list = "")
        {
            DataRow newRow = null;
            LoadByListFrKeyReference(row["TRAN_NO"].ToString(), row["CANDIDATE_ID"].ToString());
            newRow = AddNew();
            newRow["TRAN_NO"] = row["TRAN_NO"];
            // LINK_TRAN_NO points back to the source transaction number.
            newRow["LINK_TRAN_NO"] = row["TRAN_NO"];
            newRow["CANDIDATE_ID"] = row["CANDIDATE_ID"];

            // REQUIMENT_ID is preferred, and FR_REQUIMENT_ID is the fallback when the source table
            // lacks it. If neither column exists, this method does not set the value.
            if (row.Table.Columns.Contains("REQUIMENT_ID"))
            {
                newRow["REQUIMENT_ID"] = row["REQUIMENT_ID"];
            }
            else if (row.Table.Columns.Contains("FR_REQUIMENT_ID"))
            {
                newRow["REQUIMENT_ID"] = row["FR_REQUIMENT_ID"];
            }
            newRow["JOB_TRAN_TYPE"] = Job_Tran_Status.CHECK;

            newRow["JOB_TRAN_STATUS"] = Job_Tran_Status.DRAFT;
            newRow["EMPLOYEE_ID_INITAL"] = this.GARRERIAMain.UserInfo.EmployeeId;

            newRow["EMPLOYEE_ID_CHECK"] = row["EMPLOYEE_ID_CHECK"];
            newRow["EMPLOYEE_ID_FINISH"] = row["EMPLOYEE_ID_FINISH"];

            newRow["COMMENT"] = comment;

            newRow["IS_CHECK_APPROVAL"] = Job_Tran_Config.IsCheckApproval;
            // list overwrites LIST_EMPLOYEE_ID_CHECK, so the default empty string leaves it blank.
            newRow["LIST_EMPLOYEE_ID_CHECK"] = list;

            // DIRECT_MANAGER is set to FR_REQUIMENT_ID only when the source has both requirement
            // columns and their text values are equal; otherwise it is left as it was.
            if (newRow.Table.Columns.Contains("DIRECT_MANAGER"))
            {
                if (row.Table.Columns.Contains("REQUIMENT_ID"))
                {
                    if (row.Table.Columns.Contains("FR_REQUIMENT_ID"))
                    {
                        if (row["REQUIMENT_ID"].ToString() == row["FR_REQUIMENT_ID"].ToString())
                        {
                            newRow["DIRECT_MANAGER"] = row["FR_REQUIMENT_ID"];
                        }
                    }
                }
            }
            if (row.Table.Columns.Contains("DEPARTMENT_ID"))
            {
                if (newRow.Table.Columns.Contains("DEPARTMENT_ID"))
                {
                    newRow["DEPARTMENT_ID"] = row["DEPARTMENT_ID"];
                }
            }
            if (row.Table.Columns.Contains("JOB_ID"))
            {
                if (newRow.Table.Columns.Contains("JOB_ID"))
                {
                    newRow["JOB_ID"] = row["JOB_ID"];
                }
            }
            if (row.Table.Columns.Contains("DIVISION_ID"))
            {
                if (newRow.Table.Columns.Contains("DIVISION_ID"))
                {
                    // Any exception from assigning DIVISION_ID is caught and ignored, so the new
                    // row keeps whatever DIVISION_ID it already had.
                    try
                    {
                        newRow["DIVISION_ID"] = row["DIVISION_ID"];
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            if (newRow.Table.Columns.Contains("WAGE"))
            {
                if (row.Table.Columns.Contains("WAGE"))
                {
                    // WAGE is copied only when it is neither DBNull nor empty text.
                    if (row["WAGE"] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row["WAGE"].ToString()))
                        {
                            newRow["WAGE"] = row["WAGE"];
                        }
                    }
                }
            }
            // Every row in the instance's DataTable is set to type CHECK, not just the new one.
            foreach (DataRow item in this.DataTable.Rows)
            {
                item["JOB_TRAN_TYPE"] = Job_Tran_Status.CHECK;
            }


            return newRow;
        }
    }
}
