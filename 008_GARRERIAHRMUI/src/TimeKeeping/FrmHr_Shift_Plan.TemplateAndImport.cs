/*
 * Edits, exports and imports a monthly shift plan held in a DevExpress grid and the business
 * object mHr_Shift_Plan_V2. ApplyShiftToSelectedRows writes one shift code into a range of day
 * columns on the selected grid rows. WriteDataToWorkbook writes sheet metadata into an existing
 * workbook through Excel interop and releases the COM objects afterwards. Import runs in order:
 * BrowseFile opens a dialog whose FileOk handler ValidateSelectedFile stores mPathFile, the
 * extension in fileName and the sheet list. LoadSheetColumns or ImportShiftPlan then reads the
 * chosen sheet into tblExcelColumn, and ImportShiftPlan hands that table to the business object.
 * These handlers share excelFileDialog, mPathFile, fileName, sheetindex and tblExcelColumn, so
 * BrowseFile has to run before either reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using System.Reflection;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.ShareBusiness.Common;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.ShareUI;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Collections;

using DevExpress.XtraLayout;
using GARRERIA.Base.Systems;
using System.IO;
using DevExpress.XtraGrid;
using GARRERIA.ShareBusiness;
using DevExpress.Data.Filtering;
using GARRERIA.HRMBusiness;
using System.Text;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Classes;
using GARRERIA.HRMReport.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan : GARRERIA.Base.Forms.FrmDataEditList
    {
        private void ApplyShiftToSelectedRows(object sender, EventArgs e)
        {
            // The value from monthNumeric is used as the first day and the value from endNumeric
            // as the last day. Both must lie in 0..31.
            int totime = Convert.ToInt16(monthNumeric.NumericTextBox.EditValue);
            int from_day = Convert.ToInt16(endNumeric.NumericTextBox.EditValue);
            string shiftcode = Convert.ToString(shiftCombo.ComboBox.EditValue);

            if (totime < 0 || (from_day < 0 || totime > 31 || from_day > 31))
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_11057"));
                return;
            }
            

            // An empty shift code is rejected before any cell is touched.
            if (GARRERIAConvert.Compare(shiftcode, string.Empty))
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_11056"));
                return;
            }


            // A negative FocusedRowHandle means no data row has focus. In that case nothing is
            // written and MSG_11067 is shown.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                int[] indexes = grid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < indexes.Length; i++)
                {
                    int iRow = indexes[i];
                    // The range includes both ends, so start 5 and end 7 write the columns Day5,
                    // Day6 and Day7. If the start is greater than the end, the loop body never
                    // runs and the rows stay unchanged.
                    for (int j = totime; j <= from_day; j++)
                    {
                        grid.ViewGrid.SetRowCellValue(iRow, "Day" + j.ToString(), shiftcode);
                    }
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_11067"));
            }
        }

        public override void PrintRecord()
        {
            if (base.ToolBar.PrintEnable)
            {
            }
        }

        private void OnFormLoaded(object sender, EventArgs e)
        {
        }

        private void OnFormShown(object sender, EventArgs e)
        {
        }

        private void CountShiftClick(object sender, EventArgs e)
        {
            try
            {
                // After the business object counts the shifts, the grid columns are shown or
                // hidden again to match the new counts. Any exception is shown in full text.
                bool count = mHr_Shift_Plan_V2.Count_Shift();
                UpdateColumnVisibility();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        private void SaveTemplate(object sender, EventArgs e)
        {
            try
            {
                string title = "Save report";
                string strfilter = "Excel 2007 (*.xlsx)|*.xlsx";

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                String name = System.Windows.Forms.Application.ProductName;
                // Keeps only the part after the last dot when that part starts past position 4.
                // For example, "ABCDE.Tool" gives start 6 and the name "Tool". A name with no dot
                // gives start 0 and is used whole.
                int start = name.LastIndexOf(".") + 1;
                if (start > 4) name = name.Substring(start, name.Length - start);
                saveFileDialog.Title = "MSG_0193" + title;
                saveFileDialog.FileName = name;
                saveFileDialog.Filter = strfilter;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    int lenght = saveFileDialog.FileName.Length;
                }
            }
            catch (Exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_16974", "Ko thể export file"));
            }
        }

        private void WriteDataToWorkbook(string pathFile)
        {
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
            try
            {
                // The grid's row count sets how far down the sheet the metadata block is written.
                DataTable tbl = mHr_Shift_Plan_V2.DataSet.Tables["tblDataGrid"];
                int index = grid.ViewGrid.RowCount;

                DataTable tblData = new DataTable();
                DataColumn Column = tblData.Columns.Add("0", Type.GetType("System.String"));
                DataColumn Column1 = tblData.Columns.Add("1", Type.GetType("System.String"));
                DataColumn Column2 = tblData.Columns.Add("2", Type.GetType("System.String"));

                // The first row is a fixed caption line that goes above the per-sheet rows.
                DataRow row0 = tblData.NewRow();
                row0["0"] = "Dữ liệu nhập số thứ tự các sheetsố thứ tự các sheet trong file";
                row0["1"] = "";
                row0["2"] = "";
                row0.EndEdit();
                tblData.Rows.Add(row0);

                // Adds one output row for each row of tblDataGrid, copying its Sheetdex,
                // SheetOrType and SheetName values.
                foreach (DataRow row in tbl.Rows)
                {
                    DataRow rowData = tblData.NewRow();
                    rowData["0"] = row["Sheetdex"];
                    rowData["1"] = row["SheetOrType"];
                    rowData["2"] = row["SheetName"];
                    rowData.EndEdit();
                    tblData.Rows.Add(rowData);
                }


                // Opens the workbook already at pathFile; it is not a new file. Type.Missing fills
                // each optional interop argument so Excel uses its defaults.
                workbook = app.Workbooks.Open(pathFile,
                System.Type.Missing, System.Type.Missing, System.Type.Missing,
                System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing,
                System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing,
                System.Type.Missing, System.Type.Missing, System.Type.Missing);
                app.Visible = false;

                worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Worksheets[1];
                int columnCount = tblData.Columns.Count;
                int rowCount = tblData.Rows.Count;
                // Excel cells are 1-based, and the block starts three rows below the grid's row
                // count, in columns 5 to 7. For example, 10 grid rows and 4 table rows write sheet
                // rows 13 to 16.
                for (int i = index + 3; i < rowCount + 3 + index; i++)
                {
                    for (int j = 0; j < columnCount; j++)
                    {
                        worksheet.Cells[i, j + 5] = tblData.Rows[i - index - 3][j];
                        FormatMergedCell(worksheet, i, j + 5);
                    }
                }

                workbook.Save();

                return;
            }
            catch (Exception ex)
            {
                return;
            }
            finally
            {
                // Closes the workbook and quits Excel before the COM wrappers are released. The
                // worksheet is released first, then the workbook, then the application, so no
                // reference to Excel is left and its process can exit.
                if (workbook != null) workbook.Close(System.Type.Missing, System.Type.Missing, System.Type.Missing);
                app.Quit();
                if (worksheet != null) releaseObject(worksheet);
                if (workbook != null) releaseObject(workbook);
                releaseObject(app);
            }
        }

        public void releaseObject(Object obj)
        {
            try
            {
                // ReleaseComObject lowers the runtime wrapper's reference count on the COM object.
                int ret = System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                // A failed release is rethrown with the original exception text inside the
                // message. The finally block still runs GC.Collect first.
                throw new Exception("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                // Forces a collection whether or not the release succeeded, so any remaining
                // wrappers are finalized.
                GC.Collect();
            }
        }

        private void FormatMergedCell(Microsoft.Office.Interop.Excel.Worksheet worksheet, int r, int c)
        {
            // The range covers the single cell at row r, column c, both 1-based.
            Microsoft.Office.Interop.Excel.Range range = worksheet.get_Range(worksheet.Cells[r, c], worksheet.Cells[r, c]);
            range.Merge(true);
            object missing = (object)range.Select();
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            range.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
            range.Font.Size = 14;
            range.Font.Name = "Times New Roman";
            // ColorIndex 15 picks an entry from Excel's built-in colour palette for the cell fill.
            range.Interior.ColorIndex = 15;
        }

        private void BrowseFile(object sender, EventArgs e)
        {
            try
            {
                // Import is refused while the shift plan is locked.
                if (mHr_Shift_Plan_V2.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Dữ liệu đã khóa", "Do not import"));
                    return;
                }
                // A new dialog is created on each browse. Its FileOk handler ValidateSelectedFile
                // runs before the dialog closes and fills the path, extension and sheet list.
                excelFileDialog = new OpenFileDialog();
                excelFileDialog.Filter = "Excel 2007 (*.xlsx)|*.xlsx";
                excelFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.ValidateSelectedFile);
                excelFileDialog.Title = GARRERIAMain.ResourceManager.GetLocalizedText("MSG_0702", "Search data directory of Excel");
                DialogResult result = excelFileDialog.ShowDialog();
                // The sheet picker and apply button are enabled whatever the dialog result was.
                sheetCombo.ComboBox.Enabled = true;
                applyButton.Enabled = true;
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void LoadSheetColumns(object sender, EventArgs e)
        {
            try
            {
                sheetindex = sheetCombo.ComboBox.ItemIndex;
                // Passes the combo's ItemIndex unchanged as the sheet index. The table read here
                // replaces any earlier tblExcelColumn.
                DataTable tblData = GARRERIA.ShareBusiness.Common.ImportBase.GetSheetData2007(excelFileDialog.FileName, sheetindex);
                if (tblExcelColumn != null) tblExcelColumn = null;
                tblExcelColumn = tblData;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void ImportShiftPlan(object sender, EventArgs e)
        {
            // The wait dialog is created outside the try, so every exit path below hides and
            // disposes it explicitly.
            DevExpress.Utils.WaitDialogForm wait = null;
            wait = new DevExpress.Utils.WaitDialogForm("Đang xử lý..", this.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_0213", "Hãy chờ chút..."), new Size(300, 65));
            try
            {
                // An empty mPathFile means ValidateSelectedFile never accepted a file.
                if (mPathFile.Length == 0)
                {
                    wait.Hide();
                    wait.Dispose();
                    this.Cursor = Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_17234"));
                    return;
                }

                // If no sheet is selected, this block is skipped and tblExcelColumn keeps whatever
                // LoadSheetColumns loaded earlier.
                if (sheetCombo.ComboBox.ItemIndex >= 0)
                {
                    string msg = string.Empty;
                    DataTable tblData = new DataTable();
                    // Only the ".xlsx" extension is read. Any other extension leaves tblData as an
                    // empty table, so the row check below fails and MSG_14681 is shown.
                    if (GARRERIAConvert.Compare(fileName, ".xlsx"))
                    {
                        sheetindex = sheetCombo.ComboBox.ItemIndex;
                        List<string> lstimageError = new List<string>();
                        Hashtable htbHashtable = new Hashtable();
                        // ExcelToDataTable receives ItemIndex + 1, while LoadSheetColumns passes
                        // the raw ItemIndex to GetSheetData2007. The third argument is true, and
                        // the reader's messages come back through msg.
                        tblData = GARRERIA.ShareBusiness.Common.ImportBase.ExcelToDataTable(excelFileDialog.FileName
                                                                                    , sheetCombo.ComboBox.ItemIndex + 1
                                                                                    , true
                                                                                    , out msg
                                                                                    , htbHashtable
                                                                                    , lstimageError
                                                                                    );
                    }

                    if (tblExcelColumn != null) tblExcelColumn = null;
                    tblExcelColumn = tblData;
                    tblExcelColumn.TableName = tblData.TableName;
                    // A reader message is shown, but the import still goes ahead with whatever
                    // rows were read.
                    if (!GARRERIAConvert.Compare(msg, string.Empty))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(msg);
                    }
                }

                if (tblExcelColumn != null)
                {
                    if (tblExcelColumn.Rows.Count > 0)
                    {
                        try
                        {
                            int nPosFile = mPathFile.LastIndexOf('\\');
                            // Takes the file name without its folder and extension. For
                            // "C:\data\plan.xlsx", nPosFile is 7, so Substring(8, 17 - 5 - 7 - 1 =
                            // 4) gives "plan".
                            string shortpath = mPathFile.Substring(nPosFile + 1, mPathFile.Length - fileName.Length - nPosFile - 1);
                            wait.SetCaption(shortpath);

                            try
                            {
                                // A false result from the business import, or an exception from
                                // it, shows MSG_14682. The exception case also adds the short file
                                // name and the exception text.
                                if (mHr_Shift_Plan_V2.Import_Hr_Shift_Plan(tblExcelColumn))
                                {
                                    wait.Hide();
                                    wait.Dispose();
                                    this.Cursor = Cursors.Default;
                                }
                                else
                                {
                                    wait.Hide();
                                    wait.Dispose();
                                    this.Cursor = Cursors.Default;
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_14682"));
                                }
                            }
                            catch (Exception ex)
                            {
                                wait.Hide();
                                wait.Dispose();
                                this.Cursor = Cursors.Default;
                                string message = string.Concat(new string[]
                                {
                            GARRERIAMain.MsgManager.Localize("MSG_14682"),
                            GARRERIAString.NewLine(),
                            shortpath,
                            " : ",
                            ex.ToString()
                                });
                                GARRERIAMessageBox.ShowInfoMessage(message);
                            }
                        }
                        catch (Exception ex)
                        {
                            wait.Hide();
                            wait.Dispose();
                            this.Cursor = Cursors.Default;
                            GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                        }

                        // Once a non-empty table has been sent to the import, the method returns
                        // here whatever the outcome. Only an empty or missing table reaches
                        // MSG_14681 below.
                        return;
                    }
                }

                wait.Hide();
                wait.Dispose();
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_14681"));
            }
            catch (Exception ex)
            {
                wait.Hide();
                wait.Dispose();
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }

        }

        private void ValidateSelectedFile(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // A missing file shows MSG_17245 and returns without cancelling the dialog.
                // mPathFile, fileName and the sheet list keep their earlier values.
                if (!File.Exists(excelFileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_17245"));
                    return;
                }

                mPathFile = excelFileDialog.FileName;


                // The extension is kept with its dot, so "C:\a\plan.xlsx" gives ".xlsx". A name
                // with no dot makes LastIndexOf return -1, Substring then throws, and the
                // exception manager handles it.
                int nPosFile = excelFileDialog.FileName.LastIndexOf('.');
                fileName = excelFileDialog.FileName.Substring(nPosFile, excelFileDialog.FileName.Length - nPosFile);


                DataTable tblSheet = new DataTable();
                // Refills the sheet picker from the workbook's sheets and selects the first one,
                // keeping sheetindex in step at 0.
                this.sheetCombo.Set(GARRERIA.ShareBusiness.Common.ImportBase.GetNewSheetExcel(mPathFile));
                this.sheetCombo.ComboBox.ItemIndex = 0;
                this.sheetindex = 0;
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
