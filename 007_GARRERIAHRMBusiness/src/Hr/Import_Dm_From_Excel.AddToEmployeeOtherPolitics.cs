/*
 * Imports rows from a spreadsheet DataTable into two employee tables, matching each sheet row to a
 * stored row by its trimmed CODE value. Both methods load a model table and key it on CODE. They
 * walk the sheet rows that are not Unchanged, copy non-empty cells into typed columns through the
 * Import_Excel_Base parsers, write an outcome marker into each sheet row's STATUS column, and call
 * UpdateData once at the end. The parsers return values through the shared fields _DateTime, _Dec,
 * _Int and _Int16, so each parsed value is read right after its call. AddTo_Hr_Employee_Politics
 * also checks codes against HR_EMPLOYEE, adds missing rows and updates the num_addnew, num_modifi
 * and num_notfound counters.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        /// <summary>
        /// Sheet column that receives the per-row outcome marker. The sheet table must contain it,
        /// because both methods assign to it and the DataRow indexer throws for an unknown column
        /// name.
        /// </summary>
        private const string StatusColumn = "STATUS";

        /// <summary>
        /// Updates existing Hr_Employee_Other rows from the sheet and returns true once UpdateData
        /// has run; failures surface as exceptions, not as false. It never adds rows. A sheet row
        /// whose code is missing, too short or not found gets the _NewDate marker, and a found row
        /// is changed only when Replace is true.
        /// </summary>
        private bool AddTo_Hr_Employee_Other(DataTable dtb, bool Replace)
        {
            string codeColumn = "CODE";
            Hr_Employee_Other hr_Employee_Other = new Hr_Employee_Other(_model, "Main");
            DataTable employeeOtherTable = hr_Employee_Other.DataTable;
            DataColumn[] employeeOtherKeyColumns = new DataColumn[1]
            {
            hr_Employee_Other.DataTable.Columns[codeColumn]
            };
            // Keying the loaded table on CODE is what makes Rows.Find work below. Assigning the
            // key fails if the loaded rows hold duplicate or null codes.
            employeeOtherTable.PrimaryKey = employeeOtherKeyColumns;
            foreach (DataRow sheetRow in dtb.Rows)
            {
                // Rows whose RowState is Unchanged are skipped, so only rows changed since the
                // sheet table last accepted changes are imported.
                if (sheetRow.RowState == DataRowState.Unchanged)
                {
                    continue;
                }
                // The sheet needs a CODE column and a code longer than two characters after
                // trimming. For example, "AB" fails here and falls through to the _NewDate marker
                // at the end of the loop.
                if (dtb.Columns.Contains(codeColumn) && sheetRow[codeColumn] != DBNull.Value && sheetRow[codeColumn].ToString().Trim().Length > 2)
                {
                    DataRow existingRow = hr_Employee_Other.DataTable.Rows.Find(sheetRow[codeColumn].ToString().Trim());
                    if (existingRow != null)
                    {
                        // Without Replace, a matching row is skipped entirely: neither the stored
                        // row nor the sheet STATUS is touched.
                        if (!Replace)
                        {
                            continue;
                        }
                        foreach (DataColumn dataColumn in hr_Employee_Other.DataTable.Columns)
                        {
                            try
                            {
                                // A cell counts only if the sheet has a column of the same name
                                // and holds non-blank text other than the literal "EDIT". Anything
                                // else leaves the stored value as it is.
                                if (dtb.Columns.Contains(dataColumn.ColumnName) && sheetRow[dataColumn.ColumnName] != null && sheetRow[dataColumn.ColumnName] != DBNull.Value && !sheetRow[dataColumn.ColumnName].ToString().Trim()
                                    .Equals("") && !sheetRow[dataColumn.ColumnName].ToString().Trim()
                                    .Equals("EDIT"))
                                {
                                    // The key column is never overwritten, since the row was found
                                    // by it.
                                    if (dataColumn.ColumnName.Equals(codeColumn))
                                    {
                                        continue;
                                    }
                                    // Values are copied only for String, DateTime, Decimal, Int32
                                    // and Int16 columns; a column of any other type is passed
                                    // over.
                                    if (dataColumn.DataType.Equals(Type.GetType("System.String")))
                                    {
                                        // A stored value is replaced only if it is already
                                        // non-null and differs from the trimmed sheet text, so a
                                        // DBNull stored cell is never filled here. The same rule
                                        // holds for every type below.
                                        if (existingRow[dataColumn.ColumnName] != null && existingRow[dataColumn.ColumnName] != DBNull.Value && !existingRow[dataColumn.ColumnName].ToString()
                                            .Equals(sheetRow[dataColumn.ColumnName].ToString().Trim()))
                                        {
                                            existingRow[dataColumn.ColumnName] = sheetRow[dataColumn.ColumnName].ToString().Trim();
                                        }
                                    }
                                    else if (dataColumn.DataType.Equals(Type.GetType("System.DateTime")))
                                    {
                                        // The date is parsed with '/' as separator into the shared
                                        // _DateTime field. An unparsable cell is ignored rather
                                        // than reported.
                                        if (Import_Excel_Base.Convert_Datetime_Form_Text(sheetRow[dataColumn.ColumnName].ToString(), '/', out _DateTime) && existingRow[dataColumn.ColumnName] != null && existingRow[dataColumn.ColumnName] != DBNull.Value)
                                        {
                                            DateTime storedDate = Convert.ToDateTime(existingRow[dataColumn.ColumnName]);
                                            if (storedDate.CompareTo(_DateTime) != 0)
                                            {
                                                existingRow[dataColumn.ColumnName] = _DateTime;
                                            }
                                        }
                                    }
                                    else if (dataColumn.DataType.Equals(Type.GetType("System.Decimal")))
                                    {
                                        // Example: a stored 10.5 and a sheet cell "12" parse to
                                        // 12, differ, and the stored cell becomes 12. A stored
                                        // DBNull would stay DBNull.
                                        if (Import_Excel_Base.Convert_Decimal_From_Text(sheetRow[dataColumn.ColumnName].ToString(), out _Dec) && existingRow[dataColumn.ColumnName] != null && existingRow[dataColumn.ColumnName] != DBNull.Value && !decimal.Equals(Convert.ToDecimal(existingRow[dataColumn.ColumnName]), _Dec))
                                        {
                                            existingRow[dataColumn.ColumnName] = _Dec;
                                        }
                                    }
                                    else if (dataColumn.DataType.Equals(Type.GetType("System.Int32")))
                                    {
                                        if (Import_Excel_Base.Convert_Int_From_Text(sheetRow[dataColumn.ColumnName].ToString(), out _Int) && existingRow[dataColumn.ColumnName] != null && existingRow[dataColumn.ColumnName] != DBNull.Value && Convert.ToInt32(existingRow[dataColumn.ColumnName]) != _Int)
                                        {
                                            existingRow[dataColumn.ColumnName] = _Int;
                                        }
                                    }
                                    else if (dataColumn.DataType.Equals(Type.GetType("System.Int16")) && Import_Excel_Base.Convert_Int16_From_Text(sheetRow[dataColumn.ColumnName].ToString(), out _Int16) && existingRow[dataColumn.ColumnName] != null && existingRow[dataColumn.ColumnName] != DBNull.Value && Convert.ToInt16(existingRow[dataColumn.ColumnName]) != _Int16)
                                    {
                                        existingRow[dataColumn.ColumnName] = _Int16;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                        // RowState stays Modified until changes are accepted. A stored row already
                        // changed by an earlier sheet row with the same code is therefore marked
                        // _MaxDate here again, even if this sheet row changed nothing.
                        if (existingRow.RowState == DataRowState.Modified)
                        {
                            sheetRow[StatusColumn] = _MaxDate;
                            sheetRow.EndEdit();
                        }
                        existingRow.EndEdit();
                        continue;
                    }
                }
                // Reached when the code check fails or no stored row matches. The sheet row is
                // only marked; nothing is added to the table.
                sheetRow[StatusColumn] = _NewDate;
                sheetRow.EndEdit();
            }
            // All changes stay in the in-memory table until this single UpdateData call after the
            // loop.
            hr_Employee_Other.UpdateData();
            return true;
        }

        /// <summary>
        /// Adds or updates Hr_Employee_Politics rows for sheet codes that exist in HR_EMPLOYEE and
        /// returns true after UpdateData. Outcomes are counted in num_addnew, num_modifi and
        /// num_notfound. A code that fails the length check or has no employee is marked _NewDate
        /// and counted as not found. An existing politics row is updated only when Replace is true.
        /// </summary>
        private bool AddTo_Hr_Employee_Politics(DataTable dtb, bool Replace)
        {
            string codeColumn = "CODE";
            Hr_Employee_Politics hr_Employee_Politics = new Hr_Employee_Politics(_model, "Main");
            DataTable politicsTable = hr_Employee_Politics.DataTable;
            // keyedPoliticsTable refers to the same table object, so the key set through it is the
            // one Rows.Find uses below.
            DataTable keyedPoliticsTable = politicsTable;
            DataColumn[] politicsKeyColumns = new DataColumn[1]
            {
            hr_Employee_Politics.DataTable.Columns[codeColumn]
            };
            keyedPoliticsTable.PrimaryKey = politicsKeyColumns;
            // Every employee code is loaded into CODE_TEMP once, before the loop. Each sheet row
            // is then checked with an in-memory Find instead of a query per row.
            string commandText = "SELECT " + codeColumn + " FROM HR_EMPLOYEE";
            DbCommand sqlStringCommand = _model.DbMain.GetSqlStringCommand(commandText);
            DataTable employeeCodeTable = _model.DbMain.LoadDataTable(sqlStringCommand, "CODE_TEMP");
            DataTable keyedEmployeeCodeTable = employeeCodeTable;
            DataColumn[] employeeCodeKeyColumns = new DataColumn[1]
            {
            employeeCodeTable.Columns[codeColumn]
            };
            keyedEmployeeCodeTable.PrimaryKey = employeeCodeKeyColumns;
            foreach (DataRow sheetRow in dtb.Rows)
            {
                if (sheetRow.RowState == DataRowState.Unchanged)
                {
                    continue;
                }
                if (dtb.Columns.Contains(codeColumn) && sheetRow[codeColumn] != DBNull.Value && sheetRow[codeColumn].ToString().Trim().Length > 2)
                {
                    // The sheet code must belong to an existing employee before any politics row
                    // is looked up or created.
                    DataRow employeeRow = employeeCodeTable.Rows.Find(sheetRow[codeColumn].ToString().Trim());
                    if (employeeRow != null)
                    {
                        DataRow existingRow = hr_Employee_Politics.DataTable.Rows.Find(sheetRow[codeColumn].ToString().Trim());
                        if (existingRow == null)
                        {
                            // A missing politics row is created with AddNew and filled from the
                            // sheet. Unlike the update path, CODE is not skipped here, so a string
                            // CODE column receives the trimmed sheet code.
                            DataRow newRow = hr_Employee_Politics.AddNew();
                            foreach (DataColumn dataColumn in hr_Employee_Politics.DataTable.Columns)
                            {
                                try
                                {
                                    if (dtb.Columns.Contains(dataColumn.ColumnName) && sheetRow[dataColumn.ColumnName] != null && sheetRow[dataColumn.ColumnName] != DBNull.Value && !sheetRow[dataColumn.ColumnName].ToString().Trim()
                                        .Equals("") && !sheetRow[dataColumn.ColumnName].ToString().Trim()
                                        .Equals("EDIT"))
                                    {
                                        if (dataColumn.DataType.Equals(Type.GetType("System.String")))
                                        {
                                            newRow[dataColumn.ColumnName] = sheetRow[dataColumn.ColumnName].ToString().Trim();
                                        }
                                        else if (dataColumn.DataType.Equals(Type.GetType("System.DateTime")))
                                        {
                                            // A cell that fails to parse leaves the new row's
                                            // column at whatever value AddNew gave it.
                                            if (Import_Excel_Base.Convert_Datetime_Form_Text(sheetRow[dataColumn.ColumnName].ToString(), '/', out _DateTime))
                                            {
                                                newRow[dataColumn.ColumnName] = _DateTime;
                                            }
                                        }
                                        else if (dataColumn.DataType.Equals(Type.GetType("System.Decimal")))
                                        {
                                            if (Import_Excel_Base.Convert_Decimal_From_Text(sheetRow[dataColumn.ColumnName].ToString(), out _Dec))
                                            {
                                                newRow[dataColumn.ColumnName] = _Dec;
                                            }
                                        }
                                        else if (dataColumn.DataType.Equals(Type.GetType("System.Int32")))
                                        {
                                            if (Import_Excel_Base.Convert_Int_From_Text(sheetRow[dataColumn.ColumnName].ToString(), out _Int))
                                            {
                                                newRow[dataColumn.ColumnName] = _Int;
                                            }
                                        }
                                        else if (dataColumn.DataType.Equals(Type.GetType("System.Int16")) && Import_Excel_Base.Convert_Int16_From_Text(sheetRow[dataColumn.ColumnName].ToString(), out _Int16))
                                        {
                                            newRow[dataColumn.ColumnName] = _Int16;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                            }
                            // New rows get the _AutoCode marker and count toward num_addnew,
                            // whatever their cells held.
                            sheetRow[StatusColumn] = _AutoCode;
                            sheetRow.EndEdit();
                            num_addnew += 1;
                            continue;
                        }
                        // Without Replace, an existing row is skipped with no marker and no count,
                        // so it appears in none of the three counters.
                        if (!Replace)
                        {
                            continue;
                        }
                        // Same update rules as in AddTo_Hr_Employee_Other: CODE is kept, and only
                        // non-null stored values that differ are overwritten. Each type branch
                        // ends in continue rather than else.
                        foreach (DataColumn dataColumn in hr_Employee_Politics.DataTable.Columns)
                        {
                            try
                            {
                                if (dtb.Columns.Contains(dataColumn.ColumnName) && sheetRow[dataColumn.ColumnName] != null && sheetRow[dataColumn.ColumnName] != DBNull.Value && !sheetRow[dataColumn.ColumnName].ToString().Trim()
                                    .Equals("") && !sheetRow[dataColumn.ColumnName].ToString().Trim()
                                    .Equals("EDIT"))
                                {
                                    if (dataColumn.ColumnName.Equals(codeColumn))
                                    {
                                        continue;
                                    }
                                    if (dataColumn.DataType.Equals(Type.GetType("System.String")))
                                    {
                                        if (existingRow[dataColumn.ColumnName] != null && existingRow[dataColumn.ColumnName] != DBNull.Value && !existingRow[dataColumn.ColumnName].ToString()
                                            .Equals(sheetRow[dataColumn.ColumnName].ToString().Trim()))
                                        {
                                            existingRow[dataColumn.ColumnName] = sheetRow[dataColumn.ColumnName].ToString().Trim();
                                        }
                                        continue;
                                    }
                                    if (dataColumn.DataType.Equals(Type.GetType("System.DateTime")))
                                    {
                                        if (Import_Excel_Base.Convert_Datetime_Form_Text(sheetRow[dataColumn.ColumnName].ToString(), '/', out _DateTime) && existingRow[dataColumn.ColumnName] != null && existingRow[dataColumn.ColumnName] != DBNull.Value && Convert.ToDateTime(existingRow[dataColumn.ColumnName]).CompareTo(_DateTime) != 0)
                                        {
                                            existingRow[dataColumn.ColumnName] = _DateTime;
                                        }
                                        continue;
                                    }
                                    if (dataColumn.DataType.Equals(Type.GetType("System.Decimal")))
                                    {
                                        if (Import_Excel_Base.Convert_Decimal_From_Text(sheetRow[dataColumn.ColumnName].ToString(), out _Dec) && existingRow[dataColumn.ColumnName] != null && existingRow[dataColumn.ColumnName] != DBNull.Value && !decimal.Equals(Convert.ToDecimal(existingRow[dataColumn.ColumnName]), _Dec))
                                        {
                                            existingRow[dataColumn.ColumnName] = _Dec;
                                        }
                                        continue;
                                    }
                                    if (dataColumn.DataType.Equals(Type.GetType("System.Int32")))
                                    {
                                        // Example: a stored 3 and a sheet cell "5" parse to 5,
                                        // differ, and the stored cell becomes 5, which makes the
                                        // row Modified.
                                        if (Import_Excel_Base.Convert_Int_From_Text(sheetRow[dataColumn.ColumnName].ToString(), out _Int) && existingRow[dataColumn.ColumnName] != null && existingRow[dataColumn.ColumnName] != DBNull.Value && Convert.ToInt32(existingRow[dataColumn.ColumnName]) != _Int)
                                        {
                                            existingRow[dataColumn.ColumnName] = _Int;
                                        }
                                        continue;
                                    }
                                    if (dataColumn.DataType.Equals(Type.GetType("System.Int16")) && Import_Excel_Base.Convert_Int16_From_Text(sheetRow[dataColumn.ColumnName].ToString(), out _Int16) && existingRow[dataColumn.ColumnName] != null && existingRow[dataColumn.ColumnName] != DBNull.Value && Convert.ToInt16(existingRow[dataColumn.ColumnName]) != _Int16)
                                    {
                                        existingRow[dataColumn.ColumnName] = _Int16;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                        // num_modifi counts stored rows whose RowState is Modified. That includes
                        // a row reached again through a duplicate sheet code.
                        if (existingRow.RowState == DataRowState.Modified)
                        {
                            sheetRow[StatusColumn] = _MaxDate;
                            sheetRow.EndEdit();
                            num_modifi += 1;
                        }
                        existingRow.EndEdit();
                        continue;
                    }
                }
                // Reached for a missing or short code and for a code with no employee; each case
                // adds one to num_notfound.
                sheetRow[StatusColumn] = _NewDate;
                sheetRow.EndEdit();
                num_notfound += 1;
            }
            // The politics table is saved once, after every sheet row has been applied in memory.
            hr_Employee_Politics.UpdateData();
            return true;
        }
    }
}
