/*
 * Builds new job-transaction rows from a source DataRow and updates the status of matching rows
 * already in this object's DataTable. SycnDraft writes a draft step into another Job_Transaction
 * passed in, while SycnCheck loads and appends a check step on this instance. Both first resolve
 * FR_KEY and JOB_TRAN_ID from the parameters or the source row, then copy employee, organisation,
 * position, date and application fields only where the columns exist. They then mark earlier rows
 * for the same key pair. Each returns the newly added row.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Returns the row added to transfer, with JOB_TRAN_STATUS CHECK and REQUEST_STATUS DRAFT;
        /// row must have FR_KEY and JOB_TRAN_ID columns whenever the matching parameter is empty.
        /// </summary>
        public DataRow SycnDraft(Job_Transaction transfer,DataRow row, string comment="", string list = "", string fr_key = "", string job_tran_id = "")
        {
            DataRow rowTrans = null;

            // An empty or null parameter falls back to the source row, so a caller can override
            // either key without changing row.
            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row["FR_KEY"].ToString();
            }

            if (string.IsNullOrEmpty(job_tran_id))
            {
                job_tran_id = row["JOB_TRAN_ID"].ToString();
            }
            

            // The new row goes into transfer's table, while the status update at the end walks
            // this instance's table; the two differ unless transfer is this.
            rowTrans = transfer.AddNew();

            // If fr_key cannot be stored in JOB_OFFER_ID, for example when that column is typed as
            // Guid and the text does not parse, a fresh Guid is used, while FR_KEY below still
            // gets the raw key.
            try
            {
                rowTrans["JOB_OFFER_ID"] = fr_key;
            }
            catch(Exception ex)
            {
                rowTrans["JOB_OFFER_ID"] = Guid.NewGuid();
            }
            
            rowTrans["FR_KEY"] = fr_key;
            // EMPLOYEE_ID wins over CANDIDATE_ID when the source has both; if it has neither,
            // EMPLOYEE_ID and ASSIGNER are left unset.
            if (row.Table.Columns.Contains("EMPLOYEE_ID"))
            {
                rowTrans["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
            }
            else if(row.Table.Columns.Contains("CANDIDATE_ID"))
            {
                rowTrans["EMPLOYEE_ID"] = row["CANDIDATE_ID"];
            }
            rowTrans["JOB_TRAN_ID"] = job_tran_id;
            rowTrans["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECK;
            rowTrans["REQUEST_STATUS"] = Job_Tran_Status.DRAFT;
            rowTrans["CREATED_BY"] = GARRERIAMain.UserInfo.EmployeeId;
            if (row.Table.Columns.Contains("EMPLOYEE_ID"))
            {
                rowTrans["ASSIGNER"] = row["EMPLOYEE_ID"];
            }
            else if (row.Table.Columns.Contains("CANDIDATE_ID"))
            {
                rowTrans["ASSIGNER"] = row["CANDIDATE_ID"];
            }
            if (row.Table.Columns.Contains("EFF_DATE"))
            {
                rowTrans["EFF_DATE"] = row["EFF_DATE"];
            }
            rowTrans["COMMENT"] = comment;
            rowTrans["LIST_TO"] = list;
            // DataColumnCollection name lookups fall back to a case-insensitive match, so
            // "Assigner" can resolve to the ASSIGNER column set above. It is overwritten only when
            // SameString reports the source's two IDs as matching.
            if (rowTrans.Table.Columns.Contains("Assigner"))
            {
                if (row.Table.Columns.Contains("EMPLOYEE_ID"))
                {
                    if (row.Table.Columns.Contains("CANDIDATE_ID"))
                    {
                        if (GARRERIA.Base.Utilities.Functions.SameString(row["EMPLOYEE_ID"].ToString(), row["CANDIDATE_ID"].ToString()))
                        {
                            rowTrans["Assigner"] = row["CANDIDATE_ID"];
                        }
                    }
                }
            }
           

            if (row.Table.Columns.Contains("ORG_ID"))
            {
                if (rowTrans.Table.Columns.Contains("ORG_ID"))
                {
                    rowTrans["ORG_ID"] = row["ORG_ID"];
                }
            }

            if (row.Table.Columns.Contains("POS_ID"))
            {
                if (rowTrans.Table.Columns.Contains("POS_ID"))
                {
                    rowTrans["POS_ID"] = row["POS_ID"];
                }
            }

            // REQUEST_DATE is read as an integer and offset by CN.JOB_DRAFT, so a value of 5 gives
            // 5 plus that constant. A DBNull or non-numeric value throws in Convert.ToInt32 and is
            // swallowed, leaving JOIN_DATE unset.
            if (row.Table.Columns.Contains("REQUEST_DATE"))
            {
                if (rowTrans.Table.Columns.Contains("JOIN_DATE"))
                {
                    try
                    {
                        rowTrans["JOIN_DATE"] = Convert.ToInt32(row["REQUEST_DATE"]) + CN.JOB_DRAFT;
                    }
                    catch(Exception ex)
                    {
                    }
                }
            }


            // Copies FAR_APPLICATION only when both tables have the column and the source value is
            // neither DBNull nor empty text, so a blank source never clears the target.
            if (rowTrans.Table.Columns.Contains("FAR_APPLICATION"))
            {
                if (row.Table.Columns.Contains("FAR_APPLICATION"))
                {
                    if (row["FAR_APPLICATION"] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row["FAR_APPLICATION"].ToString()))
                        {
                            rowTrans["FAR_APPLICATION"] = row["FAR_APPLICATION"];
                        }
                    }
                        
                }
                
            }

            // Every existing row in this table with the same FR_KEY and JOB_TRAN_ID, as judged by
            // SameString, is set back to CHECK.
            foreach (DataRow item in this.DataTable.Rows)
            {
                if (GARRERIA.Base.Utilities.Functions.SameString(fr_key, item["FR_KEY"].ToString()))
                {
                    if (GARRERIA.Base.Utilities.Functions.SameString(job_tran_id, item["JOB_TRAN_ID"].ToString()))
                    {
                        item["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECK;
                    }
                }
            }
            return rowTrans;

        }


       
            /// <summary>
            /// Appends a check step to this instance. Unlike SycnDraft it sets REQUEST_STATUS to
            /// CHECK, takes ASSIGNER only from CANDIDATE_ID, sets IS_CHECKER and offsets JOIN_DATE
            /// by CN.JOB_CHECK. It then re-grades existing rows for the key pair.
            /// </summary>
            public DataRow SycnCheck(DataRow row, string comment = "", string list = "", string fr_key = "", string job_tran_id = "")
        {
            DataRow rowTrans = null;

            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row["FR_KEY"].ToString();
            }

            if (string.IsNullOrEmpty(job_tran_id))
            {
                job_tran_id = row["JOB_TRAN_ID"].ToString();
            }

            // Runs before AddNew, so the load comes first and the new row is added after it into
            // the table filtered below.
            this.LoadByListFrKeyReference(fr_key, job_tran_id);

            rowTrans = this.AddNew();
            try
            {
                rowTrans["JOB_OFFER_ID"] = fr_key;
            }
            catch (Exception ex)
            {
                rowTrans["JOB_OFFER_ID"] = Guid.NewGuid();
            }

            rowTrans["FR_KEY"] = fr_key;
            rowTrans["JOB_TRAN_ID"] = job_tran_id;
            if (row.Table.Columns.Contains("EMPLOYEE_ID"))
            {
                rowTrans["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
            }
            else if (row.Table.Columns.Contains("CANDIDATE_ID"))
            {
                rowTrans["EMPLOYEE_ID"] = row["CANDIDATE_ID"];
            }
            rowTrans["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECK;
            rowTrans["REQUEST_STATUS"] = Job_Tran_Status.CHECK;
            rowTrans["CREATED_BY"] = GARRERIAMain.UserInfo.EmployeeId;
            if (row.Table.Columns.Contains("CANDIDATE_ID"))
            {
                rowTrans["ASSIGNER"] = row["CANDIDATE_ID"];
            }
            if (row.Table.Columns.Contains("EFF_DATE"))
            {
                rowTrans["EFF_DATE"] = row["EFF_DATE"];
            }
            rowTrans["COMMENT"] = comment;
            // IS_CHECKER is true whenever the constant CN.JOB_CHECK_REFER is non-zero, whatever
            // the source row holds.
            rowTrans["IS_CHECKER"] = CN.JOB_CHECK_REFER != 0;
            rowTrans["LIST_TO"] = list;
            if (rowTrans.Table.Columns.Contains("Assigner"))
            {
                if (row.Table.Columns.Contains("EMPLOYEE_ID"))
                {
                    if (row.Table.Columns.Contains("CANDIDATE_ID"))
                    {
                        if (GARRERIA.Base.Utilities.Functions.SameString(row["EMPLOYEE_ID"].ToString(), row["CANDIDATE_ID"].ToString()))
                        {
                            rowTrans["Assigner"] = row["CANDIDATE_ID"];
                        }
                    }
                }
            }


            if (row.Table.Columns.Contains("ORG_ID"))
            {
                if (rowTrans.Table.Columns.Contains("ORG_ID"))
                {
                    rowTrans["ORG_ID"] = row["ORG_ID"];
                }
            }

            if (row.Table.Columns.Contains("POS_ID"))
            {
                if (rowTrans.Table.Columns.Contains("POS_ID"))
                {
                    rowTrans["POS_ID"] = row["POS_ID"];
                }
            }

            if (row.Table.Columns.Contains("REQUEST_DATE"))
            {
                if (rowTrans.Table.Columns.Contains("JOIN_DATE"))
                {
                    try
                    {
                        rowTrans["JOIN_DATE"] = Convert.ToInt32(row["REQUEST_DATE"]) + CN.JOB_CHECK;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }


            if (rowTrans.Table.Columns.Contains("FAR_APPLICATION"))
            {
                if (row.Table.Columns.Contains("FAR_APPLICATION"))
                {
                    if (row["FAR_APPLICATION"] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row["FAR_APPLICATION"].ToString()))
                        {
                            rowTrans["FAR_APPLICATION"] = row["FAR_APPLICATION"];
                        }
                    }
                    
                }

            }


            // The constant is the default; a system variable of the same name overrides it when it
            // converts to a boolean. Any conversion exception is swallowed and keeps the constant.
            bool useMultiReference = CN.JOB_USE_MULTIREFRENCE;
            try
            {
                useMultiReference = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("JOB_USE_MULTIREFRENCE"));
            }
            catch(Exception ex)
            {
            }

            // Single quotes are doubled so the keys are literal strings in the filter expression.
            // The match uses the source row's JOB_TRAN_ID rather than the job_tran_id parameter.
            // Rows come back highest STT first.
            DataRow[] rows = this.DataTable.Select(string.Format("FR_KEY = '{0}' and JOB_TRAN_ID = '{1}'", fr_key.Replace("'", "''"), row["JOB_TRAN_ID"].ToString().Replace("'", "''")),"STT desc");
            int i = 0;
            foreach (DataRow item in rows)
            {
                if (GARRERIA.Base.Utilities.Functions.SameString(item["FR_KEY"].ToString().ToLower(), fr_key.ToLower()))
                {
                    if (GARRERIA.Base.Utilities.Functions.SameString(item["JOB_TRAN_ID"].ToString(), row["JOB_TRAN_ID"].ToString()))
                    {
                        // With multi-reference on, the first row returned and any row still in the
                        // Added state get CHECK, and other earlier rows get CHECKED. For three
                        // unchanged rows with STT 3, 2 and 1, row 3 becomes CHECK and rows 2 and 1
                        // become CHECKED. All matching rows also get the new LIST_TO.
                        if (useMultiReference)
                        {
                            if(i == 0)
                            {
                                item["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECK;
                            }else if(item.RowState == DataRowState.Added)
                            {
                                item["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECK;
                            }    
                            else
                            {
                                item["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECKED;
                            }
                            item["LIST_TO"] = list;
                        }
                        else
                        {
                            // Without multi-reference every matching row, old or new, is set to
                            // CHECK and LIST_TO is left as it was.
                            item["JOB_TRAN_STATUS"] = Job_Tran_Status.CHECK;
                        }
                            
                    }
                }
                // The counter advances for every selected row, even one the inner checks skip, so
                // only the first row in sort order can take the i == 0 branch.
                i = i + 1;
            }

            return rowTrans;


        }
    }
}
