/*
 * Imports a shift plan from an .xlsx workbook into mHr_Shift_Plan_V3, and writes employee rows
 * into an existing workbook through Excel automation. BrowseExcelFile opens excelFileDialog, and
 * its FileOk handler ValidateSelectedFile records mPathFile and fileNameWithSeparator and fills
 * PlanCombo with the workbook's sheet list. LoadSelectedSheetData and ImportShiftPlan both read
 * the chosen sheet into the shared tblExcelColumn, and ImportShiftPlan then passes that table to
 * Import_Hr_Shift_Plan. Importing therefore depends on a file having been accepted in the dialog
 * first. ExportGridToExcelFile copies three columns of the detail table into the second worksheet
 * of the workbook at path, saves it, then closes Excel and releases its COM objects through
 * releaseObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.Tools;
using Microsoft.Office.Interop.Excel;
using GARRERIA.Base.Controls;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.Common;
using System.Collections;
using DataTable = System.Data.DataTable;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Shift_Plan_V3_Editlist : FrmDataEditList
	{
        #region GARRERIABrowser implement
        public override void PrintRecord()
        {
            bool isWhenPrint = ToolBar.PrintEnable;
        }
        #endregion
        /// <summary>
        /// Shows the shift configuration listing as a modal dialog; any exception while building or
        /// showing it is reported in a message box instead of being rethrown.
        /// </summary>
        private void OpenShiftConfigList(object sender, EventArgs e)
        {
            try
            {
                Dm_Shift_Config_Manager oShift_configManager = new Dm_Shift_Config_Manager(GARRERIAMain, "Dm_Shift_Config");
                FrmDm_Shift_Config_Listing frmList = new FrmDm_Shift_Config_Listing(GARRERIAMain, null, "Dm_Shift_Config", "Dm_Shift_Config", true);
                DialogResult dr = frmList.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void BrowseExcelFile(object sender, EventArgs e)
        {
            try
            {
                // A locked plan keeps its source file: the method returns before any dialog is
                // created, so mPathFile and the sheet list stay as they were.
                if (mHr_Shift_Plan_V3.Is_lock == true)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HRMBasicApplication.TimeKeeping.Hr_Shift_Plan_V3.Kiem_tra_du_lieu", "Dữ liệu kiểm tra không thể đổi file"));
                    return;
                }

                excelFileDialog = new OpenFileDialog();
                excelFileDialog.Filter = "Excel 2007 files (*.xlsx)|*.xlsx";
                // ValidateSelectedFile runs when the user confirms a file, before the dialog
                // closes; it is the only place here that sets mPathFile and refills PlanCombo.
                excelFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(ValidateSelectedFile);
                excelFileDialog.Title = GARRERIAMain.ResourceManager.GetLocalizedText("HRMBasicApplication.TextCommon.MoFile", "Mở File");
                DialogResult result = excelFileDialog.ShowDialog();

                // These controls are enabled whatever the dialog returned, Cancel included.
                PlanCombo.ComboBox.Enabled = true;
                ExportToExcelButton.Enabled = true;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region thuc hien import
        private void ImportShiftPlan(object sender, EventArgs e)
        {
            WaitDialogForm wait = new WaitDialogForm(GARRERIAMain.MsgManager.Localize("WaitImportData"), GARRERIAMain.ResourceManager.GetLocalizedText("HRMBasicApplication.TextCommon.Processing", "Đang thực hiện..."), new System.Drawing.Size(200,0));
            try
            {
                // An empty path means no file was accepted in the dialog, so the import stops
                // before any workbook is read.
                if (mPathFile.Length == 0)
                {
                    wait.Hide();
                    wait.Dispose();
                    this.Cursor = Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("SourceNotFound"));
                    return;
                }
                // With no sheet selected, nothing is read here and tblExcelColumn keeps whatever
                // LoadSelectedSheetData last loaded.
                if (PlanCombo.ComboBox.ItemIndex >= 0)
                {
                    string msg = string.Empty;

                    DataTable tmptbl = new DataTable();
                    // The extension must be exactly ".xlsx" (case-sensitive). For any other
                    // extension tmptbl stays an empty table, replaces tblExcelColumn below, and
                    // then fails the row-count test, so the empty-data message is shown.
                    if (System.IO.Path.GetExtension(fileNameWithSeparator) == ".xlsx")
                    {
                        //export thanh data table
                        int index = mPathFile.LastIndexOf('\\');
                        // The caption shows the file name without folder or extension. For
                        // "C:\a\plan.xlsx" (length 14) the last backslash is at 4, so Substring(5,
                        // 14 - 5 - 4 - 1) gives "plan".
                        string s = String.Format("Import dữ liệu từ file {0}", mPathFile.Substring(index + 1, mPathFile.Length - fileNameWithSeparator.Length - index - 1));
                        wait.SetCaption(s);
                        sheetindex = PlanCombo.ComboBox.ItemIndex;
                        List<string> colImportData = new List<string>();
                        Hashtable ExcelRowValidate = new Hashtable();
                        // The combo position is zero-based, and the call passes ItemIndex + 1. Any
                        // problem text comes back through msg.
                        tmptbl = ImportBase.ExcelToDataTable(excelFileDialog.FileName, PlanCombo.ComboBox.ItemIndex + 1, true, out msg, ExcelRowValidate, colImportData);
                    }

                    if (tblExcelColumn != null)

                        tblExcelColumn = null;
                    tblExcelColumn = tmptbl;
                    tblExcelColumn.TableName = tmptbl.TableName;

                    // A message from the reader is shown, but the import still goes on with
                    // whatever table was returned.
                    if (!string.Empty.Equals(msg))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(msg);
                    }
                }

                // More than one row is required; a table with a single row is handled like an
                // empty one.
                if (tblExcelColumn != null && tblExcelColumn.Rows.Count > 1)
                {
                    //dt import
                    try
                    {
                        wait.SetCaption("Đang nhập liệu...");

                        try
                        {
                            // A true result closes the wait form without a message; false shows
                            // the invalid-data notice.
                            if (mHr_Shift_Plan_V3.Import_Hr_Shift_Plan(tblExcelColumn) == true)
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
                                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MsgDatainvalid"));
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception thrown by the import itself is shown with its full text
                            // after the invalid-data notice, and is not passed to the outer
                            // handlers.
                            wait.Hide();
                            wait.Dispose();
                            this.Cursor = Cursors.Default;
                           GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MsgDatainvalid") + ":" + ex.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        wait.Hide();
                        wait.Dispose();
                        this.Cursor = Cursors.Default;
                        GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                    }
                }
                else
                {
                    wait.Hide();
                    wait.Dispose();
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("ErrDataIsEmpty"));
                }
            }
            catch (Exception ex)
            {
                wait.Hide();
                wait.Dispose();
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Handles FileOk without setting e.Cancel, so the dialog closes whether or not the file
        /// passes. A missing file only shows a message, and the earlier mPathFile is kept.
        /// </summary>
        void ValidateSelectedFile(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!File.Exists(excelFileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MsgFileNotExist"));
                }
                else
                {
                    this.mPathFile = excelFileDialog.FileName;

                    // fileNameWithSeparator keeps the dot, so "plan.xlsx" gives ".xlsx". A name
                    // without a dot makes LastIndexOf return -1, Substring then throws, and the
                    // exception goes to the handler below.
                    int index = excelFileDialog.FileName.LastIndexOf('.');
                    fileNameWithSeparator = excelFileDialog.FileName.Substring(index, excelFileDialog.FileName.Length - index);
                    DataTable tmpTbl = new DataTable();

                    // The sheet list replaces the combo contents and the first sheet is selected,
                    // so sheetindex restarts at 0 for every new file.
                    PlanCombo.Set(ImportBase.GetNewSheetExcel(mPathFile));
                    PlanCombo.ComboBox.ItemIndex = 0;                    
                    
                    sheetindex = 0;                  
                }
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Reloads tblExcelColumn from the sheet now selected in PlanCombo. The zero-based index is
        /// passed unchanged here, while ImportShiftPlan passes it plus one.
        /// </summary>
        private void LoadSelectedSheetData(object sender, EventArgs e)
        {
            try
            {
                sheetindex = PlanCombo.ComboBox.ItemIndex;
                // If reading fails, the exception is raised before tblExcelColumn is touched, so
                // the previous table stays in place.
                DataTable sheetData = ImportBase.GetSheetData2007(excelFileDialog.FileName, sheetindex);
                if (tblExcelColumn != null)
                    tblExcelColumn = null;
                tblExcelColumn = sheetData;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }


        #endregion
       
        /// <summary>
        /// Releases one COM wrapper. A failure is rethrown as a new Exception carrying the original
        /// text, and GC.Collect runs in finally in both cases.
        /// </summary>
        public void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                throw new Exception("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Excel is started before the try so that the finally block can always quit and release
        /// it, even when opening the workbook fails.
        /// </summary>
        private void ExportGridToExcelFile(string path)
        {
            Application oXL = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Workbook oWB = null;
            Worksheet oSheet = null;
            try
            {
                DataTable tblDetailAll = mHr_Shift_Plan_V3.DataSet.Tables[Hr_Shift_Plan_V3.tbDetail];
                // The grid's row count sets where writing starts in the sheet, as the loop comment
                // below traces.
                int countRowExisted = grid.ViewGrid.RowCount;
                DataTable tb = new DataTable();
                DataColumn colPhepings = tb.Columns.Add("BadgeNumber", typeof(string));
                DataColumn colPhepdbs = tb.Columns.Add("FullName", typeof(string));
                DataColumn colTypeOfWorking = tb.Columns.Add("TypeOfWorking", typeof(string));
                // The first row of tb holds fixed label strings, so it is written to the sheet
                // ahead of the detail rows.
                DataRow rownewadd = tb.NewRow();
                rownewadd["BadgeNumber"] = "badgenumer";
                rownewadd["FullName"] = "fullname";
                rownewadd["TypeOfWorking"] = "TypeOfWorking";
                rownewadd.EndEdit();
                tb.Rows.Add(rownewadd);


                // Every row of the detail table is copied, not only the rows currently shown in
                // the grid view.
                foreach (DataRow row in tblDetailAll.Rows)
                {
                    rownewadd = tb.NewRow();
                    rownewadd["BadgeNumber"] = row["BadgeNumber"];
                    rownewadd["FullName"] = row["FullName"];
                    rownewadd["TypeOfWorking"] = row["TypeOfWorking"];
                    rownewadd.EndEdit();
                    tb.Rows.Add(rownewadd);
                }


                // Opens the existing workbook at path; Type.Missing leaves each optional Open
                // argument at Excel's default.
                oWB = oXL.Workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                  Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                  Type.Missing, Type.Missing, Type.Missing);

                // The Excel window stays visible while cells are written.
                oXL.Visible = (true);
                // Excel collections are one-based, so index 2 is the second worksheet.
                oSheet = (Worksheet)oWB.Worksheets[2];


                int j = tb.Columns.Count;
                int rowcount = tb.Rows.Count;
                // Rows are written from sheet row countRowExisted + 2, one sheet row per tb row.
                // Each step takes the tb row i - countRowExisted - 2. For countRowExisted = 5 and
                // 4 tb rows, i runs from 7 to 10, which write tb rows 0 to 3.
                for (int i = countRowExisted + 2; i < rowcount + 2 + countRowExisted; i++)
                {
                    // Each column n goes to the sheet in column n + 1. The cell to its right is
                    // then formatted.
                    for (int n = 0; n < j; n++)
                    {
                        oSheet.Cells[i, n + 1] = tb.Rows[i - countRowExisted - 2][n];
                        FormatMergedCell(oSheet, i, n + 2);
                    }
                }
                // Saves back to the same path the workbook was opened from.
                oWB.Save();
            }
            catch (Exception ex)
            {
                // The error is only shown, and the finally block below still closes Excel.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);

            }
            finally
            {
                // Cleanup runs in order: the workbook is closed, Excel quits, then the sheet, the
                // workbook and the application are released, inner objects before outer ones.
                if (oWB != null)
                    oWB.Close(Type.Missing, Type.Missing, Type.Missing);
                oXL.Quit();
                if (oSheet != null)
                    this.releaseObject(oSheet);
                if (oWB != null)
                    this.releaseObject(oWB);
                this.releaseObject(oXL);
            }
        }
        /// <summary>
        /// Formats one cell at the given row and column. Merge(true) merges across each row of the
        /// range, which here is a single cell. The cell is selected, centred, set in 14-point Times
        /// New Roman, and filled with palette colour index 36.
        /// </summary>
        private void FormatMergedCell(Worksheet sheet, int rowAddStart, int columnAddStart)
        {
            Range range1 = (Range)sheet.Cells[rowAddStart, columnAddStart];
            range1.Merge(true);
            object r1 = range1.Select();
            range1.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            range1.VerticalAlignment = XlHAlign.xlHAlignCenter;
            range1.Font.Size = 14;
            range1.Font.Name = "Times New Roman";
            range1.Interior.ColorIndex = 36;
        }

    }
}
