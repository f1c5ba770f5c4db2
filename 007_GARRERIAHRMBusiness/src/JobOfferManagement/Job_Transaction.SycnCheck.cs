/*
 * Builds check-status transaction rows for a job candidate and marks related transaction rows as
 * checked. SycnCheck adds a row to a supplied Job_Transaction, copying keys and optional fields
 * from the candidate row only where the columns exist, then marks matching rows in this instance's
 * own DataTable. SycnCheckIn works on this instance: it calls LoadByListFrKeyReference with the
 * row's FR_KEY and JOB_TRAN_ID, adds a row itself, reads several candidate columns without
 * checking they exist, and then marks every row of its DataTable. Both stamp the current user's
 * EmployeeId as checker and set STATUS and SYNC_STATUS to Job_Tran_Status.CHECK.
 */
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : ObjectBase
    {

        /// <summary>
        /// Returns the new row added to transfer. The fr_key and job_tran_id arguments replace the
        /// row's own values only when they are non-empty.
        /// </summary>
        public DataRow SycnCheck(Job_Transaction transfer, DataRow row, string comment = "", string list = "", string fr_key = "", string job_tran_id = "")
        {
            DataRow result = DataTool.GetEmptyDataRow();

            // An empty fr_key or job_tran_id falls back to the candidate row, so that row must
            // carry FR_KEY and JOB_TRAN_ID columns when the arguments are omitted. The resolved
            // values are also the ones the matching loop at the end uses.
            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row[HRM_Company_Job_Candidate.FR_KEY].ToString();
            }

            if (string.IsNullOrEmpty(job_tran_id))
            {
                job_tran_id = row[HRM_Company_Job_Candidate.JOB_TRAN_ID].ToString();
            }

            result = transfer.AddNew();

            // If assigning fr_key to KEY throws for any reason, such as a column type that cannot
            // take that string, a fresh Guid from GuidTool becomes the key instead. FR_KEY below
            // still gets the original fr_key.
            try
            {
                result[HRM_Company_Job_Transaction.KEY] = fr_key;
            }
            catch (Exception)
            {
                Guid rv = GuidTool.NewGuid();

                result[HRM_Company_Job_Transaction.KEY] = rv;

            }


            result[HRM_Company_Job_Transaction.FR_KEY] = fr_key;
            result[HRM_Company_Job_Transaction.JOB_TRAN_ID] = job_tran_id;
            // COMPANY_KEY is copied from the candidate when that column exists. Otherwise
            // COMPANY_KEY stays unset.
            if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.COMPANY_KEY))
            {
                result[HRM_Company_Job_Transaction.COMPANY_KEY] = row[HRM_Company_Job_Candidate.COMPANY_KEY];
            }

            result[HRM_Company_Job_Transaction.STATUS] = Job_Tran_Status.CHECK;
            result[HRM_Company_Job_Transaction.SYNC_STATUS] = Job_Tran_Status.CHECK;
            result[HRM_Company_Job_Transaction.CHECKER_KEY] = GARRERIAMain.UserInfo.EmployeeId;
            // WRKER_KEY prefers CANDIDATE_KEY. When that value is empty (DBNull also becomes an
            // empty string through ToString) and RECRUIT_WRKER_KEY is present and non-empty, the
            // recruit key replaces it. For example, CANDIDATE_KEY "" with RECRUIT_WRKER_KEY "R7"
            // gives R7, while both empty leaves the empty candidate value. REFERRAL_WRKER_KEY is
            // read only when the row has no CANDIDATE_KEY column at all.
            if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.CANDIDATE_KEY))
            {

                result[HRM_Company_Job_Transaction.WRKER_KEY] = row[HRM_Company_Job_Candidate.CANDIDATE_KEY];
                if (row[HRM_Company_Job_Candidate.CANDIDATE_KEY].ToString().In(string.Empty))
                {
                    if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.RECRUIT_WRKER_KEY))
                    {
                        if (!row[HRM_Company_Job_Candidate.RECRUIT_WRKER_KEY].ToString().In(string.Empty))
                        {
                            result[HRM_Company_Job_Transaction.WRKER_KEY] = row[HRM_Company_Job_Candidate.RECRUIT_WRKER_KEY];
                        }
                    }
                }               
            }
            else if (row.Table.Columns.Contains(HRM_Company_Job_Transaction.REFERRAL_WRKER_KEY))
            {
                result[HRM_Company_Job_Transaction.WRKER_KEY] = row[HRM_Company_Job_Transaction.REFERRAL_WRKER_KEY];
            }

            // RECRUIT_WRKER_KEY is copied whenever the candidate row has it, whichever key ended
            // up in WRKER_KEY.
            if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.RECRUIT_WRKER_KEY))
            {
                result[HRM_Company_Job_Candidate.RECRUIT_WRKER_KEY] = row[HRM_Company_Job_Candidate.RECRUIT_WRKER_KEY];
            }

            // Comment and check list are stored as passed, so the default arguments write empty
            // strings rather than leaving the columns unset.
            result[HRM_Company_Job_Transaction.COMMENT] = comment;
            result[HRM_Company_Job_Transaction.IS_ACTION] = ClientTool.Tick() != 0;
            result[HRM_Company_Job_Transaction.CHECK_LIST] = list;
            // CANDIDATE_STATE is copied only when both tables have the column and the source value
            // is neither DBNull nor an empty string. Otherwise the new row keeps whatever AddNew
            // gave it.
            if (result.Table.Columns.Contains(HRM_Company_Job_Transaction.CANDIDATE_STATE))
            {
                if (row.Table.Columns.Contains(HRM_Company_Job_Transaction.CANDIDATE_STATE))
                {
                    if (row[HRM_Company_Job_Transaction.CANDIDATE_STATE] != DBNull.Value)
                    {
                        if (!String.IsNullOrEmpty(row[HRM_Company_Job_Transaction.CANDIDATE_STATE].ToString()))
                        {
                            result[HRM_Company_Job_Transaction.CANDIDATE_STATE] = row[HRM_Company_Job_Transaction.CANDIDATE_STATE];
                        }
                    }
                }
            }

            // CANDIDATE_CURRENT_STATE is recorded only when it differs from COMPANY_KEY. This
            // avoids storing a state that merely repeats the company key.
            if (result.Table.Columns.Contains(HRM_Company_Job_Transaction.CANDIDATE_CURRENT_STATE))
            {
                if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.COMPANY_KEY))
                {
                    if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.CANDIDATE_CURRENT_STATE))
                    {
                        // With COMPANY_KEY "C1", a current state of "C1" is skipped and "S2" is
                        // copied.
                        if (!row[HRM_Company_Job_Candidate.COMPANY_KEY].ToString().In(row[HRM_Company_Job_Candidate.CANDIDATE_CURRENT_STATE].ToString()))
                        {
                            result[HRM_Company_Job_Transaction.CANDIDATE_CURRENT_STATE] = row[HRM_Company_Job_Candidate.CANDIDATE_CURRENT_STATE];
                        }
                    }
                }
            }

            // JOB_CODE and JOB_TITLE need the column on both sides. A missing column on either
            // side leaves the field untouched.
            if(row.Table.Columns.Contains(HRM_Company_Job_Candidate.JOB_CODE))
            {
                if(result.Table.Columns.Contains(HRM_Company_Job_Transaction.JOB_CODE))
                {
                    result[HRM_Company_Job_Transaction.JOB_CODE] = row[HRM_Company_Job_Candidate.JOB_CODE];
                }
            }

            if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.JOB_TITLE))
            {
                if (result.Table.Columns.Contains(HRM_Company_Job_Transaction.JOB_TITLE))
                {
                    result[HRM_Company_Job_Transaction.JOB_TITLE] = row[HRM_Company_Job_Candidate.JOB_TITLE];
                }
            }            
            
            // SALARY is the candidate salary converted to Int32 plus ClientTool.Tick(). Any
            // exception, such as from DBNull, a non-numeric string or a value outside Int32 range,
            // is swallowed and SALARY stays unset.
            if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.SALARY))
            {
                if (result.Table.Columns.Contains(HRM_Company_Job_Transaction.SALARY))
                {
                    try
                    {
                        result[HRM_Company_Job_Transaction.SALARY] = Convert.ToInt32(row[HRM_Company_Job_Candidate.SALARY]) + ClientTool.Tick();
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // The loop walks this instance's DataTable, not transfer's. It marks as CHECK each row
            // whose FR_KEY and JOB_TRAN_ID both match the resolved fr_key and job_tran_id; rows
            // matching only one of the two are left alone.
            foreach (DataRow tr in DataTable.Rows)
            {
                if (fr_key.In(tr[HRM_Company_Job_Transaction.FR_KEY].ToString()))
                {
                    if (job_tran_id.In(tr[HRM_Company_Job_Transaction.JOB_TRAN_ID].ToString()))
                    {
                        tr[HRM_Company_Job_Transaction.STATUS] = Job_Tran_Status.CHECK;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike SycnCheck, the new row is added to this instance. FR_KEY, JOB_TRAN_ID,
        /// COMPANY_KEY, CANDIDATE_KEY and CHECK_IN_KEY are read without column checks, so the row
        /// must carry all of them or the DataRow indexer throws.
        /// </summary>
        public DataRow SycnCheckIn(DataRow row, string comment = "", string list = "")
        {
            DataRow result = DataTool.GetEmptyDataRow();

            // LoadByListFrKeyReference runs before AddNew, and the final loop walks the DataTable
            // as it stands after this call.
            LoadByListFrKeyReference(row[HRM_Company_Job_Candidate.FR_KEY].ToString(), row[HRM_Company_Job_Candidate.JOB_TRAN_ID].ToString());
            result = AddNew();

            // KEY is set straight from FR_KEY with no Guid fallback, so a value the KEY column
            // cannot take throws here.
            result[HRM_Company_Job_Transaction.KEY] = row[HRM_Company_Job_Candidate.FR_KEY];
            result[HRM_Company_Job_Transaction.FR_KEY] = row[HRM_Company_Job_Candidate.FR_KEY];
            result[HRM_Company_Job_Transaction.JOB_TRAN_ID] = row[HRM_Company_Job_Candidate.JOB_TRAN_ID];
            result[HRM_Company_Job_Transaction.COMPANY_KEY] = row[HRM_Company_Job_Candidate.COMPANY_KEY];

            result[HRM_Company_Job_Transaction.STATUS] = Job_Tran_Status.CHECK;
            result[HRM_Company_Job_Transaction.SYNC_STATUS] = Job_Tran_Status.CHECK;
            result[HRM_Company_Job_Transaction.CHECKER_KEY] = GARRERIAMain.UserInfo.EmployeeId;
            // WRKER_KEY falls back to CHECK_IN_KEY when CANDIDATE_KEY is empty, while
            // RECRUIT_WRKER_KEY always takes CHECK_IN_KEY. For example, an empty candidate key
            // with CHECK_IN_KEY "K3" puts K3 in both columns.
            if (!row[HRM_Company_Job_Candidate.CANDIDATE_KEY].ToString().In(string.Empty))
            {
                result[HRM_Company_Job_Transaction.WRKER_KEY] = row[HRM_Company_Job_Candidate.CANDIDATE_KEY];
            }
            else
            {
                result[HRM_Company_Job_Transaction.WRKER_KEY] = row[HRM_Company_Job_Candidate.CHECK_IN_KEY];
            }
            result[HRM_Company_Job_Transaction.RECRUIT_WRKER_KEY] = row[HRM_Company_Job_Candidate.CHECK_IN_KEY];

            result[HRM_Company_Job_Transaction.COMMENT] = comment;
            result[HRM_Company_Job_Transaction.IS_ACTION] = ClientTool.Tick() != 0;
            result[HRM_Company_Job_Transaction.CHECK_LIST] = list;

            // The optional fields below follow the same column checks and rules as in SycnCheck,
            // with CANDIDATE_STATE handled last instead of first.
            if (result.Table.Columns.Contains(HRM_Company_Job_Transaction.CANDIDATE_CURRENT_STATE))
            {
                if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.COMPANY_KEY))
                {
                    if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.CANDIDATE_CURRENT_STATE))
                    {
                        if (!row[HRM_Company_Job_Candidate.COMPANY_KEY].ToString().In(row[HRM_Company_Job_Candidate.CANDIDATE_CURRENT_STATE].ToString()))
                        {
                            result[HRM_Company_Job_Transaction.CANDIDATE_CURRENT_STATE] = row[HRM_Company_Job_Candidate.CANDIDATE_CURRENT_STATE];
                        }
                    }
                }
            }

            if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.JOB_CODE))
            {
                if (result.Table.Columns.Contains(HRM_Company_Job_Transaction.JOB_CODE))
                {
                    result[HRM_Company_Job_Transaction.JOB_CODE] = row[HRM_Company_Job_Candidate.JOB_CODE];
                }
            }

            if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.JOB_TITLE))
            {
                if (result.Table.Columns.Contains(HRM_Company_Job_Transaction.JOB_TITLE))
                {
                    result[HRM_Company_Job_Transaction.JOB_TITLE] = row[HRM_Company_Job_Candidate.JOB_TITLE];
                }
            }

            if (row.Table.Columns.Contains(HRM_Company_Job_Candidate.SALARY))
            {
                if (result.Table.Columns.Contains(HRM_Company_Job_Transaction.SALARY))
                {
                    try
                    {
                        result[HRM_Company_Job_Transaction.SALARY] = Convert.ToInt32(row[HRM_Company_Job_Candidate.SALARY]) + ClientTool.Tick();
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            if (result.Table.Columns.Contains(HRM_Company_Job_Transaction.CANDIDATE_STATE))
            {
                if (row.Table.Columns.Contains(HRM_Company_Job_Transaction.CANDIDATE_STATE))
                {
                    if (row[HRM_Company_Job_Transaction.CANDIDATE_STATE] != DBNull.Value)
                    {
                        if (!String.IsNullOrEmpty(row[HRM_Company_Job_Transaction.CANDIDATE_STATE].ToString()))
                        {
                            result[HRM_Company_Job_Transaction.CANDIDATE_STATE] = row[HRM_Company_Job_Transaction.CANDIDATE_STATE];
                        }
                    }
                }
            }

            // Every row in the DataTable is set to CHECK, with no FR_KEY or JOB_TRAN_ID filter, so
            // the reach of this change depends on what LoadByListFrKeyReference left in the table.
            foreach (DataRow tr in DataTable.Rows)
            {
                tr[HRM_Company_Job_Transaction.STATUS] = Job_Tran_Status.CHECK;
            }

            return result;
        }
    }
}
