/*
 * Fills one worksheet of an Excel template with EPPlus and writes the filled workbook to savePath.
 * Values from list_Jobject go first into cells found for their keys. Date markers in cell text are
 * then replaced with Day_Start or Day_End. After that, one of four detail layouts is chosen:
 * horizontal when the first ofmast row's sochitiet exceeds 1, a customer-specific branch, grouped
 * processing through GroupProcessor, or a header built from ofmast when config is empty. The
 * ReportContext and the GroupProcessor are set up before any step that uses them, because the
 * filters and ProcessGroup read their state.
 */
using GARRERIA.Base.Systems;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace GARRERIA.Base
{
    public partial class ExportReportToExcelTemplate
    {
        /// <summary>
        /// Fills the template at templatePath and writes the result to savePath. Marked cells get
        /// parameter values and period dates, then detail rows go in horizontally, in the JALNOFEN
        /// layout, or through grouped config.
        /// </summary>
        public static void ExportDataTableToExcelTemplate_Web(GARRERIAMain mGARRERIAMain, DateTime Day_Start, DateTime Day_End, DataSet ds, DataTable config, JObject list_Jobject, string templatePath, string savePath, string table_name, int workSheetIndex = 1)
        {
            // The context holds the table name, dataset and main object. The filters
            // ListContainsColumn and MatchesSourceColumn and the processor all read these values
            // later, so they must be set before those calls.
            var context = new ReportContext();
            context.ColumnNames = table_name;
            context.DataSet = ds;
            context.Main = mGARRERIAMain;
            var FileToDelete = new FileInfo(templatePath);
            // The package is opened from the template file and disposed at the end of the using
            // block. The filled workbook is written out only through SaveAs to savePath.
            using (var package = new ExcelPackage(FileToDelete))
            {
                var processor = new GroupProcessor();
                processor.Context = context;
                var ws = package.Workbook.Worksheets[workSheetIndex];
                processor.Worksheet = ws;

                #region Thay thế giá trị của công thức theo giá trị truyền vào
                // The pattern "is object" is a null check, so this whole parameter step is skipped
                // when no JSON object is passed.
                if (list_Jobject is object)
                {
                    foreach (KeyValuePair<string, JToken> x in list_Jobject)
                    {
                        var entry = new ConfigEntryContext();
                        entry.Pair = x;
                        // r and c are read only after they are reassigned from a matched cell, so
                        // their starting values never reach the sheet.
                        int r = 512;
                        int c = 516;
                        var first_row = ws.Dimension.Start.Row;
                        var last_row = ws.Dimension.End.Row;
                        // The range covers whole rows from the first to the last used row. For
                        // example, used rows 1 to 40 give "1:40".
                        string RexST = first_row + ":" + (last_row);
                        // A key is written only when at least one config row passes
                        // entry.RowMatchesKey.
                        if (config.AsEnumerable().Where(entry.RowMatchesKey).Count() > 0)
                        {
                            var cells_name = ws.Cells[RexST].Where(entry.CellMatchesKey);
                            if (cells_name is object)
                            {
                                try
                                {
                                    // First() throws when no cell passes CellMatchesKey. The empty
                                    // catch swallows that, so an unmatched key leaves the sheet
                                    // unchanged and the loop moves on to the next key.
                                    var value_de_cell = cells_name.First();
                                    if (value_de_cell is object)
                                    {
                                        r = value_de_cell.Start.Row;
                                        c = value_de_cell.Start.Column;
                                        // Only Float, Date and String tokens are written. Float
                                        // values are stored as decimal, and tokens of any other
                                        // type leave the found cell as it is.
                                        if (x.Value.Type == JTokenType.Float)
                                        {
                                            ws.Cells[r, c].Value = Convert.ToDecimal(x.Value);
                                        }
                                        else if (x.Value.Type == JTokenType.Date)
                                        {
                                            ws.Cells[r, c].Value = Convert.ToDateTime(x.Value);
                                        }
                                        else if (x.Value.Type == JTokenType.String)
                                        {
                                            ws.Cells[r, c].Value = x.Value.ToString();
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }

                #endregion

                #region Thay thế lại giá trị tạm thời đã đánh dấu (8.23,8,4,1/8/2019 8:00:00 AM)

                // The used range is read again here because the parameter step above may have
                // changed cell contents.
                int first_row1 = ws.Dimension.Start.Row;
                int last_row1 = ws.Dimension.End.Row;
                processor.RowIndex = ws.Dimension.Start.Column;
                var end_col = ws.Dimension.End.Column;
                // Every cell that holds a formula is recorded with its address and formula text.
                // The table is handed to the processor as Table before any marker text is
                // replaced.
                var dt = new DataTable();
                processor.Table = dt;
                var dcRow = dt.Columns.Add("address");
                var dcFormula = dt.Columns.Add("formula");
                foreach (var cell in ws.Cells[ws.Dimension.Address])
                {
                    if (!string.IsNullOrEmpty(cell.Formula))
                    {
                        var rw = dt.NewRow();
                        rw["address"] = cell.Address;
                        rw["formula"] = cell.Formula;
                        dt.Rows.Add(rw);
                    }
                }
                // RexS is the whole-row range of the used rows, for example "1:40". The
                // customer-specific branch searches it for variable cells.
                string RexS = first_row1 + ":" + last_row1;
                if (ws.Dimension is object)
                {
                    // collFormulas holds the cells passing HasMarkerText; the column of its first
                    // cell sets where the detail columns start. cell_formulas holds the cells
                    // passing HasAnyMarker and drives the date replacement below.
                    var collFormulas = ws.Cells[ws.Dimension.Start.Row + ":" + ws.Dimension.End.Row].Where(Aggregates.Instance.HasMarkerText);
                    var cell_formulas = ws.Cells[ws.Dimension.Start.Row + ":" + ws.Dimension.End.Row].Where(Aggregates.Instance.HasAnyMarker);
                    if (cell_formulas.Count() > 0)
                    {
                        foreach (var cell in cell_formulas)
                        {
                            try
                            {
                                // The greedy pattern needs a bracketed span with a nested
                                // bracketed part. Each match spans from its first '[' to the last
                                // "]]" on the same line. SplitMatchGroup turns a match into an
                                // array whose [0] is compared with a marker name and whose [1] is
                                // used as a date format.
                                var rexFormula = Regex.Matches(ws.Cells[cell.Address].Value.ToString(), @"\[.*\[.*\]\]");
                                var format_cell = (from Match m in rexFormula select Aggregates.Instance.SplitMatchGroup(m)).ToList();
                                foreach (var x in format_cell)
                                {
                                    // If this pivote engine -> số ngày
                                    if (x[0].ToString().Equals("ATOZ_SNGAYHIENTAI"))
                                    {
                                        var cell_reference_value = ws.Cells[cell.Address];
                                        string cell_value = ws.Cells[cell.Address].Value.ToString();
                                        string[] format = new string[5];
                                        format[0] = "DAY";
                                        format[1] = x[0];
                                        format[2] = "DAY_START";
                                        format[3] = x[1];
                                        format[4] = "DAY";
                                        cell_reference_value.Value = cell_value.Replace(string.Concat(format), Day_Start.ToString(x[1].ToString()));
                                    }

                                    // If this pivote engine -> só ngày
                                    if (x[0].ToString().Equals("ATOZ_SNGAYHIENTAI_KET_THUC"))
                                    {
                                        var cell_reference_value = ws.Cells[cell.Address];
                                        string cell_value = ws.Cells[cell.Address].Value.ToString();
                                        string[] format = new string[5];
                                        format[0] = "DAY";
                                        format[1] = x[0];
                                        format[2] = "DAY_END";
                                        format[3] = x[1];
                                        format[4] = "DAY";
                                        cell_reference_value.Value = cell_value.Replace(string.Concat(format), Day_End.ToString(x[1].ToString()));
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    #endregion

                    #region Bắt đầu điền dữ liệu vào template

                    // A non-empty config selects one of three detail layouts. An empty config
                    // builds the header from ofmast instead.
                    if (config.Rows.Count > 0) // Biến riêng cho từng đơn hàng
                    {
                        // sochitiet is read only from the first ofmast row, and it alone decides
                        // the horizontal layout.
                        if (Convert.ToInt32(ds.Tables["ofmast"].Rows[0]["sochitiet"]) > 1) // Đơn hàng có nhiều dòng chi tiết thì thể hiện theo chiều ngang
                        {
                            // Công thức đã được biên dịch
                            var collDataGeneral = ds.Tables["ofmast"].Select().OrderBy(Aggregates.Instance.GetRowKey).CopyToDataTable();
                            // row_start is the header row, and detail records go from the row
                            // below it downward.
                            int row_start = Convert.ToInt32(ds.Tables["ofmast"].Rows[0]["row_start"]);
                            // Viết mã vào từng cell theo biến tên cột đã viết mã số ở trước đó
                            int pos_data_row = row_start + 1;
                            // When no cell passes HasMarkerText, the detail columns start from
                            // column 1.
                            int col_formulas = 1;
                            if (collFormulas.Count() > 0)
                            {
                                col_formulas = collFormulas.First().Start.Column;
                            }

                            // For each i from col_formulas up to the ofmast row count, ofmast row
                            // i-1 goes to column i+1. For example, col_formulas 2 and 5 rows write
                            // rows 1 to 4 into columns 3 to 6, so ofmast row 0 is not written.
                            int i = col_formulas;
                            while (i <= collDataGeneral.Rows.Count)
                            {
                                try
                                {
                                    // The label is the localized text for "DATA.<type>.<VarName>",
                                    // with VarName as the fallback. Text that converts to a
                                    // DateTime is stored as a date; otherwise the catch stores the
                                    // plain text.
                                    DateTime ev2 = Convert.ToDateTime(mGARRERIAMain.ResourceManager.GetLocalizedText("DATA." + collDataGeneral.Rows[i - 1]["type"]?.ToString() + "." + collDataGeneral.Rows[i - 1]["VarName"]?.ToString(), collDataGeneral.Rows[i - 1]["VarName"].ToString()));
                                    ws.Cells[row_start, i + 1].Value = ev2; // Viết data vào cột
                                }
                                catch
                                {
                                    ws.Cells[row_start, i + 1].Value = mGARRERIAMain.ResourceManager.GetLocalizedText("DATA." + collDataGeneral.Rows[i - 1]["type"]?.ToString() + "." + collDataGeneral.Rows[i - 1]["VarName"]?.ToString(), collDataGeneral.Rows[i - 1]["VarName"].ToString());
                                }

                                ws.Cells[row_start, i + 1].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                                i += 1;
                            }

                            // Viết dữ liệu dọc theo chiều đã chỉ định
                            int data_row = 0;
                            // Each record of table_name becomes one sheet row. Column j+1 takes
                            // the field named by ofmast row j-1's VarName, matching the header
                            // loop above.
                            while (data_row < ds.Tables[table_name].Rows.Count)
                            {
                                var drsub = ds.Tables[table_name].Rows[data_row];
                                int j = col_formulas;
                                while (j <= collDataGeneral.Rows.Count)
                                {
                                    ws.Cells[pos_data_row, j + 1].Value = drsub[collDataGeneral.Rows[j - 1]["VarName"].ToString()];
                                    ws.Cells[pos_data_row, j + 1].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                                    j += 1;
                                }

                                // Đối với cột số thứ tự
                                if (col_formulas > 1)
                                {
                                    ws.Cells[pos_data_row, col_formulas].Value = data_row + 1;
                                }

                                pos_data_row += 1; // Tăng dòng để ghi data
                                data_row += 1;
                            }
                        }
                        else if (mGARRERIAMain.Customer.ToString().Equals("JALNOFEN"))
                        {
                            var searchVar = config.AsEnumerable().Where(context.ListContainsColumn);
                            // The code comment says this branch fits exactly two templates: a
                            // serial-number column and a detail table.
                            if (searchVar.Count() > 0) // phần viết cho đúng 2 template:  số thứ tự và table nội dung chi tiết
                            {
                                int row_start = 4;
                                var table_info = new DataTable();
                                var dc_row2 = table_info.Columns.Add("cell_address_column");
                                var dc_column2 = table_info.Columns.Add("var_name");
                                // Keying on var_name lets Rows.Find look up a column by a config
                                // row's cell_address text. Adding the same key twice throws a
                                // ConstraintException.
                                table_info.PrimaryKey = new[] { table_info.Columns["var_name"] };

                                // Vị trí của cột
                                if (collFormulas is object)
                                {
                                    if (collFormulas.Count() > 0)
                                    {
                                        // The first marker-text column is stored under the key
                                        // "sothutu" and used later for serial numbers.
                                        table_info.Rows.Add(collFormulas.First().Start.Column, "sothutu");
                                    }
                                }

                                foreach (DataRow variable in searchVar.CopyToDataTable().Rows)
                                {
                                    var rowContext = new RowContext();
                                    rowContext.Row = variable;
                                    // The cell found for each variable gives the row and column
                                    // for that variable. row_start ends up as the row of the last
                                    // variable processed.
                                    var cells_name = ws.Cells[RexS].Where(rowContext.CellContainsRowValue);
                                    if (cells_name is object)
                                    {
                                        if (cells_name.First() is object)
                                        {
                                            row_start = cells_name.First().Start.Row;
                                            var variableInfo = table_info.NewRow();
                                            variableInfo["cell_address_column"] = cells_name.First().Start.Column;
                                            variableInfo["var_name"] = rowContext.Row["cell_address"].ToString();
                                            table_info.Rows.Add(variableInfo);
                                        }
                                    }
                                }

                                int last_table_row = ds.Tables[table_name].Rows.Count;
                                // Inserts one row per record at row_start and copies styles from
                                // row row_start, so the new rows keep the template's formatting.
                                ws.InsertRow(row_start, last_table_row, row_start); // chèn dòng giống hệt nhau bên trên để copy format
                                ws.DeleteRow(ds.Tables[table_name].Rows.Count + 5);
                                // Records are read from index 3 onward. Each one goes into the
                                // next row starting at row_start, and its serial number is i+1, so
                                // the first written row is numbered 4.
                                int i = 3;
                                while (i < ds.Tables[table_name].Rows.Count)
                                {
                                    DataRow drow = ds.Tables[table_name].Rows[i];
                                    foreach (DataRow variable in searchVar.CopyToDataTable().Rows)
                                    {
                                        string var_row_value = variable["cell_address"].ToString();
                                        var var_row_arr = var_row_value.Split(':');
                                        // The source column name is the text after the last ':'
                                        // with ')' removed and trimmed. For example, text ending
                                        // in ":Amount)" gives "Amount".
                                        string cell_value = var_row_arr[var_row_arr.Length - 1].Replace(")", "").Trim();
                                        // The lookup uses the full cell_address text, which is the
                                        // same key stored when the column was recorded above.
                                        var cell_table_search = table_info.Rows.Find(variable["cell_address"].ToString());
                                        if (cell_table_search is object)
                                        {
                                            int col = Convert.ToInt32(cell_table_search["cell_address_column"]);
                                            ws.Cells[row_start, col].Value = drow[cell_value];
                                            ws.Cells[row_start, col].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                                        }
                                    }

                                    // A serial number is written only when a marker-text column
                                    // was recorded under "sothutu".
                                    var search_stt = table_info.Rows.Find("sothutu");
                                    if (search_stt is object)
                                    {
                                        ws.Cells[row_start, Convert.ToInt32(search_stt["cell_address_column"])].Value = i + 1;
                                        ws.Cells[row_start, Convert.ToInt32(search_stt["cell_address_column"])].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                                    }

                                    row_start += 1;
                                    i += 1;
                                }
                            }
                        }
                        else
                        {
                            // Config rows passing MatchesSourceColumn are grouped by GetRowName.
                            // Each group goes to ProcessGroup, which uses the worksheet, context
                            // and formula table set on the processor earlier.
                            config.AsEnumerable().Where(context.MatchesSourceColumn).GroupBy(Aggregates.Instance.GetRowName).ToList().ForEach(processor.ProcessGroup);
                        }
                    }
                    else
                    {
                        // Here each key is a vartable group name, and var_name collects the
                        // 1-based columns of that group as a comma list, for example "2,3,5,".
                        var table_info = new DataTable("form");
                        var dc_row = table_info.Columns.Add("cell_address_column");
                        var dc_column = table_info.Columns.Add("var_name");
                        table_info.PrimaryKey = new DataColumn[] { table_info.Columns["cell_address_column"] };
                        var data = ds.Tables["ofmast"].Select().OrderBy(Aggregates.Instance.GetRowValue).CopyToDataTable();
                        // Bổ sung dòng hoặc cột từ DB
                        {
                            int i = 0;
                            DataRow groupInfo;
                            while (i < data.Rows.Count)
                            {
                                // Header labels go into the last used row, one ofmast row per
                                // column from column 1. They use the same "DATA.<type>.<VarName>"
                                // lookup as the horizontal layout.
                                var cellsEnd = ws.Cells[ws.Dimension.End.Row, i + 1];
                                cellsEnd.Value = mGARRERIAMain.ResourceManager.GetLocalizedText("DATA." + data.Rows[i]["type"]?.ToString() + "." + data.Rows[i]["VarName"]?.ToString(), data.Rows[i]["VarName"].ToString());
                                ws.Cells[ws.Dimension.End.Row, i + 1].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                                // Columns with an empty vartable get a header but join no group.
                                // The first column of a group creates its entry, and later columns
                                // append to that entry's list.
                                if (data.Rows[i]["vartable"].ToString() != string.Empty)
                                {
                                    groupInfo = table_info.Rows.Find(data.Rows[i]["vartable"]);
                                    if (groupInfo is null)
                                    {
                                        groupInfo = table_info.NewRow();
                                        groupInfo["cell_address_column"] = data.Rows[i]["vartable"];
                                        groupInfo["var_name"] = (i + 1).ToString() + ",";
                                        table_info.Rows.Add(groupInfo);
                                    }
                                    else
                                    {
                                        groupInfo["var_name"] = groupInfo["var_name"].ToString() + (i + 1).ToString() + ",";
                                    }
                                }

                                i += 1;
                            }
                        }
                        foreach (DataRow current in table_info.Rows)
                        {
                            string[] tableAddressLifecyle = current["var_name"].ToString().Split(',');
                            // Splitting on ',' leaves an empty entry after the trailing comma. The
                            // first and last entries kept by IsBlank set the span: with entries 2,
                            // 3 and 5, columns 2 through 5 are merged, including column 4.
                            var arrTableAddress = tableAddressLifecyle.Where(Aggregates.Instance.IsBlank).ToArray();
                            ws.Cells[ws.Dimension.End.Row - 2, Convert.ToInt32(arrTableAddress.First()), ws.Dimension.End.Row - 2, Convert.ToInt32(arrTableAddress.Last())].Merge = true;
                            var cellTable = ws.Cells[ws.Dimension.End.Row - 2, Convert.ToInt32(arrTableAddress.First()), ws.Dimension.End.Row - 2, Convert.ToInt32(arrTableAddress.Last())];
                            // The merged caption, two rows above the last used row, is the
                            // localized text for "HEADER.<type of first ofmast row>.<vartable>".
                            // The key itself is the fallback.
                            cellTable.Value = mGARRERIAMain.ResourceManager.GetLocalizedText("HEADER." + data.Rows[0]["type"].ToString() + "." + current["cell_address_column"]?.ToString(), "HEADER." + data.Rows[0]["type"].ToString() + "." + current["cell_address_column"]?.ToString());
                            // The thin border is drawn around the same span on the row just above
                            // the last used row.
                            ws.Cells[ws.Dimension.End.Row - 1, Convert.ToInt32(arrTableAddress.First()), ws.Dimension.End.Row - 1, Convert.ToInt32(arrTableAddress.Last())].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                        }
                        // Records are appended below the last used row, starting from record index
                        // 4. Column j+1 takes the field named by ofmast row j's VarName, matching
                        // the header columns.
                        int recordStartInsert = ws.Dimension.End.Row + 1;
                        int i1 = 4;
                        while (i1 < ds.Tables[table_name].Rows.Count)
                        {
                            var sourceRow = ds.Tables[table_name].Rows[i1];
                            var j = 0;
                            while (j < data.Rows.Count)
                            {
                                ws.Cells[recordStartInsert, j + 1].Value = sourceRow[data.Rows[j]["VarName"].ToString()];
                                ws.Cells[recordStartInsert, j + 1].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                                j += 1;
                            }

                            recordStartInsert += 1;
                            i1 += 1;
                        }
                    }

                    #endregion
                }

                package.SaveAs(new FileInfo(savePath));
            }
        }
    }
}
