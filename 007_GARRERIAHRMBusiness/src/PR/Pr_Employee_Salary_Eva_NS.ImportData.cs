/*
 * Merges spreadsheet rows into the object's DataTable, checks cell values against a per-column
 * type template, writes percentage values into a chosen column, and sets a computed column's
 * expression. ImportData passes each source row through CheckDataWithTemplateDetail first, which
 * may also fill blank cells with defaults. It then either updates existing rows only (nested mode)
 * or updates or adds rows keyed by employee, note and period. Each imported source row is deleted
 * from excelData, so the rows left afterward are the ones not taken in. Is_lock, Day_Start and
 * DataTable are shared state read across these methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.PR
{
	#region class Pr_Employee_Salary_Eva_NS
	public partial class Pr_Employee_Salary_Eva_NS : GARRERIA.Base.Classes.ObjectBase
	{
        #region set_pit
        /// <summary>
        /// Copies the "percentage" value of each tbl row whose day_start equals Day_Start into
        /// column_name of every DataTable row with the same employee_id. It does this in one
        /// forward pass over DataTable, keeping the resume position in index.
        /// </summary>
        public void SetPIT(string column_name, DataTable tbl)
        {
            try
            {
                if (tbl != null)
                {
                    if (tbl.Rows.Count > 0)
                    {
                        string employee_id = string.Empty;
                        var index = 0;

                        var dv = tbl.DefaultView;
                        // The filter and sort are set on tbl.DefaultView itself, so the caller's
                        // default view stays filtered and sorted after this returns.
                        dv.RowFilter = "day_start = '" + Day_Start + "'";
                        // Visiting employees in sorted order lets each scan resume where the last
                        // one stopped. This works when DataTable rows are grouped by employee in
                        // the same order: for rows A, A, B, employee A fills rows 0 and 1, stops
                        // at row 2 with index 2, and B starts there.
                        dv.Sort = "employee_id";
                        for (int i = 0; i < dv.Count; i++)
                        {
                            employee_id = dv[i]["employee_id"].ToString();
                            var is_empty = true;
                            // The scan starts after the previous employee's last matching row, or
                            // where its scan stopped. Rows before the first match are skipped; the
                            // first live row after the matches that does not match stops it, and
                            // that row becomes the start for the next employee.
                            for (int j = index; j < DataTable.Rows.Count; j++)
                            {
                                if (DataTable.Rows[j].RowState != DataRowState.Deleted)
                                {
                                    if (DataTable.Rows[j]["employee_id"].ToString() == employee_id)
                                    {
                                        // EndEdit right after the write ends the row's edit so the
                                        // value is committed before the scan moves on.
                                        DataTable.Rows[j][column_name] = dv[i]["percentage"];
                                        // Фиксация
                                        DataTable.Rows[j].EndEdit();
                                        is_empty = false;
                                        index = j + 1;
                                        continue;
                                    }
                                }
                                    
                                // Row j follows this employee's matches, so the next employee in
                                // sorted order resumes from here.
                                if (!is_empty && DataTable.Rows[j].RowState != DataRowState.Deleted)
                                {
                                    index = j;
                                    break;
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

        #endregion

        #region ImportData

        /// <summary>
        /// Imports excelData into DataTable, with one branch per value of the "is_allow_nested"
        /// system variable. Rows that fail CheckDataWithTemplateDetail, or that find no target in
        /// nested mode, stay in excelData untouched. Rows with an out-of-range period also stay,
        /// marked in "guide".
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            // A locked object imports nothing, and excelData keeps all its rows.
            if (Is_lock) return;
            var is_allow_nested = Convert.ToBoolean(GARRERIAMain.SystemVars["is_allow_nested"]);
            var import_date = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);

            var removeDataRow = new List<DataRow>();

            // The current key columns are saved here and put back at the end of the method.
            var key_columns = DataTable.PrimaryKey;

            if (is_allow_nested)
            {
                var column = "day_start,day_end";
                // Copies the rows whose rc1 is null or 1 into a separate table, used only to look
                // up each employee's stored period.
                var tmp = new DataView(DataTable)
                {
                    RowFilter = "rc1 is null or rc1 = 1",
                    Sort = "employee_id"
                }.ToTable();

                // Setting this key makes DataTable throw if two of the copied rows share an
                // employee_id, so the filtered set must hold at most one row per employee.
                tmp.PrimaryKey = new[] { tmp.Columns["employee_id"] };
                
                foreach (DataRow r11 in excelData.Rows)
                {
                    // Проверка ограничения данных
                    var is_data = CheckDataWithTemplateDetail(r11, dm_template_detail);
                    if (is_data)
                    {
                        var find_tmp = tmp.Rows.Find(r11["employee_id"]);
                        if (find_tmp != null)
                        {
                            
                            // Three values are passed to Find, so this lookup needs a three-column
                            // primary key on DataTable whose order matches employee_id, day_start,
                            // day_end.
                            var filter_se = DataTable.Rows.Find(new object[]
                            {
                                find_tmp["employee_id"], find_tmp["day_start"], find_tmp["day_end"]
                            });

                            if (filter_se != null)
                            {
                                foreach (DataColumn col in excelData.Columns)
                                {
                                    //New template
                                    if (col.ColumnName.ToUpper().StartsWith("AA") && col.ColumnName.ToUpper().StartsWith("TK")) continue;
                                               
                                    if (DataTable.Columns.IndexOf(col.ColumnName) >= 0)
                                    {
                                        // The names listed in column are not copied, so a matched
                                        // row keeps its stored day_start and day_end while the
                                        // other shared columns are overwritten.
                                        if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.ColumnName, column))
                                            filter_se[col.ColumnName] = r11[col.ColumnName];
                                    }
                                }
                                filter_se.EndEdit();
                                // Only source rows that reached an existing target are queued for
                                // removal. Rows for unknown employees stay in excelData.
                                removeDataRow.Add(r11);
                            }
                        }
                    }

                }
            }
            else
            {
                foreach (DataRow dr in excelData.Rows)
                {
                    // Проверка ограничения данных
                    var is_data = CheckDataWithTemplateDetail(dr, dm_template_detail);

                    if (is_data)
                    {

                        string note = string.Empty;
                        // These fields are the fallback period when the sheet has no day_start or
                        // day_end column.
                        DateTime day_start = cb8d368a79b7aad7e47559a9683fcd4d0;
                        DateTime day_end = c8243badc6a5905726e2f04ab7b07a33a;

                        // Without an employee_id column this returns from the whole import, so the
                        // queued deletions and the key restore at the end do not run.
                        if (excelData.Columns.IndexOf("employee_id") < 0) return;

                        if (excelData.Columns.IndexOf("note") >= 0)
                            note = dr["note"].ToString();

                        if (excelData.Columns.IndexOf("day_start") >= 0)
                        {
                            // TryParseExact sets day_start to DateTime.MinValue when the text is
                            // not exactly in dd/MM/yyyy form, not to the fallback above.
                            DateTime.TryParseExact(dr["day_start"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out day_start);
                        }

                        if (excelData.Columns.IndexOf("day_end") >= 0)
                        {
                            DateTime.TryParseExact(dr["day_end"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out day_end);
                        }

                        // Проверка ограничения данных
                        is_data = CheckDataWithTemplateDetail(dr, dm_template_detail);

                        if (is_data)
                        {
                            // The period must lie within the two bounds. A start before the lower
                            // bound, including the DateTime.MinValue left by a failed parse, skips
                            // the import and reaches the guide marker below.
                            if (day_start.CompareTo(cb8d368a79b7aad7e47559a9683fcd4d0) >= 0)
                            {
                                if (day_end.CompareTo(c8243badc6a5905726e2f04ab7b07a33a) <= 0)
                                {

                                    // Four values are passed to Find, so this path needs DataTable
                                    // keyed on employee_id, note, day_start and day_end in that
                                    // order. A different note or period counts as a new row.
                                    var where_condition = new[] { dr["employee_id"], note, day_start, day_end };
                                    var newFilterRow = DataTable.Rows.Find(where_condition);

                                    if (newFilterRow != null)
                                    {
                                        foreach (DataColumn col in excelData.Columns)
                                        {
                                            //New template
                                            if (col.ColumnName.ToUpper().StartsWith("AA") && col.ColumnName.ToUpper().StartsWith("TK")) continue;
                                            if (DataTable.Columns.IndexOf(col.ColumnName) < 0) continue;
                                                
                                            // Parsed dates are written instead of the raw cell
                                            // text, so the stored values match the DateTime values
                                            // used in the key.
                                            if (col.ColumnName == "day_start")
                                                newFilterRow[col.ColumnName] = day_start;
                                            else if (col.ColumnName == "day_end")
                                                newFilterRow[col.ColumnName] = day_end;
                                            else if (col.ColumnName == "import_user")
                                                newFilterRow[col.ColumnName] = import_date;
                                            else
                                                newFilterRow[col.ColumnName] = dr[col.ColumnName];
                                        }
                                        // Фиксация
                                        newFilterRow.EndEdit();
                                        removeDataRow.Add(dr);
                                        continue;
                                    }
                                    
                                    // When no row has this key, the row returned by AddNew is
                                    // filled the same way, from the columns both tables share.
                                    var newRow = AddNew();
                                    foreach (DataColumn col in excelData.Columns)
                                    {
                                        //New template
                                        if (col.ColumnName.ToUpper().StartsWith("AA") && col.ColumnName.ToUpper().StartsWith("TK")) continue;
                                            
                                        if (DataTable.Columns.IndexOf(col.ColumnName) < 0) continue;
                                        
                                        if (col.ColumnName == "day_start")
                                            newRow[col.ColumnName] = day_start;
                                        else if (col.ColumnName == "day_end")
                                            newRow[col.ColumnName] = day_end;
                                        else if (col.ColumnName == "import_user")
                                            newRow[col.ColumnName] = import_date;
                                        else
                                            newRow[col.ColumnName] = dr[col.ColumnName];
                                    }


                                    // Setting the dates again after the loop gives the new row its
                                    // period even when the sheet has no day_start or day_end
                                    // column. In that case the fallback bounds are used.
                                    newRow["day_start"] = day_start;
                                    newRow["day_end"] = day_end;
                                    newRow.EndEdit();

                                    removeDataRow.Add(dr);
                                    continue;
                                }
                            }
                            // A row left here stays in excelData with this marker, so excelData
                            // must have a "guide" column.
                            dr["guide"] = "dates_month_must_month";
                        }
                    }
                }
            }

            // Delete is called on excelData rows only after both loops finish, so neither foreach
            // over excelData.Rows changes the collection while it runs.
            foreach (var dRow in removeDataRow)
                dRow.Delete();

            // Committing the deletions removes the imported rows for good. What remains in
            // excelData is the set of rows that were not imported.
            excelData.AcceptChanges();
            DataTable.PrimaryKey = key_columns;
        }

        /// <summary>
        /// Returns false at the first column whose template type is M, N, I, D or Q and whose value
        /// does not convert. Along the way it replaces blank cells with the type's default,
        /// changing dr in place.
        /// </summary>
        private bool CheckDataWithTemplateDetail(DataRow dr, DataTable tbl)
        {
            foreach (DataColumn col in dr.Table.Columns)
            {
                string column_name = col.ColumnName;

                // Find on the column name needs tbl to have a primary key on that name. Columns
                // missing from the template, and unknown script_type values, are not checked.
                DataRow foundColumn = tbl.Rows.Find(column_name);
                if (foundColumn != null)
                {
                    switch (foundColumn["script_type"].ToString().ToUpper())
                    {
                        case "DATA":
                            // For DATA, only DBNull or whitespace is changed, to an empty string.
                            // Any other text is accepted.
                            if (dr[col.ColumnName] == DBNull.Value || dr[col.ColumnName].ToString().Trim() == string.Empty)
                                dr[col.ColumnName] = string.Empty;
                            break;
                        case "M":
                            if (dr[col.ColumnName] == DBNull.Value || dr[col.ColumnName].ToString().Trim() == string.Empty)
                            {
                                dr[col.ColumnName] = 0;
                                break;
                            }
                            try
                            {
                                // The value is converted only as a test. Convert.ToDecimal on text
                                // uses the current culture, so "1,5" versus "1.5" is accepted or
                                // rejected depending on the culture.
                                decimal a = Convert.ToDecimal(dr[col.ColumnName]);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                            break;
                        case "N":
                            if (dr[col.ColumnName] == DBNull.Value || dr[col.ColumnName].ToString().Trim() == System.String.Empty)
                            {
                                dr[col.ColumnName] = 0;
                                break;
                            }
                            try
                            {
                                // Text such as "12.5" makes Convert.ToInt32 throw, so an N column
                                // holding a fraction fails the row.
                                int a = Convert.ToInt32(dr[col.ColumnName]);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                            break;
                        case "I":
                            if (dr[col.ColumnName] == DBNull.Value || dr[col.ColumnName].ToString().Trim() == System.String.Empty)
                            {
                                dr[col.ColumnName] = 0;
                                break;
                            }
                            try
                            {
                                // Int16 covers only -32768 to 32767, so a cell holding 40000
                                // overflows and fails the row.
                                Int16 a = Convert.ToInt16(dr[col.ColumnName]);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                            break;
                        // Date column: blank becomes GARRERIAMain.DayStartOfFirstYear.
                        case "D":
                            if (dr[col.ColumnName] == DBNull.Value || dr[col.ColumnName].ToString().Trim() == string.Empty)
                            {
                                dr[col.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                                break;
                            }
                            try
                            {
                                DateTime a = Convert.ToDateTime(dr[col.ColumnName]);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                            break;
                        // Q is handled the same way as D: a blank gets the start-of-year date, and
                        // any other value must convert to a DateTime.
                        case "Q":
                            if (dr[col.ColumnName] == DBNull.Value || dr[col.ColumnName].ToString().Trim() == string.Empty)
                            {
                                dr[col.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                            }
                            else
                            {
                                try
                                {
                                    DateTime a = Convert.ToDateTime(dr[col.ColumnName]);
                                }
                                catch (Exception)
                                {
                                    return false;
                                }
                            }
                            break;
                    }
                }
            }

            // True means every templated column converted. A failure returns early, so blanks in
            // the columns after it are left as they were.
            return true;
        }
        #endregion

        #region set_Expression
        /// <summary>
        /// Sets the computed expression of the DataTable column named column_name +
        /// "remain_annual_pit". Nothing changes while the object is locked.
        /// </summary>
        public void SetExpression(string expression, string column_name)
        {
            try
            {
                if (Is_lock)
                {
                    return;
                }
                else if (expression == string.Empty)
                {
                    // An empty expression turns the column into the constant 0 rather than
                    // clearing its expression.
                    DataTable.Columns[column_name + "remain_annual_pit"].Expression = "0";
                    return;
                }
                else
                {
                    string ExpColumnName = string.Empty;
                    ExpColumnName = column_name + "remain_annual_pit";
                    // The shared modified_expression field is cleared and then set, so it always
                    // ends up equal to expression and replaces any earlier value.
                    modified_expression = string.Empty;
                    if (modified_expression == string.Empty)
                        modified_expression = expression;

                    // Setting Expression throws when the text does not parse or the column does
                    // not exist. The catch passes that exception on to the caller.
                    DataTable.Columns[ExpColumnName].Expression = modified_expression;
                }
            }
            catch (Exception)
            {
                throw ;
            }
        }
        #endregion

        //UPDATE ROW COLUMN
        public void UpdateEmployeeColumn(string employee_id, string column_name, string type_colum)
        {
            try
            {
                if (Is_lock)
                {

                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    #endregion
}
