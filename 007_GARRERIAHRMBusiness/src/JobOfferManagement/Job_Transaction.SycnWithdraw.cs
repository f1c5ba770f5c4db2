/*
 * Builds follow-up job transaction rows from an existing source row. SycnWithdraw adds a WITHDRAW
 * row to another Job_Transaction instance, and SycnCancel first reloads this instance and then
 * adds a CANCEL row to it. Each method copies keys and optional columns from the source row, but
 * only where the column exists. Each also stamps the new row as CHECKED with the current employee
 * as approver. It then marks rows already held in this instance's DataTable as CHECKED and returns
 * the new row.
 */
using System;
using System.Linq;
using DevExpress.Printing;
using GARRERIA.ShareBusiness.Common;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : ObjectBase
    {
        /// <summary>
        /// The new row goes into transfer's table, but the closing loop updates rows in this
        /// instance's DataTable, so transfer and this may be different objects. An empty fr_key or
        /// job_tran_id falls back to the source row's FR_KEY or JOB_TRAN_ID column, which must then
        /// exist.
        /// </summary>
        public DataRow SycnWithdraw(Job_Transaction transfer, DataRow row, string comment = "", string list = "", string fr_key = "",string job_tran_id = "" )
        {
            DataRow _reval = null;
            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row["FR_KEY"].ToString();
            }
            if (string.IsNullOrEmpty(job_tran_id))
            {
                job_tran_id = row["JOB_TRAN_ID"].ToString();
            }

            _reval = transfer.AddNew();
            // If the FR_KEY column rejects the string, for example a typed column that cannot
            // convert it, a fresh Guid is stored instead. SOURCE_FR_KEY below still receives the
            // original string without this guard.
            try
            {
                _reval["FR_KEY"] = fr_key;
            }
            catch (Exception)
            {
                _reval["FR_KEY"] = Guid.NewGuid();
            }
            _reval["SOURCE_FR_KEY"] = fr_key;
            _reval["JOB_TRAN_ID"] = job_tran_id;
            // PROJECT_ID wins over PROJECT_NO when the source row has both columns.
            if (row.Table.Columns.Contains("PROJECT_ID"))
                _reval["PROJECT_ID"] = row["PROJECT_ID"];
            else if (row.Table.Columns.Contains("PROJECT_NO"))
                _reval["PROJECT_ID"] = row["PROJECT_NO"];
            _reval["JOB_STATUS"] = Job_Tran_Status.CHECKED;
            _reval["JOB_TYPE"] = Job_Tran_Status.WITHDRAW;
            _reval["APPROVE_USER"] = GARRERIAMain.UserInfo.EmployeeId;
            // STATUS_RESULT is only a first value for TO_PROJECT_ID. The block further down
            // replaces it whenever the source carries a non-null, non-empty TO_PROJECT_ID.
            if (row.Table.Columns.Contains("STATUS_RESULT"))
                _reval["TO_PROJECT_ID"] = row["STATUS_RESULT"];
            if (row.Table.Columns.Contains("APP_REMARK"))
                _reval["APP_REMARK"] = row["APP_REMARK"];
            _reval["TRANS_REMARK"] = comment;
            _reval["CANDIDATE_ID_NO"] = list;
            if (_reval.Table.Columns.Contains("TO_PROJECT_ID"))
            {
                if (row.Table.Columns.Contains("TO_PROJECT_ID"))
                {
                    if (row["TO_PROJECT_ID"] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row["TO_PROJECT_ID"].ToString()))
                        {
                            _reval["TO_PROJECT_ID"] = row["TO_PROJECT_ID"];
                        }
                    }
                }
            }
            // CANDIDATE_NAME receives PROJECT_NO only when the source has both columns and their
            // text differs. For example, PROJECT_ID "P1" and PROJECT_NO "P2" store "P2", while
            // equal values leave the column unset.
            if (_reval.Table.Columns.Contains("CANDIDATE_NAME"))
            {
                if (row.Table.Columns.Contains("PROJECT_ID"))
                {
                    if (row.Table.Columns.Contains("PROJECT_NO"))
                    {
                        if (row["PROJECT_ID"].ToString() != row["PROJECT_NO"].ToString())
                        {
                            _reval["CANDIDATE_NAME"] = row["PROJECT_NO"];
                        }
                    }
                }
            }
            if (row.Table.Columns.Contains("PROCRQ_NO"))
            {
                if (_reval.Table.Columns.Contains("PROCRQ_NO"))
                {
                    _reval["PROCRQ_NO"] = row["PROCRQ_NO"];

                }
            }
            if (row.Table.Columns.Contains("FULL_NAME"))
            {
                if (_reval.Table.Columns.Contains("FULL_NAME"))
                {
                    _reval["FULL_NAME"] = row["FULL_NAME"];
                }
            }
            // Source and target use different column names here. An amount of 100 is stored as
            // 102. A null or non-numeric amount makes Convert.ToInt32 throw; the exception is
            // swallowed and the column stays unset.
            if (row.Table.Columns.Contains("ADDITIONISAL_FEE_AMOUNT"))
            {
                if (_reval.Table.Columns.Contains("ADDITIONISAL_FEE"))
                {
                    try
                    {
                        _reval["ADDITIONISAL_FEE"] = Convert.ToInt32(row["ADDITIONISAL_FEE_AMOUNT"]) + 2;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // A row is set to CHECKED only when both its SOURCE_FR_KEY and its JOB_TRAN_ID equal
            // the resolved keys as strings. All other rows keep their status.
            foreach (DataRow r in DataTable.Rows)
            {
                if ((fr_key).Equals(r["SOURCE_FR_KEY"].ToString()))
                {
                    if ((job_tran_id).Equals(r["JOB_TRAN_ID"].ToString()))
                    {
                        r["JOB_STATUS"] = Job_Tran_Status.CHECKED;
                    }
                }
            }
            return _reval;
        }

        /// <summary>
        /// Unlike SycnWithdraw, the new row is added to this instance. JOB_TRAN_ID always comes
        /// from the source row here, so that column must exist.
        /// </summary>
        public DataRow SycnCancel(  DataRow row, string comment = "", string list = "", string fr_key = "")
        {
            DataRow _reval = null;
            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row["FR_KEY"].ToString();
            }
            // This call runs before AddNew and uses the resolved fr_key. The final loop then works
            // on whatever DataTable holds after this call.
            LoadByListFrKeyReference(fr_key, row["JOB_TRAN_ID"].ToString());
            _reval = AddNew();
            try
            {
                _reval["FR_KEY"] = fr_key;
            }
            catch (Exception)
            {
                _reval["FR_KEY"] = Guid.NewGuid();
            }
            _reval["SOURCE_FR_KEY"] = fr_key;
            _reval["JOB_TRAN_ID"] = row["JOB_TRAN_ID"];
            if (row.Table.Columns.Contains("PROJECT_ID"))
                _reval["PROJECT_ID"] = row["PROJECT_ID"];
            else if (row.Table.Columns.Contains("PROJECT_NO"))
                _reval["PROJECT_ID"] = row["PROJECT_NO"];
            _reval["JOB_STATUS"] = Job_Tran_Status.CHECKED;
            _reval["JOB_TYPE"] = Job_Tran_Status.CANCEL;
            _reval["APPROVE_USER"] = GARRERIAMain.UserInfo.EmployeeId;
            // Here TO_PROJECT_ID starts as the source's own project rather than STATUS_RESULT. The
            // later block still replaces it with a non-empty source TO_PROJECT_ID.
            if (row.Table.Columns.Contains("PROJECT_ID"))
                _reval["TO_PROJECT_ID"] = row["PROJECT_ID"];
            else if (row.Table.Columns.Contains("PROJECT_NO"))
                _reval["TO_PROJECT_ID"] = row["PROJECT_NO"];
            if (row.Table.Columns.Contains("APP_REMARK"))
                _reval["APP_REMARK"] = row["APP_REMARK"];
            _reval["TRANS_REMARK"] = comment;
            // The expression compares a constant with zero, so CALC_PF is always set to true.
            _reval["CALC_PF"] = Convert.ToInt64(30) != 0;
            _reval["CANDIDATE_ID_NO"] = list;
            if (_reval.Table.Columns.Contains("CANDIDATE_NAME"))
            {
                if (row.Table.Columns.Contains("PROJECT_ID"))
                {
                    if (row.Table.Columns.Contains("PROJECT_NO"))
                    {
                        if (row["PROJECT_ID"].ToString() != row["PROJECT_NO"].ToString())
                        {
                            _reval["CANDIDATE_NAME"] = row["PROJECT_NO"];
                        }
                    }
                }
            }
            if (row.Table.Columns.Contains("PROCRQ_NO"))
            {
                if (_reval.Table.Columns.Contains("PROCRQ_NO"))
                {
                    _reval["PROCRQ_NO"] = row["PROCRQ_NO"];

                }
            }
            if (row.Table.Columns.Contains("FULL_NAME"))
            {
                if (_reval.Table.Columns.Contains("FULL_NAME"))
                {
                    _reval["FULL_NAME"] = row["FULL_NAME"];
                }
            }
            if (row.Table.Columns.Contains("ADDITIONISAL_FEE_AMOUNT"))
            {
                if (_reval.Table.Columns.Contains("ADDITIONISAL_FEE"))
                {
                    try
                    {
                        _reval["ADDITIONISAL_FEE"] = Convert.ToInt32(row["ADDITIONISAL_FEE_AMOUNT"]) + 2;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            if (_reval.Table.Columns.Contains("TO_PROJECT_ID"))
            {
                if (row.Table.Columns.Contains("TO_PROJECT_ID"))
                {
                    if (row["TO_PROJECT_ID"] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row["TO_PROJECT_ID"].ToString()))
                        {
                            _reval["TO_PROJECT_ID"] = row["TO_PROJECT_ID"];
                        }
                    }
                }
            }
            // There is no key filter here: every row in DataTable is set to CHECKED, unlike
            // SycnWithdraw, which updates only matching rows.
            foreach (DataRow r in DataTable.Rows)
            {
                r["JOB_STATUS"] = Job_Tran_Status.CHECKED;
            }

            return _reval;
        }
    }
}
