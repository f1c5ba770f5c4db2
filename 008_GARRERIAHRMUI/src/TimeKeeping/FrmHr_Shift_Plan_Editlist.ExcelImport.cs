/*
 * Imports a shift plan from a spreadsheet into the shift-plan edit list form. When a chosen file
 * is validated, ValidateSelectedFile stores its path and extension in form fields and fills the
 * sheet combo with the workbook's sheets. ImportExcelData then reads the selected sheet into a
 * DataTable and passes it to mHr_Shift_Plan_V2.Import_Hr_Shift_Plan, so a file must be validated
 * before import runs. The form can also open the shift configuration listing as a modal dialog.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMReport;
using GARRERIA.ShareBusiness.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static GARRERIA.Base.Utilities.GARRERIAConstant;
using static GARRERIA.HRMBusiness.TimeKeeping.Dm_Shift_Config_Manager;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_Editlist : FrmDataEditList
    {
        /// <summary>
        /// Creates the wait dialog first. There is no finally block, so every exit path hides and
        /// disposes the dialog itself before showing a message.
        /// </summary>
        private void ImportExcelData(object sender, EventArgs e)
        {
            WaitDialogForm _fWaitDialog = new WaitDialogForm(GARRERIALabel.LoadingData, GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.GARRERIAPleaseWaitLabel, GARRERIALabel.PleaseWait), new System.Drawing.Size(300, 60));
            try
            {
                // mPathFile stays empty until ValidateSelectedFile accepts a file, so this stops
                // an import attempted before any file was chosen.
                if (mPathFile.Length == 0)
                {
                    _fWaitDialog.Hide();
                    _fWaitDialog.Dispose();
                    this.Cursor = Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("NO_DATA_IMPORT"));
                    return;
                }

                // With no sheet selected, this block is skipped and tblExcelColumn keeps whatever
                // table an earlier import left in it.
                if (employeeCombo.ComboBox.ItemIndex >= 0)
                {
                    var exception = string.Empty;
                    DataTable tblExcel = new DataTable();
                    // For a .csv file, nothing fills tblExcel. The empty table has zero rows, so
                    // the code falls through to the cannot-convert message.
                    if (System.IO.Path.GetExtension(fileExtension) != ".csv")
                    {
                        sheetindex = employeeCombo.ComboBox.ItemIndex;
                        List<string> sheetName = new List<string>();
                        Hashtable htbColumn = new Hashtable();
                        // The combo index is zero-based, but the sheet number passed is one-based:
                        // selecting the third sheet (index 2) reads sheet 3. The flag argument is
                        // true only when the first sheet is selected.
                        tblExcel = GARRERIA.ShareBusiness.Common.ImportBase.ExcelToDataTable(openFileDialog.FileName, employeeCombo.ComboBox.ItemIndex + 1, employeeCombo.ComboBox.ItemIndex <= 0, out exception, htbColumn, sheetName);
                    }
                    if (tblExcelColumn != null) tblExcelColumn = null;
                    tblExcelColumn = tblExcel;
                    tblExcelColumn.TableName = tblExcel.TableName;
                    // A read error is shown, but execution goes on with whatever table was
                    // returned. That table is imported only if it has rows.
                    if (!SystemsUtilities.Equals(exception, string.Empty))
                        GARRERIAMessageBox.ShowErrorMessage(exception);

                }
                if (tblExcelColumn != null && tblExcelColumn.Rows.Count > 0)
                {
                    try
                    {
                        var lasPos = mPathFile.LastIndexOf('\\');
                        // Takes the file name without folder or extension for the dialog caption.
                        // For "C:\d\plan.xlsx", lasPos is 4 and fileExtension is ".xlsx", so
                        // Substring(5, 14-5-4-1) gives "plan".
                        var pathMember = mPathFile.Substring(lasPos + 1, mPathFile.Length - fileExtension.Length - lasPos - 1);
                        _fWaitDialog.SetCaption(pathMember);
                        try
                        {
                            // A true result closes the dialog silently with no success message. A
                            // false result reports an upload error.
                            if (mHr_Shift_Plan_V2.Import_Hr_Shift_Plan(tblExcelColumn) == true)
                            {
                                _fWaitDialog.Hide();
                                _fWaitDialog.Dispose();
                                this.Cursor = Cursors.Default;
                            }
                            else
                            {
                                _fWaitDialog.Hide();
                                _fWaitDialog.Dispose();
                                this.Cursor = Cursors.Default;
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("UPLOAD_DATA_ERROR"));
                            }
                        }
                        catch (Exception exs)
                        {
                            _fWaitDialog.Hide();
                            _fWaitDialog.Dispose();
                            this.Cursor = Cursors.Default;
                            // The message joins the localized error text, the file name and the
                            // full exception text, each on its own line.
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(new string[]
                            {
                            GARRERIAMain.MsgManager.Localize("UPLOAD_DATA_ERROR"),
                            " ",
                            Environment.NewLine,
                            pathMember,
                            " ",
                            Environment.NewLine,
                            exs.ToString()
                            }));
                        }
                        // Import was attempted, whatever the outcome, so the cannot-convert
                        // message below is skipped.
                        return;
                    }
                    catch (Exception ex)
                    {
                        _fWaitDialog.Hide();
                        _fWaitDialog.Dispose();
                        this.Cursor = Cursors.Default;
                        GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                        return;
                    }
                }

                // Reached when no table rows are available, for example for a CSV file, an empty
                // sheet or no selected sheet with no earlier table.
                _fWaitDialog.Hide();
                _fWaitDialog.Dispose();
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("CAN_NOT_CONVERT_TO_DATATABLE_IMPORT"));

            }
            catch (Exception ex)
            {
                _fWaitDialog.Hide();
                _fWaitDialog.Dispose();
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Runs as the file dialog's validation handler. A missing file only produces a message,
        /// and mPathFile is left unchanged.
        /// </summary>
        private void ValidateSelectedFile(object sender, CancelEventArgs e)
        {
            try
            {
                if (!System.IO.File.Exists(openFileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("FILE_NONE"));
                }
                else
                {
                    mPathFile = openFileDialog.FileName;
                    var lasPos = openFileDialog.FileName.LastIndexOf('.');
                    // Keeps the extension with its leading dot, e.g. ".xlsx". A name with no dot
                    // makes LastIndexOf return -1, so Substring throws and the catch below handles
                    // it.
                    fileExtension = openFileDialog.FileName.Substring(lasPos, openFileDialog.FileName.Length - lasPos);
                    // Refills the sheet combo from the new workbook and selects its first sheet.
                    // The stored sheetindex is reset to match.
                    employeeCombo.Set(ImportBase.GetNewSheetExcel(mPathFile));
                    employeeCombo.ComboBox.ItemIndex = 0;
                    sheetindex = 0;
                }
            }
            catch (Exception myException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(myException);
            }
        }

        public override void PrintRecord()
        {
            bool b = ToolBar.PrintEnable;
        }

        private void HandleNoOpEvent(object sender, System.EventArgs e)
        {

        }

        private void ShowShiftConfigList(object sender, System.EventArgs e)
        {
            try
            {
                // The manager is built for the DM_SHIFT_CONFIG_NEW entity, while the listing form
                // is given DM_SHIFT_CONFIG. The listing is shown modally and its result is not
                // used.
                Dm_Shift_Config_Manager dmShift = new Dm_Shift_Config_Manager(this.GARRERIAMain, GARRERIAEntity.DM_SHIFT_CONFIG_NEW);
                FrmDm_Shift_Config_Listing frm = new FrmDm_Shift_Config_Listing(this.GARRERIAMain, dmShift, GARRERIAEntity.DM_SHIFT_CONFIG, GARRERIAEntity.DM_SHIFT_CONFIG, true);
                var result = frm.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer component container only when called with disposing true, then
        /// lets the base form release its own resources.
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

        #endregion
    }
}
