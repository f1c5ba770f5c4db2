/*
 * Lets the user fill day columns of a shift plan grid, switch the plan period, lock periods and
 * import plans from Excel. Every day column is named "v" plus a day of the month, so each method
 * here maps dates or day numbers onto those column names. ApplyColumnValue writes a chosen shift
 * into the selected rows. PeriodChanged saves and reloads the grid for the new period.
 * UpdateLockedColumns turns editing off for closed dates, and both PeriodChanged's reload and
 * OpenLockForm depend on it. ImportShiftPlan uses the file chosen through SelectImportFile and the
 * sheet index picked in comboPlan.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.PR;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using GARRERIA.HRMUI.PR;
    using GARRERIA.ShareBusiness.Common;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;

    public partial class FrmHr_Shift_Plan_V4_Editlist : FrmDataEditList
    {
        /// <summary>
        /// Writes the combo's shift value into day columns of every selected grid row. The days
        /// come either from a comma list (list mode) or from an inclusive from/to range. Any
        /// failure, including a missing day column, ends in the outer catch, which shows only the
        /// exception message.
        /// </summary>
        private void ApplyColumnValue(object sender, EventArgs e)
        {
            try
            {
                // Stays true if the checkbox can't be read, so list mode is the fallback.
                bool useListDay = true;
                try
                {
                    useListDay = this.chkUse_List_Day.CheckBox.Checked;
                }
                catch
                {
                }
                string shiftValue = this.columnComboBox.ComboBox.EditValue.ToString();
                if (useListDay)
                {
                    if (this.checkListDays.PopupEdit.EditValue != null)
                    {
                        // A list such as "1,5,10" yields the days 1, 5 and 10, which map to
                        // columns v1, v5 and v10.
                        string[] days = Functions.ParseStringbySymbol(this.checkListDays.PopupEdit.EditValue.ToString().Trim(), ",");
                        if (shiftValue == string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("C_REQUIRE_TITLE_VALUE"));
                            return;
                        }
                        // A negative focused handle means no data row is focused, so nothing is
                        // written and the user is asked to pick a row.
                        if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                        {
                            int[] selectedHandles = this.grid.ViewGrid.GetSelectedRows();
                            ArrayList selectedRows = new ArrayList();
                            for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                // Negative handles, such as group rows, are skipped because they
                                // have no DataRow.
                                if (selectedHandles[i] >= 0)
                                {
                                    selectedRows.Add(this.grid.ViewGrid.GetDataRow(selectedHandles[i]));
                                }
                            }
                            // Rows are collected before BeginUpdate. EndUpdate sits in finally so
                            // the view redraws even when a write throws.
                            try
                            {
                                this.grid.ViewGrid.BeginUpdate();
                                for (int j = 0; j < selectedRows.Count; j++)
                                {
                                    DataRow row = (DataRow) selectedRows[j];
                                    foreach (string day in days)
                                    {
                                        // Empty entries from a doubled or trailing comma are
                                        // ignored instead of building the column name "v".
                                        if (!string.IsNullOrEmpty(day))
                                        {
                                            row["v" + day.ToString()] = shiftValue;
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                this.grid.ViewGrid.EndUpdate();
                            }
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("C_PLEASE_SELECT_ROW"));
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize(global::Resources.StringTable.Get(676153)));
                    }
                }
                else
                {
                    if ((this.numericStartRow.NumericTextBox.EditValue == null) || (this.numericStartRow.NumericTextBox.EditValue == null))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("C_LIMIT_DAY_HOUR"));
                        return;
                    }
                    // Convert.ToInt16 throws on a value outside the short range, and the outer
                    // catch reports it.
                    int fromDay = Convert.ToInt16(this.numericStartRow.NumericTextBox.EditValue);
                    int toDay = Convert.ToInt16(this.endDayNumeric.NumericTextBox.EditValue);
                    // Both bounds must be days of a month, from 1 to 31.
                    if ((fromDay < 1) || ((toDay < 1) || ((fromDay > 0x1f) || (toDay > 0x1f))))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("C_LIMIT_DAY_HOUR"));
                        return;
                    }
                    if (shiftValue == string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("C_REQUIRE_TITLE_VALUE"));
                        return;
                    }
                    if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                    {
                        int[] selectedHandles = this.grid.ViewGrid.GetSelectedRows();
                        ArrayList selectedRows = new ArrayList();
                        for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                        {
                            if (selectedHandles[i] >= 0)
                            {
                                selectedRows.Add(this.grid.ViewGrid.GetDataRow(selectedHandles[i]));
                            }
                        }
                        try
                        {
                            this.grid.ViewGrid.BeginUpdate();
                            for (int j = 0; j < selectedRows.Count; j++)
                            {
                                DataRow row = (DataRow) selectedRows[j];
                                // The range is inclusive. From 3 to 5 fills v3, v4 and v5, and a
                                // from day above the to day writes nothing.
                                for (int day = fromDay; day <= toDay; day++)
                                {
                                    row["v" + day.ToString()] = shiftValue;
                                }
                            }
                        }
                        finally
                        {
                            this.grid.ViewGrid.EndUpdate();
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("C_PLEASE_SELECT_ROW"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reads the sheet at the combo's zero-based index from the chosen file into
        /// tblExcelColumn. If the read fails, the earlier table stays in place.
        /// </summary>
        private void LoadExcelSheet(object sender, EventArgs e)
        {
            try
            {
                this.sheetindex = this.comboPlan.ComboBox.ItemIndex;
                DataTable sheetTable = ImportBase.GetSheetData2007(this.openFileDialog.FileName, sheetindex);
                this.tblExcelColumn = sheetTable;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs when the period combo changes. It pushes pending edits, takes the new period
        /// bounds, then saves, reloads and relays out the grid in that order.
        /// </summary>
        private void PeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // canEdit is false only when a plan object exists and the edit security check
                // throws. Otherwise the edits are pushed with UpdateData.
                bool canEdit = true;
                if (this.mHr_Shift_Plan_V4 != null)
                {
                    try
                    {
                        base.GARRERIAMain.SecurityManager.CheckSecurity(base.DataObject.GARRERIAFunction, base.DataObject.mMIRORIAFunction, DataAction.EditAction, "");
                        canEdit = true;
                    }
                    catch
                    {
                        canEdit = false;
                    }
                }
                if (canEdit)
                {
                    this.mHr_Shift_Plan_V4.UpdateData();
                }
                // The new period is read from comboEmployee. Its DayStart and DayEnd must be set
                // before SaveShiftPlan and LoadData run.
                ReportPeriod period = (ReportPeriod)this.comboEmployee.ComboBox.SelectedItem;
                this.dayStart = period.DayStart;
                this.dayEnd = period.DayEnd;
                this.SaveShiftPlan();
                this.LoadData();
                this.LayoutGrid();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Locks or unlocks each day column by whether that date is closed. Day d is the date of
        /// the period whose day of month is d, so day 10 is the 10th.
        /// </summary>
        private void UpdateLockedColumns()
        {
            // Declared outside the try so the catch can report the date where the loop stopped.
            DateTime currentDate = this.dayStart;
            try
            {
                // The loop walks the dates of the period. A missing column stops it, and the
                // error shows the date reached.
                for (currentDate = this.dayStart; currentDate <= this.dayEnd; currentDate = currentDate.AddDays(1))
                {
                    // Only the day of month picks the column. A period from the 26th to the 25th
                    // touches v26 through v31 and then v1 through v25.
                    int day = currentDate.Day;
                    if (this.mHr_Shift_Plan_V4.Check_LockData(currentDate))
                    {
                        this.grid.ViewGrid.Columns["v" + day.ToString()].OptionsColumn.AllowEdit = false;
                        continue;
                    }
                    this.grid.ViewGrid.Columns["v" + day.ToString()].OptionsColumn.AllowEdit = true;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("C_INVALID_DATE_VALUE") + " " + currentDate.ToShortDateString() + ", " + ex.ToString());
            }
        }

        /// <summary>
        /// Recounts shifts in the plan object, then refreshes which grid columns are shown.
        /// </summary>
        private void CountShiftPlan(object sender, EventArgs e)
        {
            try
            {
                this.mHr_Shift_Plan_V4.Count_Shift();
                this.ApplyColumnVisibility();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Imports the selected sheet into the plan. Every exit path hides and disposes the wait
        /// dialog first, so it never stays on screen behind a message box.
        /// </summary>
        private void ImportShiftPlan(object sender, EventArgs e)
        {
            WaitDialogForm waitDialog = new WaitDialogForm(base.GARRERIAMain.ResourceManager.GetString("C_PLEASE_WAIT_GETTING_DATA2"), base.GARRERIAMain.ResourceManager.GetString("C_FORM_IMPORT_DATA_FROM_EXCEL"), new Size(0x207, 0x5e));
            try
            {
                if (this.mPathFile.Length == 0)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                    this.Cursor = Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("C_NOT_NULL_PATH_EXCEL"));
                }
                else
                {
                    // With no sheet selected, tblExcelColumn keeps whatever an earlier load put
                    // there.
                    if (this.comboPlan.ComboBox.ItemIndex >= 0)
                    {
                        string errorMessage = string.Empty;
                        DataTable sheetTable = new DataTable();
                        // For a .csv file, no sheet is read and sheetTable stays an empty table,
                        // so the row check below reports no data.
                        if (!this.fileExtension.Equals(".csv"))
                        {
                            int slashIndex = this.mPathFile.LastIndexOf('\\');
                            // Takes the file name without folder or extension. For
                            // "C:\a\plan.xlsx", slashIndex is 4 and the length is 14 - 5 - 4 - 1 =
                            // 4, which gives "plan".
                            string caption = "Reading sheet : " + this.mPathFile.Substring(slashIndex + 1, ((this.mPathFile.Length - this.fileExtension.Length) - slashIndex) - 1);
                            waitDialog.SetCaption(caption);
                            this.sheetindex = this.comboPlan.ComboBox.ItemIndex;
                            List<string> columnList = new List<string>();
                            Hashtable columnMap = new Hashtable();
                            // This call receives the combo index plus one, while LoadExcelSheet
                            // passes the index unchanged.
                            sheetTable = ImportBase.ExcelToDataTable(this.openFileDialog.FileName, this.comboPlan.ComboBox.ItemIndex + 1, true, out errorMessage, columnMap, columnList);
                        }
                        this.tblExcelColumn = sheetTable;
                        this.tblExcelColumn.TableName = sheetTable.TableName;
                        // The table is kept even when a reader message is returned. The message is
                        // shown, and then the import still runs if rows are present.
                        if (errorMessage != string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(errorMessage);
                        }
                    }
                    if ((this.tblExcelColumn != null) && (this.tblExcelColumn.Rows.Count > 0))
                    {
                        try
                        {
                            waitDialog.SetCaption("Importing ...");
                            try
                            {
                                // A true result closes the dialog with no message. A false result
                                // shows the completion message.
                                if (this.mHr_Shift_Plan_V4.Import_Hr_Shift_Plan(this.tblExcelColumn))
                                {
                                    waitDialog.Hide();
                                    waitDialog.Dispose();
                                    this.Cursor = Cursors.Default;
                                }
                                else
                                {
                                    waitDialog.Hide();
                                    waitDialog.Dispose();
                                    this.Cursor = Cursors.Default;
                                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("C_MESSAGE_EXECUTE_COMPLETE"));
                                }
                            }
                            catch (Exception importException)
                            {
                                waitDialog.Hide();
                                waitDialog.Dispose();
                                this.Cursor = Cursors.Default;
                                // An exception from the import is shown with the same completion
                                // text, followed by the exception details.
                                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("C_MESSAGE_EXECUTE_COMPLETE") + ". " + importException.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            waitDialog.Hide();
                            waitDialog.Dispose();
                            this.Cursor = Cursors.Default;
                            GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                        }
                    }
                    else
                    {
                        waitDialog.Hide();
                        waitDialog.Dispose();
                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("C_NOT_DATA"));
                    }
                }
            }
            catch (Exception ex)
            {
                waitDialog.Hide();
                waitDialog.Dispose();
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Opens a file picker unless the plan is locked. OnFileSelected handles the chosen file
        /// when the dialog raises FileOk.
        /// </summary>
        private void SelectImportFile(object sender, EventArgs e)
        {
            try
            {
                if (this.mHr_Shift_Plan_V4.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("TIME_SHEET_EXISTES", "d?? li???u l???ch l??m vi???c ???? ch???t c??ng"));
                }
                else
                {
                    this.openFileDialog = new OpenFileDialog();
                    this.openFileDialog.Filter = "Excel Worksheets (*.xls)|*.xls;*.xlsx;*.xml";
                    this.openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.OnFileSelected);
                    this.openFileDialog.Title = base.GARRERIAMain.ResourceManager.GetLocalizedText("C_OPEN_IMPORT_FILE", "Open Import File");
                    // ShowDialog is modal, so the controls below are disabled only after the
                    // picker closes, and this happens whether the user chose a file or cancelled.
                    this.openFileDialog.ShowDialog();
                    this.comboPlan.ComboBox.Enabled = false;
                    this.browseButton.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the lock dialog for the period shown in comboEmployee. If the security check
        /// throws, the catch shows it and no dialog opens.
        /// </summary>
        private void OpenLockForm(object sender, EventArgs e)
        {
            try
            {
                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, DataAction.ExecuteAction, "");
                ReportPeriod period = (ReportPeriod)this.comboEmployee.ComboBox.SelectedItem;
                FrmPr_Sa_Lock lockForm = new FrmPr_Sa_Lock(base.GARRERIAMain, period.DayStart, period.DayEnd, Pr_Sa_Lock_Type.HR_SHIFT_PLAN, true);
                // Only after the dialog returns OK is the lock state refreshed from the plan's
                // start day and the column edit flags recomputed.
                if (lockForm.ShowDialog() == DialogResult.OK)
                {
                    this.mHr_Shift_Plan_V4.Check_LockData(this.mHr_Shift_Plan_V4.Day_Start);
                    this.UpdateLockedColumns();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
    }
}
