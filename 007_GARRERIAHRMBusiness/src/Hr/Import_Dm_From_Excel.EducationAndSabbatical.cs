/*
 * Applies rows from an imported sheet, held in a DataTable, to two HR data sets: employee
 * education records and the current year's sabbatical timesheet records. Both methods follow the
 * same pattern. They load the target table and give it a primary key so Rows.Find can match input
 * rows. They then walk each changed input row and insert or update the matching target row column
 * by column, converting text by column type through Import_Excel_Base. The whole target table is
 * saved with one UpdateData call at the end. Each handled input row gets one of _StatusText1,
 * _StatusText2 or _StatusText3 in its StatusText column, with num_addnew, num_modifi or
 * num_notfound raised to match; the conversion helpers write into the class members _DatetimeTemp,
 * _decimalTemp, _IntTemp and _shortTemp, which are read right after each call.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        #region 
        /// <summary>
        /// Inserts or updates education records keyed by employee code plus the two date fields,
        /// accepting only codes that exist in Hr_Employee. Returns true once the batch is saved;
        /// any failure leaves the method as an exception rather than a false result. When
        /// _IsUpdateAll is false, sheet rows whose key already exists are left untouched and get no
        /// status text.
        /// </summary>
        private bool ImportHrEmployeeEducation(DataTable _DataTable, bool _IsUpdateAll)
        {
            // These three fields must all be present and non-blank in a sheet row before it is
            // matched, and together they form the composite key of the education table set just
            // below.
            string _FieldEmployeeCode = "Employee_Code";
            string _FieldEmployeeDateFrom = "Tu_Ngay";
            string _FieldEmployeeDateTo = "Denngay";
            // This is the target set: whatever rows it holds are what sheet rows are matched
            // against, what AddNew extends and what UpdateData saves at the end.
            Hr_Employee_Education _Hr_Employee_Education = new Hr_Employee_Education(_GARRERIAMain, "");
            // Rows.Find throws without a primary key, so the table gets a composite key on code
            // and both dates; setting it throws if the loaded rows already repeat one combination
            // of those three values.
            _Hr_Employee_Education.DataTable.PrimaryKey = new DataColumn[]
            {
                _Hr_Employee_Education.DataTable.Columns[_FieldEmployeeCode],
                _Hr_Employee_Education.DataTable.Columns[_FieldEmployeeDateFrom],
                _Hr_Employee_Education.DataTable.Columns[_FieldEmployeeDateTo]
            };

            #region Employee
            // Every employee code is loaded once up front so each sheet row can be checked in
            // memory instead of with one query per row.
            string _SqlEmployee = "select Employee_Code from Hr_Employee";
            DbCommand _DbCmdEmployee = this._GARRERIAMain.DbMain.GetSqlStringCommand(_SqlEmployee);
            DataTable _DataTableEmployee = this._GARRERIAMain.DbMain.LoadDataTable(_DbCmdEmployee, "");

            // Keyed on Employee_Code so the lookup below is a key search; duplicate codes in
            // Hr_Employee would make this assignment throw before any row is imported.
            _DataTableEmployee.PrimaryKey = new DataColumn[]
            {
                _DataTableEmployee.Columns["Employee_Code"]
            };
            #endregion

            #region Do while import
            // Sheet rows are handled one at a time and independently; a row that fails any check
            // falls out of the nested ifs to the not-found marking at the end of the loop body.
            foreach (DataRow _DataRow in _DataTable.Rows)
            {
                // Unchanged rows are skipped with no status text and no count, so only rows whose
                // RowState shows them as added or edited are imported.
                if (_DataRow.RowState == DataRowState.Unchanged)
                {
                    continue;
                }

                #region Import
                if (_DataRow != null)
                {
                    // Each key field passes the same four tests in turn: the column exists in the
                    // sheet, the cell is not null, not DBNull, and not blank after trimming.
                    // Failing any of them gives the same outcome as an unknown employee, the
                    // not-found marking.
                    if (_DataTable.Columns.Contains(_FieldEmployeeCode))
                    {
                        if (_DataRow[_FieldEmployeeCode] != null)
                        {
                            if (_DataRow[_FieldEmployeeCode] != DBNull.Value)
                            {
                                if (_DataRow[_FieldEmployeeCode].ToString().Trim().Length > 0)
                                {
                                    if (_DataTable.Columns.Contains(_FieldEmployeeDateFrom))
                                    {
                                        if (_DataRow[_FieldEmployeeDateFrom] != null)
                                        {
                                            if (_DataRow[_FieldEmployeeDateFrom] != DBNull.Value)
                                            {
                                                if (_DataRow[_FieldEmployeeDateFrom].ToString().Trim().Length > 0)
                                                {
                                                    if (_DataTable.Columns.Contains(_FieldEmployeeDateTo))
                                                    {
                                                        if (_DataRow[_FieldEmployeeDateTo] != null)
                                                        {
                                                            if (_DataRow[_FieldEmployeeDateTo] != DBNull.Value)
                                                            {
                                                                if (_DataRow[_FieldEmployeeDateTo].ToString().Trim().Length > 0)
                                                                {
                                                                    // The employee lookup uses the trimmed code, so a
                                                                    // cell holding " E01 " matches the code E01 in
                                                                    // Hr_Employee.
                                                                    DataRow _DataRowFind1 = _DataTableEmployee.Rows.Find(new object[]
                                                                    {
                                                                        _DataRow[_FieldEmployeeCode].ToString().Trim()
                                                                    });

                                                                    // An unknown employee code skips both insert and
                                                                    // update and drops to the not-found marking, so no
                                                                    // education record is ever created for a code
                                                                    // outside Hr_Employee.
                                                                    if (_DataRowFind1 != null)
                                                                    {
                                                                        // Looks for an existing education record with the
                                                                        // same trimmed code and date texts; no match leads
                                                                        // to an insert, a match leads to an update.
                                                                        DataRow _DataRowFind2 = _Hr_Employee_Education.DataTable.Rows.Find(new object[]
                                                                        {
                                                                            _DataRow[_FieldEmployeeCode].ToString().Trim(),
                                                                            _DataRow[_FieldEmployeeDateFrom].ToString().Trim(),
                                                                            _DataRow[_FieldEmployeeDateTo].ToString().Trim()
                                                                        });

                                                                        if (_DataRowFind2 == null)
                                                                        {
                                                                            // The key columns of this new row are filled by the
                                                                            // column copy below like any other shared column, so
                                                                            // the sheet must carry them under the same names as
                                                                            // the target table.
                                                                            DataRow _DataRowNew = _Hr_Employee_Education.AddNew();

                                                                            try
                                                                            {
                                                                                // Only columns present in both tables are copied;
                                                                                // target columns absent from the sheet keep whatever
                                                                                // value AddNew gave them.
                                                                                foreach (DataColumn _DataColumn in _Hr_Employee_Education.DataTable.Columns)
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        #region Do while
                                                                                        if (_DataTable.Columns.Contains(_DataColumn.ColumnName))
                                                                                        {
                                                                                            if (_DataRow[_DataColumn.ColumnName] != null)
                                                                                            {
                                                                                                if (_DataRow[_DataColumn.ColumnName] != DBNull.Value)
                                                                                                {
                                                                                                    // Blank cells and the literal text NULL count as no
                                                                                                    // value, so the target column keeps its default
                                                                                                    // instead of being overwritten.
                                                                                                    if (_DataRow[_DataColumn.ColumnName].ToString().Trim() != "")
                                                                                                    {
                                                                                                        if (_DataRow[_DataColumn.ColumnName].ToString().Trim() != "NULL")
                                                                                                        {
                                                                                                            // Conversion is chosen by the target column type:
                                                                                                            // strings are stored trimmed, dates are parsed with
                                                                                                            // '/' as separator, and decimal, int and short each
                                                                                                            // go through their own parser. A value that fails to
                                                                                                            // parse, or a column of any other type such as bool,
                                                                                                            // is skipped without error.
                                                                                                            if (_DataColumn.DataType == typeof(String))
                                                                                                            {
                                                                                                                _DataRowNew[_DataColumn.ColumnName] = _DataRow[_DataColumn.ColumnName].ToString().Trim();
                                                                                                            }
                                                                                                            else if (_DataColumn.DataType == typeof(DateTime))
                                                                                                            {
                                                                                                                // On a failed parse the column keeps its default, so
                                                                                                                // one unreadable date does not stop the rest of the
                                                                                                                // row from being added.
                                                                                                                if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Datetime_Form_Text(_DataRow[_DataColumn.ColumnName].ToString(), '/', out _DatetimeTemp))
                                                                                                                {
                                                                                                                    _DataRowNew[_DataColumn.ColumnName] = _DatetimeTemp;
                                                                                                                }
                                                                                                            }
                                                                                                            else if (_DataColumn.DataType == typeof(Decimal))
                                                                                                            {
                                                                                                                if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Decimal_From_Text(_DataRow[_DataColumn.ColumnName].ToString(), out _decimalTemp))
                                                                                                                {
                                                                                                                    _DataRowNew[_DataColumn.ColumnName] = _decimalTemp;
                                                                                                                }
                                                                                                            }
                                                                                                            else if (_DataColumn.DataType == typeof(int))
                                                                                                            {
                                                                                                                if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int_From_Text(_DataRow[_DataColumn.ColumnName].ToString(), out _IntTemp))
                                                                                                                {
                                                                                                                    _DataRowNew[_DataColumn.ColumnName] = _IntTemp;
                                                                                                                }
                                                                                                            }
                                                                                                            else if (_DataColumn.DataType == typeof(short))
                                                                                                            {
                                                                                                                if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int16_From_Text(_DataRow[_DataColumn.ColumnName].ToString(), out _shortTemp))
                                                                                                                {
                                                                                                                    _DataRowNew[_DataColumn.ColumnName] = _shortTemp;
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        #endregion
                                                                                    }
                                                                                    catch (Exception _ErrorException)
                                                                                    {
                                                                                        throw _ErrorException;
                                                                                    }
                                                                                }
                                                                            }
                                                                            finally
                                                                            {
                                                                            }

                                                                            // Marks the sheet row as added; the input table must
                                                                            // have a StatusText column or this assignment
                                                                            // throws.
                                                                            _DataRow["StatusText"] = _StatusText1;
                                                                            _DataRow.EndEdit();
                                                                            // continue jumps past the not-found marking that
                                                                            // follows the nested checks, so each row is counted
                                                                            // exactly once.
                                                                            num_addnew++;
                                                                            continue;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Update
                                                                            if (!_IsUpdateAll)
                                                                            {
                                                                                // With _IsUpdateAll false the existing record is
                                                                                // left as is, and the sheet row gets no status text
                                                                                // and no count, unlike a row whose employee is
                                                                                // unknown.
                                                                                continue;
                                                                            }

                                                                            try
                                                                            {
                                                                                // Walks the target columns again, this time writing
                                                                                // into the existing record and only where the new
                                                                                // value differs from the stored one.
                                                                                foreach (DataColumn _DataColumn in _Hr_Employee_Education.DataTable.Columns)
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        #region Do while
                                                                                        if (_DataTable.Columns.Contains(_DataColumn.ColumnName))
                                                                                        {
                                                                                            if (_DataRow[_DataColumn.ColumnName] != null)
                                                                                            {
                                                                                                if (_DataRow[_DataColumn.ColumnName] != DBNull.Value)
                                                                                                {
                                                                                                    if (_DataRow[_DataColumn.ColumnName].ToString().Trim() != "")
                                                                                                    {
                                                                                                        if (_DataRow[_DataColumn.ColumnName].ToString().Trim() != "NULL")
                                                                                                        {
                                                                                                            // The three key columns are never rewritten on
                                                                                                            // update; they identified this record, and changing
                                                                                                            // them would change its key.
                                                                                                            if (_DataColumn.ColumnName != _FieldEmployeeCode)
                                                                                                            {
                                                                                                                if (_DataColumn.ColumnName != _FieldEmployeeDateFrom)
                                                                                                                {
                                                                                                                    if (_DataColumn.ColumnName != _FieldEmployeeDateTo)
                                                                                                                    {
                                                                                                                        if (_DataColumn.DataType == typeof(String))
                                                                                                                        {
                                                                                                                            // Comparing before assigning means a write happens
                                                                                                                            // only when the text differs, so the Modified check
                                                                                                                            // after the loop reflects real changes. A stored
                                                                                                                            // DBNull reads as an empty string here, so any
                                                                                                                            // non-blank sheet text replaces it.
                                                                                                                            if (_DataRowFind2[_DataColumn.ColumnName].ToString() != _DataRow[_DataColumn.ColumnName].ToString().Trim())
                                                                                                                            {
                                                                                                                                _DataRowFind2[_DataColumn.ColumnName] = _DataRow[_DataColumn.ColumnName].ToString().Trim();
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else if (_DataColumn.DataType == typeof(DateTime))
                                                                                                                        {
                                                                                                                            if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Datetime_Form_Text(_DataRow[_DataColumn.ColumnName].ToString(), '/', out _DatetimeTemp))
                                                                                                                            {
                                                                                                                                // A stored date that is null or DBNull is not filled
                                                                                                                                // in from the sheet during an update; only an
                                                                                                                                // existing date that differs from the parsed one is
                                                                                                                                // replaced.
                                                                                                                                if (_DataRowFind2[_DataColumn.ColumnName] != null)
                                                                                                                                {
                                                                                                                                    if (_DataRowFind2[_DataColumn.ColumnName] != DBNull.Value)
                                                                                                                                    {
                                                                                                                                        if (Convert.ToDateTime(_DataRowFind2[_DataColumn.ColumnName]).CompareTo(_DatetimeTemp) != 0)
                                                                                                                                        {
                                                                                                                                            _DataRowFind2[_DataColumn.ColumnName] = _DatetimeTemp;
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else if (_DataColumn.DataType == typeof(Decimal))
                                                                                                                        {
                                                                                                                            // Example: stored 12 and sheet text that parses to
                                                                                                                            // 12 leaves the record alone; text that parses to
                                                                                                                            // 12.5 assigns 12.5 and the record becomes Modified.
                                                                                                                            if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Decimal_From_Text(_DataRow[_DataColumn.ColumnName].ToString(), out _decimalTemp))
                                                                                                                            {
                                                                                                                                if (Convert.ToDecimal(_DataRowFind2[_DataColumn.ColumnName]) != _decimalTemp)
                                                                                                                                {
                                                                                                                                    _DataRowFind2[_DataColumn.ColumnName] = _decimalTemp;
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else if (_DataColumn.DataType == typeof(int))
                                                                                                                        {
                                                                                                                            // Int and short columns follow the decimal pattern:
                                                                                                                            // parse the text, compare with the stored value, and
                                                                                                                            // assign only on a difference.
                                                                                                                            if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int_From_Text(_DataRow[_DataColumn.ColumnName].ToString(), out _IntTemp))
                                                                                                                            {
                                                                                                                                if (Convert.ToInt32(_DataRowFind2[_DataColumn.ColumnName]) != _IntTemp)
                                                                                                                                {
                                                                                                                                    _DataRowFind2[_DataColumn.ColumnName] = _IntTemp;
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else if (_DataColumn.DataType == typeof(short))
                                                                                                                        {
                                                                                                                            if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int16_From_Text(_DataRow[_DataColumn.ColumnName].ToString(), out _shortTemp))
                                                                                                                            {
                                                                                                                                if (Convert.ToInt16(_DataRowFind2[_DataColumn.ColumnName]) != _shortTemp)
                                                                                                                                {
                                                                                                                                    _DataRowFind2[_DataColumn.ColumnName] = _shortTemp;
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        #endregion
                                                                                    }
                                                                                    catch (Exception _ErrorException)
                                                                                    {
                                                                                        throw _ErrorException;
                                                                                    }
                                                                                }
                                                                            }
                                                                            finally
                                                                            {
                                                                            }

                                                                            // Only a record now in the Modified state counts as
                                                                            // an update; a record whose values all matched gets
                                                                            // no status text and no count. A record already
                                                                            // changed by an earlier sheet row in this run also
                                                                            // reads as Modified here.
                                                                            if (_DataRowFind2.RowState == DataRowState.Modified)
                                                                            {
                                                                                _DataRow["StatusText"] = _StatusText3;
                                                                                _DataRow.EndEdit();
                                                                                num_modifi++;
                                                                            }

                                                                            // Nothing is saved per row; the record stays pending
                                                                            // in the table until the single UpdateData call
                                                                            // after the loop.
                                                                            _DataRowFind2.EndEdit();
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
                                    }
                                }
                            }
                        }
                    }

                    // Reached when the sheet row lacks a usable code or date, or when its code is
                    // not in Hr_Employee; the row is tagged with _StatusText2 and counted as not
                    // found.
                    _DataRow["StatusText"] = _StatusText2;
                    _DataRow.EndEdit();
                    num_notfound++;
                }
                #endregion
            }
            #endregion

            // All inserts and updates are saved in one call after every row is handled, so an
            // exception earlier in the loop leaves the whole batch unsaved.
            _Hr_Employee_Education.UpdateData();
            return true;
        }

        /// <summary>
        /// Updates existing current-year sabbatical records from the sheet, matched by
        /// Employee_Code alone. It never inserts, and only string and decimal columns are written;
        /// a code with no record in the loaded range is skipped silently, with no status text and
        /// no count.
        /// </summary>
        private bool ImportDmTimesheetYearSabbatical(DataTable _DataTable)
        {
            string _FieldCode = "Employee_Code";
            // The record set covers DayStartOfCurrentYear to DayEndOfCurrentYear, so only records
            // in that range can be matched and updated.
            Dm_Timesheet_Year_Sabbatical _Dm_Timesheet_Year_Sabbatical = new Dm_Timesheet_Year_Sabbatical(this._GARRERIAMain, _GARRERIAMain.DayStartOfCurrentYear, _GARRERIAMain.DayEndOfCurrentYear);
            // A key on Employee_Code alone needs one record per employee in the loaded range; two
            // rows with the same code would make this assignment throw.
            _Dm_Timesheet_Year_Sabbatical.DataTable.PrimaryKey = new DataColumn[]
            {
                _Dm_Timesheet_Year_Sabbatical.DataTable.Columns[_FieldCode]
            };

            #region Do while import
            // Same per-row flow as the education import, minus the insert branch and the employee
            // check.
            foreach (DataRow _DataRow in _DataTable.Rows)
            {
                // Unchanged rows are skipped with no status text and no count.
                if (_DataRow.RowState == DataRowState.Unchanged)
                {
                    continue;
                }

                #region Import
                if (_DataRow != null)
                {
                    // The code cell must exist, be non-null, non-DBNull and non-blank after
                    // trimming; failing any test sends the row to the not-found marking.
                    if (_DataTable.Columns.Contains(_FieldCode))
                    {
                        if (_DataRow[_FieldCode] != null)
                        {
                            if (_DataRow[_FieldCode] != DBNull.Value)
                            {
                                if (_DataRow[_FieldCode].ToString().Trim().Length > 0)
                                {
                                    // Rows whose trimmed code is exactly CODE or Code are not
                                    // looked up and fall through to the not-found marking; other
                                    // spellings such as code go on to the lookup.
                                    if (_DataRow[_FieldCode].ToString().Trim() != "CODE")
                                    {
                                        if (_DataRow[_FieldCode].ToString().Trim() != "Code")
                                        {
                                            // The lookup uses the trimmed code, so surrounding
                                            // spaces in the sheet cell do not prevent a match.
                                            DataRow _DataRowFind = _Dm_Timesheet_Year_Sabbatical.DataTable.Rows.Find(new object[]
                                            {
                                                _DataRow[_FieldCode].ToString().Trim()
                                            });

                                            if (_DataRowFind == null)
                                            {
                                                // An unmatched code ends the row here with no status
                                                // text and no counter change, unlike the education
                                                // import, which marks such rows as not found.
                                                continue;
                                            }
                                            else
                                            {
                                                #region Update
                                                try
                                                {
                                                    // Only columns present in both tables are
                                                    // considered, and every write goes into the existing
                                                    // record.
                                                    foreach (DataColumn _DataColumn in _Dm_Timesheet_Year_Sabbatical.DataTable.Columns)
                                                    {
                                                        try
                                                        {
                                                            #region Do while
                                                            if (_DataTable.Columns.Contains(_DataColumn.ColumnName))
                                                            {
                                                                if (_DataRow[_DataColumn.ColumnName] != null)
                                                                {
                                                                    if (_DataRow[_DataColumn.ColumnName] != DBNull.Value)
                                                                    {
                                                                        // The values blank, NULL, CODE and Code are ignored
                                                                        // in every column, so a cell holding one of them
                                                                        // leaves the stored value as it was.
                                                                        if (_DataRow[_DataColumn.ColumnName].ToString().Trim() != "")
                                                                        {
                                                                            if (_DataRow[_DataColumn.ColumnName].ToString().Trim() != "NULL")
                                                                            {
                                                                                if (_DataRow[_DataColumn.ColumnName].ToString().Trim() != "CODE")
                                                                                {
                                                                                    if (_DataRow[_DataColumn.ColumnName].ToString().Trim() != "Code")
                                                                                    {
                                                                                        // Employee_Code is the key and is never rewritten.
                                                                                        if (_DataColumn.ColumnName != _FieldCode)
                                                                                        {
                                                                                            // Only string and decimal columns are handled;
                                                                                            // dates, integers and other types in the sheet are
                                                                                            // ignored for this table.
                                                                                            if (_DataColumn.DataType == typeof(String))
                                                                                            {
                                                                                                // Assigning only on a difference keeps the Modified
                                                                                                // check below tied to real changes; a stored DBNull
                                                                                                // reads as an empty string, so any non-blank text
                                                                                                // replaces it.
                                                                                                if (_DataRowFind[_DataColumn.ColumnName].ToString() != _DataRow[_DataColumn.ColumnName].ToString().Trim())
                                                                                                {
                                                                                                    _DataRowFind[_DataColumn.ColumnName] = _DataRow[_DataColumn.ColumnName].ToString().Trim();
                                                                                                }
                                                                                            }
                                                                                            else if (_DataColumn.DataType == typeof(Decimal))
                                                                                            {
                                                                                                // Example: stored 10 and sheet text that parses to
                                                                                                // 10 writes nothing; text that parses to 12 assigns
                                                                                                // 12 and marks the record Modified. Text that does
                                                                                                // not parse leaves the stored value.
                                                                                                if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Decimal_From_Text(_DataRow[_DataColumn.ColumnName].ToString(), out _decimalTemp))
                                                                                                {
                                                                                                    if (Convert.ToDecimal(_DataRowFind[_DataColumn.ColumnName]) != _decimalTemp)
                                                                                                    {
                                                                                                        _DataRowFind[_DataColumn.ColumnName] = _decimalTemp;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            #endregion
                                                        }
                                                        catch (Exception _ErrorException)
                                                        {
                                                            throw _ErrorException;
                                                        }
                                                    }
                                                }
                                                finally
                                                {
                                                }

                                                // Only a record now in the Modified state is tagged
                                                // with _StatusText3 and counted; a record whose
                                                // values all matched is left with no status text.
                                                if (_DataRowFind.RowState == DataRowState.Modified)
                                                {
                                                    _DataRow["StatusText"] = _StatusText3;
                                                    _DataRow.EndEdit();
                                                    num_modifi++;
                                                }

                                                // Changes stay pending in the table until the single
                                                // UpdateData call after the loop.
                                                _DataRowFind.EndEdit();
                                                #endregion

                                                // continue jumps past the not-found marking below.
                                                continue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Reached only when the code column is missing, the code cell is null, DBNull
                    // or blank, or the code reads CODE or Code.
                    _DataRow["StatusText"] = _StatusText2;
                    _DataRow.EndEdit();
                    num_notfound++;
                }
                #endregion
            }
            #endregion

            // Saves every updated record in one call; an exception thrown inside the loop means
            // this line is never reached and nothing from the batch is saved.
            _Dm_Timesheet_Year_Sabbatical.UpdateData();
            return true;
        }
        #endregion
    }
}
