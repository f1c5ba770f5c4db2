using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using OfficeOpenXml;

namespace GARRERIA.ShareBusiness.Common
{
    public partial class ImportBase
    {
        /// <summary>
        /// The sheet at index (0 for the first, as the sheet list orders them) as a table: the
        /// first row gives the column names, the next rows the values.
        /// </summary>
        public static DataTable GetSheetData2007(string excelFile, int index)
        {
            using (ExcelPackage package = new ExcelPackage(new FileInfo(excelFile)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[index + 1];
                DataTable table = new DataTable(sheet.Name);
                if (sheet.Dimension == null)
                    return table;
                int firstCol = sheet.Dimension.Start.Column, lastCol = sheet.Dimension.End.Column;
                int headerRow = sheet.Dimension.Start.Row;
                for (int col = firstCol; col <= lastCol; col++)
                    table.Columns.Add(UniqueName(table, sheet.Cells[headerRow, col].Text.Trim(), col), typeof(object));
                for (int row = headerRow + 1; row <= sheet.Dimension.End.Row; row++)
                {
                    DataRow dr = table.NewRow();
                    for (int col = firstCol; col <= lastCol; col++)
                        dr[col - firstCol] = sheet.Cells[row, col].Value ?? DBNull.Value;
                    table.Rows.Add(dr);
                }
                return table;
            }
        }

        /// <summary>
        /// The sheet named sheetname as a table of the template's columns: its first row holds
        /// the captions, and maps gives for a caption the column its values go to. With
        /// allcolumns a caption that maps lacks keeps its caption as column name; without it that
        /// column is left out. invalidcolumn lists, comma separated, the required captions the
        /// sheet does not have. Rows with no value in any column read are skipped.
        /// </summary>
        public static DataTable ExcelToDataTable(string excelFile, string sheetname, bool allcolumns, out string invalidcolumn, Hashtable maps, List<string> requires)
        {
            invalidcolumn = string.Empty;
            using (ExcelPackage package = new ExcelPackage(new FileInfo(excelFile)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[sheetname];
                DataTable table = new DataTable(sheetname);
                List<string> captions = new List<string>();
                List<int> sourceCols = new List<int>();
                if (sheet != null && sheet.Dimension != null)
                {
                    int headerRow = sheet.Dimension.Start.Row;
                    for (int col = sheet.Dimension.Start.Column; col <= sheet.Dimension.End.Column; col++)
                    {
                        string caption = sheet.Cells[headerRow, col].Text.Trim();
                        captions.Add(caption);
                        string name = maps != null && maps.ContainsKey(caption) ? maps[caption].ToString() : (allcolumns ? caption : null);
                        if (string.IsNullOrEmpty(name) || table.Columns.Contains(name))
                            continue;
                        table.Columns.Add(name, typeof(object));
                        sourceCols.Add(col);
                    }
                    for (int row = headerRow + 1; row <= sheet.Dimension.End.Row; row++)
                    {
                        DataRow dr = table.NewRow();
                        bool hasValue = false;
                        for (int i = 0; i < sourceCols.Count; i++)
                        {
                            object cellValue = sheet.Cells[row, sourceCols[i]].Value;
                            if (cellValue != null && cellValue.ToString().Trim() != string.Empty)
                                hasValue = true;
                            dr[i] = cellValue ?? DBNull.Value;
                        }
                        if (hasValue)
                            table.Rows.Add(dr);
                    }
                }
                if (requires != null)
                {
                    foreach (string required in requires)
                    {
                        if (!captions.Contains(required.Trim()))
                            invalidcolumn = invalidcolumn.Length == 0 ? required : invalidcolumn + "," + required;
                    }
                }
                return table;
            }
        }

        private static string UniqueName(DataTable table, string name, int col)
        {
            if (name.Length == 0)
                name = "Column" + col;
            string unique = name;
            for (int i = 2; table.Columns.Contains(unique); i++)
                unique = name + i;
            return unique;
        }
    }
}
