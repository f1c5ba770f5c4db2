/*
 * Imports leave records from a spreadsheet-derived DataTable into the
 * Hr_Employee_History_Unjoin_Ins table, keyed by employee code plus leave date. Active employees
 * (Status_Emp 'HT') are loaded first and used as a lookup, so rows for unknown or inactive codes
 * are rejected. Each accepted import row either adds a new record with type-converted values or,
 * when is_Update is set, overwrites changed non-key fields of the existing record. Every import
 * row gets a status marker and bumps num_addnew, num_modifi or num_notfound; all changes are saved
 * with one UpdateData call after the loop.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Linq;
using System.Data.Common;
using GARRERIA.Tools;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        /// <summary>
        /// Walks _dtImport once, sorting each row into add, update, skip or not-found, then saves.
        /// When is_Update is false, import rows matching an existing record are left untouched,
        /// with no marker and no count. The method always returns true; failures surface only as
        /// exceptions.
        /// </summary>
        bool _Import_HR_Dm_Nghiphep_from_datatable(DataTable _dtImport, bool is_Update)
        {
            String col_manv = "MS_NV_STR";
            // The leave-date column and the employee code together form the key that identifies
            // one leave record.
            String col_ngaynghi = "Cot_ns";
            Hr_Employee_History_Unjoin_Ins _status_ins = new Hr_Employee_History_Unjoin_Ins(cba4b49730de401a0c4073afab4cecdad, "");

            // The two-column key lets Rows.Find locate an existing record by code and date; it
            // needs both named columns to exist in the target table.
            _status_ins.DataTable.PrimaryKey = new DataColumn[] { _status_ins.DataTable.Columns[col_manv], _status_ins.DataTable.Columns[col_ngaynghi] };

            // Only employees with Status_Emp 'HT' are loaded, so codes of any other status count
            // as not found below.
            String sqlstr = @"SELECT [MS_NV_STR],[LINHVUC] FROM Hr_Employee_View where Status_Emp='HT'";
            DbCommand _cmdvtcv = cba4b49730de401a0c4073afab4cecdad.DbMain.GetSqlStringCommand(sqlstr);
            DataTable _tblvtcv = cba4b49730de401a0c4073afab4cecdad.DbMain.LoadDataTable(_cmdvtcv, "Hr_Employee_View");
            // _tblvtcv_key refers to the same table as _tblvtcv, so setting its key also keys the
            // loaded table by MS_NV_STR.
            DataTable _tblvtcv_key = _tblvtcv;
            _tblvtcv_key.PrimaryKey = new DataColumn[] { _tblvtcv.Columns["MS_NV_STR"] };
            foreach (DataRow row in _dtImport.Rows)
            {
                // Deleted rows are skipped entirely and receive neither a marker nor a count.
                if (row.RowState != DataRowState.Deleted && row != null)
                {
                    // All four checks must pass: a non-blank code, a non-blank date, a date that
                    // parses, and a code present among active employees. Any failure drops to the
                    // not-found marker at the end. For example, " NV01 " is trimmed to "NV01"
                    // before the lookup.
                    if (_dtImport.Columns.Contains(col_manv) && row[col_manv] != null && row[col_manv] != DBNull.Value && row[col_manv].ToString().Trim().Length > 0)
                        if (_dtImport.Columns.Contains(col_ngaynghi) && row[col_ngaynghi] != null && row[col_ngaynghi] != DBNull.Value && row[col_ngaynghi].ToString().Trim().Length > 0)
                            if (Import_Excel_Base.Convert_Datetime_Form_Text(row[col_ngaynghi].ToString(), out ce2075305a4c29e4be64b70fe9e26a39e))
                                if (_tblvtcv_key.Rows.Find(row[col_manv].ToString().Trim()) != null)
                                {
                                    // The code part of the key is trimmed, but the date part is
                                    // the raw cell value, not the parsed date.
                                    DataRow _rowinss = _status_ins.DataTable.Rows.Find(new object[] { row[col_manv].ToString().Trim(), row[col_ngaynghi] });
                                    if (_rowinss == null)
                                    {
                                        DataRow _newrow = _status_ins.AddNew();
                                        // Copies every target column that also exists in the
                                        // import table. Blank or null cells are skipped, so those
                                        // columns keep whatever AddNew set.
                                        foreach (DataColumn col in _status_ins.DataTable.Columns)
                                            try
                                            {
                                                // A value is written only when its text converts to
                                                // the column's type. Text that fails to parse leaves
                                                // the column unset instead of raising. For example,
                                                // "5" goes into an Int32 column as 5, while "abc" is
                                                // ignored.
                                                if (_dtImport.Columns.Contains(col.ColumnName))
                                                    if (row[col.ColumnName] != null && row[col.ColumnName] != DBNull.Value)
                                                        if (row[col.ColumnName].ToString().Trim() != "")
                                                            if (String.Compare(row[col.ColumnName].ToString().Trim(), "") != 0)
                                                                if (col.DataType == System.Type.GetType("System.String"))
                                                                    _newrow[col.ColumnName] = row[col.ColumnName].ToString().Trim();
                                                                else if (col.DataType == System.Type.GetType("System.DateTime"))
                                                                {
                                                                    // The class-level out variable is reused here, so it
                                                                    // is overwritten for each date column parsed.
                                                                    if (Import_Excel_Base.Convert_Datetime_Form_Text(row[col.ColumnName].ToString(), out ce2075305a4c29e4be64b70fe9e26a39e))
                                                                        _newrow[col.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                                                }
                                                                else if (col.DataType == System.Type.GetType("System.Decimal"))
                                                                {
                                                                    if (Import_Excel_Base.Convert_Decimal_From_Text(row[col.ColumnName].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                                        _newrow[col.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                                                }
                                                                else if (col.DataType == System.Type.GetType("System.Int32"))
                                                                {
                                                                    if (Import_Excel_Base.Convert_Int_From_Text(row[col.ColumnName].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                                        _newrow[col.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                                                }
                                                                else if (col.DataType == System.Type.GetType("System.Int16"))
                                                                {
                                                                    if (Import_Excel_Base.Convert_Int16_From_Text(row[col.ColumnName].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                                                        _newrow[col.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
                                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                throw (ex);

                                            }
                                        // Marks the import row as added, so the caller can see the
                                        // outcome per row.
                                        row[""] = c8b6174dd16ae7d2dc24d3c95b5222130;
                                        row.EndEdit();
                                        num_addnew++;
                                        continue;

                                    }
                                    else
                                    {
                                        // When updates are not allowed, existing records are left
                                        // untouched, and the import row keeps no marker and adds
                                        // to no count.
                                        if (!is_Update)
                                            continue;
                                        // Only non-key columns are compared, so the code and date
                                        // of an existing record never change through this path.
                                        foreach (DataColumn col in _status_ins.DataTable.Columns)
                                            try
                                            {
                                                if (_dtImport.Columns.Contains(col.ColumnName))
                                                    if (row[col.ColumnName] != null && row[col.ColumnName] != DBNull.Value)
                                                        if (row[col.ColumnName].ToString().Trim() != "")
                                                            if (String.Compare(row[col.ColumnName].ToString().Trim(), "") != 0)
                                                                if (String.Compare(col.ColumnName, col_manv) != 0)
                                                                    if (String.Compare(col.ColumnName, col_ngaynghi) != 0)
                                                                        if (col.DataType == System.Type.GetType("System.String"))
                                                                        {
                                                                            // String columns are compared after trimming the
                                                                            // import value, and assigned only when they differ.
                                                                            // This keeps unchanged rows in their original state.
                                                                            if (String.Compare(_rowinss[col.ColumnName].ToString(), row[col.ColumnName].ToString().Trim()) != 0)
                                                                                _rowinss[col.ColumnName] = row[col.ColumnName].ToString().Trim();
                                                                        }
                                                                        else if (col.DataType == System.Type.GetType("System.DateTime"))
                                                                        {
                                                                            // A date that fails to parse is ignored for this
                                                                            // column.
                                                                            if (Import_Excel_Base.Convert_Datetime_Form_Text(row[col.ColumnName].ToString(), out ce2075305a4c29e4be64b70fe9e26a39e))
                                                                            {
                                                                                // An existing empty date is left as is; only a
                                                                                // stored non-null date that differs from the parsed
                                                                                // value is replaced.
                                                                                if (_rowinss[col.ColumnName] != null && _rowinss[col.ColumnName] != DBNull.Value)
                                                                                    if (Convert.ToDateTime(_rowinss[col.ColumnName]).CompareTo(ce2075305a4c29e4be64b70fe9e26a39e) != 0)
                                                                                        _rowinss[col.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                                                            }
                                                                        }
                                                                        else if (col.DataType == System.Type.GetType("System.Decimal"))
                                                                        {
                                                                            if (Import_Excel_Base.Convert_Decimal_From_Text(row[col.ColumnName].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                                            {
                                                                                // Numeric columns follow the same rule: parse the
                                                                                // text, compare it with the stored value, and assign
                                                                                // only on a difference.
                                                                                if (Convert.ToDecimal(_rowinss[col.ColumnName]) != c9800d4b12654aaa66dd8ae3b1e4297a3)
                                                                                    _rowinss[col.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                                                            }
                                                                        }
                                                                        else if (col.DataType == System.Type.GetType("System.Int32"))
                                                                        {
                                                                            if (Import_Excel_Base.Convert_Int_From_Text(row[col.ColumnName].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                                            {
                                                                                if (Convert.ToInt32(_rowinss[col.ColumnName]) != cdb8f2580d6ec8cb7bc1d25fd206fd853)
                                                                                    _rowinss[col.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                                                            }
                                                                        }
                                                                        else if (col.DataType == System.Type.GetType("System.Int16"))
                                                                        {
                                                                            if (Import_Excel_Base.Convert_Int16_From_Text(row[col.ColumnName].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                                                            {
                                                                                if (Convert.ToInt16(_rowinss[col.ColumnName]) != c212db79137bbc2a90b81c555a919d1c8)
                                                                                    _rowinss[col.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
                                                                            }
                                                                        }
                                            }
                                            catch (Exception ex)
                                            {
                                                throw (ex);

                                            }
                                        // Only a real value change sets RowState to Modified.
                                        // Identical data therefore gets no marker and no count,
                                        // even though the record matched.
                                        if (_rowinss.RowState == DataRowState.Modified)
                                        {
                                            row[""] = cdb98deaeadb389acb6ab40e420e67d66;
                                            row.EndEdit();
                                            num_modifi++;
                                        }
                                        // The existing record's edit is closed whether or not
                                        // anything changed.
                                        _rowinss.EndEdit();
                                        continue;
                                    }
                                }

                    // Reached only when one of the four entry checks failed. Successful add and
                    // update paths continue past this point.
                    row[""] = c75498855dc242eb3854515dd090c43e3;
                    row.EndEdit();
                    num_notfound++;
                }
            }
            // Pushes every added and modified record in the target table in a single save after
            // all import rows are processed.
            _status_ins.UpdateData();
            return true;
        }

    }
}
