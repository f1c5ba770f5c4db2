/*
 * Fills and recalculates salary evaluation rows in this object's DataTable from imported or
 * related tables. SetPIT copies the ptnt value of one start date into a chosen column by cmp_id.
 * ImportData checks each Excel row with ValidateData, then either updates a matching salary row or
 * adds a new one. Rows it takes in are removed from excelData, so only rejected or flagged rows
 * remain there. SetExpression turns a column_name + "_value" column into a computed column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Utilities;
using System.Globalization;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva : ObjectBase
    {
        /// <summary>
        /// Writes the ptnt value of each tbl row whose ngay_dung matches Day_Start into column_name
        /// of every live DataTable row with the same cmp_id. The view is sorted by cmp_id and the
        /// scan only moves forward, so the DataTable rows must be grouped by cmp_id in the same
        /// order. Example: DataTable cmp_ids A,A,B and view rows A,B. The first pass fills rows 0
        /// and 1, stops at row 2, and the second pass starts there. A view id with no match scans
        /// to the end without moving the start.
        /// </summary>
        public void SetPIT(string column_name, DataTable tbl)
        {
            try
            {
                if (tbl != null)
                {
                    const int start_index_data_table = 0;
                    if (tbl.Rows.Count > 0)
                    {
                        string _cmp_id = string.Empty;
                        int start_head_index = start_index_data_table;
                        // The filter compares the column with Day_Start's default ToString text,
                        // so the stored values must use that same form.
                        tbl.DefaultView.RowFilter = "ngay_dung = '" + Day_Start.ToString() + "'";
                        tbl.DefaultView.Sort = "cmp_id";
                        for (int i = 0; i < tbl.DefaultView.Count; i++)
                        {
                            _cmp_id = tbl.DefaultView[i]["cmp_id"].ToString();
                            bool has_product = false;
                            // start_head_index carries over between view rows, so rows before it
                            // are never revisited.
                            for (int j = start_head_index; j < this.DataTable.Rows.Count; j++)
                            {
                                if (this.DataTable.Rows[j].RowState != System.Data.DataRowState.Deleted)
                                {
                                    if (this.DataTable.Rows[j]["cmp_id"].ToString() == _cmp_id)
                                    {
                                        this.DataTable.Rows[j][column_name] = tbl.DefaultView[i]["ptnt"];
                                        this.DataTable.Rows[j].EndEdit();
                                        has_product = true;
                                        // Goes on to the next row so that a run of rows with the
                                        // same id is filled in full before the stop check below.
                                        continue;
                                    }
                                }
                                // The scan stops at the first live row after a matched run, and
                                // the next id starts its search there. Deleted rows neither match
                                // nor end the run.
                                if (has_product && this.DataTable.Rows[j].RowState != System.Data.DataRowState.Deleted)
                                {
                                    start_head_index = j;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception es)
            {
                throw es;
            }
        }

        /// <summary>
        /// Merges validated Excel rows into DataTable, using one of two lookup schemes chosen by
        /// the OriginalData_UpdateOtherData system setting. Imported rows are collected in
        /// deleteList and deleted only after the loop, so excelData.Rows is not changed while it is
        /// being enumerated. A locked object ignores the import.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            if (Is_lock)
            {
                return;
            }
            Boolean existOnSystem = Convert.ToBoolean(GARRERIAMain.SystemVars["OriginalData_UpdateOtherData"]);
            // Server time, taken once, so that every imported row gets the same Date_update.
            DateTime date = Functions.GetDateTimeServer(GARRERIAMain);

            var deleteList = new List<DataRow>();
            var keyTables = this.DataTable.PrimaryKey;
            if (existOnSystem)
            {
                var not_update = "cmp_id,cmp_id_dept,Ngay_dung";
                // Copies the rows with no ngay_dung into a separate table keyed by cmp_id alone.
                // Setting that key fails if two such rows share a cmp_id.
                var detail = new DataView(this.DataTable, "ngay_dung IS NULL",
                    "cmp_id,cmp_id_dept,Ngay_dung", DataViewRowState.CurrentRows).ToTable();
                detail.PrimaryKey = new[] { detail.Columns["cmp_id"] };

                foreach (DataRow row in excelData.Rows)
                {
                    if (!ValidateData(row, dm_template_detail)) continue;
                    DataRow detailRow = detail.Rows.Find(row["cmp_id"]);
                    if (detailRow == null) continue;
                    // The found detail row's cmp_id, ADate_change and ADate_utils are passed as
                    // three values, matched in order against DataTable's primary key.
                    DataRow salaryRow = this.DataTable.Rows.Find(new[]
                    {
                        detailRow["cmp_id"],
                        detailRow["ADate_change"],
                        detailRow["ADate_utils"]
                    });
                    if (salaryRow == null) continue;
                    foreach (DataColumn excelColumn in excelData.Columns)
                    {
                        if (excelColumn.ColumnName.ToUpper().StartsWith("NV5.") &&
                            excelColumn.ColumnName.ToUpper().StartsWith("COLUMN")) continue;
                        if (this.DataTable.Columns.IndexOf(excelColumn.ColumnName) < 0) continue;
                        // Keeps the columns listed in not_update from being overwritten on the
                        // existing salary row.
                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(excelColumn.ColumnName, not_update)) continue;
                        salaryRow[excelColumn.ColumnName] = row[excelColumn.ColumnName];
                    }

                    salaryRow.EndEdit();
                    deleteList.Add(row);
                }               
            }
            else
            {
                foreach (DataRow row in excelData.Rows)
                {
                    if (!ValidateData(row, dm_template_detail)) continue;
                    var cmp_id = string.Empty;
                    // The two field values are the fallback dates used when a column is missing or
                    // fails to parse, and they are also the bounds of the range check below.
                    var date_change = cb8d368a79b7aad7e47559a9683fcd4d0;
                    var date_utils = c8243badc6a5905726e2f04ab7b07a33a;
                    // A file with no cmp_id column ends the whole method here, so the deletion,
                    // AcceptChanges and key restore below never run.
                    if (excelData.Columns.IndexOf("cmp_id") < 0) return;
                    if (excelData.Columns.IndexOf("Ngay_dung") >= 0)
                        cmp_id = row["Ngay_dung"].ToString();
                    // The text must match exactly two-digit day, two-digit month and four-digit
                    // year. A value with a time part or single-digit fields fails and falls back
                    // to the bound.
                    if (excelData.Columns.IndexOf("ADate_change") >= 0 &&
                        !DateTime.TryParseExact(row["ADate_change"].ToString(), "dd/MM/yyyy",
                            CultureInfo.InvariantCulture, DateTimeStyles.None, out date_change))
                        date_change = cb8d368a79b7aad7e47559a9683fcd4d0;
                    if (excelData.Columns.IndexOf("ADate_utils") >= 0 &&
                        !DateTime.TryParseExact(row["ADate_utils"].ToString(), "dd/MM/yyyy",
                            CultureInfo.InvariantCulture, DateTimeStyles.None, out date_utils))
                        date_utils = c8243badc6a5905726e2f04ab7b07a33a;
                    if (ValidateData(row, dm_template_detail))
                    {
                        // Accepted rows have date_change no earlier than its bound and date_utils
                        // no later than its bound. Fallback values equal the bounds, so they
                        // always pass.
                        if (date_change.CompareTo(cb8d368a79b7aad7e47559a9683fcd4d0) >= 0)
                        {
                            if (date_utils.CompareTo(c8243badc6a5905726e2f04ab7b07a33a) <= 0)
                            {
                                // Looks up the row by cmp_id, the Ngay_dung text and both parsed
                                // dates, in the order of DataTable's key.
                                var findRow = this.DataTable.Rows.Find(new object[]
                                    {row["cmp_id"], cmp_id, date_change, date_utils});
                                if (findRow != null)
                                {
                                    foreach (DataColumn excelColumn in excelData.Columns)
                                    {
                                        if (excelColumn.ColumnName.ToUpper().StartsWith("NV5.") &&
                                            excelColumn.ColumnName.ToUpper().StartsWith("COLUMN")) continue;
                                        if (this.DataTable.Columns.IndexOf(excelColumn.ColumnName) < 0) continue;
                                        // The date columns take the parsed DateTime values, not
                                        // the raw cell text. Date_update always takes the server
                                        // time.
                                        if (excelColumn.ColumnName.Equals("ADate_change"))
                                        {
                                            findRow[excelColumn.ColumnName] = date_change;
                                            continue;
                                        }

                                        if (excelColumn.ColumnName.Equals("ADate_utils"))
                                        {
                                            findRow[excelColumn.ColumnName] = date_utils;
                                            continue;
                                        }

                                        if (excelColumn.ColumnName.Equals("Date_update"))
                                        {
                                            findRow[excelColumn.ColumnName] = date;
                                            continue;
                                        }

                                        findRow[excelColumn.ColumnName] = row[excelColumn.ColumnName];
                                    }

                                    findRow.EndEdit();
                                    deleteList.Add(row);
                                    continue;
                                }
                                else
                                {
                                    // No existing row matched, so every shared column is copied
                                    // into a new row.
                                    var addRow = AddNew();
                                    foreach (DataColumn excelColumn in excelData.Columns)
                                    {
                                        if (excelColumn.ColumnName.ToUpper().StartsWith("NV5.") &&
                                            excelColumn.ColumnName.ToUpper().StartsWith("COLUMN")) continue;
                                        if (this.DataTable.Columns.IndexOf(excelColumn.ColumnName) < 0) continue;
                                        if (excelColumn.ColumnName.Equals("ADate_change"))
                                        {
                                            addRow[excelColumn.ColumnName] = date_change;
                                            continue;
                                        }

                                        if (excelColumn.ColumnName.Equals("ADate_utils"))
                                        {
                                            addRow[excelColumn.ColumnName] = date_utils;
                                            continue;
                                        }

                                        if (excelColumn.ColumnName.Equals("Date_update"))
                                        {
                                            addRow[excelColumn.ColumnName] = date;
                                            continue;
                                        }

                                        addRow[excelColumn.ColumnName] = row[excelColumn.ColumnName];
                                    }

                                    // Set again after the loop so that the new row gets both dates
                                    // even when the file has no such columns.
                                    addRow["ADate_change"] = date_change;
                                    addRow["ADate_utils"] = date_utils;
                                    addRow.EndEdit();
                                    deleteList.Add(row);
                                    continue;
                                }
                            }
                        }

                        // Only rows that passed validation but fall outside the date range get
                        // this message. They stay in excelData, because they never reach
                        // deleteList.
                        row["Avali_dvalid"] = "Dữ liệu ngoài phạm vi cho phép";
                    }
                }
            }

            foreach (var importedRow in deleteList)
            {
                importedRow.Delete();
            }

            // Commits the deletions, so excelData keeps only the rows that were not imported.
            excelData.AcceptChanges();
            this.DataTable.PrimaryKey = keyTables;
        }

        /// <summary>
        /// Checks, and partly normalises, one Excel row against a template table keyed by column
        /// name. The type text in each template row picks the check. Blank cells are filled in
        /// place: empty string for STRING, 0 for the numeric types, and DayStartOfFirstYear for the
        /// date types. Any other cell must convert, or the method returns false at once and later
        /// columns stay unfilled. Columns missing from the template, and type names not listed, are
        /// not checked.
        /// </summary>
        private bool ValidateData(DataRow validrow, DataTable valdatetable)
        {
            ///run for val table
            foreach (DataColumn column in validrow.Table.Columns)
            {
                DataColumn dataColumn = column;
                string columnname = dataColumn.ColumnName;
                // Rows.Find with a single value needs valdatetable to have a one-column primary
                // key on the column names.
                var valRow = valdatetable.Rows.Find(columnname);
                if (valRow != null)
                    switch (valRow[""].ToString().ToUpper())
                    {
                        case "STRING":
                            if (validrow[dataColumn.ColumnName] != DBNull.Value && validrow[dataColumn.ColumnName].ToString().Trim() != string.Empty)
                                break;
                            validrow[dataColumn.ColumnName] = string.Empty;
                            break;
                        case "DECIMAL":
                            if (validrow[dataColumn.ColumnName] == DBNull.Value || validrow[dataColumn.ColumnName].ToString().Trim() == string.Empty)
                            {
                                validrow[dataColumn.ColumnName] = 0;
                            }
                            else
                            {
                                try
                                {
                                    // Convert parses string cells with the current culture. For
                                    // example, "12,5" may pass or fail depending on that culture.
                                    Convert.ToDecimal(validrow[dataColumn.ColumnName]);
                                }
                                catch (Exception ex)
                                {
                                    return false;
                                }
                            }
                            break;
                        case "INT32":
                            if (validrow[dataColumn.ColumnName] == DBNull.Value || validrow[dataColumn.ColumnName].ToString().Trim() == string.Empty)
                            {
                                validrow[dataColumn.ColumnName] = 0;
                            }
                            else
                            {
                                try
                                {
                                    // Text such as "12.5" throws here, so the whole row is
                                    // rejected.
                                    Convert.ToInt32(validrow[dataColumn.ColumnName]);
                                }
                                catch (Exception ex)
                                {
                                    return false;
                                }
                            }
                            break;
                        case "INT16":
                            if (validrow[dataColumn.ColumnName] == DBNull.Value || validrow[dataColumn.ColumnName].ToString().Trim() == string.Empty)
                            {
                                validrow[dataColumn.ColumnName] = 0;
                            }
                            else
                            {
                                try
                                {
                                    // Values outside the Int16 range, such as 40000, overflow and
                                    // reject the row.
                                    Convert.ToInt16(validrow[dataColumn.ColumnName]);
                                }
                                catch (Exception ex)
                                {
                                    return false;
                                }
                            }
                            break;
                        case "DATETIME":
                            if (validrow[dataColumn.ColumnName] == DBNull.Value || validrow[dataColumn.ColumnName].ToString().Trim() == string.Empty)
                            {
                                validrow[dataColumn.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                            }
                            else
                            {
                                try
                                {
                                    Convert.ToDateTime(validrow[dataColumn.ColumnName]);
                                }
                                catch (Exception ex)
                                {
                                    return false;
                                }
                            }
                            break;
                        case "SMALLDATETIME":
                            if (validrow[dataColumn.ColumnName] == DBNull.Value || validrow[dataColumn.ColumnName].ToString().Trim() == string.Empty)
                            {
                                validrow[dataColumn.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                            }
                            else
                            {
                                try
                                {
                                    Convert.ToDateTime(validrow[dataColumn.ColumnName]);
                                }
                                catch (Exception ex)
                                {
                                    return false;
                                }
                            }
                            break;
                    }
            }
            return true;
        }

        /// <summary>
        /// Makes column_name + "_value" a computed column by setting its DataColumn.Expression, or
        /// clears it for an empty expression. A missing column, or an expression the DataTable
        /// cannot parse, raises an exception, which is rethrown. A locked object keeps its current
        /// expressions.
        /// </summary>
        public void SetExpression(string expression, string column_name)
        {
            try
            {
                if (Is_lock)
                {
                    return;
                }
                if (expression == String.Empty)
                {
                    this.DataTable.Columns[column_name + "_value"].Expression = "";
                    return;
                }
                string column_name_string = String.Empty;
                column_name_string = column_name + "_value";
                // modified_expression is cleared first, so the check below always takes the
                // expression as given.
                modified_expression = String.Empty;
                if (String.IsNullOrEmpty(modified_expression))
                {
                    modified_expression = expression;
                }
                this.DataTable.Columns[column_name_string].Expression = modified_expression;
            }
            catch (Exception es)
            {
                throw es;
            }
        }
    }
}
