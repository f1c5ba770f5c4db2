/*
 * Imports a spreadsheet into HR data, and merges staff rows keyed by "code" into a temporary
 * employee table. Import_Dm loads a 2007-format workbook into the shared dataset field and
 * requires exactly one table in it. It then resets the num_addnew, num_modifi and num_notfound
 * counters and rebuilds the ERROR column, which carries a status message for each source row. It
 * passes that table to the import routine chosen by table_name and returns true only if that
 * routine does. Import_Hr_Employee_Temp adds new codes, overwrites differing fields of existing
 * codes when allow_override is set, writes a status into each row's ERROR column, and saves once
 * with UpdateData.
 */
using System;
using System.Data;
using GARRERIA.HRMBusiness.HR;
using System.Windows.Forms;
using System.Linq;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Systems;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;


namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        #region Import_Dm
        public bool Import_Dm(string fileName, string file_type, string table_name, bool allow_override, out string errorMessages)
        {
            // Stays false unless the chosen routine returns true; every early exit below returns
            // false directly.
            Boolean result = false;

            error = string.Empty;
            // The workbook reader's messages are passed straight back to the caller through this
            // out parameter.
            errorMessages = string.Empty;
            try
            {
                ///Lấy tên file.
                int lst = fileName.LastIndexOf('\\');
                // Substring starts at the last backslash, so the separator is kept: for
                // "D:\data\emp.xlsx", lst is 7 and the result is "\emp.xlsx". With no backslash,
                // lst is -1 and Substring throws, which reaches the outer catch.
                string t_file_name = fileName.Substring(lst, fileName.Length - lst);

                ///Lấy dữ liệu từ fileExcel, dữ liệu trả về là một dataTable.
                try
                {
                    // Only the 2007 format is read. Any other file_type clears dataset, sets the
                    // format error and returns false without opening the file.
                    if (file_type == HRMData.FILE_2007)
                    {
                        dataset = Import_Excel_Base.GetWorkBook_2007_Data(fileName, out errorMessages);
                    }
                    else
                    {
                        dataset = null;
                        error = LanguageProvider.ErorrFormatFile;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    error = LanguageProvider.ErrorLoaddataFromFile;
                    // The message set just above is replaced by the outer catch before the
                    // exception leaves this method.
                    throw ex;
                }

                if (dataset != null)
                {
                    // A workbook that yields no table or more than one is rejected with the
                    // FormatFile message.
                    if (dataset.Tables.Count == 1)
                    {
                        // Reset so values left from an earlier call on this instance do not carry
                        // into this import.
                        num_addnew = 0;
                        num_modifi = 0;
                        num_notfound = 0;
                        // Both branches end with a fresh ERROR column. Removing an existing one
                        // discards any ERROR values that came from the spreadsheet. When the
                        // column is added to a table that already has rows, each existing row
                        // takes its DefaultValue, so every row starts with the same status.
                        if (!dataset.Tables[0].Columns.Contains(DIMData.ERROR))
                        {
                            DataColumn column = new DataColumn(DIMData.ERROR, typeof(string));
                            column.DefaultValue = c19e0eb81bf516d5d4d0552238adf8b10;
                            dataset.Tables[0].Columns.Add(column);
                        }
                        else
                        {
                            dataset.Tables[0].Columns.Remove(DIMData.ERROR);
                            DataColumn column = new DataColumn(DIMData.ERROR, typeof(string));
                            column.DefaultValue = c19e0eb81bf516d5d4d0552238adf8b10;
                            dataset.Tables[0].Columns.Add(column);
                        }
                        try
                        {
                            ///Insert dữ liệu được trả về từ GetWorkBook_2007_Data vào trong các bảng
                            switch (table_name)
                            {
                                // Empty case that falls through: both the profile view and
                                // Hr_Employee are imported by import_HrProfile.
                                case "view_Hr_profile":
                                // Nhan vien
                                case "Hr_Employee":
                                    if (import_HrProfile(dataset.Tables[0], allow_override))
                                    {
                                        result = true;
                                    }
                                    break;
                                case "Hr_work_time":
                                    if (Import_Hr_Work_Time(dataset.Tables[0], allow_override))
                                    {
                                        result = true;
                                    }
                                    break;
                                case "view_Wages":
                                    if (ImportWages(dataset.Tables[0], allow_override))
                                    {
                                        result = true;
                                    }
                                    break;
                                case "view_Financial":
                                    if (Import_Hr_Financial(dataset.Tables[0], allow_override))
                                    {
                                        result = true;
                                    }
                                    break;
                                case "view_View_Luong":
                                    if (ImportViewLuong(dataset.Tables[0], allow_override))
                                    {
                                        result = true;
                                    }
                                    break;
                                case "HR_VACATION":
                                    if (Import_Hr_vacation(dataset.Tables[0], allow_override))
                                    {
                                        result = true;
                                    }
                                    break;
                                case "HR_SI_LI_NP":
                                    if (Import_Hr_sick_leave(dataset.Tables[0], allow_override))
                                    {
                                        result = true;
                                    }
                                    break;
                                // An unknown table_name returns false with error still empty, as
                                // set at entry.
                                default:
                                    return false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception thrown by the chosen routine is tagged with this
                            // message, then rethrown.
                            error = LanguageProvider.ErrorImportToTables;
                            throw ex;
                        }
                    }
                    else
                    {
                        error = LanguageProvider.FormatFile;
                        return false; ;
                    }
                }
                else
                {
                    error = LanguageProvider.NodataInExcel;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Every rethrown exception passes through here, so error is empty whenever this
                // method throws; the exception itself carries the failure to the caller.
                error ="";
                throw ex;
            }

            return result;

        }
        #endregion

        #region Import_Hr_Employee_Temp
        private bool Import_Hr_Employee_Temp(DataTable dt, bool allow_override)
        {
            // "code" is both the lookup key in the target table and the column read from each
            // source row.
            string col_code = "code";
            Hr_Employee_Temp_Import hrTempImport = new Hr_Employee_Temp_Import(cba4b49730de401a0c4073afab4cecdad);
            // Rows.Find below needs a primary key on the target table, so it must be set before
            // the loop.
            hrTempImport.DataTable.PrimaryKey = new DataColumn[] { hrTempImport.DataTable.Columns[col_code] };

            foreach (DataRow row in dt.Rows)
            {
                // The RowState test comes first because reading fields of a deleted row throws.
                // The first row of dt is never imported.
                if (row.RowState == DataRowState.Deleted || row == null || row == dt.Rows[0])
                    continue;

                string code_value = string.Empty;
                // A source with no code column, or a null cell, leaves code_value empty, so the
                // row is marked and skipped.
                if (dt.Columns.Contains(col_code) && row[col_code] != null && row[col_code] != DBNull.Value)
                    code_value = row[col_code].ToString().Trim();

                if (code_value.Length == 0)
                {
                    row[DIMData.ERROR] = c75498855dc242eb3854515dd090c43e3;
                    row.EndEdit();
                    continue;
                }

                // Decides between adding a new record and updating the one that already holds this
                // code.
                DataRow existRow = hrTempImport.DataTable.Rows.Find(new object[] { code_value });
                if (existRow == null)
                {
                    DataRow newRow = hrTempImport.AddNew();
                    // Copies only columns that the target and source share. Empty or missing cells
                    // leave the target field unset.
                    foreach (DataColumn column in hrTempImport.DataTable.Columns)
                    {
                        try
                        {
                            string col_name = column.ColumnName;
                            if (!dt.Columns.Contains(col_name) || row[col_name] == null || row[col_name] == DBNull.Value)
                                continue;
                            string cellText = row[col_name].ToString().Trim();
                            if (cellText.Length == 0)
                                continue;

                            // Strings are stored trimmed; the other types pass the untrimmed cell
                            // text to their converters.
                            if (column.DataType == typeof(string))
                            {
                                newRow[col_name] = cellText;
                            }
                            else if (column.DataType == typeof(DateTime))
                            {
                                // Dates are parsed with '/' as the separator; text that fails to
                                // convert leaves the field unset, and the row is still added.
                                if (Import_Excel_Base.Convert_Datetime_Form_Text(row[col_name].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e))
                                    newRow[col_name] = ce2075305a4c29e4be64b70fe9e26a39e;
                            }
                            else if (column.DataType == typeof(decimal))
                            {
                                if (Import_Excel_Base.Convert_Decimal_From_Text(row[col_name].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                    newRow[col_name] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                            }
                            else if (column.DataType == typeof(int))
                            {
                                if (Import_Excel_Base.Convert_Int_From_Text(row[col_name].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                    newRow[col_name] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                            }
                            else if (column.DataType == typeof(short))
                            {
                                if (Import_Excel_Base.Convert_Int16_From_Text(row[col_name].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                    newRow[col_name] = c212db79137bbc2a90b81c555a919d1c8;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                    // Marks the source row with the status held in
                    // c8b6174dd16ae7d2dc24d3c95b5222130 for a newly added record.
                    row[DIMData.ERROR] = c8b6174dd16ae7d2dc24d3c95b5222130;
                    row.EndEdit();
                    continue;
                }

                // An existing code with overriding off keeps the ERROR column's default status,
                // and its record is left untouched.
                if (!allow_override)
                    continue;

                foreach (DataColumn column in hrTempImport.DataTable.Columns)
                {
                    try
                    {
                        string col_name = column.ColumnName;
                        if (!dt.Columns.Contains(col_name) || row[col_name] == null || row[col_name] == DBNull.Value)
                            continue;
                        string cellText = row[col_name].ToString().Trim();
                        // The code field is never rewritten, so the key used by Find stays stable.
                        if (cellText.Length == 0 || col_name == col_code)
                            continue;

                        // A field is overwritten only when it already holds a value that differs
                        // from the sheet. If the stored name is "An" and the sheet has "Anh", it
                        // is replaced; if the stored value is null, it stays null whatever the
                        // sheet holds.
                        bool has_old_value = existRow[col_name] != null && existRow[col_name] != DBNull.Value;
                        if (column.DataType == typeof(string))
                        {
                            if (has_old_value && existRow[col_name].ToString() != cellText)
                                existRow[col_name] = cellText;
                        }
                        else if (column.DataType == typeof(DateTime))
                        {
                            // The same rule applies to each typed column: the text must convert,
                            // an old value must exist, and it must compare unequal before it is
                            // assigned.
                            if (Import_Excel_Base.Convert_Datetime_Form_Text(row[col_name].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e)
                                && has_old_value
                                && Convert.ToDateTime(existRow[col_name]).CompareTo(ce2075305a4c29e4be64b70fe9e26a39e) != 0)
                                existRow[col_name] = ce2075305a4c29e4be64b70fe9e26a39e;
                        }
                        else if (column.DataType == typeof(decimal))
                        {
                            if (Import_Excel_Base.Convert_Decimal_From_Text(row[col_name].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3)
                                && has_old_value
                                && Convert.ToDecimal(existRow[col_name]) != c9800d4b12654aaa66dd8ae3b1e4297a3)
                                existRow[col_name] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                        }
                        else if (column.DataType == typeof(int))
                        {
                            if (Import_Excel_Base.Convert_Int_From_Text(row[col_name].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853)
                                && has_old_value
                                && Convert.ToInt32(existRow[col_name]) != cdb8f2580d6ec8cb7bc1d25fd206fd853)
                                existRow[col_name] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                        }
                        else if (column.DataType == typeof(short))
                        {
                            if (Import_Excel_Base.Convert_Int16_From_Text(row[col_name].ToString(), out c212db79137bbc2a90b81c555a919d1c8)
                                && has_old_value
                                && Convert.ToInt16(existRow[col_name]) != c212db79137bbc2a90b81c555a919d1c8)
                                existRow[col_name] = c212db79137bbc2a90b81c555a919d1c8;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

                // The row reaches Modified only after an assignment above, so a row where nothing
                // differs gets no update status.
                if (existRow.RowState == DataRowState.Modified)
                {
                    row[DIMData.ERROR] = cdb98deaeadb389acb6ab40e420e67d66;
                    row.EndEdit();
                }
                existRow.EndEdit();
            }

            // Saves all additions and changes in one call after the loop. The method returns true
            // whenever it does not throw, including when every row was skipped.
            hrTempImport.UpdateData();
            return true;
        }
        #endregion

    };
}
