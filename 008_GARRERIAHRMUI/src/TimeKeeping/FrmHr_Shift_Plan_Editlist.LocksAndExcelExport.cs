/*
 * Handles the timekeeping shift-plan grid: it makes day columns read-only for dates the plan
 * object reports as locked, opens the lock dialog, writes one shift code into a range of day
 * columns on the selected rows, recounts shifts, and moves data to and from Excel workbooks. The
 * shared plan object mHr_Shift_Plan_V2 and the grid connect most of the handlers. BrowseImportFile
 * creates the openFileDialog field that LoadExcelSheet later reads, so the browse step has to run
 * first. ExportToExcel starts an Excel COM instance and always releases it through releaseObject.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using System.IO;
using GARRERIA.HRMReport;
using GARRERIA.HRMBusiness;
using Excel = Microsoft.Office.Interop.Excel;
using GARRERIA.Base.Controls;
using GARRERIA.HRMUI.PR;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraEditors.Controls;
using GARRERIA.ShareBusiness.Common;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_Editlist : FrmDataEditList
    {
        //Hàm kiểm tra ngày bị khóa
        private void UpdateDayColumnLocks()
        {
            // DateCheck is declared outside the try so the catch can report the date being checked
            // when the failure happened.
            DateTime DateCheck = dayStart;
            try
            {
                // This starting value is overwritten on each pass. If dayStart is later than
                // dayEnd, the loop never runs and no column changes.
                int DayEnd = dayStart.Day;
                // Day numbers stand for columns GridColumn_txt_1 to GridColumn_txt_31, so the loop
                // walks dates from the period's first day to its last, inclusive.
                while (DateCheck.Date <= dayEnd.Date)
                {
                    // The column is picked by the day number of the date being checked.
                    DayEnd = DateCheck.Day;
                    // Both branches set AllowEdit, so a date that is no longer locked makes its
                    // column editable again. Example: for a period of the 1st to the 3rd where
                    // only the 2nd is locked, GridColumn_txt_2 becomes read-only and columns 1 and
                    // 3 stay editable.
                    if (mHr_Shift_Plan_V2.Check_LockData(DateCheck))
                    {
                        grid.ViewGrid.Columns["GridColumn_txt_" + DayEnd.ToString()].OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        grid.ViewGrid.Columns["GridColumn_txt_" + DayEnd.ToString()].OptionsColumn.AllowEdit = true;
                    }
                    // AddDays crosses month ends, so day numbers restart at 1. If a period covers
                    // more than one month, a later date with the same day number sets that
                    // column's state last.
                    DateCheck = DateCheck.AddDays(1);
                }
            }
            catch (Exception ex)
            {
                // The loop stops at the first exception, so columns for later dates keep their
                // previous edit state.
                GARRERIAMessageBox.ShowErrorMessage(string.Format(this.GARRERIAMain.MsgManager[GARRERIAMessageCollection.HR.InspectionTimeKeepingLock], DateCheck.ToShortDateString(), ex.ToString()));
            }
        }

        private void OpenLockDialog(object sender, EventArgs e)
        {
            try
            {
                //Kiểm tra quyền
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, DataAction.ExecuteAction);

                // The cast uses as, so reportPeriod is null if nothing suitable is selected. The
                // next line then throws, and the catch below shows the error.
                ReportPeriod reportPeriod = PeriodCombo.ComboBox.SelectedItem as ReportPeriod;

                // The dialog gets the selected period's bounds and the HR_SHIFT_PLAN lock type.
                FrmPr_Sa_Lock frm = new FrmPr_Sa_Lock(this.GARRERIAMain, reportPeriod.DayStart, reportPeriod.DayEnd, Pr_Sa_Lock_Type.HR_SHIFT_PLAN, true);
                bool isLock;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After the dialog is confirmed, the lock state is checked again for the
                    // plan's first day.
                    isLock = mHr_Shift_Plan_V2.Check_LockData(mHr_Shift_Plan_V2.Day_Start);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        //Hàm gán ca theo ca
        private void ApplyShiftToSelectedRows(object sender, EventArgs e)
        {
            // Convert.ToInt16 returns 0 for a null EditValue and throws for values outside the
            // Int16 range. That exception is not caught in this method.
            int DayStart = Convert.ToInt16(secondNumeric.NumericTextBox.EditValue);
            int DayEnd = Convert.ToInt16(endNumeric.NumericTextBox.EditValue);
            string Shift_AssignByShift = Convert.ToString(shiftPlanCombo.ComboBox.EditValue);
            // Each bound is checked only against 0..31. If the start is greater than the end, the
            // inner loop does nothing and no cell changes.
            if (DayStart < 0 || DayEnd < 0 || DayStart > 31 || DayEnd > 31)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager[GARRERIAMessageCollection.HR.InspectionNgayBanDauNgayKetThuc]);
                return;
            }

            // Kiểm tra đã chọn ca chưa 
            if (string.IsNullOrEmpty(Shift_AssignByShift))
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager[GARRERIAMessageCollection.HR.InspectionBeforeShiftAssign]);
                return;
            }

            // Kiểm tra đã chọn Hàng cần ca chưa 
            if (grid.ViewGrid.FocusedRowHandle < 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager[GARRERIAMessageCollection.HR.InspectionBeforeShiftAssign2]);
                return;
            }
            // lấy ra các hàng đã đc select
            int[] rowindex = grid.ViewGrid.GetSelectedRows();
            for (int j = 0; j < rowindex.Length; j++)
            {
                int i = rowindex[j];
                for (int c = DayStart; c <= DayEnd; c++)
                {
                    grid.ViewGrid.SetRowCellValue(i, "GridColumn_txt_" + c.ToString(), Shift_AssignByShift);
                }
            }
        }

        private void CountShifts(object sender, EventArgs e)
        {
            try
            {
                // Count_Shift runs on the plan object before UpdateColumnVisibility refreshes the
                // grid columns.
                bool b = mHr_Shift_Plan_V2.Count_Shift();
                UpdateColumnVisibility();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        private void ChooseExportFile(object sender, EventArgs e)
        {
            try
            {
                string Title = "Save As";
                string filter = "export files (*.xls)|*.xls";

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // Set file name
                string defaultFileName = System.Windows.Forms.Application.ProductName; ;
                // LastIndexOf returns -1 when there is no "(", which makes i zero and keeps the
                // whole name. Otherwise only the text after the last "(" is kept; for example "App
                // (HR)" becomes "HR)".
                int i = defaultFileName.LastIndexOf("(") + 1;
                if (i > 0)
                {
#pragma warning disable CA1307 // Specify StringComparison
                    defaultFileName = defaultFileName.Substring(i, defaultFileName.Length - i);
#pragma warning restore CA1307 // Specify StringComparison
                }
                saveFileDialog.Title = string.Format(GARRERIAMessageCollection.Common.ChooseFileForDataSave, Title);
                saveFileDialog.FileName = defaultFileName;
                saveFileDialog.Filter = filter;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    int fileNameLength = saveFileDialog.FileName.Length;
                }
            }
            catch (Exception)
            {
                // The exception detail is dropped and a general save-failure message is shown
                // instead.
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager[GARRERIAMessageCollection.General.ChooseFileForDataSaveFail, GARRERIAMessageCollection.General.File]);
            }
        }

        private void ExportToExcel(string excelFilName)
        {
            // Excel is started before the try so the finally block can always call Quit on it.
            Excel.Application ExcelApp = new Excel.ApplicationClass();
            Excel.Workbook myWorkbook = null;
            Excel.Worksheet myWorkSheet = null;

            try
            {
                DataTable GetData = mHr_Shift_Plan_V2.DataSet.Tables["Shift_Plan_Grid"];
                // The grid's current row count is used below as the row offset where writing
                // starts in the sheet.
                int NumberRowAffectedExcel = grid.ViewGrid.RowCount;

                // dataCopy is a three-column string table. Its first row holds fixed labels, and
                // each following row copies Column_Column, Column_Col and FieldName from one
                // Shift_Plan_Grid row.
                DataTable dataCopy = new DataTable();
                DataColumn dtColIndex = dataCopy.Columns.Add("Column_1", typeof(string));
                DataColumn dtColColumn = dataCopy.Columns.Add("Column_2", typeof(string));
                DataColumn dtColCol = dataCopy.Columns.Add("Column_3", typeof(string));
                DataRow newRow = dataCopy.NewRow();
                newRow["Column_1"] = "Column Index";
                newRow["Column_2"] = "Column_Column";
                newRow["Column_3"] = "Column_Col";
                newRow.EndEdit();
                dataCopy.Rows.Add(newRow);
                foreach (DataRow r in GetData.Rows)
                {
                    newRow = dataCopy.NewRow();
                    newRow["Column_1"] = r["Column_Column"];
                    newRow["Column_2"] = r["Column_Col"];
                    newRow["Column_3"] = r["FieldName"];
                    newRow.EndEdit();
                    dataCopy.Rows.Add(newRow);
                }
                // Opens an existing workbook at the given path. Missing.Value fills each optional
                // interop parameter.
                myWorkbook = ExcelApp.Workbooks.Open(excelFilName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);//Excel WorkBook
                ExcelApp.Visible = false;//false là ẩn không cho hiện lên màn hình còn true là hiện lên
                myWorkSheet = (Excel.Worksheet)myWorkbook.Worksheets[1];//Excel Sheet


                int ColumnCount = dataCopy.Columns.Count;
                int RowCount = dataCopy.Rows.Count;

                // Excel rows are 1-based and writing starts at column B (j + 2). Example: with 10
                // grid rows and 4 dataCopy rows, sheet rows 11 to 14 are filled in columns B to D,
                // and row 11 gets the label row.
                for (int i = NumberRowAffectedExcel + 1; i < NumberRowAffectedExcel + RowCount + 1; i++)
                {
                    for (int j = 0; j < ColumnCount; j++)
                    {
                        myWorkSheet.Cells[i, j + 2] = dataCopy.Rows[i - NumberRowAffectedExcel - 1][j].ToString();
                        FormatMergedCell(myWorkSheet, i, j + 2);
                    }
                }
                // Saves back to the same file that was opened.
                myWorkbook.Save();
            }
            catch (Exception ex)
            {
                // Any failure ends the export with an error message. The finally block still
                // closes Excel.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                return;
            }
            finally
            {
                // The workbook is closed and Excel quit before their COM references are released,
                // in the order sheet, workbook, application.
                if (myWorkbook != null)
                    myWorkbook.Close();
                ExcelApp.Quit();
                if (myWorkSheet != null)
                    releaseObject(myWorkSheet);
                if (myWorkbook != null)
                    releaseObject(myWorkbook);
                releaseObject(ExcelApp);
            }
        }

        public void releaseObject(object obj)
        {
            try
            {
                // ReleaseComObject lowers the runtime wrapper's reference count and returns the
                // count that remains.
                int i = System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                // A failed release is rethrown wrapped in a new exception with a formatted
                // message, and the finally block still runs.
                throw new Exception(TextUtils.Format(GARRERIAMessageCollection.Common.OperationUnexpectedError, ex.ToString()));
            }
            finally
            {
                // Forces a collection so that wrappers released above can be finalized.
                GC.Collect();
            }
        }

        private void FormatMergedCell(Excel.Worksheet obj, int row, int column)
        {
            // The range is the single cell just written. It is centered both ways, set to Tahoma
            // 11, and filled with palette colour index 6.
            Excel.Range range = (Excel.Range)obj.Cells[row, column];
            range.Merge(true);
            range.Select();

            range.HorizontalAlignment = Excel.Constants.xlCenter;
            range.VerticalAlignment = Excel.Constants.xlCenter;
            range.Font.Size = 11;
            range.Font.Name = "Tahoma";
            range.Interior.ColorIndex = 6;
        }

        private void BrowseImportFile(object sender, EventArgs e)
        {
            try
            {
                // While the plan is locked, only an information message appears and no file dialog
                // opens.
                if (mHr_Shift_Plan_V2.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager[SystemMessageCollection.General.ShiftAreLocked, BusinessObjectCollection.General.ShiftSchedule]);
                }
                else
                {
                    // A new dialog is made on each browse and stored in a field, because
                    // LoadExcelSheet reads its FileName later.
                    openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = "Choose Excel File(*.xls)|*.xls";
                    // The FileOk handler gets a CancelEventArgs, so ValidateSelectedFile can
                    // reject a choice before the dialog closes.
                    openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(ValidateSelectedFile);
                    openFileDialog.Title = this.GARRERIAMain.ResourceManager[SystemMessageCollection.Common.ImportFilePathTitle, SystemMessageCollection.General.Attendance];
                    DialogResult result = openFileDialog.ShowDialog();
                    // The dialog result is not checked. The sheet combo and the import button are
                    // enabled only when a file name is present, and a cancelled new dialog leaves
                    // the name empty.
                    employeeCombo.ComboBox.Enabled = !System.String.IsNullOrEmpty(openFileDialog.FileName);
                    importButton.Enabled = !System.String.IsNullOrEmpty(openFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void LoadExcelSheet(object sender, EventArgs e)
        {
            try
            {
                sheetindex = employeeCombo.ComboBox.ItemIndex;
                // Reads the sheet at the chosen index from the file picked in BrowseImportFile.
                DataTable dt = ImportBase.GetSheetData2007(openFileDialog.FileName, sheetindex);
                if (tblExcelColumn != null)
                    tblExcelColumn = null;
                // The previous sheet table is replaced by the new one.
                tblExcelColumn = dt;
            }
            catch (Exception ex)
            {
                // Only the exception message is shown here, not the full exception text.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

    }
}
