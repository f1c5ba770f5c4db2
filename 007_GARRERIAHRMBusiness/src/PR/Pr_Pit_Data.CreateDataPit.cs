/*
 * Builds the PIT rows of this object's DataTable from a table of employees picked on screen, and
 * normalizes single rows against a column schema. CreateDataPit first tags each non-deleted
 * existing row as kept or dropped by whether its employee appears in the selection. It then
 * inserts or refreshes a row for each ticked employee, taking the contract period flag from
 * CheckContractLaborO3M, and finally calls UpdateData. InitStructure fills blank cells with type
 * defaults and stops at the first value that will not convert.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base;
using GARRERIA.Tools;

using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Pit_Data : GARRERIA.Base.Classes.ObjectBase
    {
        #region "INIT THE STRUCTURE"
        /// <summary>
        /// Walks every column of dr's table, looks up that column's schema row in dataTableData by
        /// name, and normalizes the cell by the schema's type. Rows.Find needs a primary key on
        /// dataTableData, and columns with no schema row are left untouched. The method returns
        /// false at the first value that fails to convert, so cells of earlier columns stay already
        /// rewritten.
        /// </summary>
        private bool InitStructure(DataRow dr, DataTable dataTableData)
        {
            foreach (DataColumn item in dr.Table.Columns)
            {
                string colName = item.ColumnName;
                DataRow row = dataTableData.Rows.Find(colName);

                if (row != null)
                {
                    // The type name is upper-cased so schema values such as "varchar" and
                    // "VARCHAR" land in the same branch.
                    string colType = row[ConstantDB.Dept_TableSchema_ColType_Pos].ToString().ToUpper();

                    if (colType == "VARCHAR" || colType == "CHAR" || colType == "NVARCHAR" || colType == "NCHAR")
                    {
                        // Null or whitespace-only text becomes an empty string; non-blank text is
                        // kept as is, not trimmed.
                        if (dr[item.ColumnName] == DBNull.Value || dr[item.ColumnName].ToString().Trim() == string.Empty)
                        {
                            dr[item.ColumnName] = string.Empty;
                        }
                    }
                    else if (colType == "DECIMAL")
                    {
                        // Blank decimals become zero; otherwise the value only has to parse with
                        // SystemInformation.CultureDefault, and the parsed result is discarded, so
                        // the cell keeps its original content.
                        if (dr[item.ColumnName] == DBNull.Value || dr[item.ColumnName].ToString().Trim() == string.Empty)
                        {
                            dr[item.ColumnName] = 0f;
                        }
                        else
                        {
                            try
                            {
                                decimal vl = Convert.ToDecimal(dr[item.ColumnName], SystemInformation.CultureDefault);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                        }
                    }
                    else if (colType == "INT")
                    {
                        if (dr[item.ColumnName] == DBNull.Value || dr[item.ColumnName].ToString().Trim() == string.Empty)
                        {
                            dr[item.ColumnName] = 0;
                        }
                        else
                        {
                            try
                            {
                                // Convert.ToInt32 rejects text with a fractional part, so text
                                // such as "12.5" in an INT column makes the method return false.
                                int vl = Convert.ToInt32(dr[item.ColumnName], SystemInformation.CultureDefault);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                        }
                    }
                    else if (colType == "SMALLINT")
                    {
                        if (dr[item.ColumnName] == DBNull.Value || dr[item.ColumnName].ToString().Trim() == string.Empty)
                        {
                            dr[item.ColumnName] = 0;
                        }
                        else
                        {
                            try
                            {
                                // Same check for SMALLINT, where the Int16 range also applies:
                                // text such as "40000" overflows and the method returns false.
                                short vl = Convert.ToInt16(dr[item.ColumnName], SystemInformation.CultureDefault);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                        }
                    }
                    else if (colType == "DATETIME" || colType == "SMALLDATETIME")
                    {
                        if (dr[item.ColumnName] == DBNull.Value || dr[item.ColumnName].ToString().Trim() == string.Empty)
                        {
                            // Blank dates take base.GARRERIAMain.DayStartOfFirstYear instead of
                            // staying null.
                            dr[item.ColumnName] = base.GARRERIAMain.DayStartOfFirstYear;
                        }
                        else
                        {
                            try
                            {
                                DateTime vl = Convert.ToDateTime(dr[item.ColumnName], SystemInformation.CultureDefault);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Any type not matched above gets the same handling as the date branch:
                        // blank becomes DayStartOfFirstYear, and anything else must parse as a
                        // date.
                        if (dr[item.ColumnName] == DBNull.Value || dr[item.ColumnName].ToString().Trim() == string.Empty)
                        {
                            dr[item.ColumnName] = base.GARRERIAMain.DayStartOfFirstYear;
                        }
                        else
                        {
                            try
                            {
                                DateTime vl = Convert.ToDateTime(dr[item.ColumnName], SystemInformation.CultureDefault);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                        }
                    }

                }
            }

            // Reached only when every schema-matched column passed its check.
            return true;
        }
        /// <summary>
        /// Merges the ticked employees of tblSelected into this.DataTable and then saves through
        /// UpdateData. list_em_error stays empty unless tblSelected cannot take employee_id as its
        /// key. Other exceptions go to the exception manager instead; if one occurs before
        /// UpdateData, rows already changed stay changed in memory and UpdateData is not called.
        /// </summary>
        public void CreateDataPit(out string list_em_error, DataTable tblSelected)
        {
            list_em_error = "";
            string note = string.Empty;
            try
            {
                // When Is_lock is set, the method leaves with no change and no error text.
                if (Is_lock)
                {
                    return;
                }

                try
                {
                    // Making employee_id the primary key enables Rows.Find below. If the key
                    // cannot be set, for example because ids repeat or are null, the structure
                    // error is reported through list_em_error.
                    tblSelected.PrimaryKey = new System.Data.DataColumn[] { tblSelected.Columns["employee_id"] };
                }
                catch
                {
                    list_em_error = "CẤU TRÚC DỮ LIỆU KHÔNG ĐÚNG";
                    return;
                }

                try
                {
                    // SystemVars["truongcongty"] supplies the default note; any failure reading it
                    // leaves the note empty.
                    note = ((this.GARRERIAMain.SystemVars["truongcongty"]).ToString());
                }
                catch
                {
                }

                DataRow drData, drUp;
                drUp = null;
                drData = null;

                // This pass runs before any row is added, so only pre-existing rows receive X or
                // E, while rows added later keep N. An existing employee present in tblSelected
                // gets E even if its choose box is unticked.
                foreach (DataRow drWork in this.DataTable.Rows)
                {
                    if (drWork.RowState != DataRowState.Deleted)
                    {
                        //kiểm tra xóa
                        drUp = tblSelected.Rows.Find(drWork["employee_id"].ToString());
                        if (drUp == null)
                        {
                            drWork["oldstatus"] = "X";
                        }
                        else
                        {
                            drWork["oldstatus"] = "E";
                        }
                    }
                }

                bool is_O3M;
                is_O3M = false;
                foreach (DataRow drWork in tblSelected.Rows)
                {
                    if (drWork.RowState != DataRowState.Deleted)
                    {
                        // Only ticked rows are inserted or refreshed. A null choose cell makes
                        // Convert.ToBoolean throw, which ends the whole method through the outer
                        // catch.
                        if (Convert.ToBoolean(drWork["choose"]))
                        {
                            // Find needs a primary key on this.DataTable. A hit means the employee
                            // already has a row to refresh; a miss means a new row is added.
                            drUp = this.DataTable.Rows.Find(drWork["employee_id"].ToString());

                            // Decided once per ticked row from the LabelContractType table and
                            // used by both branches.
                            is_O3M = this.CheckContractLaborO3M(drWork["contract_type_id"].ToString());

                            if (drUp == null)
                            {
                                // The new row starts with status N, TYPE_DATA and period bounds
                                // from this object, apply_month M and the shared note, before the
                                // copy below may overwrite any of them.
                                drData = this.AddNew();
                                drData["oldstatus"] = "N";
                                drData["empname"] = "";

                                drData["TYPE_DATA"] = this.TypeData;
                                drData["Day_Start"] = this.Day_Start;
                                drData["Day_End"] = this.Day_End;
                                drData["apply_month"] = "M";
                                drData["note"] = note;
                                // If assigning the contract period throws, the row falls back to
                                // PIT_U3M.
                                try
                                {
                                    if (is_O3M)
                                    {
                                        drData["contractperiod"] = GARRERIA.HRMBusiness.PIT.PR_PIT_CONTRACT_PERIOD.PIT_O3M;
                                    }
                                    else
                                    {
                                        drData["contractperiod"] = GARRERIA.HRMBusiness.PIT.PR_PIT_CONTRACT_PERIOD.PIT_U3M;
                                    }
                                }
                                catch
                                {
                                    drData["contractperiod"] = GARRERIA.HRMBusiness.PIT.PR_PIT_CONTRACT_PERIOD.PIT_U3M;
                                }

                                // Copies every non-null cell of the selected row into a same-named
                                // column of the new row, including employee_id and, if tblSelected
                                // has it, contractperiod. Columns found only in tblSelected are
                                // skipped, and null cells leave the defaults above; for example, a
                                // non-null note in tblSelected replaces the shared note.
                                foreach (DataColumn dcWork in drWork.Table.Columns)
                                {
                                    if (drWork[dcWork.ColumnName] != null
                                        && drWork[dcWork.ColumnName] != DBNull.Value)
                                    {
                                        if (drData.Table.Columns.Contains(dcWork.ColumnName))
                                        {
                                            drData[dcWork.ColumnName] = drWork[dcWork.ColumnName];
                                        }
                                    }
                                }
                                // EndEdit commits the pending edits on the new row.
                                drData.EndEdit();
                            }
                            else
                            {
                                //update nếu có thay đổi
                                try
                                {
                                    // For an existing row, the contract period is recalculated on
                                    // every run, overwriting the stored value.
                                    if (is_O3M)
                                    {
                                        drUp["contractperiod"] = GARRERIA.HRMBusiness.PIT.PR_PIT_CONTRACT_PERIOD.PIT_O3M;
                                    }
                                    else
                                    {
                                        drUp["contractperiod"] = GARRERIA.HRMBusiness.PIT.PR_PIT_CONTRACT_PERIOD.PIT_U3M;
                                    }
                                }
                                catch
                                {
                                    drUp["contractperiod"] = GARRERIA.HRMBusiness.PIT.PR_PIT_CONTRACT_PERIOD.PIT_U3M;
                                }


                                // A note already stored is kept; the shared note fills only an
                                // empty one.
                                if (drUp["note"].ToString() == string.Empty)
                                {
                                    drUp["note"] = note;
                                }
                                try
                                {
                                    // employee_id and contractperiod are skipped, so the key and
                                    // the period just derived stay as they are, while other
                                    // non-null cells overwrite. A failure partway keeps the
                                    // columns copied so far and is swallowed.
                                    foreach (DataColumn dcWork in drWork.Table.Columns)
                                    {
                                        if (ProcessString.SameString(dcWork.ColumnName, "employee_id"))
                                            continue;
                                        if (ProcessString.SameString(dcWork.ColumnName, "contractperiod"))
                                            continue;

                                        if (drWork[dcWork.ColumnName] != null
                                            && drWork[dcWork.ColumnName] != DBNull.Value)
                                        {
                                            if (drUp.Table.Columns.Contains(dcWork.ColumnName))
                                            {
                                                drUp[dcWork.ColumnName] = drWork[dcWork.ColumnName];
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }

                // UpdateData runs once, after both passes over the rows.
                UpdateData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// kiểm tra N.Công có phải làm trên 3 tháng hay ko 
        /// </summary>
        public bool CheckContractLaborO3M(string contract_type_id)
        {
            // Returns true as soon as a non-deleted LabelContractType row with a matching
            // contract_type_id has is_contract_labor_more_than set. It returns false when no row
            // matches or every match is false; for example, an id absent from the table yields
            // false, and CreateDataPit then uses PIT_U3M.
            bool result = false;
            foreach (DataRow row in DataSet.Tables["LabelContractType"].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (ProcessString.SameString(row["contract_type_id"].ToString(), contract_type_id))
                    {
                        if (Convert.ToBoolean(row["is_contract_labor_more_than"]))
                        {
                            return true;
                        }
                    }
                }
            }
            return result;
        }
        #endregion
    }
}
