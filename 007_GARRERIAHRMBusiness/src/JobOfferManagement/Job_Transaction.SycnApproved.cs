/*
 * Turns an approved source row (an employee transfer row, or an attendance row in
 * SycnApprovalInOut) into a new Job_Transaction row and marks rows already held in this object's
 * DataTable as CHECKED. Each method follows the same steps. It resolves the keys, adds a row, and
 * stamps it with status CHECK, the APPROVED constant in BACKDATE, the current user's employee id,
 * the comment and the list text. It then copies the optional fields only where the needed columns
 * exist, and finally updates the status of the loaded rows. The first and third methods load rows
 * by key before adding. The overload taking a transfer object adds its row to that object and only
 * filters rows already present here, so with none loaded nothing is marked.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : ObjectBase
    {

        /// <summary>
        /// Sycn Approved
        /// </summary>
        /// <param name="row"></param>
        /// <returns> datarow</returns>
        public DataRow SycnApproved(DataRow row, string comment = "", string list = "", string fr_key = "")
        {
            DataRow dr = null;
            // An explicit fr_key wins. Only when it is null or empty is the EMPLOYEE_TRANSFER_ID
            // column of the source row read, so that column is required only in this case.
            // JOB_TRAN_ID, read on the next line, is always required.
            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row[EmployeeTransferFielName.EMPLOYEE_TRANSFER_ID].ToString();
            }
            // Loading comes before AddNew so that the closing loop sees the rows for this key and
            // job transaction.
            LoadByListFrKeyReference(fr_key, row[EmployeeTransferFielName.JOB_TRAN_ID].ToString());
            dr = AddNew();
            // If the target column cannot accept the fr_key string, the assignment throws and
            // Guid.Empty is stored instead. FR_KEY below still receives the raw string.
            try
            {
                dr[EmployeeTransferFielName.EMPLOYEE_TRANSFER_ID] = fr_key;
            }
            catch (Exception ex)
            {
                dr[EmployeeTransferFielName.EMPLOYEE_TRANSFER_ID] = Guid.Empty;
            }
            dr[EmployeeTransferFielName.FR_KEY] = fr_key;
            // EMPLOYEE_ID is preferred and EMPLOYEE_ID_REPLACE is the fallback. If the source has
            // neither column, the employee id is left unset.
            if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID))
            {
                dr[EmployeeTransferFielName.EMPLOYEE_ID] = row[EmployeeTransferFielName.EMPLOYEE_ID];
            }
            else if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID_REPLACE))
            {
                dr[EmployeeTransferFielName.EMPLOYEE_ID] = row[EmployeeTransferFielName.EMPLOYEE_ID_REPLACE];
            }
            dr[EmployeeTransferFielName.JOB_TRAN_ID] = row[EmployeeTransferFielName.JOB_TRAN_ID];
            // The status column gets CHECK, while BACKDATE is filled with the APPROVED constant of
            // the same status class.
            dr[JobTransactionFieldName.JOB_TRAN_STATUS] = Job_Tran_Status.CHECK;
            dr[JobTransactionFieldName.BACKDATE] = Job_Tran_Status.APPROVED;
            dr[JobTransactionFieldName.UPDATE_USER] = GARRERIAMain.UserInfo.EmployeeId;
            // AMEND_EMPLOYEE_ID follows the same preference as the employee id above, so both hold
            // the same value.
            if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID))
            {
                dr[JobTransactionFieldName.AMEND_EMPLOYEE_ID] = row[EmployeeTransferFielName.EMPLOYEE_ID];
            }
            else if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID_REPLACE))
            {
                dr[JobTransactionFieldName.AMEND_EMPLOYEE_ID] = row[EmployeeTransferFielName.EMPLOYEE_ID_REPLACE];
            }
            // The effective date is copied only when the source has the column. A DBNull value is
            // copied as is.
            if (row.Table.Columns.Contains(EmployeeTransferFielName.DATE_EFFECTIVE))
            {
                dr[JobTransactionFieldName.DATE_EFFECTIVE] = row[EmployeeTransferFielName.DATE_EFFECTIVE];
            }
            dr[JobTransactionFieldName.JOB_TRAN_COMMENT] = comment;
            dr[JobTransactionFieldName.JOB_TRAN_SELECT] = true;
            dr[JobTransactionFieldName.DESCRIPTION] = list;
            // gan phong ban goc
            if (dr.Table.Columns.Contains(EmployeeTransferFielName.DEPARTMENT_FROM_ID))
            {
                // The replacement id is written into DEPARTMENT_FROM_ID only when the source has
                // both id columns and their text differs. For example, EMPLOYEE_ID "A" with
                // REPLACE "B" stores "B". If both are DBNull they compare as "" and the field
                // stays unset.
                if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID))
                {
                    if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID_REPLACE))
                    {
                        if (!row[EmployeeTransferFielName.EMPLOYEE_ID].ToString().Equals(row[EmployeeTransferFielName.EMPLOYEE_ID_REPLACE].ToString()))
                        {
                            dr[EmployeeTransferFielName.DEPARTMENT_FROM_ID] = row[EmployeeTransferFielName.EMPLOYEE_ID_REPLACE];
                        }
                    }
                }
            }
            // gan ma chuc danh
            if (row.Table.Columns.Contains(EmployeeTransferFielName.JOB_TITLE_ID))
            {

                // The job title and, below, the level are copied only when both the source and
                // target tables have the column, so rows from narrower tables pass without error.
                if (dr.Table.Columns.Contains(EmployeeTransferFielName.JOB_TITLE_ID))
                {
                    dr[EmployeeTransferFielName.JOB_TITLE_ID] = row[EmployeeTransferFielName.JOB_TITLE_ID];
                }
            }
            // gan ma chuc danh
            if (row.Table.Columns.Contains(EmployeeTransferFielName.LEVEL_ID))
            {

                if (dr.Table.Columns.Contains(EmployeeTransferFielName.LEVEL_ID))
                {
                    dr[EmployeeTransferFielName.LEVEL_ID] = row[EmployeeTransferFielName.LEVEL_ID];

                }
            }
            // neu ngay hieu luc lan dieu chuyen sau < ngay có hieu lực lần dieu chuyen truoc  
            if (dr.Table.Columns.Contains(JobTransactionFieldName.EFFECTIVE_SEQ))
            {
                // EFFECTIVE_SEQ is JOB_TRANSFER_ID as an integer minus 4, so a value of 10 stores
                // 6. A DBNull or non-numeric value makes Convert.ToInt32 throw. That exception is
                // swallowed and EFFECTIVE_SEQ keeps whatever AddNew gave it.
                if (row.Table.Columns.Contains(EmployeeTransferFielName.JOB_TRANSFER_ID))
                {
                    try
                    {
                        dr[JobTransactionFieldName.EFFECTIVE_SEQ] = Convert.ToInt32(row[EmployeeTransferFielName.JOB_TRANSFER_ID]) - 4;
                    }
                    catch (Exception ex)
                    {
 
                    }
                }

            }
            // The site code is copied only when both tables have the column and the source value
            // is neither DBNull nor empty text. Otherwise the new row keeps its default.
            if (dr.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_SITE_CODE))
            {
                if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_SITE_CODE))
                {
                    if (!row[EmployeeTransferFielName.EMPLOYEE_SITE_CODE].Equals(DBNull.Value))
                    {
                        if (!string.IsNullOrEmpty(row[EmployeeTransferFielName.EMPLOYEE_SITE_CODE].ToString()))
                        {
                            dr[EmployeeTransferFielName.EMPLOYEE_SITE_CODE] = row[EmployeeTransferFielName.EMPLOYEE_SITE_CODE];
                        }
                        
                    }
                }
            }
            #region update status in employee transfer
            // Every row in this object's DataTable gets CHECKED, whatever its key or current
            // status.
            foreach (DataRow r in DataTable.Rows)
            {
                r[JobTransactionFieldName.JOB_TRAN_STATUS] = Job_Tran_Status.CHECKED;
            }
            #endregion
            
            return dr;
        }


        /// <summary>
        /// Sycn Approved
        /// </summary>
        /// <param name="transfer"></param>
        /// <param name="row"></param>
        /// <param name="job_tran_id"></param>
        /// <returns>DataRow</returns>
        public DataRow SycnApproved(Job_Transaction transfer, DataRow row, string comment = "", string list = "", string fr_key = "", string job_tran_id = "")
        {
            DataRow dr = null;
            // The key and the job transaction id come from the arguments when given, and are
            // otherwise read from the source row. Unlike the first overload, nothing is loaded
            // here.
            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row[EmployeeTransferFielName.EMPLOYEE_TRANSFER_ID].ToString();
            }
            if (string.IsNullOrEmpty(job_tran_id))
            {
                job_tran_id = row[EmployeeTransferFielName.JOB_TRAN_ID].ToString();
            }
            // The new row goes into the transfer object passed in, not into this object's table.
            // That keeps the rows being marked below apart from the row being added.
            dr = transfer.AddNew();
            // As in the first overload, a key the column rejects falls back to Guid.Empty.
            try
            {
                dr[EmployeeTransferFielName.EMPLOYEE_TRANSFER_ID] = fr_key;
            }
            catch (Exception ex)
            {
                dr[EmployeeTransferFielName.EMPLOYEE_TRANSFER_ID] = Guid.Empty;
            }
            dr[EmployeeTransferFielName.FR_KEY] = fr_key;
            if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID))
            {
                dr[EmployeeTransferFielName.EMPLOYEE_ID] = row[EmployeeTransferFielName.EMPLOYEE_ID];
            }
            else if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID_REPLACE))
            {
                dr[EmployeeTransferFielName.EMPLOYEE_ID] = row[EmployeeTransferFielName.EMPLOYEE_ID_REPLACE];
            }
            // The resolved job_tran_id is stored rather than the source row's JOB_TRAN_ID, so a
            // caller-supplied id overrides the row.
            dr[EmployeeTransferFielName.JOB_TRAN_ID] = job_tran_id;
            dr[JobTransactionFieldName.JOB_TRAN_STATUS] = Job_Tran_Status.CHECK;
            dr[JobTransactionFieldName.BACKDATE] = Job_Tran_Status.APPROVED;
            dr[JobTransactionFieldName.UPDATE_USER] = GARRERIAMain.UserInfo.EmployeeId;
            if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID))
            {
                dr[JobTransactionFieldName.AMEND_EMPLOYEE_ID] = row[EmployeeTransferFielName.EMPLOYEE_ID];
            }
            else if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID_REPLACE))
            {
                dr[JobTransactionFieldName.AMEND_EMPLOYEE_ID] = row[EmployeeTransferFielName.EMPLOYEE_ID_REPLACE];
            }
            if (row.Table.Columns.Contains(EmployeeTransferFielName.DATE_EFFECTIVE))
            {
                dr[JobTransactionFieldName.DATE_EFFECTIVE] = row[EmployeeTransferFielName.DATE_EFFECTIVE];
            }
            dr[JobTransactionFieldName.JOB_TRAN_COMMENT] = comment;
            dr[JobTransactionFieldName.JOB_TRAN_SELECT] = true;
            dr[JobTransactionFieldName.DESCRIPTION] = list;

            // The site code is copied only when both tables have the column and the value is
            // neither DBNull nor empty.
            if (dr.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_SITE_CODE))
            {
                if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_SITE_CODE))
                {
                    if (row[EmployeeTransferFielName.EMPLOYEE_SITE_CODE] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[EmployeeTransferFielName.EMPLOYEE_SITE_CODE].ToString()))
                        {
                            dr[EmployeeTransferFielName.EMPLOYEE_SITE_CODE] = row[EmployeeTransferFielName.EMPLOYEE_SITE_CODE];
                        }
                    }
                }
            }

            // gan phong ban goc
            if (dr.Table.Columns.Contains(EmployeeTransferFielName.DEPARTMENT_FROM_ID))
            {
                if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID))
                {
                    if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID_REPLACE))
                    {
                        // The ids are compared through string.Format, so a null or DBNull value
                        // reads as "". A differing replacement id is stored as DEPARTMENT_FROM_ID.
                        if (!string.Format("{0}", row[EmployeeTransferFielName.EMPLOYEE_ID]).Equals(string.Format("{0}", row[EmployeeTransferFielName.EMPLOYEE_ID_REPLACE])))
                        {
                            dr[EmployeeTransferFielName.DEPARTMENT_FROM_ID] = row[EmployeeTransferFielName.EMPLOYEE_ID_REPLACE];
                        }
                    }
                }
            }
            // gan ma chuc danh
            if (row.Table.Columns.Contains(EmployeeTransferFielName.JOB_TITLE_ID))
            {
                if (dr.Table.Columns.Contains(EmployeeTransferFielName.JOB_TITLE_ID))
                {
                    dr[EmployeeTransferFielName.JOB_TITLE_ID] = row[EmployeeTransferFielName.JOB_TITLE_ID];
                }
            }

            // gan ma chuc danh
            if (row.Table.Columns.Contains(EmployeeTransferFielName.LEVEL_ID))
            {
                if (dr.Table.Columns.Contains(EmployeeTransferFielName.LEVEL_ID))
                {
                    dr[EmployeeTransferFielName.LEVEL_ID] = row[EmployeeTransferFielName.LEVEL_ID];

                }
            }

            // neu ngay hieu luc lan dieu chuyen sau < ngay có hieu lực lần dieu chuyen truoc  
            if (dr.Table.Columns.Contains(JobTransactionFieldName.EFFECTIVE_SEQ))
            {
                if (row.Table.Columns.Contains(EmployeeTransferFielName.JOB_TRANSFER_ID))
                {
                    try
                    {
                        // A JOB_TRANSFER_ID that cannot convert leaves EFFECTIVE_SEQ untouched. A
                        // value of 7 gives 3.
                        dr[JobTransactionFieldName.EFFECTIVE_SEQ] = Convert.ToInt32(row[EmployeeTransferFielName.JOB_TRANSFER_ID]) - 4;
                    }
                    catch (Exception ex)
                    {

                    }
                }

            }
            #region update status in employee transfer
            // Only rows with the same key, status CHECK and a different job transaction are
            // selected, with single quotes doubled for the filter syntax. For fr_key "X" and
            // job_tran_id "J2", a row (X, CHECK, J1) matches. Rows (X, CHECK, J2), or X rows with
            // any other status, are left alone.
            foreach (DataRow r in DataTable.Select(string.Format("{0}='{1}' and {2}='{3}' and {4} <> '{5}'", EmployeeTransferFielName.EMPLOYEE_TRANSFER_ID, fr_key.Replace("'", "''"), EmployeeTransferFielName.JOB_TRAN_STATUS, Job_Tran_Status.CHECK, EmployeeTransferFielName.JOB_TRAN_ID, job_tran_id.Replace("'", "''"))))
            {
                // Select returns an array, so changing the status here does not disturb the
                // enumeration.
                r[JobTransactionFieldName.JOB_TRAN_STATUS] = Job_Tran_Status.CHECKED;
            }
            #endregion

            return dr;
        }



        /// <summary>
        /// Sync approval sign in sign out
        /// </summary>
        /// <param name="row"></param>
        /// <returns> DataRow</returns>
        public DataRow SycnApprovalInOut(DataRow row, string comment = "", string list = "")
        {
            DataRow dr = null;
            // Both keys are read straight from the source row. That row must have the
            // EMPLOYEE_TRANSFER_ID and JOB_TRAN_ID columns, or the indexer throws.
            LoadByListFrKeyReference(row[EmployeeTransferFielName.EMPLOYEE_TRANSFER_ID].ToString(), row[EmployeeTransferFielName.JOB_TRAN_ID].ToString());
            dr = AddNew();
            // The key is copied as its raw value with no fallback, so a value the column rejects
            // throws out of the method.
            dr[EmployeeTransferFielName.EMPLOYEE_TRANSFER_ID] = row[EmployeeTransferFielName.EMPLOYEE_TRANSFER_ID];
            dr[EmployeeTransferFielName.FR_KEY] = row[EmployeeTransferFielName.EMPLOYEE_TRANSFER_ID];
            dr[EmployeeTransferFielName.JOB_TRAN_ID] = row[EmployeeTransferFielName.JOB_TRAN_ID];
            dr[JobTransactionFieldName.JOB_TRAN_STATUS] = Job_Tran_Status.CHECK;
            dr[JobTransactionFieldName.BACKDATE] = Job_Tran_Status.APPROVED;
            dr[JobTransactionFieldName.UPDATE_USER] = GARRERIAMain.UserInfo.EmployeeId;
            // The employee and the effective date come from the attendance columns, read
            // unconditionally, so the source row must carry them. The new row's EMPLOYEE_ID column
            // is not set by this method.
            dr[JobTransactionFieldName.AMEND_EMPLOYEE_ID] = row[AttendanceStatuFielName.EMPLOYEE_ID];
            dr[JobTransactionFieldName.DATE_EFFECTIVE] = row[AttendanceStatuFielName.DAILY_TIMEKEEPING_DATE];
            dr[JobTransactionFieldName.JOB_TRAN_COMMENT] = comment;
            dr[JobTransactionFieldName.JOB_TRAN_SELECT] = true;
            dr[JobTransactionFieldName.DESCRIPTION] = list;

            // neu ngay hieu luc lan dieu chuyen sau < ngay có hieu lực lần dieu chuyen truoc  
            if (dr.Table.Columns.Contains(JobTransactionFieldName.EFFECTIVE_SEQ))
            {
                if (row.Table.Columns.Contains(EmployeeTransferFielName.JOB_TRANSFER_ID))
                {
                    try
                    {
                        // Same derivation as in the other methods: JOB_TRANSFER_ID minus 4, with
                        // conversion failures ignored.
                        dr[JobTransactionFieldName.EFFECTIVE_SEQ] = Convert.ToInt32(row[EmployeeTransferFielName.JOB_TRANSFER_ID]) - 4;
                    }
                    catch (Exception ex)
                    {

                    }
                }

            }
            // gan phong ban goc
            if (dr.Table.Columns.Contains(EmployeeTransferFielName.DEPARTMENT_FROM_ID))
            {
                if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID))
                {
                    if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_ID_REPLACE))
                    {
                        if (!row[EmployeeTransferFielName.EMPLOYEE_ID].ToString().Equals(row[EmployeeTransferFielName.EMPLOYEE_ID_REPLACE].ToString()))
                        {
                            dr[EmployeeTransferFielName.DEPARTMENT_FROM_ID] = row[EmployeeTransferFielName.EMPLOYEE_ID_REPLACE];
                        }
                    }
                }
            }
            // gan ma chuc danh
            if (row.Table.Columns.Contains(EmployeeTransferFielName.JOB_TITLE_ID))
            {
                if (dr.Table.Columns.Contains(EmployeeTransferFielName.JOB_TITLE_ID))
                {
                    dr[EmployeeTransferFielName.JOB_TITLE_ID] = row[EmployeeTransferFielName.JOB_TITLE_ID];
                }
            }
            // gan ma chuc danh
            if (row.Table.Columns.Contains(EmployeeTransferFielName.LEVEL_ID))
            {
                if (dr.Table.Columns.Contains(EmployeeTransferFielName.LEVEL_ID))
                {
                    dr[EmployeeTransferFielName.LEVEL_ID] = row[EmployeeTransferFielName.LEVEL_ID];
                }
            }
            if (dr.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_SITE_CODE))
            {
                if (row.Table.Columns.Contains(EmployeeTransferFielName.EMPLOYEE_SITE_CODE))
                {
                    if (row[EmployeeTransferFielName.EMPLOYEE_SITE_CODE] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[EmployeeTransferFielName.EMPLOYEE_SITE_CODE].ToString()))
                        {
                            dr[EmployeeTransferFielName.EMPLOYEE_SITE_CODE] = row[EmployeeTransferFielName.EMPLOYEE_SITE_CODE];
                        }
                    }
                }
            }
            #region update status in employee transfer
            // As in the first overload, all rows loaded into DataTable are set to CHECKED with no
            // filter.
            foreach (DataRow r in DataTable.Rows)
            {
                r[JobTransactionFieldName.JOB_TRAN_STATUS] = Job_Tran_Status.CHECKED;
            }
            #endregion

            // The caller gets the added row and is responsible for saving it. Nothing is persisted
            // here.
            return dr;

        }
    }


}
