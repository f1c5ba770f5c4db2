/*
 * Fills an Excel template through EPPlus with the values of a DataTable and writes the result to a
 * new file. For each column, the code searches the worksheet's used range for a cell whose
 * displayed text is the column name in braces, such as "{Amount}". It then writes that column's
 * values downward from that cell, one worksheet row per DataRow. The package opened from
 * templatePath is saved with SaveAs to savePath. The first overload picks each value's conversion
 * from the column's DataType; the second fills only the columns named in a config list and takes
 * the type name and an optional format string from the matching entry.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using System.Collections.Generic;

namespace GARRERIA.Base
{
    /// <summary>
    /// Export To Excel Template Class
    /// </summary>    
    public partial class ExportReportToExcelTemplate
    {
        /// <summary>
        /// Export To Excel Template menggunakan format template excel
        /// </summary>      

        public ExportReportToExcelTemplate()
        {
        }
        /// <summary>
        /// Conversion follows the column's own DataType, and only string, DateTime, decimal, int
        /// and short columns get values written; for other types the cells keep their existing
        /// content.
        /// </summary>
        public static void ExportDataTableToExcelTemplate(DataTable dataTable, string templatePath, string savePath, int workSheetIndex = 1)
        {
            FileInfo template = new FileInfo(templatePath);
            using (var package = new ExcelPackage(template))
            {
                // workSheetIndex is passed straight to the EPPlus Worksheets indexer.
                var worksheet = package.Workbook.Worksheets[workSheetIndex];
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    ///start row 
                    int row = 13;
                    ///start col
                    int col = 1;
                    var topleft = worksheet.Dimension.Start.Row;
                    var topright = worksheet.Dimension.End.Row;
                    var address = worksheet.Dimension.Address;
                    // Matching is exact and case-sensitive on the cell's displayed Text, so
                    // "{name}" does not fill a column called "Name"; the query is lazy and runs
                    // when First is called.
                    var cells = worksheet.Cells[address].Where(c => c.Text == "{" + dataColumn.ColumnName + "}");
                    if (cells != null)
                    {
                        try
                        {
                            // Only the first matching cell is used. When no cell carries the
                            // placeholder, First throws and the catch moves on to the next column,
                            // so that column is skipped.
                            var cell = cells.First();
                            if (cell != null)
                            {
                                row = cell.Start.Row;
                                col = cell.Start.Column;
                                foreach (DataRow dataRow in dataTable.Rows)
                                {
                                    // A DBNull value writes an empty string, which clears the
                                    // placeholder or any earlier content. The row still advances,
                                    // so every column stays aligned with the same DataRow.
                                    if (dataRow[dataColumn.ColumnName] != DBNull.Value)
                                    {
                                        if (dataColumn.DataType == typeof(string))
                                        {
                                            worksheet.Cells[row, col].Value = dataRow[dataColumn.ColumnName].ToString();
                                        }
                                        else if (dataColumn.DataType == typeof(DateTime))
                                        {
                                            // DateTime values are stored as text formatted by the
                                            // current culture, not as Excel dates, while the
                                            // numeric branches below store real numbers.
                                            worksheet.Cells[row, col].Value = Convert.ToDateTime(dataRow[dataColumn.ColumnName]).ToString();
                                        }
                                        else if (dataColumn.DataType == typeof(decimal))
                                        {
                                            worksheet.Cells[row, col].Value = Convert.ToDecimal(dataRow[dataColumn.ColumnName]);
                                        }
                                        else if (dataColumn.DataType == typeof(int))
                                        {
                                            worksheet.Cells[row, col].Value = Convert.ToInt32(dataRow[dataColumn.ColumnName]);
                                        }
                                        else if (dataColumn.DataType == typeof(short))
                                        {
                                            worksheet.Cells[row, col].Value = Convert.ToInt16(dataRow[dataColumn.ColumnName]);
                                        }
                                    }
                                    else
                                    {
                                        worksheet.Cells[row, col].Value = string.Empty;
                                    }
                                    // With the placeholder at C5 and three DataRows, values land
                                    // in C5, C6 and C7; existing contents of those cells are
                                    // overwritten.
                                    row = row + 1;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }

                package.SaveAs(new FileInfo(savePath));
            }
        }

        /// <summary>
        /// Works like the overload above, except that the config list decides which columns are
        /// written and how each value is converted and formatted.
        /// </summary>
        public static void ExportDataTableToExcelTemplate(DataTable dataTable, List<ExcelTemplateConfig> config, string templatePath, string savePath, int workSheetIndex = 1)
        {
            FileInfo template = new FileInfo(templatePath);
            using (var package = new ExcelPackage(template))
            {
                var worksheet = package.Workbook.Worksheets[workSheetIndex];
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    ///start row 
                    int row = 14;
                    ///start col
                    int col = 1;
                    var topleft = worksheet.Dimension.Start.Row;
                    var topright = worksheet.Dimension.End.Row;
                    var address = worksheet.Dimension.Address;
                    // Columns whose name appears in no config entry's Template are left untouched,
                    // including their placeholder cell.
                    if (config.Any(data => data.Template == dataColumn.ColumnName))
                    {
                        var cells = worksheet.Cells[address].Where(c => c.Text == "{" + dataColumn.ColumnName + "}");
                        if (cells != null)
                        {
                            try
                            {
                                var cell = cells.First();
                                if (cell != null)
                                {
                                    row = cell.Start.Row;
                                    col = cell.Start.Column;
                                    foreach (DataRow dataRow in dataTable.Rows)
                                    {
                                        if (dataRow[dataColumn.ColumnName] != DBNull.Value)
                                        {
                                            // The first entry whose Template equals the column
                                            // name wins, and later duplicates are ignored; the
                                            // lookup is repeated for every non-null row.
                                            var confg = config.Where(data => data.Template == dataColumn.ColumnName).First();
                                            // Data_Type is compared case-insensitively with the
                                            // CLR type Name, so the accepted values are String,
                                            // DateTime, Decimal, Int32 and Int16. A value such as
                                            // "int" matches no branch, and nothing is written for
                                            // that row.
                                            if (confg.Data_Type.ToUpper() == typeof(string).Name.ToString().ToUpper())
                                            {
                                                worksheet.Cells[row, col].Value = dataRow[dataColumn.ColumnName].ToString();
                                            }
                                            else if (confg.Data_Type.ToUpper() == typeof(DateTime).Name.ToString().ToUpper())
                                            {
                                                // Only an exactly empty Format falls back to the
                                                // culture's default date text; any other value, such
                                                // as "yyyy-MM-dd", is passed to DateTime.ToString.
                                                if (confg.Format == string.Empty)
                                                {
                                                    worksheet.Cells[row, col].Value = Convert.ToDateTime(dataRow[dataColumn.ColumnName]).ToString();
                                                }
                                                else
                                                {
                                                    worksheet.Cells[row, col].Value = Convert.ToDateTime(dataRow[dataColumn.ColumnName]).ToString(confg.Format);
                                                }

                                            }
                                            else if (confg.Data_Type.ToUpper() == typeof(decimal).Name.ToString().ToUpper())
                                            {
                                                if (confg.Format == string.Empty)
                                                {
                                                    worksheet.Cells[row, col].Value = Convert.ToDecimal(dataRow[dataColumn.ColumnName]);
                                                }
                                                else
                                                {
                                                    // With a Format, the decimal is stored as text, so
                                                    // Excel sees a string rather than a number; for
                                                    // example, Format "N2" turns 1234.5 into "1,234.50"
                                                    // under an English culture.
                                                    worksheet.Cells[row, col].Value = Convert.ToDecimal(dataRow[dataColumn.ColumnName]).ToString(confg.Format);
                                                }
                                            }
                                            else if (confg.Data_Type.ToUpper() == typeof(int).Name.ToString().ToUpper())
                                            {
                                                // Int32 and Int16 values ignore Format and are
                                                // always stored as numbers.
                                                worksheet.Cells[row, col].Value = Convert.ToInt32(dataRow[dataColumn.ColumnName]);
                                            }
                                            else if (confg.Data_Type.ToUpper() == typeof(short).Name.ToString().ToUpper())
                                            {
                                                worksheet.Cells[row, col].Value = Convert.ToInt16(dataRow[dataColumn.ColumnName]);
                                            }

                                        }
                                        else
                                        {
                                            worksheet.Cells[row, col].Value = string.Empty;
                                        }
                                        // Each row advances by one regardless of which branch ran,
                                        // so a row with an unmatched Data_Type leaves its cell
                                        // unchanged instead of shifting later values up.
                                        row = row + 1;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }

                package.SaveAs(new FileInfo(savePath));
            }
        }
        
    }

}
