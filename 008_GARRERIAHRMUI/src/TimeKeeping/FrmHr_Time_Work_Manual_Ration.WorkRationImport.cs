/*
 * Fills and imports a monthly shift plan on a timekeeping form whose grid has one column per day
 * of the period. ApplyWorkRation writes the chosen work value into the selected rows over a day
 * range. It can limit this to each workplace's working weekdays that are not holidays, and to
 * empty cells only. Importing runs in order: BrowseFile opens the picker and hooks LoadSheetNames
 * to its confirmation, which records the path and extension and lists the workbook's sheets.
 * LoadSelectedSheet reloads data when the sheet choice changes, and ImportShiftPlan rereads the
 * chosen sheet and hands the table to the business object, with path, extension, sheet index and
 * loaded table shared as fields.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Global;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.IO;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.Utils;
using GARRERIA.Base.Controls;
using System.Data;
using GARRERIA.ShareBusiness.Common;
using DevExpress.XtraGrid.Columns;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Security.Cryptography;
using System.Text;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Manual_Ration : FrmBaseForm
    {
        /// <summary>
        /// Releases the designer-held components only on an explicit dispose, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void ApplyWorkRation(object sender, EventArgs e)
        {
            // _fr and _to are 1-based day numbers that pick grid columns and offsets from
            // StartDate.
            int _fr = Convert.ToInt16(startDayNumeric.NumericTextBox.EditValue);
            int _to = Convert.ToInt16(endDayNumeric.NumericTextBox.EditValue);
            string _WorkList = comboEmployee.ComboBox.EditValue.ToString();
            bool IsWeek=checkFirstOption.CheckBox.Checked;
            bool isholiday=checkSecondOption.CheckBox.Checked;    
            DateTime _fromdate = this.StartDate;
            TimeSpan ts = EndDate.Subtract(StartDate);
            // Both ends must lie between the day-of-month of StartDate and of EndDate, so for a
            // 1st-to-31st period 0 or 32 is rejected. A range with _fr greater than _to passes
            // this check, but the loop below then runs zero times.
            if(_fr<this.StartDate.Day || _to <this.StartDate.Day || _fr >this.EndDate.Day || _to>this.EndDate.Day ) 
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Token_Ham_HR14.Error, Token_Ham_HR14.ERROR_FROMDATE_TODATE_EXIST));
                return;
            }
            if (_WorkList == string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Token_Ham_HR14.MESSAGE_SELECT_WOKRING, Token_Ham_HR14.MESSAGE));
                return;
            }
            // A focused row is required; without one the user is asked to choose a value.
            if (grid.ViewAdv.FocusedRowHandle >= 0)
            {
                int selectedRows_1 = grid.ViewAdv.SelectedRowsCount;
                int[] selectedRows = grid.ViewAdv.GetSelectedRows();
                // WorkPlace_Temp holds the last workplace looked up, so consecutive selected rows
                // from one workplace reuse its working-day list. A first row with an empty
                // workplace name keeps the default list.
                string WorkPlace_Temp = string.Empty;
                string _xauthu = businessObject.list_work_day;
                foreach (int currSelectedRow in selectedRows)
                {
                    if ((WorkPlace_Temp != grid.ViewAdv.GetRowCellValue(currSelectedRow, "WORKPLACE_NAME").ToString()))
                    {
                        WorkPlace_Temp = grid.ViewAdv.GetRowCellValue(currSelectedRow, "WORKPLACE_NAME").ToString();
                        //get _xauthu theo worimg place vừa chọn
                        _xauthu = businessObject.GetWorking_Day(WorkPlace_Temp);
                        // A workplace with no configured working days falls back to the business
                        // object's default list.
                        if (_xauthu == string.Empty)
                            _xauthu = businessObject.list_work_day;
                    }

                    // i is the zero-based day offset and the column is SO_CTG plus the day number
                    // padded to two digits. With _fr=3 and _to=5 the loop touches columns ending
                    // 03, 04 and 05, and in week mode checks the dates StartDate+2 to StartDate+4
                    // days.
                    for (int i = _fr - 1; i <= _to - 1; i += 1)
                    {

                        // With the first option on, a day is written only when its weekday name,
                        // such as Monday, is in the workplace list and the date is not a holiday.
                        if (IsWeek)
                        {
                            _fromdate = StartDate.AddDays(i);
                            DayOfWeek _ngayTrongTuan = _fromdate.DayOfWeek;
                            if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(_ngayTrongTuan.ToString(), _xauthu))
                            {
                                if(!businessObject.IsHoliday(StartDate.AddDays(i)))
                                {
                                    // With the second option on, existing entries are kept and
                                    // only blank cells receive the work value; with it off, cells
                                    // are overwritten.
                                    if(isholiday==true)
                                    {
                                        if (((grid.ViewAdv.GetRowCellValue(currSelectedRow, SO_CTG + (i + 1).ToString("00")))).ToString() == string.Empty)
                                            grid.ViewAdv.SetRowCellValue(currSelectedRow, SO_CTG + (i + 1).ToString("00"), _WorkList);
                                    }
                                    else
                                    {
                                        grid.ViewAdv.SetRowCellValue(currSelectedRow, SO_CTG + (i + 1).ToString("00"), _WorkList);
                                    }
                                }    
                            }
                        }
                        else
                        {
                            // Same fill rule without the weekday and holiday filter, so every day
                            // in the range is a candidate.
                            if (isholiday == true)
                            {
                                if (((grid.ViewAdv.GetRowCellValue(currSelectedRow, SO_CTG + (i + 1).ToString("00")))).ToString() == string.Empty)
                                    grid.ViewAdv.SetRowCellValue(currSelectedRow, SO_CTG + (i + 1).ToString("00"), _WorkList);
                            }
                            else
                            {
                                grid.ViewAdv.SetRowCellValue(currSelectedRow, SO_CTG + (i + 1).ToString("00"), _WorkList);
                            }
                        }
                    }
                }
                // Ends the edit on the focused row's underlying DataRow after all cells are set.
                grid.ViewAdv.GetFocusedDataRow().EndEdit();
                return;
            }
            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Token_Ham_HR14.Error, Token_Ham_HR14.ERROR_CHOOSE_ONE_VALUE));
        }

        private void BrowseFile(object sender, EventArgs e)
        {
            try
            {
                // A locked period blocks import before any dialog opens.
                if (businessObject.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Token_Ham_HR14.INFORMA, Token_Ham_HR14.INFORMA_CANNOT_IMPORT_EXCEL));
                    return;
                }
                openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Excel Workbook(*.xlsx)|*.xlsx";
                // Sheet names load inside the FileOk handler, while the user confirms a file and
                // before ShowDialog returns.
                openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(LoadSheetNames);
                openFileDialog.Title = GARRERIAMain.ResourceManager.GetLocalizedText(Token_Ham_HR03.GetImportFile, STG.GARRERIAResourceToken.Message);
                DialogResult res = openFileDialog.ShowDialog();
                // These run whether or not a file was chosen, since the dialog result is not
                // checked.
                comboShift.ComboBox.Enabled = true;
                btnPrint.Enabled = false;
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void LoadSheetNames(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // A missing file returns without touching mPathFile or the sheet list.
                if (!File.Exists(openFileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(STG.GARRERIAResourceToken.FileNotExist));
                    return;
                }
                else
                {
                    mPathFile = openFileDialog.FileName;
                    // The extension keeps its dot, so C:\data\plan.xlsx gives .xlsx. That value
                    // later decides whether sheet data is read and how much of the name is
                    // trimmed.
                    int lastIndex = openFileDialog.FileName.LastIndexOf('.');
                    fileExtension = openFileDialog.FileName.Substring(lastIndex, openFileDialog.FileName.Length - lastIndex);
                    DataTable dt = new DataTable();
                    // Any other extension leaves an empty table, so the sheet combo is bound with
                    // no entries.
                    if (fileExtension == ".xlsx")
                    {
                        dt = ImportBase.GetExcelSheetNames2007(mPathFile);
                    }
                    dt.TableName = "SheetName";
                    comboShift.Set(GARRERIAMain, dt, "SheetName", "SheetName", Base.Controls.ComboComType.NameOnly, false);
                    comboShift.ComboBox.ItemIndex = 0;
                    sheetindex = 0;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void LoadSelectedSheet(object sender, EventArgs e)
        {
            try
            {
                // Reads from the dialog's current file name rather than mPathFile, replacing the
                // previously loaded table.
                sheetindex = comboShift.ComboBox.ItemIndex;
                DataTable dt = ImportBase.GetSheetData2007(this.openFileDialog.FileName, sheetindex);
                if (tblExcelColumn != null)
                {
                    tblExcelColumn = null;
                }
                tblExcelColumn = dt;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        void ImportShiftPlan(object sender, EventArgs e)
        {
            // The focused organization node is passed to the business object before importing.
            businessObject.PR_ORGANIZATION_ID = focusedNodeKey;
            WaitDialogForm importForm = new WaitDialogForm() { };
            try
            {
                // mPathFile is set only when a file passed LoadSheetNames, and an empty path stops
                // the import.
                if (mPathFile.Length == 0)
                {
                    importForm.Hide();
                    importForm.Dispose();
                    this.Cursor = Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("File excel dữ liệu bị trống !"));
                    return;
                }

                // The chosen sheet is read again so the import uses the current file contents and
                // combo index, even if no sheet-change event ran.
                if (comboShift.ComboBox.ItemIndex >= 0)
                {
                    DataTable dt = new DataTable();
                    if (fileExtension == ".xlsx")
                    {
                        dt = ImportBase.GetSheetData2007(mPathFile, comboShift.ComboBox.ItemIndex);
                    }
                    if (tblExcelColumn != null)
                    {
                        tblExcelColumn = null;
                    }
                    tblExcelColumn = dt;
                    tblExcelColumn.TableName = dt.TableName;
                }
                // Only a non-null table with at least one row is imported; otherwise flow falls
                // through to the no-data message.
                if (tblExcelColumn != null)
                {
                    if (tblExcelColumn.Rows.Count > 0)
                    {
                        try
                        {
                            // Strips folder and extension for the wait caption. For
                            // C:\data\plan.xlsx, lastIndex is 7 and length is 17, so Substring(8,
                            // 17-5-7-1) gives plan.
                            int lastIndex = mPathFile.LastIndexOf('\\');
                            string _fileName = mPathFile.Substring(lastIndex + 1, mPathFile.Length - fileExtension.Length - lastIndex - 1);
                            importForm.SetCaption(_fileName);
                            try
                            {
                                // Failure comes back as false or as an exception. Both paths close
                                // the wait dialog and show a failure message, and the exception
                                // case also lists the file name and exception text.
                                if (businessObject.Import_Hr_Shift_Plan(tblExcelColumn))
                                {
                                    importForm.Hide();
                                    importForm.Dispose();
                                    this.Cursor = Cursors.Default;
                                }
                                else
                                {
                                    importForm.Hide();
                                    importForm.Dispose();
                                    this.Cursor = Cursors.Default;
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("Import thất bại"));
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                importForm.Hide();
                                importForm.Dispose();
                                this.Cursor = Cursors.Default;
                                GARRERIAMessageBox.ShowInfoMessage(string.Concat(new string[] { GARRERIAMain.MsgManager.Localize("Import thất bại"), ": ", _fileName, "\r\nLỗi: ", ex.ToString() }));
                            }
                            // Reached after success or a caught import exception, so the no-data
                            // message below is skipped.
                            return;
                        }
                        catch (Exception ex)
                        {
                            importForm.Hide();
                            importForm.Dispose();
                            this.Cursor = Cursors.Default;
                            GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                            return;
                        }
                    }
                }
                // Like the method's other exit paths, this hides and disposes the wait dialog so
                // it does not stay on screen.
                importForm.Hide();
                importForm.Dispose();
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Không có dữ liệu để import !"));
            }
            catch (Exception ex)
            {
                importForm.Hide();
                importForm.Dispose();
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        } 
    }
}
