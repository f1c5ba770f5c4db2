/*
 * Merges rows from an imported spreadsheet table into this object's salary DataTable, in two
 * overloads that share one pattern. Each walks the spreadsheet rows, skips those that fail
 * IsValidExcelData, either updates a matching salary row found by key or adds a new one through
 * AddNew, and collects every row it consumed. At the end those consumed rows are deleted and
 * accepted, so the spreadsheet keeps only the rows that were not taken, some with a message in
 * F_RESULT. Both overloads swap DataTable.PrimaryKey for the lookups they need and reassign the
 * saved key before leaving, and both do nothing when CheckIsModifySalary returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
	public partial class Pr_Employee_Salary_New : Base.Classes.ObjectBase
	{
		/// <summary>
		/// Picks the mode from the system variable pr_macthddid rather than a parameter: when true,
		/// only existing salary rows matched on employee and period are updated; when false, rows
		/// inside the current period are updated or inserted.
		/// </summary>
		public override void ImportData(DataTable excelData, DataTable dm_template_detail)
		{
                    if (!CheckIsModifySalary())
                        return;
                    bool is_modify = Convert.ToBoolean(GARRERIAMain.SystemVars["pr_macthddid"]);
                    // Server time, not local time, is what gets written into salary_date for every
                    // row touched in the insert-or-update branch.
                    DateTime currentDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                    List<DataRow> deleteRows = new List<DataRow>();
                    // The key is captured before either branch and reassigned at the end.
                    DataColumn[] pk = DataTable.PrimaryKey;
                    if (is_modify)
                    {
                        // Columns in this list are never overwritten on an existing row, so the
                        // employee and its recorded salary dates stay as they are.
                        string notCopies = "employee_code,salary_date,salary_date_to";
                        DataView dv = new DataView(DataTable);
                        dv.Sort = "employee_code ASC,salary_start ASC,salary_end ASC";
                        // ToTable copies the sorted rows into a separate table so a three-column
                        // key can be set on it without touching DataTable's own key; setting the
                        // key throws if two rows share the same employee_code, salary_start and
                        // salary_end.
                        DataTable dtView = dv.ToTable();
                        dtView.PrimaryKey = new DataColumn[] { dtView.Columns["employee_code"], dtView.Columns["salary_start"], dtView.Columns["salary_end"] };

                        foreach (DataRow dr in excelData.Rows)
                        {
                            if (IsValidExcelData(dr, dm_template_detail))
                            {
                                // This lookup only proves that a match exists; the copy in dtView
                                // is not edited.
                                DataRow drFind = dtView.Rows.Find(new object[] { dr["employee_code"], dr["salary_start"], dr["salary_end"] });
                                if (drFind != null)
                                {
                                    // FindRows works on the view because dv.Sort lists the same
                                    // three columns in the same order, and rows from the view
                                    // belong to DataTable itself, so edits to salaryRow reach the
                                    // real data.
                                    DataRowView[] found = dv.FindRows(new object[] { drFind["employee_code"], drFind["salary_start"], drFind["salary_end"] });
                                    DataRow salaryRow = found.Length > 0 ? found[0].Row : null;
                                    if (salaryRow != null)
                                    {
                                        // Spreadsheet columns whose names start with F_ are result
                                        // or helper columns and are never copied; only columns
                                        // that DataTable also has are written.
                                        foreach (DataColumn dc in excelData.Columns)
                                            if (!dc.ColumnName.ToUpper().StartsWith("F_"))
                                            {
                                                if (DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                                    if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dc.ColumnName, notCopies))
                                                        salaryRow[dc.ColumnName] = dr[dc.ColumnName];
                                            }
                                        salaryRow.EndEdit();
                                        // The consumed spreadsheet row is only marked here; it is
                                        // deleted after the loop so the Rows collection is not
                                        // changed while being enumerated.
                                        deleteRows.Add(dr);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (DataRow dr in excelData.Rows)
                        {
                            if (IsValidExcelData(dr, dm_template_detail))
                            {
                                string codes = string.Empty;
                                // Start and end default to the period bounds, so a spreadsheet
                                // without salary_start or salary_end columns yields a row covering
                                // the whole period.
                                DateTime start = Day_Start;
                                DateTime end = Day_End;
                                // Without employee_code nothing can be matched, and the method
                                // returns at once, so rows consumed earlier in the loop are not
                                // deleted from the spreadsheet.
                                if (excelData.Columns.IndexOf("employee_code") < 0)
                                    return;
                                if (excelData.Columns.IndexOf("group_object_code") >= 0)
                                    codes = dr["group_object_code"].ToString();

                                // Dates must be in day/month/year text form; when parsing fails
                                // TryParseExact sets start to DateTime.MinValue, which then fails
                                // the period check below.
                                if (excelData.Columns.IndexOf("salary_start") >= 0)
                                    DateTime.TryParseExact(dr["salary_start"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out start);
                                if (excelData.Columns.IndexOf("salary_end") >= 0)
                                    DateTime.TryParseExact(dr["salary_end"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out end);

                                if (IsValidExcelData(dr, dm_template_detail))
                                {
                                    // The row is accepted only if it starts on or after Day_Start,
                                    // ends on or before Day_End and does not end before Day_Start;
                                    // for a period from the 1st to the 31st, a row from the 5th to
                                    // the 20th passes, while an unparsed start (MinValue) is
                                    // rejected.
                                    if (start.CompareTo(Day_Start) >= 0 && end.CompareTo(Day_End) <= 0 && end.CompareTo(Day_Start) >= 0)
                                    {
                                        // The four values are matched in order against DataTable's
                                        // current primary key, so that key must have exactly four
                                        // columns in this order, with an empty string standing for
                                        // a missing group_object_code.
                                        DataRow drFind = DataTable.Rows.Find(new object[] { dr["employee_code"], codes, start, end });
                                        if (drFind != null)
                                        {
                                            foreach (DataColumn dc in excelData.Columns)
                                                if (!dc.ColumnName.ToUpper().StartsWith("F_"))
                                                {
                                                    if (DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                                    {
                                                        // The parsed dates are written instead of the raw
                                                        // cell text, and salary_date is replaced with the
                                                        // server time whatever the spreadsheet holds.
                                                        if (dc.ColumnName.Equals("salary_start"))
                                                            drFind[dc.ColumnName] = start;
                                                        else if (dc.ColumnName.Equals("salary_end"))
                                                            drFind[dc.ColumnName] = end;
                                                        else if (dc.ColumnName.Equals("salary_date"))
                                                            drFind[dc.ColumnName] = currentDate;
                                                        else
                                                            drFind[dc.ColumnName] = dr[dc.ColumnName];
                                                    }
                                                }
                                            drFind.EndEdit();
                                            deleteRows.Add(dr);
                                        }
                                        else
                                        {
                                            DataRow newRow = AddNew();
                                            foreach (DataColumn dc in excelData.Columns)
                                                if (!dc.ColumnName.ToUpper().StartsWith("F_"))
                                                {
                                                    if (DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                                    {
                                                        if (dc.ColumnName.Equals("salary_start"))
                                                            newRow[dc.ColumnName] = start;
                                                        else if (dc.ColumnName.Equals("salary_end"))
                                                            newRow[dc.ColumnName] = end;
                                                        else if (dc.ColumnName.Equals("salary_date"))
                                                            newRow[dc.ColumnName] = currentDate;
                                                        else
                                                            newRow[dc.ColumnName] = dr[dc.ColumnName];
                                                    }
                                                }
                                            // Assigned again outside the loop so the row gets its
                                            // period even when the spreadsheet has no salary_start
                                            // or salary_end column.
                                            newRow["salary_start"] = start;
                                            newRow["salary_end"] = end;
                                            newRow.EndEdit();
                                            deleteRows.Add(dr);
                                        }
                                    }
                                    else
                                    {
                                        // Rejected rows are not added to deleteRows, so they stay
                                        // in the spreadsheet with this message in F_RESULT.
                                        dr["F_RESULT"] = "THOI GIAN NGAY KHONG DUNG";
                                    }
                                }
                            }
                        }
                    }
                    // Deleting then accepting changes removes the consumed rows for good, leaving
                    // only rows that were invalid, rejected or unmatched.
                    foreach (DataRow dr in deleteRows)
                        dr.Delete();
                    excelData.AcceptChanges();
                    DataTable.PrimaryKey = pk;
		}
        /// <summary>
        /// Same merge as above, but the mode comes from the caller and the match key comes from the
        /// template detail table, and any exception is logged before being rethrown.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
		{
            try
            {
                if (!CheckIsModifySalary())
                    return;
                if (is_modify)
                {
                    DataColumn[] pk = DataTable.PrimaryKey;
                    object[] keys = new object[] { };
                    string[] dmDetailFields = new string[] { };
                    string notCopies = string.Empty;
                    // GetKeyDmTemplateDetail supplies the key columns for DataTable, the matching
                    // spreadsheet field names, a keys array filled position by position from those
                    // names, and the list of columns not to copy; keys and dmDetailFields must
                    // line up one to one.
                    DataTable.PrimaryKey = GetKeyDmTemplateDetail(dm_template_detail, out keys, out dmDetailFields, out notCopies);
                    List<DataRow> deleteRows = new List<DataRow>();
                    foreach (DataRow dr in excelData.Rows)
                    {
                        if (IsValidExcelData(dr, dm_template_detail))
                        {
                            for (int i = 0; i < dmDetailFields.Length; i++)
                            {
                                // A key column missing from the spreadsheet stops the whole
                                // import: the saved key is reassigned and the method returns,
                                // which also skips UpdateAllColumn.
                                if (excelData.Columns.IndexOf(dmDetailFields[i]) < 0)//cot bat buoc phai co tren file excel
                                {
                                    DataTable.PrimaryKey = pk;
                                    return;
                                }
                                // The same keys array is reused for every row, so each row
                                // overwrites the values left by the previous one.
                                keys[i] = dr[dmDetailFields[i]];
                            }
                            
                            DataRow srcRow = DataTable.Rows.Find(keys);
                            if (srcRow != null)
                            {
                                foreach (DataColumn dc in excelData.Columns)
                                    if (DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                    {
                                        if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dc.ColumnName, notCopies))
                                            if (dr[dc.ColumnName] != null && (!dr[dc.ColumnName].Equals(DBNull.Value)))
                                            {
                                                // String columns get trimmed text; other types take
                                                // the cell value as it is and rely on the DataTable
                                                // conversion.
                                                if (DataTable.Columns[dc.ColumnName].DataType == Type.GetType("System.String"))
                                                    srcRow[dc.ColumnName] = dr[dc.ColumnName].ToString().Trim();
                                                else
                                                    srcRow[dc.ColumnName] = dr[dc.ColumnName];
                                            }
                                    }
                                // Updated rows are marked Imported, while rows added in the other
                                // branch are marked NotImport.
                                srcRow["status"] = ImportStatus.Imported;
                                srcRow.EndEdit();
                                deleteRows.Add(dr);
                            }
                        }
                    }
                    foreach (DataRow dr in deleteRows)
                        dr.Delete();
                    excelData.AcceptChanges();
                    DataTable.PrimaryKey = pk;

                }
                else//khong cap nhat thi them moi neu trung thi bo qua them nhung nguoi chua ton tai
                {
                    DataColumn[] pk = DataTable.PrimaryKey;
                    // For inserts the lookup key is only IdField, so an existing row with the same
                    // identifier makes the spreadsheet row be skipped and left in excelData.
                    DataTable.PrimaryKey = new DataColumn[] {DataTable.Columns[IdField]};
                    List<DataRow> deleteRows = new List<DataRow>();
                    foreach (DataRow dr in excelData.Rows)
                    {
                        if (IsValidExcelData(dr, dm_template_detail))
                        {
                            if (excelData.Columns.IndexOf(IdField) >= 0)
                            {
                                // For code identifiers the lookup uses the uppercased, trimmed
                                // text; for example " ab01 " is looked up as "AB01".
                                if (DataTable.Rows.Find(IdFieldType == IdType.Code ? (object)dr[IdField].ToString().ToUpper().Trim() : dr[IdField]) == null)
                                {
                                    DataRow newRow = AddNew();
                                    foreach (DataColumn dc in excelData.Columns)
                                        if (DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                        {
                                            if (dr[dc.ColumnName] != null && (!dr[dc.ColumnName].Equals(DBNull.Value)))
                                            {
                                                if (DataTable.Columns[dc.ColumnName].DataType == Type.GetType("System.String"))
                                                    newRow[dc.ColumnName] = dr[dc.ColumnName].ToString().Trim();
                                                else
                                                    newRow[dc.ColumnName] = dr[dc.ColumnName];
                                            }
                                        }
                                    // The identifier is stored uppercased and trimmed, the same
                                    // form used by the lookup above.
                                    if (IdFieldType == IdType.Code)
                                        newRow[IdField] = newRow[IdField].ToString().ToUpper().Trim();

                                    newRow["status"] = ImportStatus.NotImport;
                                    newRow.EndEdit();
                                    deleteRows.Add(dr);
                                }
                            }
                            else
                            {
                                // Without an IdField column there is nothing to check for
                                // duplicates, so every valid row is added.
                                DataRow newRow = AddNew();
                                foreach (DataColumn dc in excelData.Columns)
                                    if (DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                    {
                                        if (dr[dc.ColumnName] != null && (!dr[dc.ColumnName].Equals(DBNull.Value)))
                                        {
                                            if (DataTable.Columns[dc.ColumnName].DataType == Type.GetType("System.String"))
                                                newRow[dc.ColumnName] = dr[dc.ColumnName].ToString().Trim();
                                            else
                                                newRow[dc.ColumnName] = dr[dc.ColumnName];
                                        }
                                    }
                                newRow["status"] = ImportStatus.NotImport;
                                newRow.EndEdit();
                                deleteRows.Add(dr);
                            }
                        }
                    }
                    foreach (DataRow dr in deleteRows)
                        dr.Delete();
                    excelData.AcceptChanges();
                    DataTable.PrimaryKey = pk;
                }
                // Runs after either branch completes, but not when an early return happened above.
                UpdateAllColumn(false);
            }
            catch (Exception ex)
            {
                // The error is saved under EXCEPTION_ERP_IMPORT before being rethrown to the
                // caller.
                Base.Systems.ExceptionManager.SaveLogError("EXCEPTION_ERP_IMPORT", ex);
                throw ex;
            }
		}
	}
}
