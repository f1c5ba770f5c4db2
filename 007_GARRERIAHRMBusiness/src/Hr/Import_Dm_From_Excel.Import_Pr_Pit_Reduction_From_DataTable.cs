/*
 * Imports personal income tax reduction rows from a spreadsheet DataTable into the
 * Pr_Pit_Reduction table. Rows whose Employee_code and Pit_Reduction_Period pair is new are added,
 * and when action_modifi is true, rows that already exist get their changed values overwritten.
 * Each Excel row is first checked for a non-blank code and period and for the code's presence in
 * Dm_Employee, then matched against the destination table by that composite key. The outcome is
 * written back onto the Excel row's PartitionID column as _done, _message or _error, and the
 * shared counters num_addnew, num_modifi and num_notfound are raised to match. Parsed values pass
 * through the shared fields _date, _decimal, _character and _smallint, and UpdateData runs once
 * after the whole loop.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        /// <summary>
        /// Returns true whenever the loop completes; an exception thrown while copying a column is
        /// rethrown and leaves the method before UpdateData is reached. The Excel table must have a
        /// PartitionID column, because every row that is added, changed or rejected writes its
        /// status there through the DataRow indexer.
        /// </summary>
        private bool Import_Pr_Pit_Reduction_From_DataTable(DataTable tbl_form_excel, bool action_modifi)
        {
            // Both key names must match a column name exactly in the Excel table and in the
            // destination table, since the same strings index both.
            var colCode = "Employee_code";
            var colPeriod = "Pit_Reduction_Period";
            // Wrapper whose DataTable holds the existing reduction rows; later lookups, additions
            // and edits all go through this one instance and are saved together at the end.
            var _table_pr_pit_reduction = new PR.Pr_Pit_Reduction(_th, true);
              {
              var withBlock = _table_pr_pit_reduction.DataTable;
              // A composite primary key lets Rows.Find take an object array of code and period,
              // for example {"NV01", "P1"}, and return the single existing row for that employee
              // and period, or null.
              withBlock.PrimaryKey = new DataColumn[] { _table_pr_pit_reduction.DataTable.Columns[colCode], _table_pr_pit_reduction.DataTable.Columns[colPeriod] };
              }
            // Only the employee codes are loaded, which is enough to test whether an imported code
            // belongs to a known employee.
            const string tsql_table_select_hr_employee_data = "SELECT [Employee_code] FROM [dbo].[Dm_Employee] ";
            var cmd = _th.DbMain.GetSqlStringCommand(tsql_table_select_hr_employee_data);
            var _table_employee = _th.DbMain.LoadDataTable(cmd, "dbo.Dm_Employee");
              {
              var withBlock = _table_employee;
              // Keying on Employee_code lets Rows.Find answer the existence test directly instead
              // of scanning every employee row.
              withBlock.PrimaryKey = new DataColumn[] { _table_employee.Columns["Employee_code"] };
              }

            // Counters and PartitionID values are updated per row here; rows are never removed
            // from the Excel table.
            foreach (DataRow dt_from_excel in tbl_form_excel.Rows)
            {
                // Deleted rows are skipped because reading a value from a deleted DataRow throws.
                if (dt_from_excel.RowState != DataRowState.Deleted)
                {
                    if (dt_from_excel != null)
                    {
                        //----------------------------------------------------------------
                        // truong code không được null,"",rong-----------------------------
                        //---------------------------------------------------------------
                        if (tbl_form_excel.Columns.Contains(colCode))
                        {
                            // The three checks below reject a null value, a DBNull cell and a cell
                            // that is empty after trimming, so a code of "   " fails and the row
                            // falls through to the _error marking further down.
                            if (dt_from_excel[colCode] != null)
                            {
                                if (dt_from_excel[colCode] != System.DBNull.Value)
                                {
                                    if (dt_from_excel[colCode].ToString().Trim().Length > 0)
                                    {
                                        //---------------------------------------------------------------
                                        //truong code phải tồm tại ở trường code của table dm_employee----
                                        //----------------------------------------------------------------
                                        if (tbl_form_excel.Columns.Contains(colPeriod))
                                        {
                                            // Period gets the same three checks as the code; any
                                            // failure, or a missing period column, also ends at
                                            // the _error marking.
                                            if (dt_from_excel[colPeriod] != null)
                                            {
                                                if (dt_from_excel[colPeriod] != System.DBNull.Value)
                                                {
                                                    if (dt_from_excel[colPeriod].ToString().Trim().Length > 0)
                                                    {
                                                        // The trimmed code is used, so a cell holding " NV01
                                                        // " matches the employee NV01; an unknown code falls
                                                        // through to _error.
                                                        if ((_table_employee.Rows.Find(dt_from_excel[colCode].ToString().Trim()) != null))
                                                        {
                                                            // Both key parts are trimmed the same way, so
                                                            // surrounding spaces in the spreadsheet do not
                                                            // create a second row for the same employee and
                                                            // period.
                                                            var rowPre = (_table_pr_pit_reduction.DataTable.Rows.Find(new object[]{dt_from_excel[colCode].ToString().Trim(), dt_from_excel[colPeriod].ToString().Trim()}));
                                                            // No stored row has this pair, so the Excel row
                                                            // becomes a new record.
                                                            if (rowPre == null)
                                                            {
                                                                var action_row = _table_pr_pit_reduction.AddNew();
                                                                // Iteration runs over destination columns, so
                                                                // spreadsheet columns with no destination
                                                                // counterpart are ignored, and destination columns
                                                                // absent from the spreadsheet keep whatever value
                                                                // AddNew gave them.
                                                                foreach (DataColumn dt_col in _table_pr_pit_reduction.DataTable.Columns)
                                                                {
                                                                    try
                                                                    {
                                                                        if (!(tbl_form_excel.Columns.Contains(dt_col.ColumnName)))
                                                                        {
                                                                            continue;
                                                                        }
                                                                        if ((dt_from_excel[dt_col.ColumnName] != null))
                                                                        {
                                                                            if ((!(dt_from_excel[dt_col.ColumnName] == System.DBNull.Value)))
                                                                            {
                                                                                // A blank cell leaves the new column unset rather
                                                                                // than writing an empty string or a default.
                                                                                if ((dt_from_excel[dt_col.ColumnName].ToString().Trim() != ("")))
                                                                                {
                                                                                    if (((dt_from_excel[dt_col.ColumnName].ToString().Trim() != ("") && dt_from_excel[dt_col.ColumnName].ToString().Trim() != (null))))
                                                                                    {
                                                                                        // The destination column type picks the parser; a
                                                                                        // column of any type other than string, DateTime,
                                                                                        // Decimal, Int32 or Int16 is never copied, and a
                                                                                        // value that fails to parse leaves the column unset
                                                                                        // without flagging the row.
                                                                                        if ((dt_col.DataType == Type.GetType("System.String")))
                                                                                        {
                                                                                            action_row[dt_col.ColumnName] = dt_from_excel[dt_col.ColumnName].ToString().Trim();
                                                                                        }
                                                                                        else if ((dt_col.DataType == Type.GetType("System.DateTime")))
                                                                                        {
                                                                                            // Dates are parsed from the cell text with '/' as
                                                                                            // the separator, and the result is passed back
                                                                                            // through the shared _date field.
                                                                                            if ((Import_Excel_Base.Convert_Datetime_Form_Text(dt_from_excel[dt_col.ColumnName].ToString(), '/', out _date)))
                                                                                            {
                                                                                                action_row[dt_col.ColumnName] = _date;
                                                                                            }
                                                                                        }
                                                                                        else if ((dt_col.DataType == Type.GetType("System.Decimal")))
                                                                                        {
                                                                                            // Decimal cells go through the shared parser and
                                                                                            // land in _decimal before being stored.
                                                                                            if ((Import_Excel_Base.Convert_Decimal_From_Text(dt_from_excel[dt_col.ColumnName].ToString(), out _decimal)))
                                                                                            {
                                                                                                action_row[dt_col.ColumnName] = _decimal;
                                                                                            }
                                                                                        }
                                                                                        else if ((dt_col.DataType == Type.GetType("System.Int32")))
                                                                                        {
                                                                                            // Int32 columns are filled from _character, the
                                                                                            // shared out target of the integer parser.
                                                                                            if ((Import_Excel_Base.Convert_Int_From_Text(dt_from_excel[dt_col.ColumnName].ToString(), out _character)))
                                                                                            {
                                                                                                action_row[dt_col.ColumnName] = _character;
                                                                                            }
                                                                                        }
                                                                                        else if ((dt_col.DataType == Type.GetType("System.Int16")))
                                                                                        {
                                                                                            // Int16 columns are filled from _smallint after
                                                                                            // parsing.
                                                                                            if ((Import_Excel_Base.Convert_Int16_From_Text(dt_from_excel[dt_col.ColumnName].ToString(), out _smallint)))
                                                                                            {
                                                                                                action_row[dt_col.ColumnName] = _smallint;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        throw ex;
                                                                    }
                                                                }
                                                                //add value for field partition
                                                                dt_from_excel["PartitionID"] = _done;
                                                                // Ends any pending edit on the Excel row so the
                                                                // PartitionID value is committed to it.
                                                                dt_from_excel.EndEdit();
                                                                // Counted as an addition even if some columns failed
                                                                // to parse, since conversion failures are not
                                                                // tracked.
                                                                num_addnew += 1;
                                                                // continue skips the _error marking at the end of
                                                                // the loop body.
                                                                continue;
                                                            }
                                                            // nếu dữ liệu trong file excel trùng với dữ liêu trong CSDL thi ko thực hiện cập nhật.
                                                            else if (!action_modifi)
                                                            {
                                                                // An existing pair with updates disabled is skipped
                                                                // silently: no PartitionID is written and no counter
                                                                // changes.
                                                                continue;
                                                            }
                                                            else
                                                            {
                                                                // Update path: the same column walk as the add path,
                                                                // but each value is written only when it differs
                                                                // from the stored one.
                                                                foreach (DataColumn dt_col in _table_pr_pit_reduction.DataTable.Columns)
                                                                {
                                                                    try
                                                                    {
                                                                        if (tbl_form_excel.Columns.Contains(dt_col.ColumnName))
                                                                        {
                                                                            if ((dt_from_excel[dt_col.ColumnName] != null))
                                                                            {
                                                                                if ((!(dt_from_excel[dt_col.ColumnName] == System.DBNull.Value)))
                                                                                {
                                                                                    if ((dt_from_excel[dt_col.ColumnName].ToString().Trim() != ("") && dt_from_excel[dt_col.ColumnName].ToString().Trim() != (null)))
                                                                                    {
                                                                                        // The key columns are never rewritten, because they
                                                                                        // are what located rowPre.
                                                                                        if ((dt_col.ColumnName != colCode && dt_col.ColumnName != colPeriod))
                                                                                        {
                                                                                            if ((dt_col.DataType == Type.GetType("System.String")))
                                                                                            {
                                                                                                // Comparing before assigning means an unchanged
                                                                                                // value is never written, so RowState changes only
                                                                                                // when something really differs; the stored value is
                                                                                                // compared untrimmed against the trimmed cell.
                                                                                                if (rowPre[dt_col.ColumnName].ToString() != dt_from_excel[dt_col.ColumnName].ToString().Trim())
                                                                                                {
                                                                                                    rowPre[dt_col.ColumnName] = dt_from_excel[dt_col.ColumnName].ToString().Trim();
                                                                                                }
                                                                                            }
                                                                                            else if ((dt_col.DataType == Type.GetType("System.DateTime")))
                                                                                            {
                                                                                                if ((Import_Excel_Base.Convert_Datetime_Form_Text(dt_from_excel[dt_col.ColumnName].ToString(), '/', out _date)))
                                                                                                {
                                                                                                    // A stored date is replaced only when it already
                                                                                                    // holds a value. If the stored date is null and the
                                                                                                    // cell has a parseable date, the column stays null.
                                                                                                    if (rowPre[dt_col.ColumnName] != null && rowPre[dt_col.ColumnName] != System.DBNull.Value)
                                                                                                    {
                                                                                                        // CompareTo returns 0 only for identical DateTime
                                                                                                        // values, so a differing time of day also counts as
                                                                                                        // a change.
                                                                                                        if (Convert.ToDateTime(rowPre[dt_col.ColumnName]).CompareTo(_date) != 0)
                                                                                                        {
                                                                                                            rowPre[dt_col.ColumnName] = _date;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            else if ((dt_col.DataType == Type.GetType("System.Decimal")))
                                                                                            {
                                                                                                if ((Import_Excel_Base.Convert_Decimal_From_Text(dt_from_excel[dt_col.ColumnName].ToString(), out _decimal)))
                                                                                                {
                                                                                                    // Decimal equality ignores scale, so a stored
                                                                                                    // 1000.00 and a cell reading "1000" compare equal
                                                                                                    // and nothing is written.
                                                                                                    if ((Convert.ToDecimal(rowPre[dt_col.ColumnName]) != _decimal))
                                                                                                    {
                                                                                                        rowPre[dt_col.ColumnName] = _decimal;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            else if ((dt_col.DataType == Type.GetType("System.Int32")))
                                                                                            {
                                                                                                if ((Import_Excel_Base.Convert_Int_From_Text(dt_from_excel[dt_col.ColumnName].ToString(), out _character)))
                                                                                                {
                                                                                                    // The stored value is converted to Int32 before
                                                                                                    // comparing with the parsed _character.
                                                                                                    if (Convert.ToInt32(rowPre[dt_col.ColumnName]) != _character)
                                                                                                    {
                                                                                                        rowPre[dt_col.ColumnName] = _character;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            else if ((dt_col.DataType == Type.GetType("System.Int16")))
                                                                                            {
                                                                                                if ((Import_Excel_Base.Convert_Int16_From_Text(dt_from_excel[dt_col.ColumnName].ToString(), out _smallint)))
                                                                                                {
                                                                                                    // The stored value is converted to Int16 before
                                                                                                    // comparing with the parsed _smallint.
                                                                                                    if (Convert.ToInt16(rowPre[dt_col.ColumnName]) != _smallint)
                                                                                                    {
                                                                                                        rowPre[dt_col.ColumnName] = _smallint;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        throw ex;
                                                                    }
                                                                }
                                                                // Only a row where at least one value was actually
                                                                // written is marked with _message and counted. A row
                                                                // whose cells all match the stored values gets no
                                                                // PartitionID and no count.
                                                                if ((rowPre.RowState == DataRowState.Modified))
                                                                {
                                                                    //add value for field partition
                                                                    dt_from_excel["PartitionID"] = _message;
                                                                    dt_from_excel.EndEdit();

                                                                    num_modifi += 1;
                                                                }
                                                                // Closes any open edit on the stored row so its
                                                                // changes are final before UpdateData.
                                                                rowPre.EndEdit();
                                                                // continue keeps an existing row, changed or not,
                                                                // from reaching the _error marking below.
                                                                continue;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Reached only when a check above failed: blank code, blank or missing
                            // period, or a code not found in Dm_Employee. A spreadsheet with no
                            // Employee_code column never gets here, so its rows receive no
                            // PartitionID at all.
                            dt_from_excel["PartitionID"] = _error;
                            dt_from_excel.EndEdit();
                            // num_notfound counts every rejected row, not only those with unknown
                            // employee codes.
                            num_notfound += 1;
                        }
                    }
                }
            }
            // Called once for the whole import, after the loop has made every addition and edit on
            // the destination DataTable.
            _table_pr_pit_reduction.UpdateData();
            // The result is true on every path that gets this far; failures surface only as
            // exceptions.
            return true;
        }
    }
}
