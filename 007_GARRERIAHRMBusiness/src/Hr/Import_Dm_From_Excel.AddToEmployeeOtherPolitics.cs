using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        private const string StatusColumn = "STATUS";

        private bool AddTo_Hr_Employee_Other(DataTable dtb, bool Replace)
        {
            string text = "CODE";
            Hr_Employee_Other hr_Employee_Other = new Hr_Employee_Other(_model, "Main");
            DataTable dataTable = hr_Employee_Other.DataTable;
            DataColumn[] primaryKey = new DataColumn[1]
            {
            hr_Employee_Other.DataTable.Columns[text]
            };
            dataTable.PrimaryKey = primaryKey;
            foreach (DataRow dataRow in dtb.Rows)
            {
                // Only sheet rows still in an edited or added state are imported. Rows already
                // accepted (Unchanged) are skipped, so running the import again does not redo
                // them.
                if (dataRow.RowState == DataRowState.Unchanged)
                {
                    continue;
                }
                // A code that is missing, DBNull, or no longer than 2 characters after trimming
                // skips the lookup. Such a row falls through to the not-found status below. For
                // example, " 12 " trims to "12" and is treated as not found.
                if (dtb.Columns.Contains(text) && dataRow[text] != DBNull.Value && dataRow[text].ToString().Trim().Length > 2)
                {
                    // Find works only because CODE was made the primary key above. Setting that
                    // key throws if the loaded table holds a duplicate or null CODE.
                    DataRow dataRow2 = hr_Employee_Other.DataTable.Rows.Find(dataRow[text].ToString().Trim());
                    if (dataRow2 != null)
                    {
                        if (!Replace)
                        {
                            continue;
                        }
                        foreach (DataColumn dataColumn in hr_Employee_Other.DataTable.Columns)
                        {
                            try
                            {
                                // Blank cells and cells reading "EDIT" never overwrite stored
                                // data. Sheet columns with no matching table column are ignored.
                                if (dtb.Columns.Contains(dataColumn.ColumnName) && dataRow[dataColumn.ColumnName] != null && dataRow[dataColumn.ColumnName] != DBNull.Value && !dataRow[dataColumn.ColumnName].ToString().Trim()
                                    .Equals("") && !dataRow[dataColumn.ColumnName].ToString().Trim()
                                    .Equals("EDIT"))
                                {
                                    // The key column is never rewritten, so the matched record
                                    // keeps its code.
                                    if (dataColumn.ColumnName.Equals(text))
                                    {
                                        continue;
                                    }
                                    if (dataColumn.DataType.Equals(Type.GetType("System.String")))
                                    {
                                        // A field is overwritten only when it already holds a
                                        // non-null value that differs from the trimmed cell. Null
                                        // fields stay null when a record is replaced.
                                        if (dataRow2[dataColumn.ColumnName] != null && dataRow2[dataColumn.ColumnName] != DBNull.Value && !dataRow2[dataColumn.ColumnName].ToString()
                                            .Equals(dataRow[dataColumn.ColumnName].ToString().Trim()))
                                        {
                                            dataRow2[dataColumn.ColumnName] = dataRow[dataColumn.ColumnName].ToString().Trim();
                                        }
                                    }
                                    else if (dataColumn.DataType.Equals(Type.GetType("System.DateTime")))
                                    {
                                        // If the cell does not parse as a '/'-separated date, the
                                        // stored value is kept without any error.
                                        if (Import_Excel_Base.Convert_Datetime_Form_Text(dataRow[dataColumn.ColumnName].ToString(), '/', out _DateTime) && dataRow2[dataColumn.ColumnName] != null && dataRow2[dataColumn.ColumnName] != DBNull.Value)
                                        {
                                            DateTime dateTime = Convert.ToDateTime(dataRow2[dataColumn.ColumnName]);
                                            // The value is written only when it differs. Any
                                            // assignment to the row would mark it Modified, and
                                            // that would make the status check below report a
                                            // change that did not happen.
                                            if (dateTime.CompareTo(_DateTime) != 0)
                                            {
                                                dataRow2[dataColumn.ColumnName] = _DateTime;
                                            }
                                        }
                                    }
                                    else if (dataColumn.DataType.Equals(Type.GetType("System.Decimal")))
                                    {
                                        if (Import_Excel_Base.Convert_Decimal_From_Text(dataRow[dataColumn.ColumnName].ToString(), out _Dec) && dataRow2[dataColumn.ColumnName] != null && dataRow2[dataColumn.ColumnName] != DBNull.Value && !decimal.Equals(Convert.ToDecimal(dataRow2[dataColumn.ColumnName]), _Dec))
                                        {
                                            dataRow2[dataColumn.ColumnName] = _Dec;
                                        }
                                    }
                                    else if (dataColumn.DataType.Equals(Type.GetType("System.Int32")))
                                    {
                                        if (Import_Excel_Base.Convert_Int_From_Text(dataRow[dataColumn.ColumnName].ToString(), out _Int) && dataRow2[dataColumn.ColumnName] != null && dataRow2[dataColumn.ColumnName] != DBNull.Value && Convert.ToInt32(dataRow2[dataColumn.ColumnName]) != _Int)
                                        {
                                            dataRow2[dataColumn.ColumnName] = _Int;
                                        }
                                    }
                                    else if (dataColumn.DataType.Equals(Type.GetType("System.Int16")) && Import_Excel_Base.Convert_Int16_From_Text(dataRow[dataColumn.ColumnName].ToString(), out _Int16) && dataRow2[dataColumn.ColumnName] != null && dataRow2[dataColumn.ColumnName] != DBNull.Value && Convert.ToInt16(dataRow2[dataColumn.ColumnName]) != _Int16)
                                    {
                                        dataRow2[dataColumn.ColumnName] = _Int16;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                        // Modified here means at least one field really changed. Only then is the
                        // sheet row marked with _MaxDate.
                        if (dataRow2.RowState == DataRowState.Modified)
                        {
                            // The sheet table must already contain a STATUS column, or this
                            // assignment throws.
                            dataRow[StatusColumn] = _MaxDate;
                            dataRow.EndEdit();
                        }
                        dataRow2.EndEdit();
                        // A matched record that is not replaced, or that has no changes, keeps its
                        // current status.
                        continue;
                    }
                }
                // This is reached when the code is unusable or has no existing record here. This
                // method adds no new records, so those rows are only marked with _NewDate.
                dataRow[StatusColumn] = _NewDate;
                dataRow.EndEdit();
            }
            // All changes are written in one UpdateData call after the loop. A failure there means
            // nothing reaches the database, even though the sheet rows already carry a status.
            hr_Employee_Other.UpdateData();
            return true;
        }

        private bool AddTo_Hr_Employee_Politics(DataTable dtb, bool Replace)
        {
            string text = "CODE";
            Hr_Employee_Politics hr_Employee_Politics = new Hr_Employee_Politics(_model, "Main");
            DataTable dataTable = hr_Employee_Politics.DataTable;
            DataTable dataTable2 = dataTable;
            DataColumn[] primaryKey = new DataColumn[1]
            {
            hr_Employee_Politics.DataTable.Columns[text]
            };
            dataTable2.PrimaryKey = primaryKey;
            // All employee codes are loaded once, so each sheet row is checked in memory instead
            // of with a query per row.
            string commandText = "SELECT " + text + " FROM HR_EMPLOYEE";
            DbCommand sqlStringCommand = _model.DbMain.GetSqlStringCommand(commandText);
            DataTable dataTable3 = _model.DbMain.LoadDataTable(sqlStringCommand, "CODE_TEMP");
            DataTable dataTable4 = dataTable3;
            DataColumn[] primaryKey2 = new DataColumn[1]
            {
            dataTable3.Columns[text]
            };
            // Find on the employee codes depends on this key. A duplicate or null CODE in
            // HR_EMPLOYEE makes this assignment throw.
            dataTable4.PrimaryKey = primaryKey2;
            foreach (DataRow dataRow in dtb.Rows)
            {
                if (dataRow.RowState == DataRowState.Unchanged)
                {
                    continue;
                }
                // Codes that are missing or no longer than 2 characters after trimming are counted
                // as not found below.
                if (dtb.Columns.Contains(text) && dataRow[text] != DBNull.Value && dataRow[text].ToString().Trim().Length > 2)
                {
                    // A politics record is added or updated only for a code that exists in
                    // HR_EMPLOYEE.
                    DataRow dataRow2 = dataTable3.Rows.Find(dataRow[text].ToString().Trim());
                    if (dataRow2 != null)
                    {
                        DataRow dataRow3 = hr_Employee_Politics.DataTable.Rows.Find(dataRow[text].ToString().Trim());
                        // With no politics record yet, one is created whatever Replace says.
                        // Replace only governs records that already exist.
                        if (dataRow3 == null)
                        {
                            DataRow dataRow4 = hr_Employee_Politics.AddNew();
                            foreach (DataColumn dataColumn in hr_Employee_Politics.DataTable.Columns)
                            {
                                try
                                {
                                    // CODE is not skipped here, so a string CODE cell fills the
                                    // key of the new record.
                                    if (dtb.Columns.Contains(dataColumn.ColumnName) && dataRow[dataColumn.ColumnName] != null && dataRow[dataColumn.ColumnName] != DBNull.Value && !dataRow[dataColumn.ColumnName].ToString().Trim()
                                        .Equals("") && !dataRow[dataColumn.ColumnName].ToString().Trim()
                                        .Equals("EDIT"))
                                    {
                                        if (dataColumn.DataType.Equals(Type.GetType("System.String")))
                                        {
                                            dataRow4[dataColumn.ColumnName] = dataRow[dataColumn.ColumnName].ToString().Trim();
                                        }
                                        else if (dataColumn.DataType.Equals(Type.GetType("System.DateTime")))
                                        {
                                            // A cell that fails to parse leaves that column at
                                            // whatever AddNew put there.
                                            if (Import_Excel_Base.Convert_Datetime_Form_Text(dataRow[dataColumn.ColumnName].ToString(), '/', out _DateTime))
                                            {
                                                dataRow4[dataColumn.ColumnName] = _DateTime;
                                            }
                                        }
                                        else if (dataColumn.DataType.Equals(Type.GetType("System.Decimal")))
                                        {
                                            if (Import_Excel_Base.Convert_Decimal_From_Text(dataRow[dataColumn.ColumnName].ToString(), out _Dec))
                                            {
                                                dataRow4[dataColumn.ColumnName] = _Dec;
                                            }
                                        }
                                        else if (dataColumn.DataType.Equals(Type.GetType("System.Int32")))
                                        {
                                            if (Import_Excel_Base.Convert_Int_From_Text(dataRow[dataColumn.ColumnName].ToString(), out _Int))
                                            {
                                                dataRow4[dataColumn.ColumnName] = _Int;
                                            }
                                        }
                                        else if (dataColumn.DataType.Equals(Type.GetType("System.Int16")) && Import_Excel_Base.Convert_Int16_From_Text(dataRow[dataColumn.ColumnName].ToString(), out _Int16))
                                        {
                                            dataRow4[dataColumn.ColumnName] = _Int16;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                            }
                            // _AutoCode marks rows that created a new politics record, and
                            // num_addnew counts them.
                            dataRow[StatusColumn] = _AutoCode;
                            dataRow.EndEdit();
                            num_addnew += 1;
                            continue;
                        }
                        // An existing record left alone because Replace is false gets no status
                        // and no counter.
                        if (!Replace)
                        {
                            continue;
                        }
                        foreach (DataColumn dataColumn in hr_Employee_Politics.DataTable.Columns)
                        {
                            try
                            {
                                // Cells that are blank or read "EDIT" never replace stored values.
                                if (dtb.Columns.Contains(dataColumn.ColumnName) && dataRow[dataColumn.ColumnName] != null && dataRow[dataColumn.ColumnName] != DBNull.Value && !dataRow[dataColumn.ColumnName].ToString().Trim()
                                    .Equals("") && !dataRow[dataColumn.ColumnName].ToString().Trim()
                                    .Equals("EDIT"))
                                {
                                    if (dataColumn.ColumnName.Equals(text))
                                    {
                                        continue;
                                    }
                                    if (dataColumn.DataType.Equals(Type.GetType("System.String")))
                                    {
                                        // Like the other method, only non-null stored values that
                                        // differ are replaced. Null fields stay null.
                                        if (dataRow3[dataColumn.ColumnName] != null && dataRow3[dataColumn.ColumnName] != DBNull.Value && !dataRow3[dataColumn.ColumnName].ToString()
                                            .Equals(dataRow[dataColumn.ColumnName].ToString().Trim()))
                                        {
                                            dataRow3[dataColumn.ColumnName] = dataRow[dataColumn.ColumnName].ToString().Trim();
                                        }
                                        // After a type branch the next column is taken directly,
                                        // so each column goes through at most one conversion.
                                        continue;
                                    }
                                    if (dataColumn.DataType.Equals(Type.GetType("System.DateTime")))
                                    {
                                        // The date is written only when it parses and differs.
                                        // This keeps an unchanged record out of the Modified
                                        // state.
                                        if (Import_Excel_Base.Convert_Datetime_Form_Text(dataRow[dataColumn.ColumnName].ToString(), '/', out _DateTime) && dataRow3[dataColumn.ColumnName] != null && dataRow3[dataColumn.ColumnName] != DBNull.Value && Convert.ToDateTime(dataRow3[dataColumn.ColumnName]).CompareTo(_DateTime) != 0)
                                        {
                                            dataRow3[dataColumn.ColumnName] = _DateTime;
                                        }
                                        continue;
                                    }
                                    if (dataColumn.DataType.Equals(Type.GetType("System.Decimal")))
                                    {
                                        if (Import_Excel_Base.Convert_Decimal_From_Text(dataRow[dataColumn.ColumnName].ToString(), out _Dec) && dataRow3[dataColumn.ColumnName] != null && dataRow3[dataColumn.ColumnName] != DBNull.Value && !decimal.Equals(Convert.ToDecimal(dataRow3[dataColumn.ColumnName]), _Dec))
                                        {
                                            dataRow3[dataColumn.ColumnName] = _Dec;
                                        }
                                        continue;
                                    }
                                    if (dataColumn.DataType.Equals(Type.GetType("System.Int32")))
                                    {
                                        if (Import_Excel_Base.Convert_Int_From_Text(dataRow[dataColumn.ColumnName].ToString(), out _Int) && dataRow3[dataColumn.ColumnName] != null && dataRow3[dataColumn.ColumnName] != DBNull.Value && Convert.ToInt32(dataRow3[dataColumn.ColumnName]) != _Int)
                                        {
                                            dataRow3[dataColumn.ColumnName] = _Int;
                                        }
                                        continue;
                                    }
                                    // An Int16 cell that does not parse is skipped without an
                                    // error.
                                    if (dataColumn.DataType.Equals(Type.GetType("System.Int16")) && Import_Excel_Base.Convert_Int16_From_Text(dataRow[dataColumn.ColumnName].ToString(), out _Int16) && dataRow3[dataColumn.ColumnName] != null && dataRow3[dataColumn.ColumnName] != DBNull.Value && Convert.ToInt16(dataRow3[dataColumn.ColumnName]) != _Int16)
                                    {
                                        dataRow3[dataColumn.ColumnName] = _Int16;
                                    }
                                }
                            }
                            catch (Exception ex2)
                            {
                                throw ex2;
                            }
                        }
                        // Only a real field change counts toward num_modifi. A matched record with
                        // no differences is left uncounted.
                        if (dataRow3.RowState == DataRowState.Modified)
                        {
                            dataRow[StatusColumn] = _MaxDate;
                            dataRow.EndEdit();
                            num_modifi += 1;
                        }
                        dataRow3.EndEdit();
                        continue;
                    }
                }
                // _NewDate and num_notfound cover both unusable codes and codes absent from
                // HR_EMPLOYEE.
                dataRow[StatusColumn] = _NewDate;
                dataRow.EndEdit();
                num_notfound += 1;
            }
            // Inserts and updates are saved together once, after every sheet row has been
            // processed.
            hr_Employee_Politics.UpdateData();
            return true;
        }
    }
}
