/*
 * Imports rows from an already-loaded sheet table into an employee status table keyed by employee
 * code plus effective date. Import_From_Table first loads the whole employee table so that each
 * sheet row can be matched against it, and loads the status table with a two-column key so that
 * existing entries can be found. Each sheet row then takes one of three paths: it is added as a
 * new status row, it updates a matching row when InsertNew is true, or it is rejected because the
 * employee is unknown. The outcome of each row is written back into the sheet row's NguoiTao
 * column and counted in num_addnew, num_modifi or num_notfound, and all changes are saved in one
 * UpdateData call at the end.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        /// <summary>
        /// Always returns true once it finishes, so any failure reaches the caller as an exception.
        /// </summary>
        private bool Import_From_Table(DataTable temp, bool InsertNew)
        {
            // Both the sheet and the status table are addressed by these shared column names, so a
            // sheet heading that differs from them leaves the row unmatched.
            string strMaNv = GARRERIAGlobalBase.MaNvColumName;
            string strNgayApDung = GARRERIAGlobalBase.NgayApDungColumName;
            Hr_Employee_Status table_source = new Hr_Employee_Status(cba4b49730de401a0c4073afab4cecdad, "Table_Dependent");
            DataTable employeeStatusTable = table_source.DataTable;
            employeeStatusTable.PrimaryKey = new DataColumn[]
            {
              table_source.DataTable.Columns[strMaNv],
              table_source.DataTable.Columns[strNgayApDung]
            };
            // Set before any rows are added or edited, so the setting is in place for every change
            // made below.
            table_source.check_businessRule = true;
            // Loads every employee row so that each sheet row can be checked in memory, with no
            // query per row.
            string str = "Select * from " + Variable.Table_Dm_Employee;
            DbCommand sqlStringCommand = cba4b49730de401a0c4073afab4cecdad.DbMain.GetSqlStringCommand(str);
            DataTable table = cba4b49730de401a0c4073afab4cecdad.DbMain.LoadDataTable(sqlStringCommand, "Emp");
            DataTable employeeTable = table;
            // Keying the employee table on the code column lets the Find at the end of the row
            // check test whether the employee exists.
            employeeTable.PrimaryKey = new DataColumn[]
            {
                table.Columns[GARRERIAGlobalBase.MaNvColumName]
            };
            // Walks the rows with a hand-driven enumerator and disposes it in the finally block,
            // which is what a foreach loop would do.
            IEnumerator rowEnumerator = temp.Rows.GetEnumerator();
            try
            {
                DataRow current;
                while (rowEnumerator.MoveNext())
                {
                    // Reading a Deleted row's values throws DeletedRowInaccessibleException, so
                    // such rows are skipped by the check that follows.
                    current = ((DataRow)(rowEnumerator.Current));
                    //Check danh sach tung dong
                    if (current.RowState != DataRowState.Deleted)
                    {
                        // A row passes only if both key columns exist in the sheet and hold
                        // non-blank text, and the trimmed code is present in the employee table.
                        // Any other row, including one with a missing date, falls to the not-found
                        // branch.
                        if (current != null && temp.Columns.Contains(strMaNv) && current[strMaNv] != null
                            && current[strMaNv] != DBNull.Value && current[strMaNv].ToString().Trim().Length > 0 
                            && temp.Columns.Contains(strNgayApDung) && current[strNgayApDung] != null
                            && current[strNgayApDung] != DBNull.Value && current[strNgayApDung].ToString().Trim().Length > 0
                            && table.Rows.Find(new object[] { current[strMaNv].ToString().Trim() }) != null)
                        {
                            // The key parts are passed as trimmed strings. For example, a code of
                            // " NV01 " is looked up as "NV01".
                            DataRow existingRow = table_source.DataTable.Rows.Find(new object[] {current[strMaNv].ToString().Trim(), current[strNgayApDung].ToString().Trim() });
                            // No entry yet for this employee and date, so a new row is built.
                            // Sheet columns that the status table lacks are ignored.
                            if (existingRow == null)
                            {
                                // The new row is filled column by column from the status table's
                                // schema, so only columns that exist in both tables are copied.
                                DataRow newRow = table_source.AddNew();
                                IEnumerator columnEnumerator = table_source.DataTable.Columns.GetEnumerator();
                                try
                                {
                                    while (columnEnumerator.MoveNext())
                                    {
                                        DataColumn column = (DataColumn)(columnEnumerator.Current);
                                        try
                                        {
                                            // Cells that are empty, blank or hold only two single
                                            // quotes are skipped, and the new row keeps its
                                            // default for that column.
                                            if (temp.Columns.Contains(column.ColumnName) 
                                                && current[column.ColumnName] != null && current[column.ColumnName] != DBNull.Value 
                                                && current[column.ColumnName].ToString().Trim() != ""
                                                && current[column.ColumnName].ToString().Trim() != "''")
                                            {
                                                if (column.DataType == typeof(string))
                                                {
                                                    newRow[column.ColumnName] = current[column.ColumnName].ToString().Trim();
                                                }
                                                else if (column.DataType == typeof(DateTime))
                                                {
                                                    // Dates are parsed with '/' as the separator. If
                                                    // parsing fails, the column is left unset and no
                                                    // error is raised.
                                                    if (Import_Excel_Base.Convert_Datetime_Form_Text(current[column.ColumnName].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e))
                                                    {
                                                        newRow[column.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                                    }
                                                }
                                                else if (column.DataType == typeof(decimal))
                                                {
                                                    if (Import_Excel_Base.Convert_Decimal_From_Text(current[column.ColumnName].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                    {
                                                        newRow[column.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                                    }
                                                }
                                                else if (column.DataType == typeof(int))
                                                {
                                                    if (Import_Excel_Base.Convert_Int_From_Text(current[column.ColumnName].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                    {
                                                        newRow[column.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                                    }
                                                }
                                                else if (column.DataType == typeof(short))
                                                {
                                                    if (Import_Excel_Base.Convert_Int16_From_Text(current[column.ColumnName].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                                    {
                                                        newRow[column.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
                                                    }
                                                }
                                                else
                                                {
                                                    // Columns of any type other than string, DateTime,
                                                    // decimal, int or short are not copied.
                                                    continue;
                                                }
                                            }
                                            continue;
                                        }
                                        catch (Exception exc)
                                        {
                                            throw exc;
                                        }
                                    }
                                }
                                finally
                                {
                                    IDisposable disposable;
                                    if ((disposable = (columnEnumerator as IDisposable)) != null)
                                    {
                                        disposable.Dispose();
                                    }
                                }
                                // The sheet row itself is marked with the added outcome, and
                                // EndEdit commits that mark.
                                current["NguoiTao"] = c8b6174dd16ae7d2dc24d3c95b5222130;
                                current.EndEdit();
                                num_addnew++;
                            }
                            else
                            {
                                // When InsertNew is false, a row that matches an existing entry is
                                // left unchanged, is not marked and is not counted.
                                if (InsertNew)
                                {
                                    IEnumerator columnEnumerator = table_source.DataTable.Columns.GetEnumerator();
                                    try
                                    {
                                        while (columnEnumerator.MoveNext())
                                        {
                                            DataColumn column = (DataColumn)columnEnumerator.Current;
                                            try
                                            {
                                                if (temp.Columns.Contains(column.ColumnName) && current[column.ColumnName] != null 
                                                    && current[column.ColumnName] != DBNull.Value && current[column.ColumnName].ToString().Trim() != ""
                                                    && current[column.ColumnName].ToString().Trim() != "''")
                                                {
                                                    // The key columns are never overwritten, because
                                                    // they are what identified this row.
                                                    if (column.ColumnName != strMaNv && column.ColumnName != strNgayApDung)
                                                    {
                                                        if (column.DataType == typeof(string))
                                                        {
                                                            // Each type branch compares before it assigns, so a
                                                            // column whose value already matches gets no
                                                            // assignment at all.
                                                            if (existingRow[column.ColumnName].ToString() != current[column.ColumnName].ToString().Trim())
                                                            {
                                                                existingRow[column.ColumnName] = current[column.ColumnName].ToString().Trim();
                                                            }
                                                        }
                                                        else if (column.DataType == typeof(DateTime))
                                                        {
                                                            if (Import_Excel_Base.Convert_Datetime_Form_Text(current[column.ColumnName].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e))
                                                            {
                                                                // If the existing date is null or DBNull, the parsed
                                                                // date is not written, and the column stays empty.
                                                                if (existingRow[column.ColumnName] != null && existingRow[column.ColumnName] != DBNull.Value)
                                                                {
                                                                    if (Convert.ToDateTime(existingRow[column.ColumnName]).CompareTo(ce2075305a4c29e4be64b70fe9e26a39e) != 0)
                                                                    {
                                                                        existingRow[column.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else if (column.DataType == typeof(decimal))
                                                        {
                                                            if (Import_Excel_Base.Convert_Decimal_From_Text(current[column.ColumnName].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                            {
                                                                if (Convert.ToDecimal(existingRow[column.ColumnName]) != c9800d4b12654aaa66dd8ae3b1e4297a3)
                                                                {
                                                                    existingRow[column.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                                                }
                                                            }
                                                        }
                                                        else if (column.DataType == typeof(int))
                                                        {
                                                            if (Import_Excel_Base.Convert_Int_From_Text(current[column.ColumnName].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                            {
                                                                if (Convert.ToInt32(existingRow[column.ColumnName]) != cdb8f2580d6ec8cb7bc1d25fd206fd853)
                                                                {
                                                                    existingRow[column.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                                                }
                                                            }
                                                        }
                                                        else if (column.DataType == typeof(short))
                                                        {
                                                            if (Import_Excel_Base.Convert_Int16_From_Text(current[column.ColumnName].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                                            {
                                                                if (Convert.ToInt16(existingRow[column.ColumnName]) != c212db79137bbc2a90b81c555a919d1c8)
                                                                {
                                                                    existingRow[column.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                continue;
                                            }
                                            catch (Exception exc)
                                            {
                                                throw exc;
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        IDisposable disposable;
                                        if ((disposable = (columnEnumerator as IDisposable)) != null)
                                        {
                                            disposable.Dispose();
                                        }
                                    }
                                    // Only rows loaded from the database and then changed here
                                    // reach Modified. A second sheet line with the same code and
                                    // date finds the row added earlier in this run, which is still
                                    // Added, so it is not counted again.
                                    if (existingRow.RowState == DataRowState.Modified)
                                    {
                                        // Marks the sheet row with the modified outcome, which is
                                        // separate from the added and not-found marks.
                                        current["NguoiTao"] = cdb98deaeadb389acb6ab40e420e67d66;
                                        current.EndEdit();
                                        num_modifi++;
                                    }
                                    // Commits any edit on the existing row whether or not it was
                                    // counted.
                                    existingRow.EndEdit();
                                }
                            }
                        }
                        else
                        {
                            //Nhan vien khong co trong he thong nen khong duoc import
                            current["NguoiTao"] = c75498855dc242eb3854515dd090c43e3;
                            // Rows rejected because of a blank key or an unknown employee are
                            // marked and counted here.
                            current.EndEdit();
                            num_notfound++;
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposable;
                if ((disposable = (rowEnumerator as IDisposable)) != null)
                {
                    disposable.Dispose();
                }
            }
            // Nothing reaches the database until every sheet row has been processed, and then all
            // additions and edits are sent in one call.
            table_source.UpdateData();
            // Runs after the save, with the employee table name and its version column, so the
            // version work comes only after the data has been written.
            cba4b49730de401a0c4073afab4cecdad.SystemVars.PhatSinh_hrm_dm_to_version(Variable.Table_Dm_Employee, Variable.ColVerDm_Employee);
            return true;
        }
    }
}
