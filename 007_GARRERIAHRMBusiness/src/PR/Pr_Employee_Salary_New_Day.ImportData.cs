/*
 * Moves rows from an imported spreadsheet table into the salary-by-day table held by the base
 * object, and loads that table for a period set by Day_Start, Day_End and TimeKeepingType. Each
 * import overload checks rows with IsValidExcelData, finds a matching row or adds one, and copies
 * the sheet columns that also exist in the target table. It then deletes the sheet rows it used
 * and accepts changes, so whatever is left in excelData is what was not imported. Both overloads
 * swap base.DataTable.PrimaryKey for lookups where needed and put back the key they captured at
 * the start. LoadEmptyData sets the three-column key that the edit path of the first overload
 * searches by.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.HRMBusiness.PR;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Pr_Employee_Salary_New_Day
    /// </summary>
    public partial class Pr_Employee_Salary_New_Day : ObjectBase
    {
        /// <summary>
        /// Two modes, chosen by the Edit_Salary_Day system variable: edit mode only updates rows
        /// that already exist and never adds, while the other mode updates a match or adds a new
        /// row bounded by the period dates.
        /// </summary>
        public override void ImportData(System.Data.DataTable excelData, System.Data.DataTable dm_template_detail)
        {
            // Convert.ToBoolean throws if the variable holds a value it cannot convert, so the
            // mode must be stored as a boolean-like value.
            bool is_edit = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVars.eGARRERIAMainVar.Edit_Salary_Day]);
            // Server time rather than local time, used for every transaction_date written in the
            // non-edit path.
            DateTime today = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            // Used sheet rows are collected and deleted after the loops so the Rows collection is
            // not changed while it is being enumerated.
            List<DataRow> list_delete = new List<DataRow>();

            // Captured so the key can be put back at the end.
            DataColumn[] key_Pr_Employee_Salary = base.DataTable.PrimaryKey;
            if (is_edit)
            {
                // These columns are never overwritten from the sheet in edit mode, so creation
                // data and the auto value of an existing row survive the import.
                string listImportFieldSystem = "Auto,Create_By,Create_Date";
                // A sorted copy with its own Employee_ID, Day_Start, Day_End key is searched
                // first. The real row is then found in base.DataTable, which needs a key with
                // those three columns in this order, as set by LoadEmptyData.
                DataTable dtPr_Employee_Salary_Import = new DataView(base.DataTable) { Sort = "Employee_ID,Day_Start,Day_End" }.ToTable();
                dtPr_Employee_Salary_Import.PrimaryKey = new DataColumn[] {
                    dtPr_Employee_Salary_Import.Columns["Employee_ID"],
                    dtPr_Employee_Salary_Import.Columns["Day_Start"],
                    dtPr_Employee_Salary_Import.Columns["Day_End"]};
                foreach (DataRow row in excelData.Rows)
                {
                    if (this.IsValidExcelData(row, dm_template_detail))
                    {
                        // Sheet values are used as they are, with no date parsing. A Day_Start
                        // cell must therefore equal the stored value exactly for the row to be
                        // found.
                        DataRow find_row = dtPr_Employee_Salary_Import.Rows.Find(new object[] { row["Employee_ID"], row["Day_Start"], row["Day_End"] });
                        if (find_row == null)
                        {
                            // A sheet row with no matching salary row is skipped and stays in
                            // excelData, because it is not added to list_delete.
                            continue;
                        }
                        DataRow find_row_base = base.DataTable.Rows.Find(new object[] { find_row["Employee_ID"], find_row["Day_Start"], find_row["Day_End"] });
                        if (find_row_base == null)
                        {
                            continue;
                        }

                        foreach (DataColumn column_in_excel in excelData.Columns)
                        {
                            // Columns whose names start with TB_, in any letter case, are never
                            // copied. The empty branch exists only to skip them.
                            if (column_in_excel.ColumnName.ToUpper().StartsWith("TB_"))
                            {
                            }
                            else
                            {
                                // Sheet columns that have no column of the same name in the target
                                // table are ignored.
                                if (base.DataTable.Columns.IndexOf(column_in_excel.ColumnName) >= 0)
                                {
                                    if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(column_in_excel.ColumnName, listImportFieldSystem))
                                    {
                                        find_row_base[column_in_excel.ColumnName] = row[column_in_excel.ColumnName];
                                    }
                                }
                            }
                        }
                        // Commits the edit on the target row. Only rows that reached this point
                        // are removed from the sheet.
                        find_row_base.EndEdit();
                        list_delete.Add(row);
                    }
                }
            }
            else
            {
                foreach (DataRow row in excelData.Rows)
                {
                    if (this.IsValidExcelData(row, dm_template_detail))
                    {
                        // Defaults for each row: no shift code, and the whole period. They hold
                        // when the sheet has no Shift_Code, Day_Start or Day_End column.
                        string shift_code = string.Empty;
                        DateTime workday = this.Day_Start;
                        DateTime endday = this.Day_End;
                        // Without an Employee_ID column the method returns at the first valid row.
                        // No sheet rows are deleted, AcceptChanges is not called, and rows already
                        // written to the table stay there.
                        if (excelData.Columns.IndexOf("Employee_ID") < 0)
                        {
                            return;
                        }
                        if (excelData.Columns.IndexOf("Shift_Code") >= 0)
                        {
                            shift_code = row["Shift_Code"].ToString();
                        }
                        // Dates must be written as day/month/four-digit year in text form. A value
                        // in another layout, or one whose text includes a time, fails the parse
                        // and falls back to the period date.
                        if (excelData.Columns.IndexOf("Day_Start") >= 0)
                        {
                            // When parsing fails, the period start is kept.
                            if (!DateTime.TryParseExact(row["Day_Start"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out workday)) workday = this.Day_Start;
                        }
                        if (excelData.Columns.IndexOf("Day_End") >= 0)
                        {
                            // A failed parse keeps the period end as well.
                            if (!DateTime.TryParseExact(row["Day_End"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out endday)) endday = this.Day_End;
                        }
                        if (this.IsValidExcelData(row, dm_template_detail))
                        {
                            // The row must lie inside the period. Its start must be on or after
                            // Day_Start and its end on or before Day_End, with equal dates
                            // allowed. A row that starts before the period fails and gets the
                            // message below.
                            if (workday.CompareTo(Day_Start) >= 0 && endday.CompareTo(Day_End) <= 0)
                            {
                                // Looks up by four values in this order: employee, shift code,
                                // parsed start and parsed end. The lookup therefore depends on the
                                // table's current primary key having four matching columns.
                                DataRow find_row = base.DataTable.Rows.Find(new object[] { row["Employee_ID"], shift_code, workday, endday });
                                if (find_row != null)
                                {
                                    foreach (DataColumn column_in_excel in excelData.Columns)
                                    {
                                        if (column_in_excel.ColumnName.ToUpper().StartsWith("TB_"))
                                        {
                                        }
                                        else
                                        {
                                            if (base.DataTable.Columns.IndexOf(column_in_excel.ColumnName) >= 0)
                                            {
                                                // Day_Start and Day_End get the parsed dates rather
                                                // than the raw cell text. transaction_date always
                                                // gets the server time, whatever the sheet holds.
                                                if (column_in_excel.ColumnName == "Day_Start")
                                                {
                                                    find_row[column_in_excel.ColumnName] = workday;
                                                }
                                                else if (column_in_excel.ColumnName == "Day_End")
                                                {
                                                    find_row[column_in_excel.ColumnName] = endday;
                                                }
                                                else if (column_in_excel.ColumnName == "transaction_date")
                                                {
                                                    find_row[column_in_excel.ColumnName] = today;
                                                }
                                                else
                                                {
                                                    find_row[column_in_excel.ColumnName] = row[column_in_excel.ColumnName];
                                                }

                                            }

                                        }
                                    }

                                    find_row.EndEdit();
                                    list_delete.Add(row);
                                }
                                else
                                {

                                    // No match, so a new row is added through the base object.
                                    // AddNew puts the row into base.DataTable.
                                    DataRow new_row = base.AddNew();

                                    foreach (DataColumn column_in_excel in excelData.Columns)
                                    {
                                        if (column_in_excel.ColumnName.ToUpper().StartsWith("TB_"))
                                        {
                                        }
                                        else
                                        {
                                            if (base.DataTable.Columns.IndexOf(column_in_excel.ColumnName) >= 0)
                                            {
                                                if (column_in_excel.ColumnName == "Day_Start")
                                                {
                                                    new_row[column_in_excel.ColumnName] = workday;
                                                }
                                                else if (column_in_excel.ColumnName == "Day_End")
                                                {
                                                    new_row[column_in_excel.ColumnName] = endday;
                                                }
                                                else if (column_in_excel.ColumnName == "transaction_date")
                                                {
                                                    new_row[column_in_excel.ColumnName] = today;
                                                }
                                                else
                                                {
                                                    new_row[column_in_excel.ColumnName] = row[column_in_excel.ColumnName];
                                                }
                                            }

                                        }
                                    }
                                    // Written again after the copy loop so the new row gets the
                                    // period defaults even when the sheet has no Day_Start or
                                    // Day_End column.
                                    new_row["Day_Start"] = workday;
                                    new_row["Day_End"] = endday;
                                    new_row.EndEdit();
                                    list_delete.Add(row);

                                }
                            }
                            else
                            {
                                // The row stays in excelData with this message in its
                                // Import_Comment column. The sheet must have an Import_Comment
                                // column or this assignment throws.
                                row["Import_Comment"] = "ngay bat dau phai lon hon ngay bat dau ky cong va ngay ket thuc nho hon ngay ket thuc ky cong";
                            }
                        }
                    }
                }
            }
            //xoa
            foreach (var row in list_delete)
            {
                // Deleting and then accepting changes removes the used rows from the sheet for
                // good. Rows that were skipped or failed remain for the caller.
                row.Delete();
            }

            excelData.AcceptChanges();
            // The edit path keyed only its copy, so this puts the original key back.
            base.DataTable.PrimaryKey = key_Pr_Employee_Salary;
        }

        /// <summary>
        /// With is_modify, existing rows are updated through a key built from the template detail.
        /// Otherwise new rows are added, keyed by IdField. Either way UpdateAllColumn then runs on
        /// the whole table, and any exception is logged before it is thrown again.
        /// </summary>
        public override void ImportData(System.Data.DataTable excelData, System.Data.DataTable dm_template_detail, bool is_modify)
        {
            try
            {
                if (is_modify)
                {
                    DataColumn[] key_Employee_In_Out = base.DataTable.PrimaryKey;
                    object[] array_PK = new object[0];
                    string[] field_PK = new string[0];
                    string listImportFieldSystem = string.Empty;
                    // The key columns for matching come from the template detail. The out values
                    // give the key field names, a value array that is filled again for each sheet
                    // row, and the list of system fields that must not be overwritten.
                    base.DataTable.PrimaryKey = GetKeyDmTemplateDetail(dm_template_detail, out array_PK, out field_PK, out listImportFieldSystem);
                    List<DataRow> list_delete = new List<DataRow>();

                    foreach (DataRow row in excelData.Rows)
                    {
                        if (this.IsValidExcelData(row, dm_template_detail))
                        {
                            for (int i = 0; i < field_PK.Length; i++)
                            {
                                if (excelData.Columns.IndexOf(field_PK[i]) < 0)
                                {
                                    // If a key column is missing from the sheet, the whole import
                                    // stops. The sheet rows are not removed and UpdateAllColumn is
                                    // not run.
                                    base.DataTable.PrimaryKey = key_Employee_In_Out;
                                    return;
                                }
                                // Key values are copied from the sheet as they are, so their types
                                // must fit the key columns for Find to match.
                                array_PK[i] = row[field_PK[i]];
                            }
                            DataRow find_row = base.DataTable.Rows.Find(array_PK);
                            if (find_row != null)
                            {
                                foreach (DataColumn column_in_excel in excelData.Columns)
                                {
                                    // Only columns present in both tables are copied, minus the
                                    // system fields. Empty cells (DBNull) leave the existing value
                                    // as it was, so a blank cell never clears data.
                                    if (base.DataTable.Columns.IndexOf(column_in_excel.ColumnName) >= 0)
                                    {
                                        if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(column_in_excel.ColumnName, listImportFieldSystem))
                                        {
                                            if (row[column_in_excel.ColumnName] != null)
                                            {
                                                if (row[column_in_excel.ColumnName] != DBNull.Value)
                                                {
                                                    // String columns are trimmed before they are stored.
                                                    // For example, " A01 " is stored as "A01".
                                                    if (base.DataTable.Columns[column_in_excel.ColumnName].DataType == Type.GetType("System.String"))
                                                    {
                                                        find_row[column_in_excel.ColumnName] = row[column_in_excel.ColumnName].ToString().Trim();
                                                    }
                                                    else
                                                    {
                                                        find_row[column_in_excel.ColumnName] = row[column_in_excel.ColumnName];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Updated rows get status 0. Rows added in the other branch get
                                // mGARRERIA_Processing_Status.Add.
                                find_row["GARRERIA_Processing_Status"] = 0;
                                find_row.EndEdit();
                                list_delete.Add(row);
                            }
                        }
                    }

                    //xoa
                    foreach (var row in list_delete)
                    {
                        row.Delete();
                    }

                    excelData.AcceptChanges();
                    base.DataTable.PrimaryKey = key_Employee_In_Out;
                }
                else
                {
                    DataColumn[] key_Employee_In_Out = base.DataTable.PrimaryKey;
                    // The key is swapped for the single IdField column so that Find below matches
                    // by id alone.
                    base.DataTable.PrimaryKey = new DataColumn[] { base.DataTable.Columns[this.IdField] };
                    List<DataRow> list_delete = new List<DataRow>();
                    foreach (System.Data.DataRow row in excelData.Rows)
                    {
                        if (this.IsValidExcelData(row, dm_template_detail))
                        {
                            if (excelData.Columns.IndexOf(this.IdField) >= 0)
                            {
                                // String ids are upper-cased and trimmed before the lookup, so "
                                // ab1 " looks for "AB1". A sheet row whose id already exists is
                                // not added and stays in excelData.
                                if (base.DataTable.Rows.Find(this.IdFieldType == GARRERIADataType.String ? (object)row[this.IdField].ToString().ToUpper().Trim() : row[this.IdField]) == null)
                                {
                                    DataRow new_row = base.AddNew();
                                    foreach (DataColumn column_in_excel in excelData.Columns)
                                    {

                                        if (base.DataTable.Columns.IndexOf(column_in_excel.ColumnName) >= 0)
                                        {
                                            if (row[column_in_excel.ColumnName] != null)
                                            {
                                                if (row[column_in_excel.ColumnName] != DBNull.Value)
                                                {
                                                    if (base.DataTable.Columns[column_in_excel.ColumnName].DataType == Type.GetType("System.String"))
                                                    {
                                                        new_row[column_in_excel.ColumnName] = row[column_in_excel.ColumnName].ToString().Trim();
                                                    }
                                                    else
                                                    {
                                                        new_row[column_in_excel.ColumnName] = row[column_in_excel.ColumnName];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The new id is stored in the same upper-cased, trimmed form
                                    // as the lookup. A later sheet row with the same id then finds
                                    // this row and is skipped.
                                    if (this.IdFieldType == GARRERIADataType.String)
                                    {
                                        new_row[this.IdField] = new_row[this.IdField].ToString().ToUpper().Trim();
                                    }
                                    new_row["GARRERIA_Processing_Status"] = mGARRERIA_Processing_Status.Add;
                                    new_row.EndEdit();
                                    list_delete.Add(row);
                                }

                            }
                            else
                            {
                                // When the sheet has no IdField column, every valid row is added
                                // with no duplicate check.
                                DataRow new_row = base.AddNew();
                                foreach (DataColumn column_in_excel in excelData.Columns)
                                {

                                    if (base.DataTable.Columns.IndexOf(column_in_excel.ColumnName) >= 0)
                                    {
                                        if (row[column_in_excel.ColumnName] != null)
                                        {
                                            if (row[column_in_excel.ColumnName] != DBNull.Value)
                                            {
                                                if (base.DataTable.Columns[column_in_excel.ColumnName].DataType == Type.GetType("System.String"))
                                                {
                                                    new_row[column_in_excel.ColumnName] = row[column_in_excel.ColumnName].ToString().Trim();
                                                }
                                                else
                                                {
                                                    new_row[column_in_excel.ColumnName] = row[column_in_excel.ColumnName];
                                                }
                                            }
                                        }
                                    }
                                }
                                new_row["GARRERIA_Processing_Status"] = mGARRERIA_Processing_Status.Add;
                                new_row.EndEdit();
                                list_delete.Add(row);
                            }
                        }
                    }
                    // Same cleanup as the other branch. Only added rows are removed from the
                    // sheet.
                    foreach (var row in list_delete)
                    {
                        row.Delete();
                    }

                    excelData.AcceptChanges();
                    base.DataTable.PrimaryKey = key_Employee_In_Out;
                }

                string Where = string.Empty;
                // Runs once after either branch, on the full table rather than only the imported
                // rows, with the config table of mPr_Employee_Salary_New_Config and an empty Where
                // passed by reference.
                UpdateAllColumn(base.DataTable, null, mPr_Employee_Salary_New_Config.DataTable, c7cf66d81fa2ed8227f4f28985b6bbcf7, ref Where, true);
            }
            catch (Exception ex)
            {
                // The error is logged under the PR import name and then thrown again to the
                // caller.
                ExceptionManager.SaveLogError("HRMBusiness.PR_Import", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Reloads the period's rows, so any unsaved changes in the current table are discarded.
        /// </summary>
        public override void LoadData()
        {
            // Clearing only applies when a table is already bound. On the first load the loader
            // fills the DataSet directly.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            string xmlParamete = string.Empty;
            // The true flag is the only argument that differs from LoadEmptyData's call.
            bool result = Pr_Employee_Salary_New_Day.GetUsp_LoadDataPrEmployeeSalaryNewDay(
                this.GARRERIAMain,
                base.DataSet,
                Day_Start,
                Day_End,
                TimeKeepingType,
                true,
                ref xmlParamete,
                "");

            // The table is looked up again by TableName because the loader fills the DataSet, not
            // the bound table.
            base.DataTable = base.DataSet.Tables[base.TableName];
            LoadOtherDm();
            // Accepting changes marks the loaded rows as unchanged, so only later edits or imports
            // count as changes.
            base.DataSet.AcceptChanges();
        }

        /// <summary>
        /// Prepares the table for import by calling the same loader with false, fixing the table's
        /// culture, and setting the three-column key. Unlike LoadData it does not accept changes at
        /// the end.
        /// </summary>
        public override void LoadEmptyData()
        {
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            string xmlParamete = string.Empty;
            bool result = Pr_Employee_Salary_New_Day.GetUsp_LoadDataPrEmployeeSalaryNewDay(
                this.GARRERIAMain,
                base.DataSet,
                Day_Start,
                Day_End,
                TimeKeepingType,
                false,
                ref xmlParamete,
                "");
            base.DataTable = base.DataSet.Tables[base.TableName];
            // The invariant culture makes the table's sorting, filtering and string comparisons
            // independent of the machine's culture settings.
            base.DataTable.Locale = CultureInfo.InvariantCulture;
            // This key is what the edit path of ImportData searches base.DataTable by. Duplicate
            // employee, start and end triples in the loaded data would make setting it throw.
            base.DataTable.PrimaryKey = new DataColumn[] {
                            base.DataTable.Columns["Employee_ID"],
                            base.DataTable.Columns["Day_Start"],
                            base.DataTable.Columns["Day_End"]};

            xmlParamete = string.Empty;
            // The extra data is loaded against the freshly keyed table before LoadOtherDm runs,
            // the same step LoadData also ends with.
            bool result_OtherDm = this.LoadData_OtherDm(
                base.DataTable,
                 ref xmlParamete);
            LoadOtherDm();
        }

    }
}
