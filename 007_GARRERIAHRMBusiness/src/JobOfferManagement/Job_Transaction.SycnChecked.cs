/*
 * Builds a new "checked" transfer row from a source DataRow and marks related transfer rows as
 * checked, in three variants. Each variant gets a row from AddNew and fills it with the keys
 * (FR_KEY, Transaction_Id, Transfer_Object_Id), the employee, the two statuses, the current user,
 * the time, the comment and the list. Optional columns are copied only where both the source and
 * the target tables have them. The first overload and SycnCheckedInOut call
 * LoadByListFrKeyReference first and then add the row to this object; the second overload adds the
 * row to another Job_Transaction and marks rows already held here. Each variant returns the new
 * row.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.Tools;
using HtmlAgilityPack;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Transaction : ObjectBase
    {
        /// <summary>
        /// Takes the keys from the source row when they are not passed: with fr_key "" and a row
        /// whose Job_Tran_Id is "A1" and Transaction_Id is "7", the load, the new row and the
        /// marking loop all use ("A1", "7"). If both keys are passed, the two indexers are never
        /// read, so the source row need not have those columns.
        /// </summary>
        public DataRow SycnChecked(DataRow row, string comment = "", string list = "", string fr_key = "", string job_tran_id = "")
        {
            DataRow rowReturn = null;
            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row[Job_TransactionAux.Job_Tran_Id].ToString();
            }
            if (string.IsNullOrEmpty(job_tran_id))
            {
                job_tran_id = row[Job_TransactionAux.Transaction_Id].ToString();
            }
            // The load runs before AddNew, so the loop below sees the rows loaded for these keys
            // alongside the new one.
            this.LoadByListFrKeyReference(fr_key, job_tran_id);

            rowReturn = this.AddNew();
            // If the Transfer_Object_Id column rejects the string, the catch puts a fresh Guid
            // there instead. Transfer_Object_Id and FR_KEY then differ, and lookups by
            // Transfer_Object_Id (as in the second overload) will not find this row by fr_key.
            try
            {
                rowReturn[Job_TransactionAux.Transfer_Object_Id] = fr_key;
            }
            catch (Exception ex)
            {
                rowReturn[Job_TransactionAux.Transfer_Object_Id] = Guid.NewGuid();
            }
            rowReturn[Job_TransactionAux.FR_KEY] = fr_key;
            rowReturn[Job_TransactionAux.Transaction_Id] = job_tran_id;

            // Employee_Id wins when the source has both columns. With neither column, the target's
            // employee keeps its default.
            if (row.Table.Columns.Contains(Job_TransactionAux.Employee_Id))
            {
                rowReturn[Job_TransactionAux.Employee_Id] = row[Job_TransactionAux.Employee_Id];
            }
            else if (row.Table.Columns.Contains(Job_TransactionAux.Emp_Id))
            {
                rowReturn[Job_TransactionAux.Employee_Id] = row[Job_TransactionAux.Emp_Id];
            }

            // Job_Tran_Status and Transfer_Status take two different constants from
            // Job_Tran_Status. Transfer_By is the logged-in user, not the employee of the source
            // row.
            rowReturn[Job_TransactionAux.Job_Tran_Status] = Job_Tran_Status.CHECK;
            rowReturn[Job_TransactionAux.Transfer_Status] = Job_Tran_Status.CHECKED;
            rowReturn[Job_TransactionAux.Transfer_By] = this.GARRERIAMain.UserInfo.EmployeeId;
            // CHECK_TIME and Transfer_Time both take the source's Transfer_Time; if the source
            // lacks that column, both keep their defaults.
            if (row.Table.Columns.Contains(Job_TransactionAux.Transfer_Time))
            {
                rowReturn[Job_TransactionAux.CHECK_TIME] = row[Job_TransactionAux.Transfer_Time];
                rowReturn[Job_TransactionAux.Transfer_Time] = row[Job_TransactionAux.Transfer_Time];
            }
            rowReturn[Job_TransactionAux.COMMENT] = comment;
            rowReturn[Job_TransactionAux.VALID_COMT] = true ? true : false;
            rowReturn[Job_TransactionAux.DEP_TRSN_LST] = list;
            // VALID_DATE is written only when the target has it, the source has both employee
            // columns and their text forms match. For example, "105" and "105" write it; "105" and
            // "106", or either column absent, leave its default.
            if (rowReturn.Table.Columns.Contains(Job_TransactionAux.VALID_DATE))
            {
                if (row.Table.Columns.Contains(Job_TransactionAux.Employee_Id))
                {
                    if (row.Table.Columns.Contains(Job_TransactionAux.Emp_Id))
                    {
                        if (string.Equals(row[Job_TransactionAux.Employee_Id].ToString(), row[Job_TransactionAux.Emp_Id].ToString()))
                        {
                            rowReturn[Job_TransactionAux.VALID_DATE] = row[Job_TransactionAux.Emp_Id];
                        }
                    }
                }
            }
            // Each optional column here is copied only when it is present in both tables, so
            // neither schema has to carry it.
            if (row.Table.Columns.Contains(Job_TransactionAux.Job_Tran_Ksb))
            {
                if (rowReturn.Table.Columns.Contains(Job_TransactionAux.Job_Tran_Ksb))
                {
                    rowReturn[Job_TransactionAux.Job_Tran_Ksb] = row[Job_TransactionAux.Job_Tran_Ksb];
                }
            }
            if (row.Table.Columns.Contains(Job_TransactionAux.Job_Sign_Tmp))
            {
                if (rowReturn.Table.Columns.Contains(Job_TransactionAux.Job_Sign_Tmp))
                {
                    rowReturn[Job_TransactionAux.Job_Sign_Tmp] = row[Job_TransactionAux.Job_Sign_Tmp];
                }
            }
            if (row.Table.Columns.Contains(Job_TransactionAux.TRN_STATUS))
            {
                if (rowReturn.Table.Columns.Contains(Job_TransactionAux.TRN_DBT_STATUS))
                {
                    try
                    {
                        // Example: a TRN_STATUS of 1 gives a TRN_DBT_STATUS of 3. A DBNull or
                        // non-numeric status makes Convert.ToInt32 throw, and the empty catch
                        // leaves TRN_DBT_STATUS unset with no error.
                        rowReturn[Job_TransactionAux.TRN_DBT_STATUS] = Convert.ToInt32(row[Job_TransactionAux.TRN_STATUS]) + 2;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            // A null or empty approval comment is skipped, so it never overwrites what the new row
            // already holds.
            if (rowReturn.Table.Columns.Contains(Job_TransactionAux.Apr_Comment))
            {
                if (row.Table.Columns.Contains(Job_TransactionAux.Apr_Comment))
                {
                    if (row[Job_TransactionAux.Apr_Comment] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[Job_TransactionAux.Apr_Comment].ToString()))
                        {
                            rowReturn[Job_TransactionAux.Apr_Comment] = row[Job_TransactionAux.Apr_Comment];
                        }
                    }
                }
            }
            // The flag stays false when the system variable can't be read or converted to a
            // boolean, and that selects the else branch below.
            bool is_update_qtySignImage = false ? true : false;
            try
            {
                is_update_qtySignImage = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(Job_TransactionAux.SET_UPDATE_QTY_SIGNIMAGE_WHEN_CHECK));
            }
            catch (Exception Ex)
            {
            }
            // The new row also matches this loop, because it carries fr_key and job_tran_id, so it
            // goes through the same marking.
            foreach (DataRow dr in base.DataTable.Rows)
            {
                // FR_KEY is compared case-insensitively and Transaction_Id exactly: "ab12" matches
                // "AB12", but transaction "7" does not match "07".
                if (dr[Job_TransactionAux.FR_KEY].ToString().ToLower() == fr_key.ToLower())
                {
                    if (dr[Job_TransactionAux.Transaction_Id].ToString() == job_tran_id)
                    {
                        // With the flag on, only rows whose status is CHECK get the new list. With
                        // it off, every matching row is set to CHECK and keeps its list.
                        if (is_update_qtySignImage)
                        {
                            if (dr.RowState == DataRowState.Deleted)
                            {
                                dr[Job_TransactionAux.Job_Tran_Status] = Job_Tran_Status.CHECK;
                            }
                            if (dr[Job_TransactionAux.Job_Tran_Status].ToString() == Job_Tran_Status.CHECK)
                            {
                                dr[Job_TransactionAux.DEP_TRSN_LST] = list;
                            }
                        }
                        else
                        {
                            dr[Job_TransactionAux.Job_Tran_Status] = Job_Tran_Status.CHECK;
                        }
                    }
                }
            }
            // Status changes to the other matched rows have already been made in this object's
            // table by the time the caller gets the new row.
            return rowReturn;
        }

        /// <summary>
        /// Fills the row the same way as the first overload, but the row goes into transfer's table
        /// and nothing is loaded. The marking runs only on rows this object already holds, and
        /// Transfer_By still comes from this object's user info.
        /// </summary>
        public DataRow SycnChecked(Job_Transaction transfer, DataRow row, string comment = "", string list = "", string fr_key = "", string job_tran_id = "")
        {
            DataRow rowReturn = null;
            if (string.IsNullOrEmpty(fr_key))
            {
                fr_key = row[Job_TransactionAux.Job_Tran_Id].ToString();
            }
            if (string.IsNullOrEmpty(job_tran_id))
            {
                job_tran_id = row[Job_TransactionAux.Transaction_Id].ToString();
            }

            // transfer must not be null. This object's table receives the new row only when
            // transfer is this same object.
            rowReturn = transfer.AddNew();
            try
            {
                rowReturn[Job_TransactionAux.Transfer_Object_Id] = fr_key;
            }
            catch (Exception ex)
            {
                rowReturn[Job_TransactionAux.Transfer_Object_Id] = Guid.NewGuid();
            }
            rowReturn[Job_TransactionAux.FR_KEY] = fr_key;
            rowReturn[Job_TransactionAux.Transaction_Id] = job_tran_id;

            if (row.Table.Columns.Contains(Job_TransactionAux.Employee_Id))
            {
                rowReturn[Job_TransactionAux.Employee_Id] = row[Job_TransactionAux.Employee_Id];
            }
            else if (row.Table.Columns.Contains(Job_TransactionAux.Emp_Id))
            {
                rowReturn[Job_TransactionAux.Employee_Id] = row[Job_TransactionAux.Emp_Id];
            }

            rowReturn[Job_TransactionAux.Job_Tran_Status] = Job_Tran_Status.CHECK;
            rowReturn[Job_TransactionAux.Transfer_Status] = Job_Tran_Status.CHECKED;
            rowReturn[Job_TransactionAux.Transfer_By] = this.GARRERIAMain.UserInfo.EmployeeId;
            if (row.Table.Columns.Contains(Job_TransactionAux.Transfer_Time))
            {
                rowReturn[Job_TransactionAux.CHECK_TIME] = row[Job_TransactionAux.Transfer_Time];
                rowReturn[Job_TransactionAux.Transfer_Time] = row[Job_TransactionAux.Transfer_Time];
            }
            rowReturn[Job_TransactionAux.COMMENT] = comment;
            rowReturn[Job_TransactionAux.VALID_COMT] = true ? true : false;
            rowReturn[Job_TransactionAux.DEP_TRSN_LST] = list;
            if (rowReturn.Table.Columns.Contains(Job_TransactionAux.Apr_Comment))
            {
                if (row.Table.Columns.Contains(Job_TransactionAux.Apr_Comment))
                {
                    if (row[Job_TransactionAux.Apr_Comment] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[Job_TransactionAux.Apr_Comment].ToString()))
                        {
                            rowReturn[Job_TransactionAux.Apr_Comment] = row[Job_TransactionAux.Apr_Comment];
                        }
                    }
                }
            }
            if (rowReturn.Table.Columns.Contains(Job_TransactionAux.VALID_DATE))
            {
                if (row.Table.Columns.Contains(Job_TransactionAux.Employee_Id))
                {
                    if (row.Table.Columns.Contains(Job_TransactionAux.Emp_Id))
                    {
                        if (string.Equals(row[Job_TransactionAux.Employee_Id].ToString(), row[Job_TransactionAux.Emp_Id].ToString()))
                        {
                            rowReturn[Job_TransactionAux.VALID_DATE] = row[Job_TransactionAux.Emp_Id];
                        }
                    }
                }
            }
            if (row.Table.Columns.Contains(Job_TransactionAux.Job_Tran_Ksb))
            {
                if (rowReturn.Table.Columns.Contains(Job_TransactionAux.Job_Tran_Ksb))
                {
                    rowReturn[Job_TransactionAux.Job_Tran_Ksb] = row[Job_TransactionAux.Job_Tran_Ksb];
                }
            }
            if (row.Table.Columns.Contains(Job_TransactionAux.Job_Sign_Tmp))
            {
                if (rowReturn.Table.Columns.Contains(Job_TransactionAux.Job_Sign_Tmp))
                {
                    rowReturn[Job_TransactionAux.Job_Sign_Tmp] = row[Job_TransactionAux.Job_Sign_Tmp];
                }
            }
            if (row.Table.Columns.Contains(Job_TransactionAux.TRN_STATUS))
            {
                if (rowReturn.Table.Columns.Contains(Job_TransactionAux.TRN_DBT_STATUS))
                {
                    try
                    {
                        // Uses the same +2 mapping as the first overload, and a failed conversion
                        // again leaves the value unset.
                        rowReturn[Job_TransactionAux.TRN_DBT_STATUS] = Convert.ToInt32(row[Job_TransactionAux.TRN_STATUS]) + 2;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            // Matching here uses Transfer_Object_Id rather than FR_KEY. Single quotes are doubled
            // so that a key like A'1 becomes 'A''1' inside the filter expression. Select without a
            // state argument returns current rows only, and the string comparison follows the
            // table's CaseSensitive setting.
            DataRow[] findRow = base.DataTable.Select(
                Job_TransactionAux.Transfer_Object_Id + " = '" + fr_key.Replace("'", "''") + "' and " + Job_TransactionAux.Transaction_Id + " = '" + job_tran_id.Replace("'", "''") + "'");
            // With zero matches the table is unchanged, but the new row is still built and
            // returned.
            for (int i = 0; i < findRow.Length; i = i + 1)
            {
                findRow[i][Job_TransactionAux.Job_Tran_Status] = Job_Tran_Status.CHECK;
            }
            return rowReturn;
        }

        /// <summary>
        /// This variant has no key overrides: the keys come straight from Job_Tran_Id and
        /// Transaction_Id. Employee_Id and CHK_TIME are read unconditionally, so a source row
        /// missing any of these columns throws ArgumentException from the indexer.
        /// </summary>
        public DataRow SycnCheckedInOut(DataRow row, string comment = "", string list = "")
        {
            DataRow rowReturn = null;
            this.LoadByListFrKeyReference(row[Job_TransactionAux.Job_Tran_Id].ToString(), row[Job_TransactionAux.Transaction_Id].ToString());

            rowReturn = this.AddNew();
            // There is no Guid fallback here. If Transfer_Object_Id rejects the value, the
            // exception reaches the caller after the load and AddNew have already run.
            rowReturn[Job_TransactionAux.Transfer_Object_Id] = row[Job_TransactionAux.Job_Tran_Id];
            rowReturn[Job_TransactionAux.FR_KEY] = row[Job_TransactionAux.Job_Tran_Id];
            rowReturn[Job_TransactionAux.Transaction_Id] = row[Job_TransactionAux.Transaction_Id];
            rowReturn[Job_TransactionAux.Employee_Id] = row[Job_TransactionAux.Employee_Id];

            rowReturn[Job_TransactionAux.Job_Tran_Status] = Job_Tran_Status.CHECK;
            rowReturn[Job_TransactionAux.Transfer_Status] = Job_Tran_Status.CHECKED;
            rowReturn[Job_TransactionAux.Transfer_By] = this.GARRERIAMain.UserInfo.EmployeeId;
            // The check time comes from CHK_TIME rather than Transfer_Time, and this variant does
            // not set VALID_COMT.
            rowReturn[Job_TransactionAux.CHECK_TIME] = row[Job_TransactionAux.CHK_TIME];
            rowReturn[Job_TransactionAux.Transfer_Time] = row[Job_TransactionAux.CHK_TIME];
            rowReturn[Job_TransactionAux.COMMENT] = comment;
            rowReturn[Job_TransactionAux.DEP_TRSN_LST] = list;
            if (rowReturn.Table.Columns.Contains(Job_TransactionAux.VALID_DATE))
            {
                if (row.Table.Columns.Contains(Job_TransactionAux.Employee_Id))
                {
                    if (row.Table.Columns.Contains(Job_TransactionAux.Emp_Id))
                    {
                        if (string.Equals(row[Job_TransactionAux.Employee_Id].ToString(), row[Job_TransactionAux.Emp_Id].ToString()))
                        {
                            rowReturn[Job_TransactionAux.VALID_DATE] = row[Job_TransactionAux.Emp_Id];
                        }
                    }
                }
            }
            if (row.Table.Columns.Contains(Job_TransactionAux.Job_Tran_Ksb))
            {
                if (rowReturn.Table.Columns.Contains(Job_TransactionAux.Job_Tran_Ksb))
                {
                    rowReturn[Job_TransactionAux.Job_Tran_Ksb] = row[Job_TransactionAux.Job_Tran_Ksb];
                }
            }
            if (row.Table.Columns.Contains(Job_TransactionAux.Job_Sign_Tmp))
            {
                if (rowReturn.Table.Columns.Contains(Job_TransactionAux.Job_Sign_Tmp))
                {
                    rowReturn[Job_TransactionAux.Job_Sign_Tmp] = row[Job_TransactionAux.Job_Sign_Tmp];
                }
            }
            if (row.Table.Columns.Contains(Job_TransactionAux.TRN_STATUS))
            {
                if (rowReturn.Table.Columns.Contains(Job_TransactionAux.TRN_DBT_STATUS))
                {
                    try
                    {
                        rowReturn[Job_TransactionAux.TRN_DBT_STATUS] = Convert.ToInt32(row[Job_TransactionAux.TRN_STATUS]) + 2;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            if (rowReturn.Table.Columns.Contains(Job_TransactionAux.Apr_Comment))
            {
                if (row.Table.Columns.Contains(Job_TransactionAux.Apr_Comment))
                {
                    if (row[Job_TransactionAux.Apr_Comment] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(row[Job_TransactionAux.Apr_Comment].ToString()))
                        {
                            rowReturn[Job_TransactionAux.Apr_Comment] = row[Job_TransactionAux.Apr_Comment];
                        }
                    }
                }
            }

            // Unlike the first overload, there is no key filter: every row in the table, whatever
            // it was loaded for, is set to CHECK, the new row included.
            foreach (DataRow dr in base.DataTable.Rows)
            {
                dr[Job_TransactionAux.Job_Tran_Status] = Job_Tran_Status.CHECK;
            }
            return rowReturn;
        }
    }
}
