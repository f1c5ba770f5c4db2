using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Office.Interop.Word;
using System.Globalization;
using word = Microsoft.Office.Interop.Word;
namespace GARRERIA.AccUI.Ledger
{
    /// <summary>
    /// Writes DataTable contents into tables of a Word document, either as a new table or into a
    /// preformatted template, formatting numeric cells with the system decimal and thousand
    /// symbols.
    /// </summary>
    public partial class FillDataToTable
    {
        private DataTable tbl;
        private Document documment;
        private GARRERIAMain garreriaMain;
        private CultureInfo cultureInfo;
        private string decimalsymbol = "";
        private string thousandsymbol = "";
        public FillDataToTable(GARRERIAMain garreriaMain, Document document)
        {
            this.garreriaMain = garreriaMain;
            this.documment = document;
            // This culture is built with fixed separators but is not used by the fill methods
            // shown, which rely on decimalsymbol and thousandsymbol instead.
            this.cultureInfo = new CultureInfo("vi-VN");
            this.cultureInfo.NumberFormat.NumberGroupSizes = new Int32[] { 3 };
            this.cultureInfo.NumberFormat.NumberDecimalSeparator = ",";
            this.cultureInfo.NumberFormat.NumberGroupSeparator = ".";

            // Both symbols come from system variables; a blank thousand symbol is replaced by a
            // single space, so numbers are still grouped.
            decimalsymbol = garreriaMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString();
            thousandsymbol = this.garreriaMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (thousandsymbol == "")
            {
                thousandsymbol = " ";
            }
        }
        /// <summary>
        /// Tạo bảng từ bảng dữ liệu
        /// </summary>
        /// <param name="tbl">Bảng dữ liệu.</param>
        /// <param name="posTable">Vị trí bảng.</param>
        /// <param name="paraPos">Vị trí đầu dòng hiện tại.</param>
        public void CreateTableToDocumment(DataTable tbl, int posTable, int paraPos)
        {
            // The previously held table is cleared before the reference is replaced, so a caller
            // reusing a DataTable passed earlier will see its rows emptied.
            if (this.tbl != null)
            {
                this.tbl.Clear();
            }
            this.tbl = tbl;
            object start = posTable;
            object Nothing = System.Reflection.Missing.Value;
            Range wordRange = this.documment.Range(ref start, ref start);
            wordRange.Font.Name = "Verdana";
            wordRange.Font.Size = 16;
            // Two paragraphs are inserted at posTable and the range collapsed to its end before
            // the table is added.
            wordRange.InsertParagraphAfter();
            wordRange.InsertParagraphAfter();
            wordRange.SetRange(wordRange.End, wordRange.End);
            // Create new table
            wordRange.Tables.Add(this.documment.Paragraphs[paraPos].Range, (this.tbl.Rows.Count + 1), this.tbl.Columns.Count, Nothing, Nothing);
            // The new table is fetched by paraPos as a table index, so this only finds it when
            // paraPos matches the table's ordinal in the document.
            word.Table table = this.documment.Tables[paraPos];
            table.Range.Font.Size = 12;
            table.Columns.DistributeWidth();
            int col = 1;
            foreach (DataColumn column in this.tbl.Columns)
            {
                table.Cell(1, col).Range.Text = column.ColumnName;
                col++;
            }
            // Word cells are 1-based; row 1 holds column names, so data starts at row 2.
            int row = 1;
            int r;
            foreach (DataRow dr in this.tbl.Rows)
            {
                row++;
                r = 0;
                foreach (DataColumn column in this.tbl.Columns)
                {
                    r++;
                    table.Cell(row, r).Range.Text = dr[column.ColumnName].ToString();
                }
            }
            tbl.Select();
        }
        /// <summary>
        /// <para>Hàm cho phép chuyển dữ liệu vào biểu mẫu đã được định dạng.</para>
        /// <para>Biểu mẫu sẽ được xác định bởi tham số vị trí bản biểu mẫu.</para>
        /// <para>Dữ liệu sẽ đươc đổ vào biểu mẫu bắt đầu tại vị trí dòng đã định dạng bởi.</para>
        /// </summary>
        /// <param name="tblsource">Bảng nguồn dữ liệu.</param>
        /// <param name="posTable">Vị trí bảng trong biểu mẫu.</param>
        /// <param name="posStartRow">Vị trí dòng bắt đầu được định dạng trong biểu mẫu.</param>
        public void FillDataToTableWithTemplate(DataTable tblsource, int posTable, int posStartRow)
        {
            Table table = this.documment.Tables[posTable];
            if (table.Columns.Count < tblsource.Columns.Count)
            {
                throw new GARRERIAException("MSG_MISMATCH_TEMPLATE");
            }
            // Accepting changes first makes every row count as unchanged.
            tblsource.AcceptChanges();
            int countTableRows = table.Rows.Count;
            // The template is expected to hold posStartRow rows more than the data; with 5 data rows
            // and posStartRow 1 it needs 6 rows, and missing rows are added by inserting before the
            // last existing one. Extra template rows are left in place.
            int countBindingRows = tblsource.Rows.Count + posStartRow;
            if (countTableRows != countBindingRows)
            {
                if (countTableRows < countBindingRows)
                {
                    for (int i = countTableRows; i < countBindingRows; i++)
                    {
                        Object start = table.Rows[i - 1];
                        table.Rows.Add(ref start);
                    }
                }               
            }

            // Data is written starting at posStartRow + 1 because r is incremented before the
            // first row is filled.
            int r = posStartRow;
            int c;
            foreach (DataRow dr in tblsource.Rows)
            {
                r++;
                c = 0;
                foreach (DataColumn column in tblsource.Columns)
                {
                    c++;
                    // Every type other than string and DateTime is treated as a number; a value
                    // that prints as "0" leaves the cell blank instead of showing zero.
                    if ((column.DataType != System.Type.GetType("System.String")) && (column.DataType != System.Type.GetType("System.DateTime")))
                    {
                        if (dr[column.ColumnName].ToString().Trim() != "0")
                        {
                            table.Cell(r, c).Range.Text = Functions.ConvertToString(dr[column.ColumnName], decimalsymbol, thousandsymbol);
                        }
                        else
                        {
                            table.Cell(r, c).Range.Text = "";
                        }
                    }
                    else
                    {
                        table.Cell(r, c).Range.Text = dr[column.ColumnName].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Same as the overload above, with data always written from row 3, after two header rows,
        /// and without accepting changes first.
        /// </summary>
        public void FillDataToTableWithTemplate(DataTable tblsource, int posTable)
        {
            Table table = this.documment.Tables[posTable];
            if (table.Columns.Count < tblsource.Columns.Count)
            {
                throw new GARRERIAException("MSG_MISMATCH_TEMPLATE");
            }
            int countTableRows = table.Rows.Count;
            int countBindingRows = tblsource.Rows.Count + 2;
            if (countTableRows != countBindingRows)
            {
                if (countTableRows < countBindingRows)
                {
                    for (int i = countTableRows; i < countBindingRows; i++)
                    {
                        Object start = table.Rows[i - 1];
                        table.Rows.Add(ref start);
                    }
                }
            }
            int r = 2;
            int c;
            foreach (DataRow dr in tblsource.Rows)
            {
                r++;
                c = 0;
                foreach (DataColumn column in tblsource.Columns)
                {
                    c++;
                    if ((column.DataType != System.Type.GetType("System.String")) && (column.DataType != System.Type.GetType("System.DateTime")))
                    {
                        if (dr[column.ColumnName].ToString().Trim() != "0")
                        {
                            table.Cell(r, c).Range.Text = Functions.ConvertToString(dr[column.ColumnName], decimalsymbol, thousandsymbol);
                        }
                        else
                        {
                            table.Cell(r, c).Range.Text = "";
                        }
                    }
                    else
                    {
                        table.Cell(r, c).Range.Text = dr[column.ColumnName].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Hàm đổ dữ liệu vào 1 ô. Giá trị được truyền vào hàm là 1 string
        /// </summary>
        /// <param name="values">Dữ liệu được đổ vào.</param>
        /// <param name="posTable">Vị trí bảng trong biểu mẫu.</param>
        /// <param name="row">Dòng hiện tại.</param>
        /// <param name="columns">Cột hiện tại.</param>
        public void FillDataToCell(String values, int posTable, int row, int columns)
        {
            try
            {
                Table table = this.documment.Tables[posTable];
                table.Cell(row, columns).Range.Text = values;
            }
            catch (Exception)
            { }
        }
    }
}
