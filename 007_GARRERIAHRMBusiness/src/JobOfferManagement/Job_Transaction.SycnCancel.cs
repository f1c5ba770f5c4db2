/*
 * Creates cancel or accept transaction rows derived from an existing job transaction row, then
 * sets a status on related rows already held in a Job_Transaction table. Each method copies the
 * source row's fr_key into both pr_key and fr_key, takes the employee and target from employee_id
 * (or act_tran_id), and stamps the current user's EmployeeId. Optional columns are copied only
 * when the tables involved have them. The two methods that start with LoadByListFrKeyReference do
 * so before AddNew, and their final loop sets the status of every row then in this instance's
 * table.
 */
using System;
using System.Web.Configuration;
using MimeKit;
using System.Net.Mime;
using DevExpress.XtraReports.UI;
using System.Data;
using System.Security.Cryptography;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction
    {

        /// <summary>
        /// Adds the cancel row to the transfer instance's table, but the status update at the end
        /// runs against this instance's own DataTable. The caller must therefore have loaded the
        /// rows to be marked into this instance beforehand.
        /// </summary>
        public DataRow SycnCancel(Job_Transaction transfer, 
            DataRow row, 
            string comment = "", 
            string list = "", 
            string fr_key = "", 
            string job_tran_id = "")
        {
            DataRow newRow =  default;
            // Blank fr_key or job_tran_id arguments fall back to the source row's values. Any
            // explicit argument overrides the row, for both the new row and the Select filter.
            if(string.IsNullOrEmpty(fr_key))
            {
                fr_key = row["fr_key"].ToString();
            }

            if (string.IsNullOrEmpty(job_tran_id))
            {
                job_tran_id = row["job_tran_id"].ToString();
            }

            newRow = transfer.AddNew();
            // Assigning a string to pr_key throws if the column cannot convert it, for example an
            // empty fr_key into a Guid column. Any such exception falls back to a fresh Guid, so
            // the new row always gets some key.
            try
            {
                newRow["pr_key"] = fr_key;
            }
            catch (Exception)
            {
                newRow["pr_key"] = Guid.NewGuid();
            }
            newRow["fr_key"] = fr_key;

            newRow["job_tran_id"] = job_tran_id;

            // employee_id is preferred. act_tran_id is used only when the source table has no
            // employee_id column, and the field stays unset when neither column exists.
            if (row.Table.Columns.Contains("employee_id"))
            {
                newRow["employee_id"] = (row["employee_id"]);
            }
            else if (row.Table.Columns.Contains("act_tran_id"))
            {
                newRow["employee_id"] = (row["act_tran_id"]);
            }

            newRow[Job_Transaction.JOB_TRAN_STATUS] = Job_Tran_Status.CHECKED;
            newRow[Job_Transaction.JOB_TRAN_TYPE] = Job_Tran_Status.CANCEL;
            // The new row records the logged-in user as its author, whatever user produced the
            // source row.
            newRow["userid"] = (object)this.GARRERIAMain.UserInfo.EmployeeId;

            if (row.Table.Columns.Contains("employee_id"))
            {
                newRow["target_id"] = row["employee_id"];
            }
            else if (row.Table.Columns.Contains("act_tran_id"))
            {
                newRow["target_id"] = row["act_tran_id"];
            }

            if (row.Table.Columns.Contains("effective_date"))
            {
                newRow["effective_date"] = row["effective_date"];
            }

            newRow["fr_comment"] = comment;
            newRow["order_checked"] = true;

            newRow["reference_list"] = list;

            // Copied only when both tables have the column and the value is neither DBNull nor an
            // empty string. Otherwise the new row keeps its default.
            if (newRow.Table.Columns.Contains("calendar_trackid"))
            {
                if (row.Table.Columns.Contains("calendar_trackid"))
                {
                    if (row["calendar_trackid"] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row["calendar_trackid"].ToString()))
                        {
                            newRow["calendar_trackid"] = row["calendar_trackid"];
                        }
                    }
                }
            }

            // Set only when both employee_id and act_tran_id exist and their text differs. For
            // example, employee_id "E1" with act_tran_id "E2" stores "E2".
            if (newRow.Table.Columns.Contains("log_employee_id"))
            {
                if (row.Table.Columns.Contains("employee_id"))
                {
                    if (row.Table.Columns.Contains("act_tran_id"))
                    {
                        if (row["employee_id"].ToString() != row["act_tran_id"].ToString())
                        {
                            newRow["log_employee_id"] = row["act_tran_id"];
                        }
                    }
                }
            }

            if (row.Table.Columns.Contains("int_tran_file"))
            {
                if (newRow.Table.Columns.Contains("int_tran_file"))
                {
                    newRow["int_tran_file"] = row["int_tran_file"];
                }
            }

            if (row.Table.Columns.Contains("branch_id"))
            {
                if (newRow.Table.Columns.Contains("branch_id"))
                {
                    newRow["branch_id"] = row["branch_id"];
                }
            }

            // Advances the month by one: a source value of 3 gives 4. A DBNull or non-numeric
            // value makes Convert.ToInt32 throw, and the empty catch leaves trial_month unset.
            if (row.Table.Columns.Contains("trial_month"))
            {
                if (newRow.Table.Columns.Contains("trial_month"))
                {
                    try
                    {
                        newRow["trial_month"] = Convert.ToInt32(row["trial_month"]) + 1;
                    }
                    catch (Exception) { }
                }
            }

            // Single quotes are doubled so the values stay inside the filter's string literals.
            // For example, fr_key a'b becomes 'a''b'. job_tran_id is matched with LIKE, so any
            // wildcard characters it contains take effect.
            DataRow[]  validRow = DataTable.Select("fr_key = '" + fr_key.Replace("'", "''") + "' AND job_tran_id LIKE '" + job_tran_id.Replace("'", "''") + "'");
           
            for (int i = 0; i < validRow.Length; i++)
            {
                validRow[i][Job_Transaction.JOB_TRAN_STATUS] = Job_Tran_Status.CHECKED;
            }

            return newRow;
        }

        /// <summary>
        /// Unlike SycnCancel, this reads fr_key, job_tran_id, employee_id and effective_extends
        /// without checking that the columns exist. A source row lacking any of them makes the
        /// DataRow indexer throw before a full row is built.
        /// </summary>
        public DataRow SycnCancelInOut(DataRow row, string comment = "", string list = "")
        {
            DataRow newRow = default;
            // The load runs before AddNew, so the closing status loop covers the loaded rows as
            // well as anything else already in the table.
            LoadByListFrKeyReference(row["fr_key"].ToString(), row["job_tran_id"].ToString());

            newRow = this.AddNew();
            // pr_key has no Guid fallback here. If fr_key cannot be stored in pr_key, the
            // exception propagates to the caller.
            newRow["pr_key"] = row["fr_key"];
            newRow["fr_key"] = row["fr_key"];

            newRow["job_tran_id"] = row["job_tran_id"];

            newRow["employee_id"] = row["employee_id"];

            newRow[Job_Transaction.JOB_TRAN_STATUS] = Job_Tran_Status.CHECKED;
            newRow[Job_Transaction.JOB_TRAN_TYPE] = Job_Tran_Status.CANCEL;
            newRow["userid"] = (object)this.GARRERIAMain.UserInfo.EmployeeId;

            newRow["target_id"] = row["employee_id"];

            // The effective date comes from the extension date column, not from effective_date.
            newRow["effective_date"] = row["effective_extends"];

            newRow["fr_comment"] = comment;
            newRow["reference_list"] = list;

            if (newRow.Table.Columns.Contains("log_employee_id"))
            {
                if (row.Table.Columns.Contains("employee_id"))
                {
                    if (row.Table.Columns.Contains("act_tran_id"))
                    {
                        if (row["employee_id"].ToString() != row["act_tran_id"].ToString())
                        {
                            newRow["log_employee_id"] = row["act_tran_id"];
                        }
                    }
                }
            }

            if (row.Table.Columns.Contains("int_tran_file"))
            {
                if (newRow.Table.Columns.Contains("int_tran_file"))
                {
                    newRow["int_tran_file"] = row["int_tran_file"];
                }
            }

            if (row.Table.Columns.Contains("branch_id"))
            {
                if (newRow.Table.Columns.Contains("branch_id"))
                {
                    newRow["branch_id"] = row["branch_id"];
                }
            }

            if (row.Table.Columns.Contains("trial_month"))
            {
                if (newRow.Table.Columns.Contains("trial_month"))
                {
                    try
                    {
                        // This variant advances the month by two: a source value of 3 gives 5.
                        // Conversion failures are swallowed as in the other methods.
                        newRow["trial_month"] = Convert.ToInt32(row["trial_month"]) + 2;
                    }
                    catch (Exception) { }
                }
            }

            if (newRow.Table.Columns.Contains("calendar_trackid"))
            {
                if (row.Table.Columns.Contains("calendar_trackid"))
                {
                    if (row["calendar_trackid"] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row["calendar_trackid"].ToString()))
                        {
                            newRow["calendar_trackid"] = row["calendar_trackid"];
                        }
                    }
                }
            }

            // Every row in the table is marked, not only those matching fr_key, so whatever the
            // table holds at this point decides which rows change.
            foreach (DataRow item in this.DataTable.Rows)
            {
                item[Job_Transaction.JOB_TRAN_STATUS] = Job_Tran_Status.CHECKED;
            }

            return newRow;
        }

        /// <summary>
        /// Builds an accept row in this instance rather than in a separate transfer instance. Only
        /// fr_key can be overridden; job_tran_id always comes from the source row.
        /// </summary>
        public DataRow SycnAccept(DataRow row, string comment = "",string list = "",string fr_key = "")
        {
            DataRow newRow = default;
            if(string.IsNullOrEmpty(fr_key))
            {
                fr_key = row["fr_key"].ToString();
            }
            // Loads the related rows for this fr_key before the new row is added. The closing loop
            // later sets their status.
            LoadByListFrKeyReference(fr_key, row["job_tran_id"].ToString());

            newRow = this.AddNew();
            try
            {
                newRow["pr_key"] = fr_key;
            }
            catch (Exception)
            {
                newRow["pr_key"] = Guid.NewGuid();
            }
            newRow["fr_key"] = fr_key;

            if (row.Table.Columns.Contains("employee_id"))
            {
                newRow["employee_id"] = (row["employee_id"]);
            }
            else if (row.Table.Columns.Contains("act_tran_id"))
            {
                newRow["employee_id"] = (row["act_tran_id"]);
            }

            newRow["job_tran_id"] = row["job_tran_id"];

            // Accept rows use CHECK, not the CHECKED value that the cancel methods write, both on
            // the new row and on the existing rows.
            newRow[Job_Transaction.JOB_TRAN_STATUS] = Job_Tran_Status.CHECK;
            newRow[Job_Transaction.JOB_TRAN_TYPE] = Job_Tran_Status.ACCEPT;
            newRow["userid"] = (object)this.GARRERIAMain.UserInfo.EmployeeId;

            // Both target_id and effective_date are filled only when the source has an
            // effective_date column. Without it, both fields stay at their defaults.
            if (row.Table.Columns.Contains("effective_date"))
            {
                newRow["target_id"] = row["effective_date"];
                newRow["effective_date"] = row["effective_date"];
            }

            newRow["fr_comment"] = comment;
            newRow["reference_list"] = list;

            if (newRow.Table.Columns.Contains("log_employee_id"))
            {
                if (row.Table.Columns.Contains("employee_id"))
                {
                    if (row.Table.Columns.Contains("act_tran_id"))
                    {
                        if (row["employee_id"].ToString() != row["act_tran_id"].ToString())
                        {
                            newRow["log_employee_id"] = row["act_tran_id"];
                        }
                    }
                }
            }

            if (row.Table.Columns.Contains("int_tran_file"))
            {
                if (newRow.Table.Columns.Contains("int_tran_file"))
                {
                    newRow["int_tran_file"] = row["int_tran_file"];
                }
            }

            if (row.Table.Columns.Contains("branch_id"))
            {
                if (newRow.Table.Columns.Contains("branch_id"))
                {
                    newRow["branch_id"] = row["branch_id"];
                }
            }

            if (row.Table.Columns.Contains("trial_month"))
            {
                if (newRow.Table.Columns.Contains("trial_month"))
                {
                    try
                    {
                        newRow["trial_month"] = Convert.ToInt32(row["trial_month"]) + 1;
                    }
                    catch (Exception) { }
                }
            }

            if(newRow.Table.Columns.Contains("calendar_trackid"))
            {
                if(row.Table.Columns.Contains("calendar_trackid"))
                {
                    if (row["calendar_trackid"] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row["calendar_trackid"].ToString()))
                        {
                            newRow["calendar_trackid"] = row["calendar_trackid"];
                        }
                    }
                }
            }


            // Sets CHECK on every row currently in the table, including the rows brought in by
            // LoadByListFrKeyReference.
            foreach (DataRow item in this.DataTable.Rows)
            {
                item[Job_Transaction.JOB_TRAN_STATUS] = Job_Tran_Status.CHECK;
            }

            return newRow;
        }
    }
}
