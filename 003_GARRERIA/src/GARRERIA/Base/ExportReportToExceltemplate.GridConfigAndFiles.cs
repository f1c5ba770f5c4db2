/*
 * Builds Excel workbooks with EPPlus in three independent ways: a grid export laid out from a
 * grid-configuration table, a blank column template from template configurations, and a report
 * export that copies a template file stored in the database to a temporary file before passing it
 * to ExportDataTableToExcelTemplate_Web. Each public method opens its own package and writes its
 * result to disk. The grid export names its output with a new GUID in a dated ExportExcel folder
 * under the application base directory and returns that path. A private helper recurses through
 * nested string-keyed dictionaries.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraSpreadsheet.Commands;
using GARRERIA.Base.Systems;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.IO;
using System.Linq;
using System.Web;
using OfficeOpenXml.DataValidation.Contracts;
using System.Net.Http;
using OfficeOpenXml;



namespace GARRERIA.Base
{
    public partial class ExportReportToExcelTemplate
    {
        public static void ExportGridConfig_Web(GARRERIAMain mGARRERIAMain, DataSet ds, DataTable dt, DataTable dt_config, out string filePath, int workSheetIndex = 1)
        {
            MemoryStream msExcel = new MemoryStream();

            string NewFileName;
            string tempFolder;

            Guid ID = Guid.NewGuid();
            NewFileName = ID.ToString();
            tempFolder = string.Empty;
            tempFolder = Path.Combine(Path.GetTempPath(), NewFileName + ".xlsx");

            // The folder name uses the dd-MMM-yyyy format under the current culture, so all
            // exports from one day share a folder; CreateDirectory does nothing if it already
            // exists.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExportExcel\\", DateTime.Today.ToString("dd-MMM-yyyy")));
            filePath = string.Format("{0}ExportExcel\\{1}\\{2}", AppDomain.CurrentDomain.BaseDirectory, DateTime.Today.ToString("dd-MMM-yyyy"), ID.ToString() + ".xlsx");

            // The package wraps an empty memory stream, and nothing reaches disk until SaveAs
            // writes to filePath.
            using (ExcelPackage package = new ExcelPackage(msExcel))
            {
                //Create the worksheet
                ExcelWorksheet ws = package.Workbook.Worksheets.Add("Sheet" + workSheetIndex.ToString());

                var row = 2;
                // MAIN rows are visited from index 2 in steps of three, and each visited index
                // also picks the worksheet column (row + 1). For 8 rows, indices 2 and 5 fill
                // columns 3 and 6.
                while (row < ds.Tables["MAIN"].Rows.Count)
                {
                    DataRow dr = ds.Tables["MAIN"].Rows[row];
                    // Rows.Find requires a primary key on dt_config and looks up the MAIN row's
                    // GridGroupLevel value; a row with no match leaves its column empty.
                    DataRow drConfig = dt_config.Rows.Find(dr[GlobalVar.GridGroupLevel]);
                    if (drConfig != null)
                    {
                        // The subtitle goes in worksheet row 1, and the row 2 cell is only
                        // bordered and shaded as a header band.
                        ws.Cells[1, row + 1].Value = dr["SUB_TITLE"];
                        ws.Cells[2, row + 1].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin);
                        ws.Cells[2, row + 1].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[2, row + 1].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.LightBlue);

                        // line is incremented before each write, so data starts on worksheet row
                        // 5.
                        var line = 4;

                        // A fresh view is created for each visited MAIN row, so the sort
                        // expression below does not carry over from earlier rows.
                        DataView dtSort = new DataView(dt);

                        DataRow[] rows = dt_config.Select("");
                        foreach (DataRow rDataRow in rows)
                        {

                            // Joins every config row into one sort expression. For example, (Name,
                            // ASC) and (Qty, DESC) give "Name ASC,Qty DESC", because the comma is
                            // added only once Sort is non-empty.
                            dtSort.Sort += string.Format("{0}{1} {2}", string.IsNullOrEmpty(dtSort.Sort) ? "" : ",", rDataRow["ColumnCaption"].ToString(), rDataRow["ColumnSortingMethod"].ToString());
                        }

                        foreach (DataRow dataRow in dtSort.ToTable().Rows)
                        {
                            line++;

                            // The write happens only when dt has a column named by the
                            // GridGroupLevel value. Otherwise line still advances and the cells
                            // stay blank.
                            if (dtSort.ToTable().Columns
                            .IndexOf(dr[GlobalVar.GridGroupLevel].ToString()) >= 0)
                            {


                                ws.Cells[line, row + 1].Value = dataRow[dr[GlobalVar.GridGroupLevel].ToString()];
                                ws.Cells[line, row + 1].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin);
                            }
                        }

                        // The stored width is divided by 8, so a ColumnWidth of 120 gives a column
                        // width of 15.
                        ws.Column(row + 1).Width = Convert.ToDouble(drConfig["ColumnWidth"]) / 8;
                    }

                    row += 3;
                }
                package.SaveAs(new System.IO.FileInfo(filePath));
            }
        }

        public static void CreateNewExcelTableTemplate(List<ExcelTemplateConfig> templateConfigs, string saveLocation, bool includeColumnHeaderCaption = false)
        {
            FileInfo strFile = new FileInfo(saveLocation);

            // The old file is deleted first because an ExcelPackage built on an existing file
            // would open that workbook instead of starting empty.
            if (System.IO.File.Exists(saveLocation))
            {
                System.IO.File.Delete(saveLocation);
            }

            using (ExcelPackage package = new ExcelPackage(strFile))
            {
                int setRow = 1;
                int setColumn = 1;

                package.Workbook.Worksheets.Add("TEMPLATE");

                var ws = package.Workbook.Worksheets["TEMPLATE"];

                if (includeColumnHeaderCaption)
                {
                    // In header mode each item, taken in Sequence_No order, gets its own column
                    // with the caption in row 1 and the bracketed name in row 2. For example,
                    // CUST_ID becomes "[CUST_ID]".
                    foreach (ExcelTemplateConfig item in templateConfigs.OrderBy(o => o.Sequence_No))
                    {


                        ws.Cells[setRow, setColumn].Value = item.Column_Caption;
                        ws.Cells[setRow, setColumn].Style.Font.Bold = true;
                        ws.Cells[setRow, setColumn].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[setRow, setColumn].Style.Fill.BackgroundColor.SetColor(Color.LightYellow);
                        ws.Cells[setRow, setColumn].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;


                        setRow += 1;
                        ws.Cells[setRow, setColumn].Value = $"[{ item.Column_Name}]";
                        ws.Cells[setRow, setColumn].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;



                        setColumn += 1;
                        // The row resets to 1 so the next item starts at the top of the next
                        // column.
                        setRow = 1;
                    }
                }
                else
                {
                    foreach (ExcelTemplateConfig item in templateConfigs.OrderBy(o => o.Sequence_No))
                    {


                        // Without headers, the plain column names run across row 1 only.
                        ws.Cells[setRow, setColumn].Value = item.Column_Name;
                        setColumn += 1;



                    }
                }


                package.Save();
            }
        }

        public static void CreateFile_Excel(GARRERIAMain ftsmain,
        string saveFileDialog, DataSet ds, string ReportId, JObject items)
        {
            string NewFileName;
            NewFileName = Guid.NewGuid().ToString() + ".xlsx";

            string tempFolder = string.Empty;
            string strSQL = "SELECT Parameter, ParameterValue FROM garreria_Parameter WHERE ReportID = @ReportId";
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(command, "@ReportId", DbType.String, ReportId);
            DataTable dtParameter = ftsmain.DbMain.LoadDataTable(command, "GRAND_DATA");
            // The parameter table is added to ds so the export call below can read it along with
            // the report data.
            ds.Tables.Add(dtParameter);
            // Ambil data BLOB
            if (dtParameter.Rows.Count > 0)
            {
                strSQL = "SELECT dbo.fn_ReportBlob_GetFile(@BlobCode) as FileStream";
                command = ftsmain.DbMain.GetSqlStringCommand(strSQL);
                // Only the first parameter row is used, and its value must parse as a GUID or
                // Guid.Parse throws FormatException.
                ftsmain.DbMain.AddInParameter(command, "@BlobCode", DbType.Guid, Guid.Parse(dtParameter.Rows[0]["ParameterValue"].ToString()));
                DataTable dt_blob = ftsmain.DbMain.LoadDataTable(command, "GRAND_DATA");

                // The template is written under the system temp path with a new GUID file name, so
                // concurrent calls do not overwrite each other's copies.
                tempFolder = Path.Combine(Path.GetTempPath(), NewFileName);
                Directory.CreateDirectory(String.Format("{0}ExportExcel\\{1}", Path.GetTempPath(), DateTime.Today.ToString("dd-MMM-yyyy")));

                // The cast expects a byte array, so a DBNull result fails here with
                // InvalidCastException.
                var bytesBlob = (Byte[])(dt_blob.Rows[0]["FileStream"]);

                using (var fs = new FileStream(tempFolder, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(bytesBlob, 0, bytesBlob.Length);
                }

                // The export reads the temporary template copy, and saveFileDialog is passed on as
                // the destination.
                ExportDataTableToExcelTemplate_Web(ftsmain, DateTime.Now, DateTime.Now, ds, dt_blob, items, tempFolder, saveFileDialog, dtParameter.Rows[0]["ParameterValue"].ToString(), 4);

                // The temporary copy is removed once the export returns. When no parameter rows
                // exist, the method does nothing.
                File.Delete(tempFolder);
            }
        }
        /// <summary>
        /// Recurses into each value that is itself a Dictionary&lt;string, object&gt;, passing
        /// level + 1, and skips all other values. It returns nothing.
        /// </summary>
        private static void WalkNestedDictionary(Dictionary<string, object> arr, int level = 0)
        {
            foreach (var i in arr)
            {
                var d = i.Value as Dictionary<string, object>;
                if (d != null) WalkNestedDictionary(d, level + 1);
            }
        }
    }
}
