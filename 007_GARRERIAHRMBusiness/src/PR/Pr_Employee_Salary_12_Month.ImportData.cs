/*
 * Imports spreadsheet rows from excelData into the object's DataTable, and offers helpers that set
 * a column's expression and pass an employee's day range to UpdateColumnIndex. ImportData runs one
 * of two paths, chosen by the ImportUpdate system variable. In update mode it overwrites each
 * employee's most recent non-deleted row. Otherwise it matches each row on employee, template,
 * report month and check date, then updates the match or adds a new row. Both paths first pass
 * each row through ValidateRowData, which rejects badly typed cells and fills empty ones. Imported
 * spreadsheet rows are then removed, so excelData ends up holding only the rows that were not
 * taken in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using Functions = GARRERIA.Base.Utilities.Functions;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_12_Month : ObjectBase
    {
        /// <summary>
        /// Both paths look rows up with DataTable.Rows.Find using four values in the order
        /// EMPLOYEE_ID, TEMPLATE_ID, REPORT_MONTH, CHECK_DATE, so the table's primary key must be
        /// those columns in that order. dm_template_detail must be keyed by column name.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            // A locked object ignores the import and leaves excelData untouched.
            if (Is_lock) return;
            bool isImportUpdate = Convert.ToBoolean(GARRERIAMain.SystemVars["ImportUpdate"]);
            // The server time is read once, so every row written in this call gets the same
            // FIRST_IMPORT_TIME.
            DateTime getDateTimeServer = Functions.GetDateTimeServer(GARRERIAMain);            

            // Spreadsheet rows are only collected here and deleted after the loops, because
            // deleting rows while enumerating excelData.Rows would change the collection being
            // walked.
            List<DataRow> lstRemove = new List<DataRow>();
            DataColumn[] pk = DataTable.PrimaryKey;
            if (isImportUpdate)
            {
                // These columns are never copied in update mode, so the matched row keeps its own
                // employee and record time.
                string lstColumnRemove = "REC_TIME, EMPLOYEE_ID";
                // ToTable returns copies, so a copy found here is used only for its key values;
                // the live row is fetched again with Find.
                DataTable dtLastData = new DataView(DataTable)
                {
                    RowFilter = "DELETE_YN IN ('N','n')",
                    Sort = "REPORT_MONTH, CHECK_DATE, EMPLOYEE_ID"
                }.ToTable();
                // Indexing the copy by EMPLOYEE_ID keeps the last row seen per employee; the copy
                // is sorted by REPORT_MONTH and CHECK_DATE, so the row it holds is the most recent
                // for that employee.
                Dictionary<string, DataRow> dtLastRows = new Dictionary<string, DataRow>();
                foreach (DataRow last in dtLastData.Rows) dtLastRows[last["EMPLOYEE_ID"].ToString()] = last;
                foreach (DataRow dr in excelData.Rows)
                {
                    if (!ValidateRowData(dr, dm_template_detail)) continue;
                    DataRow rowLastData;
                    dtLastRows.TryGetValue(dr["EMPLOYEE_ID"].ToString(), out rowLastData);
                    // If an employee has no non-deleted row, the spreadsheet row is skipped and
                    // stays in excelData.
                    if (rowLastData == null) continue;
                    DataRow rowData = DataTable.Rows.Find(new[] { rowLastData["EMPLOYEE_ID"], rowLastData["TEMPLATE_ID"], rowLastData["REPORT_MONTH"], rowLastData["CHECK_DATE"] });
                    if (rowData == null) continue;
                    foreach (DataColumn column in excelData.Columns)
                    {
                        if (column.ColumnName.ToUpper().StartsWith("MISA") && column.ColumnName.ToUpper().StartsWith("MISA")) continue;
                        // Spreadsheet columns that the table does not have are ignored rather than
                        // raising an error.
                        if (DataTable.Columns.IndexOf(column.ColumnName) < 0) continue;
                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(column.ColumnName, lstColumnRemove)) continue;
                        rowData[column.ColumnName] = dr[column.ColumnName];
                    }
                    rowData.EndEdit();
                    // Only rows that were actually written are queued for removal.
                    lstRemove.Add(dr);
                }
            }
            else
            {
                foreach (DataRow dr in excelData.Rows)
                {
                    if (!ValidateRowData(dr, dm_template_detail)) continue;
                    string template_id = string.Empty;
                    // These defaults stand in for dates that are missing or cannot be parsed.
                    DateTime report_month = cb8d368a79b7aad7e47559a9683fcd4d0; DateTime check_date = c8243badc6a5905726e2f04ab7b07a33a;
                    // With no EMPLOYEE_ID column, the method returns on the first valid row,
                    // before the removal, AcceptChanges and key steps at its end.
                    if (excelData.Columns.IndexOf("EMPLOYEE_ID") < 0) return;
                    // Without a TEMPLATE_ID column, the empty string is used as the template part
                    // of the key.
                    if (excelData.Columns.IndexOf("TEMPLATE_ID") >= 0)
                        template_id = dr["TEMPLATE_ID"].ToString();
                    // When the cell is missing or not in dd/MM/yyyy form, the default set just
                    // above is kept.
                    if (excelData.Columns.IndexOf("REPORT_MONTH") >= 0 && !DateTime.TryParseExact(dr["REPORT_MONTH"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out report_month))
                        report_month = cb8d368a79b7aad7e47559a9683fcd4d0;
                    if (excelData.Columns.IndexOf("CHECK_DATE") >= 0 && !DateTime.TryParseExact(dr["CHECK_DATE"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out check_date))
                        check_date = c8243badc6a5905726e2f04ab7b07a33a;

                    if (ValidateRowData(dr, dm_template_detail))
                    {
                        // A date that failed to parse equals its default and still passes, because
                        // CompareTo returns 0. For example, an unparsable CHECK_DATE becomes
                        // c8243badc6a5905726e2f04ab7b07a33a, and 0 <= 0 holds. Rows that fail the
                        // check get an error text in IMPORT_STATUS and stay in excelData.
                        if ((report_month.CompareTo(cb8d368a79b7aad7e47559a9683fcd4d0) >= 0) && (check_date.CompareTo(c8243badc6a5905726e2f04ab7b07a33a) <= 0))
                        {
                            DataRow rowData = DataTable.Rows.Find(new Object[] { dr["EMPLOYEE_ID"], template_id, report_month, check_date });
                            // Update data
                            if (rowData != null)
                            {
                                foreach (DataColumn column in excelData.Columns)
                                {
                                    if (column.ColumnName.ToUpper().StartsWith("MISA") && column.ColumnName.ToUpper().StartsWith("MISA")) continue;
                                    if (DataTable.Columns.IndexOf(column.ColumnName) < 0) continue;
                                    // The dates are written as the parsed DateTime values rather
                                    // than the raw cell text. FIRST_IMPORT_TIME takes the server
                                    // time whatever the cell holds.
                                    if (column.ColumnName == "REPORT_MONTH")
                                        rowData[column.ColumnName] = report_month;
                                    else if (column.ColumnName == "CHECK_DATE")
                                        rowData[column.ColumnName] = check_date;
                                    else if (column.ColumnName == "FIRST_IMPORT_TIME")
                                        rowData[column.ColumnName] = getDateTimeServer;
                                    else
                                        rowData[column.ColumnName] = dr[column.ColumnName];
                                }
                                rowData.EndEdit();
                                lstRemove.Add(dr);
                            }
                            // Add new
                            else
                            {
                                DataRow newRow = this.AddNew();
                                foreach (DataColumn column in excelData.Columns)
                                {
                                    if (column.ColumnName.ToUpper().StartsWith("MISA") && column.ColumnName.ToUpper().StartsWith("MISA")) continue;
                                    if (DataTable.Columns.IndexOf(column.ColumnName) < 0) continue;
                                    if (column.ColumnName == "REPORT_MONTH")
                                        newRow[column.ColumnName] = report_month;
                                    else if (column.ColumnName == "CHECK_DATE")
                                        newRow[column.ColumnName] = check_date;
                                    else if (column.ColumnName == "FIRST_IMPORT_TIME")
                                        newRow[column.ColumnName] = getDateTimeServer;
                                    else
                                        newRow[column.ColumnName] = dr[column.ColumnName];
                                }
                                // The dates are set again because the column loop only writes
                                // columns present in the spreadsheet; without this, a sheet
                                // lacking REPORT_MONTH or CHECK_DATE would leave them unset on the
                                // new row.
                                newRow["REPORT_MONTH"] = report_month;
                                newRow["CHECK_DATE"] = check_date;
                                newRow.EndEdit();
                                lstRemove.Add(dr);
                            }
                        }
                        else
                            // Ghi trạng thái lỗi vào record
                            dr["IMPORT_STATUS"] = "Sai ngày cập nhật";
                    }
                }
            }
            
            //Xóa dòng khỏi dataTable
            foreach (DataRow dr in lstRemove) dr.Delete();
            // Delete only marks the rows, and AcceptChanges drops them from excelData. The table's
            // own changes stay pending, since only excelData is accepted.
            excelData.AcceptChanges();
            // The key captured before the import is assigned back to the table.
            DataTable.PrimaryKey = pk;
            
        }
        /// <summary>
        /// Returns false on the first non-empty cell that will not convert to its template type;
        /// columns not listed in the template are not checked. Empty cells are overwritten in
        /// place: VARCHAR and NVARCHAR get an empty string, numeric types get 0 and date types get
        /// DayStartOfFirstYear.
        /// </summary>
        private bool ValidateRowData(DataRow rowData, DataTable templateDetail)
        {
            foreach (DataColumn column in rowData.Table.Columns)
            {
                string columnName = column.ColumnName;
                // Columns not listed in the template are skipped, so their cells are neither
                // checked nor filled.
                DataRow rowInfo = templateDetail.Rows.Find(columnName);
                if (rowInfo == null) continue;

                string dataType = rowInfo["DATA_TYPE"].ToString().ToUpper();
                #region VARCHAR, NVARCHAR, INT, SMALLINT, DATETIME, DATE
                // Data types other than these six fall through the switch, and their cells are
                // accepted as they are.
                switch (dataType)
                {
                    case "VARCHAR":
                        // A cell holding only spaces counts as empty and is replaced with an empty
                        // string.
                        if ((rowData[column.ColumnName] != DBNull.Value) && (!(rowData[column.ColumnName].ToString().Trim() == string.Empty)))
                            continue;
                        else
                            rowData[column.ColumnName] = string.Empty;
                        break;
                    case "NVARCHAR":
                        if ((rowData[column.ColumnName] != DBNull.Value) && (!(rowData[column.ColumnName].ToString().Trim() == string.Empty)))
                            continue;
                        else
                            rowData[column.ColumnName] = string.Empty;
                        break;
                    case "INT":
                        if ((rowData[column.ColumnName] != DBNull.Value) && (!(rowData[column.ColumnName].ToString().Trim() == string.Empty)))
                        {
                            // The converted value is discarded; the call only tests
                            // convertibility. For example, the text "12.5" throws a
                            // FormatException and the row is rejected.
                            try { int x = Convert.ToInt32(rowData[column.ColumnName]); }
                            catch (Exception e) { return false; }
                        }
                        else
                            rowData[column.ColumnName] = 0;
                        break;
                    case "SMALLINT":
                        if ((rowData[column.ColumnName] != DBNull.Value) && (!(rowData[column.ColumnName].ToString().Trim() == string.Empty)))
                        {
                            // Convert.ToInt16 overflows outside -32768 to 32767, so a cell of
                            // 40000 rejects the row.
                            try { decimal x1 = Convert.ToInt16(rowData[column.ColumnName]); }
                            catch (Exception e) { return false; }
                        }
                        else
                            rowData[column.ColumnName] = 0;
                        break;
                    case "DATETIME":
                        if ((rowData[column.ColumnName] != DBNull.Value) && (!(rowData[column.ColumnName].ToString().Trim() == string.Empty)))
                        {
                            // String cells are parsed by Convert.ToDateTime with the current
                            // culture, so the accepted date formats follow the machine settings.
                            try { DateTime d = Convert.ToDateTime(rowData[column.ColumnName]); }
                            catch (Exception e) { return false; }
                        }
                        else
                            rowData[column.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                        break;
                    case "DATE":
                        if ((rowData[column.ColumnName] != DBNull.Value) && (!(rowData[column.ColumnName].ToString().Trim() == string.Empty)))
                        {
                            try { DateTime d = Convert.ToDateTime(rowData[column.ColumnName]); }
                            catch (Exception e) { return false; }

                        }
                        else
                            rowData[column.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                        break;
                }
                #endregion
            }
            return true;
        }
        public void SetExpression(string expression, string column_name)
        {
            try
            {
                if (Is_lock) return;
                // An empty expression clears any formula on the column, turning it back into a
                // plain value column.
                if (expression == string.Empty)
                    DataTable.Columns[column_name.ToUpper()].Expression = string.Empty;
                else
                {
                    string column_check = string.Empty;
                    column_check = column_name.ToUpper();
                    // modified_expression is reset and then set to the incoming expression, so
                    // after the call it holds the expression last applied.
                    modified_expression = string.Empty;
                    if (modified_expression == string.Empty)
                    {
                        modified_expression = expression;
                    }
                    // A column name not in the table makes Columns return null, and the resulting
                    // exception is rethrown to the caller.
                    DataTable.Columns[column_check].Expression = modified_expression;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void UpdateEmployeeColumn(string employee_id, string column_name, string type_colum)
        {
            try
            {
                if (Is_lock) return;
                int sChar = Convert.ToInt32(24); int eChar = Convert.ToInt32(24 + 23);
                // The PR_EMPLOYEE table must be keyed on the employee id alone; an unknown
                // employee causes no change.
                DataRow rowLastData = DataSet.Tables["PR_EMPLOYEE"].Rows.Find(new object[] { employee_id });
                if (rowLastData != null)
                {
                    sChar = Convert.ToInt32(rowLastData["MONTH_UNSALARY_COLUMN"]);
                    // The range covers NO_DAY_UNSALARY columns starting at MONTH_UNSALARY_COLUMN,
                    // inclusive. For example, a start of 5 and 3 days gives 5 to 7.
                    eChar = Convert.ToInt32(rowLastData["MONTH_UNSALARY_COLUMN"]) + Convert.ToInt32(rowLastData["NO_DAY_UNSALARY"]) - 1;
                    UpdateColumnIndex(column_name, sChar, eChar);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
