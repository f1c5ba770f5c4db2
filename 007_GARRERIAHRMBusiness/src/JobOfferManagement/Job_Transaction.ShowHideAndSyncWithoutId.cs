/*
 * Builds job-transaction rows that record a check or an approval, sets or clears a visibility flag
 * on transaction rows, and turns one column of a DataTable into a separator-joined list of
 * distinct values. AddApproved and the two Sync methods each take a source row and fill a fresh
 * row from AddNew: AddApproved uses the transfer passed in, and the Sync methods use this
 * instance. Each copies the checker from the source's check-by column, or from its create-by
 * column if check-by is absent. The Sync methods also store a one-row DataTable, serialized to
 * JSON, that describes the step. SetShow and SetHide either flag the rows already in a transfer or
 * first import another object's rows into it, and GetIdStr is static and works on any DataTable.
 */
using System;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using System.Collections.Concurrent;
using System.Threading.Tasks;


namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : ObjectBase
    {
        /// <summary>
        /// Records an approval for the source row: the new row gets CHECK as its status, APPROVED
        /// as its approval status, the current user's EmployeeId as approver and the checker as
        /// ApprovedBy. A missing fr_key or job_tran_id is read from the source row, so the source
        /// must then have the employee and job-tran-id columns or the indexer throws.
        /// </summary>
        public DataRow AddApproved(Job_Transaction transfer, DataRow row, string comment = "", string list = "", string fr_key = "", string job_tran_id = "")
        {
            DataRow newRow = GlobalBase.DR_NOT_FOUND;
            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row[clsColumn.C_EMPLOYEE].ToString();
            }
            if (string.IsNullOrEmpty(job_tran_id))
            {
                job_tran_id = row[clsColumn.C_JOB_TRAN_ID].ToString();
            }
            newRow = transfer.AddNew();
            // If the column cannot take the string, the assignment throws and
            // FunctionBase.GetNewGUID supplies a value instead. C_FRKEY on the line after the
            // catch still receives the raw fr_key outside any try.
            try
            {
                newRow[clsColumn.C_JOB_TRAN_FR_KEY] = fr_key;
            }
            catch (Exception ex)
            {
                newRow[clsColumn.C_JOB_TRAN_FR_KEY] = FunctionBase.GetNewGUID();
            }
            newRow[clsColumn.C_FRKEY] = fr_key;
            // Check-by takes precedence over create-by. When the source has neither column, the
            // new row's check-by keeps whatever AddNew gave it.
            if (row.Table.Columns.Contains(clsColumn.C_CHECK_BY))
            {
                newRow[clsColumn.C_CHECK_BY] = row[clsColumn.C_CHECK_BY];
            }
            else if (row.Table.Columns.Contains(clsColumn.C_CREATE_BY))
            {
                newRow[clsColumn.C_CHECK_BY] = row[clsColumn.C_CREATE_BY];
            }
            newRow[clsColumn.C_JOB_TRAN_ID] = job_tran_id;
            newRow[clsColumn.C_STATUS] = Job_Tran_Status.CHECK;
            newRow[clsColumn.C_JOB_TRAN_APPROVED_STATUS] = Job_Tran_Status.APPROVED;
            newRow[clsColumn.C_JOB_TRAN_APPROVED_BY] = this.GARRERIAMain.UserInfo.EmployeeId;
            // ApprovedBy uses the same fallback: the checker from check-by, else create-by, else
            // nothing is written.
            if (row.Table.Columns.Contains(clsColumn.C_CHECK_BY))
            {
                newRow["ApprovedBy"] = row[clsColumn.C_CHECK_BY];
            }
            else if (row.Table.Columns.Contains(clsColumn.C_CREATE_BY))
            {
                newRow["ApprovedBy"] = row[clsColumn.C_CREATE_BY];
            }
            // JOB_OFR_HD_KEY is set only when the source table has a key column.
            if (row.Table.Columns.Contains(clsColumn.C_KEY))
            {
                newRow["JOB_OFR_HD_KEY"] = row[clsColumn.C_KEY];
            }
            newRow[clsColumn.C_JOB_TRAN_COMMENT] = comment;
            // True only when AppMain.IndexOfConnection is exactly 1. Any other index stores false.
            newRow[clsColumn.C_JOB_TRAN_ISAPPROVED] = (AppMain.IndexOfConnection == 1);
            newRow[clsColumn.C_VAC_TRAN_APPROVES_STRING] = list;
            // The end date is copied only when both tables have the column and the source value is
            // neither DBNull nor empty text. Otherwise the new row keeps its default.
            if (newRow.Table.Columns.Contains(clsColumn.C_EMP_OFFER_END_DATE))
            {
                if (row.Table.Columns.Contains(clsColumn.C_EMP_OFFER_END_DATE))
                {
                    if (row[clsColumn.C_EMP_OFFER_END_DATE] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[clsColumn.C_EMP_OFFER_END_DATE].ToString()))
                        {
                            newRow[clsColumn.C_EMP_OFFER_END_DATE] = row[clsColumn.C_EMP_OFFER_END_DATE];
                        }
                    }
                }
            }
            return newRow;
        }

        /// <summary>
        /// Marks every row already in transfer visible. Failures are collected and rethrown
        /// together as one AggregateException after the loop ends.
        /// </summary>
        public void SetShow(Job_Transaction transfer)
        {
            var exceptionsForSetShow = new ConcurrentQueue<Exception>();
            // Parallel.ForEach runs the body one row at a time against one DataTable, because
            // DataTable writes are not thread-safe. The first failure calls Stop, so later rows
            // may keep their old visibility.
            var loopResult = Parallel.ForEach(transfer.DataTable.Rows.Cast<DataRow>(), new ParallelOptions { MaxDegreeOfParallelism = 1 }, (row, state) =>
            {
                try
                {
                    row[GlobalBase.C_ISVISIABLE] = true;
                }
                catch (Exception ex)
                {
                    exceptionsForSetShow.Enqueue(ex);
                    state.Stop();
                }
            });
            if (!exceptionsForSetShow.IsEmpty)
            {
                throw new AggregateException(exceptionsForSetShow);
            }
        }

        /// <summary>
        /// Copies each row of ob into transfer and marks the copy visible. Rows.Find looks the copy
        /// up by the source's C_KEY value against transfer's primary key, so transfer needs one;
        /// without it Find throws, and a null result fails on the next line and is caught like any
        /// other error.
        /// </summary>
        public void SetShow(Job_Transaction transfer, ObjectBase ob)
        {
            var exceptionsForSetShow = new ConcurrentQueue<Exception>();
            var loopResult = Parallel.ForEach(ob.DataTable.Rows.Cast<DataRow>(), new ParallelOptions { MaxDegreeOfParallelism = 1 }, (row, state) =>
            {
                try
                {
                    transfer.DataTable.ImportRow(row);
                    // AcceptChanges commits the whole transfer table after each import, not just
                    // the new row. Pending edits become Unchanged and rows marked Deleted are
                    // removed, so a later GetIdStr with isDelete no longer sees them. Only the
                    // last copy stays Modified from the visibility write, because each following
                    // iteration commits the previous one.
                    transfer.DataTable.AcceptChanges();
                    DataRow dr = transfer.DataTable.Rows.Find(row[clsColumn.C_KEY]);
                    dr[GlobalBase.C_ISVISIABLE] = true;
                }
                catch (Exception ex)
                {
                    exceptionsForSetShow.Enqueue(ex);
                    state.Stop();
                }
            });
            if (!exceptionsForSetShow.IsEmpty)
            {
                throw new AggregateException(exceptionsForSetShow);
            }
        }

        /// <summary>
        /// Same one-row-at-a-time loop as SetShow(transfer), but it clears the flag. After the
        /// first failure the loop stops, so later rows may stay visible.
        /// </summary>
        public void SetHide(Job_Transaction transfer)
        {
            var exceptionsForSetHide = new ConcurrentQueue<Exception>();
            var loopResult = Parallel.ForEach(transfer.DataTable.Rows.Cast<DataRow>(), new ParallelOptions { MaxDegreeOfParallelism = 1 }, (row, state) =>
            {
                try
                {
                    row[GlobalBase.C_ISVISIABLE] = false;
                }
                catch (Exception ex)
                {
                    exceptionsForSetHide.Enqueue(ex);
                    state.Stop();
                }
            });
            if (!exceptionsForSetHide.IsEmpty)
            {
                throw new AggregateException(exceptionsForSetHide);
            }
        }
        /// <summary>
        /// Mirrors SetShow(transfer, ob), including the commit of the whole transfer table after
        /// every import, but leaves each imported copy hidden.
        /// </summary>
        public void SetHide(Job_Transaction transfer, ObjectBase ob)
        {
            var exceptionsForSetHide = new ConcurrentQueue<Exception>();
            var loopResult = Parallel.ForEach(ob.DataTable.Rows.Cast<DataRow>(), new ParallelOptions { MaxDegreeOfParallelism = 1 }, (row, state) =>
            {
                try
                {
                    transfer.DataTable.ImportRow(row);
                    transfer.DataTable.AcceptChanges();
                    DataRow dr = transfer.DataTable.Rows.Find(row[clsColumn.C_KEY]);
                    dr[GlobalBase.C_ISVISIABLE] = false;
                }
                catch (Exception ex)
                {
                    exceptionsForSetHide.Enqueue(ex);
                    state.Stop();
                }
            });
            if (!exceptionsForSetHide.IsEmpty)
            {
                throw new AggregateException(exceptionsForSetHide);
            }
        }

        /// <summary>
        /// Returns the distinct text values of column joined with GlobalBase.C_COMMA, or
        /// string.Empty when no row qualifies. isAll takes precedence over isDelete. Example: in
        /// the default mode, live rows holding A, B and A give A and B joined by the separator. A
        /// DBNull cell becomes an empty string and joins as an empty entry. Distinct compares
        /// ordinally and case-sensitively, so a and A both appear.
        /// </summary>
        public static string GetIdStr(System.Data.DataTable dt, string column, bool isDelete = false, bool isAll = false)
        {
            // isAll does not filter on RowState, so a Deleted row is read too. A deleted DataRow
            // has no current value, so its original version is read instead.
            if (isAll)
            {
                string[] distinctIds = dt
                    .AsEnumerable()
                    .Select(row => row[column, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default].ToString())
                    .Distinct()
                    .ToArray();
                if (distinctIds.Length > 0)
                {
                    return string.Join(GlobalBase.C_COMMA,
                        distinctIds
                        );
                }
            }
            else if (isDelete)
            {
                // Values are read from rows that are already Deleted. The default row[column]
                // indexer reads the current version, which a deleted row does not expose, so this
                // branch reads the original version.
                string[] distinctIds = dt.AsEnumerable()
                .Where(x => x.RowState == DataRowState.Deleted)
                .ToArray()
                .Select(row => row[column, DataRowVersion.Original].ToString())
                .Distinct()
                .ToArray();
                if (distinctIds.Length > 0)
                {
                    return string.Join(GlobalBase.C_COMMA,
                        distinctIds
                        );
                }
            }
            else
            {

                // The default mode skips Deleted rows, because their current version cannot be
                // read through the plain indexer.
                string[] distinctIds = dt.AsEnumerable()
                .Where(x => x.RowState != DataRowState.Deleted)
                .ToArray()
                .Select(row => row[column].ToString())
                .Distinct()
                .ToArray();
                if (distinctIds.Length > 0)
                {
                    return string.Join(GlobalBase.C_COMMA,
                        distinctIds
                        );
                }
            }
            // Reached when the selected rows give no values, for example an empty table or no
            // Deleted rows in isDelete mode.
            return string.Empty;
        }

        /// <summary>
        /// Adds a check-step row to this instance's own table. Unlike AddApproved, an empty fr_key
        /// or job_tran_id is stored as given rather than filled from the source row. Both status
        /// columns get CHECK, and list is stored both as the transaction string and as ApprovedBy.
        /// </summary>
        public DataRow SyncCheckWithoutJobTranId(DataRow row, string list, string fr_key = "", string job_tran_id = "")
        {
            DataRow newRow = GlobalBase.DR_NOT_FOUND;
            newRow = this.AddNew();
            try
            {
                newRow[clsColumn.C_JOB_TRAN_FR_KEY] = fr_key;
            }
            catch (Exception ex)
            {
                newRow[clsColumn.C_JOB_TRAN_FR_KEY] = FunctionBase.GetNewGUID();
            }
            newRow[clsColumn.C_FRKEY] = fr_key;
            newRow[clsColumn.C_JOB_TRAN_ID] = job_tran_id;
            if (row.Table.Columns.Contains(clsColumn.C_CHECK_BY))
            {
                newRow[clsColumn.C_CHECK_BY] = row[clsColumn.C_CHECK_BY];
            }
            else if (row.Table.Columns.Contains(clsColumn.C_CREATE_BY))
            {
                newRow[clsColumn.C_CHECK_BY] = row[clsColumn.C_CREATE_BY];
            }
            #region Column Tran
            // Builds a one-row table of value, name and status. JsonConvert writes a DataTable as
            // a JSON array with one object per row, so the column-tran cell holds a one-element
            // array with C_CHECK, the list and CHECK.
            DataTable dt = new DataTable();
            DataColumn VALUE = dt.Columns.Add(clsColumn.C_VALUE, typeof(string));
            DataColumn NAME_1 = dt.Columns.Add(clsColumn.C_NAME_1, typeof(string));
            DataColumn TYPE = dt.Columns.Add(clsColumn.C_JOB_TRAN_APPROVED_STATUS, typeof(string));
            dt.Rows.Add
                (
                        clsColumn.C_CHECK,
                        list,
                        Job_Tran_Status.CHECK
                );
            #endregion
            newRow[clsColumn.C_STATUS] = Job_Tran_Status.CHECK;
            newRow[clsColumn.C_JOB_TRAN_APPROVED_STATUS] = Job_Tran_Status.CHECK;
            newRow[clsColumn.C_JOB_TRAN_APPROVED_BY] = this.GARRERIAMain.UserInfo.EmployeeId;
            // The check-by is copied only when the source table has that column. Otherwise the new
            // row keeps its default.
            if (row.Table.Columns.Contains(clsColumn.C_JOB_TRAN_CHECK_BY))
            {
                newRow[clsColumn.C_JOB_TRAN_CHECK_BY] = row[clsColumn.C_JOB_TRAN_CHECK_BY] ?? "";
            }
            newRow[clsColumn.C_JOB_TRAN_COMMENT] = "";
            newRow[clsColumn.C_JOB_TRAN_ISAPPROVED] = (AppMain.IndexOfConnection == 1);
            newRow[clsColumn.C_JOB_TRAN_STR] = list;
            newRow["ApprovedBy"] = list;
            newRow[clsColumn.C_JOB_TRAN_COLUMN_TRAN] =
                JsonConvert.SerializeObject(dt);
            // The table type is always Vacation_Type.VACATION here, even though the row is a job
            // transaction.
            newRow[clsColumn.C_VAC_TABLE_TYPE] = Vacation_Type.VACATION;
            return newRow;
        }

        /// <summary>
        /// Follows the same steps as SyncCheckWithoutJobTranId, with APPROVED instead of CHECK in
        /// both status columns.
        /// </summary>
        public DataRow SyncApproveWithoutJobTranId(DataRow row, string list, string fr_key = "", string job_tran_id = "")
        {
            DataRow newRow = GlobalBase.DR_NOT_FOUND;
            newRow = this.AddNew();
            try
            {
                newRow[clsColumn.C_JOB_TRAN_FR_KEY] = fr_key;
            }
            catch (Exception ex)
            {
                newRow[clsColumn.C_JOB_TRAN_FR_KEY] = FunctionBase.GetNewGUID();
            }
            newRow[clsColumn.C_FRKEY] = fr_key;
            newRow[clsColumn.C_JOB_TRAN_ID] = job_tran_id;
            if (row.Table.Columns.Contains(clsColumn.C_CHECK_BY))
            {
                newRow[clsColumn.C_CHECK_BY] = row[clsColumn.C_CHECK_BY];
            }
            else if (row.Table.Columns.Contains(clsColumn.C_CREATE_BY))
            {
                newRow[clsColumn.C_CHECK_BY] = row[clsColumn.C_CREATE_BY];
            }
            #region Column Tran
            // The JSON row here holds C_STATUS as its value instead of C_CHECK, with the list and
            // APPROVED.
            DataTable dt = new DataTable();
            DataColumn VALUE = dt.Columns.Add(clsColumn.C_VALUE, typeof(string));
            DataColumn NAME_1 = dt.Columns.Add(clsColumn.C_NAME_1, typeof(string));
            DataColumn TYPE = dt.Columns.Add(clsColumn.C_JOB_TRAN_APPROVED_STATUS, typeof(string));
            dt.Rows.Add
                (
                        clsColumn.C_STATUS,
                        list,
                        Job_Tran_Status.APPROVED
                );
            #endregion
            newRow[clsColumn.C_STATUS] = Job_Tran_Status.APPROVED;
            newRow[clsColumn.C_JOB_TRAN_APPROVED_STATUS] = Job_Tran_Status.APPROVED;
            newRow[clsColumn.C_JOB_TRAN_APPROVED_BY] = this.GARRERIAMain.UserInfo.EmployeeId;
            // The check-by is copied only when the source has the column, as in the check variant.
            if (row.Table.Columns.Contains(clsColumn.C_JOB_TRAN_CHECK_BY))
            {
                newRow[clsColumn.C_JOB_TRAN_CHECK_BY] = row[clsColumn.C_JOB_TRAN_CHECK_BY] ?? "";
            }
            newRow[clsColumn.C_JOB_TRAN_COMMENT] = "";
            // The same connection-index rule as in AddApproved decides the is-approved flag.
            newRow[clsColumn.C_JOB_TRAN_ISAPPROVED] = (AppMain.IndexOfConnection == 1);
            newRow[clsColumn.C_JOB_TRAN_STR] = list;
            newRow["ApprovedBy"] = list;
            newRow[clsColumn.C_JOB_TRAN_COLUMN_TRAN] =
                JsonConvert.SerializeObject(dt);
            newRow[clsColumn.C_VAC_TABLE_TYPE] = Vacation_Type.VACATION;
            return newRow;
        }
    }

}
