/*
 * Saves, reloads and edits a grid of per-employee step quantities and their cash values, all kept
 * in employeeSalary's DataTable. A change of item, shift or date first saves pending edits (unless
 * Is_lock is set), then copies all three selector values into employeeSalary and calls LoadData
 * and ConfigureColumns. SaveData replaces null cells with "-1", sets Is_Process on every visible
 * grid row and calls UpdateData. The apply-quantity handler splits an entered total evenly over
 * the rows flagged Is_Process and fills a matching cash column. The lock handler opens a lock
 * dialog for Date_Work's month, capped at the server's current date.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.PR;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PR_ITEM;
using DevExpress.XtraReports.UI;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR_ITEM.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_Employee_Salary_Sp : FrmBaseForm
    {
        /// <summary>
        /// Returns true without writing anything when Is_lock is set, so callers cannot tell a
        /// skipped save from a real one. It returns false only when an exception is thrown; the
        /// catch closes the wait dialog on that path too.
        /// </summary>
        private bool SaveData()
        {
            try
            {
                if (!employeeSalary.Is_lock)
                {
                    waitDialog = new WaitDialogForm(GARRERIAResource.WaitSave, base.GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResource.SaveCaption, GARRERIAResource.HrmResourceMngCode), new Size(160, 70));

                    // Both the column filters and the active filter are cleared first because the
                    // loop at 49 walks the view's RowCount, which counts only rows the view shows.
                    // OnApplyQuantityClick leaves an Is_Process filter in place, and without this
                    // step rows hidden by it would not be flagged.
                    grid.ViewAdv.ClearColumnsFilter();
                    grid.ViewAdv.ActiveFilter.Clear();
                    // Deleted rows are skipped because reading a deleted DataRow's current values
                    // throws DeletedRowInaccessibleException. Every other null or DBNull cell gets
                    // the string "-1" before UpdateData runs.
                    foreach (System.Data.DataRow dataRow in employeeSalary.DataTable.Rows)
                    {
                        if (dataRow.RowState != DataRowState.Deleted)
                        {
                            foreach (System.Data.DataColumn dataColumn in employeeSalary.DataTable.Columns)
                            {
                                if (dataRow[dataColumn.ColumnName] == null || dataRow[dataColumn.ColumnName] == DBNull.Value)
                                    dataRow[dataColumn.ColumnName] = "-1";
                            }
                        }
                    }
                    // Every row the view shows gets Is_Process set to true. OnApplyQuantityClick
                    // later counts exactly these flagged rows to split its total.
                    for (int index = 0; index < grid.ViewAdv.RowCount; ++index)
                    {
                        grid.ViewAdv.SetRowCellValue(index, "Is_Process", true);
                    }
                    // If UpdateData throws, control goes to the catch, which hides and disposes
                    // the wait dialog and returns false.
                    employeeSalary.UpdateData();
                    waitDialog.Hide();
                    waitDialog.Dispose();
                    return true;
                }
                else
                    return true;
            }
            catch (System.Exception)
            {
                waitDialog.Hide();
                waitDialog.Dispose();
                return false;
            }
        }

        private void ResetState()
        {
        }
        
        #region Event Handler
        /// <summary>
        /// Picks the action by comparing the sender control's Name with each button's Name. btnSave
        /// does nothing. The primary save shows the lock message when Is_lock is set; otherwise it
        /// reports the outcome of SaveData. The primary time-sheet button calls ResetState, whose
        /// body is empty.
        /// </summary>
        private void OnActionButtonClick(object sender, EventArgs e)
        {
            string name = ((Control)sender).Name;
            if (Functions.Equal(name, btnSave.Name))
                return;
            if (Functions.Equal(name, btnExportExcel.Name))
            {
                ExportData();
                return;
            }
            if (Functions.Equal(name, btnSave_primary.Name))
            {
                if (employeeSalary.Is_lock)
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResource.LockDataCaption, GARRERIAResource.LockDataMessage));
                else
                {
                    if (SaveData())
                        GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.SAVE_COMPLETE));
                    else
                        GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.ERROR));
                }
                return;
            }
            if (Functions.Equal(name, btnCreate_TimeSheet_primary.Name))
            {
                if (employeeSalary.Is_lock)
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResource.LockDataCaption, GARRERIAResource.LockDataMessage));
                else
                    ResetState();
            }
        }
        private void OnExportClick(object sender, EventArgs e)
        {
            grid.ExportToXLS();
        }
        /// <summary>
        /// The block under the length check is empty, so this handler changes no state. Only a
        /// GARRERIAException is passed to the exception manager.
        /// </summary>
        private void OnItemIdChanged(object sender, EventArgs e)
        {
            try
            {
                if (itemId.Length > 0 && shiftId.Length > 0)
                {
                }
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Checks Is_lock before any dialog is created, so a locked period shows only the lock
        /// message. Every later path hides and disposes the wait dialog before showing its message.
        /// Any exception from Creat_TimeSheet is reported as MISSING_INFORMATION.
        /// </summary>
        private void OnCreateTimeSheetClick(object sender, EventArgs e)
        {
            if (employeeSalary.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAResource.LockDataCaption, GARRERIAResource.LockDataMessage));
                return;
            }
            WaitDialogForm waitForm = new WaitDialogForm(GARRERIAResource.WaitSave, base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.Generating_time_sheet), new Size(180, 70));
            try
            {
                if (employeeSalary != null)
                {
                    employeeSalary.Creat_TimeSheet();
                    waitForm.Hide();
                    waitForm.Dispose();
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.FINISH_GENERATING));
                }
                else
                {
                    waitForm.Hide();
                    waitForm.Dispose();
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.MISSING_INFORMATION));
                }
            }
            catch
            {
                waitForm.Hide();
                waitForm.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.MISSING_INFORMATION));
            }
        }
        /// <summary>
        /// Shift and date changes follow the same sequence. Pending edits are saved while the
        /// earlier selection is still loaded, and only then are the new values copied in. If the
        /// save fails, the handler returns before LoadData, so the edits stay in the grid.
        /// </summary>
        private void OnItemComboChanged(object sender, EventArgs e)
        {
            try
            {
                if (employeeSalary != null)
                {
                    if (!employeeSalary.Is_lock)
                    {
                        if (employeeSalary.DataSet.HasChanges())
                        {
                            if (!SaveData())
                            {
                                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.ERROR));
                                return;
                            }
                        }
                    }

                    // All three selectors are read on each change, so the reload always uses the
                    // current item, shift and date together. A null EditValue makes ToString
                    // throw, and the catch reports it as MISSING_INFORMATION.
                    employeeSalary.Item_ID = itemCombo.ComboBox.EditValue.ToString();
                    employeeSalary.Shift_ID = shiftCombo.ComboBox.EditValue.ToString();
                    employeeSalary.Date_Work = dateWork.DateTime.DateTime;
                    employeeSalary.LoadData();
                    // Runs after LoadData so the column setup applies to the table just reloaded.
                    ConfigureColumns();
                }
                else
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.MISSING_INFORMATION));
            }
            catch
            {
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.MISSING_INFORMATION));
            }

        }
        /// <summary>
        /// Has the same body as OnItemComboChanged. Editing one copy without the other and
        /// OnDateWorkChanged makes the three selectors reload differently.
        /// </summary>
        private void OnShiftComboChanged(object sender, EventArgs e)
        {
            try
            {
                if (employeeSalary != null)
                {
                    if (!employeeSalary.Is_lock)
                    {
                        if (employeeSalary.DataSet.HasChanges())
                        {
                            if (!SaveData())
                            {
                                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.ERROR));
                                return;
                            }
                        }
                    }

                    employeeSalary.Item_ID = itemCombo.ComboBox.EditValue.ToString();
                    employeeSalary.Shift_ID = shiftCombo.ComboBox.EditValue.ToString();
                    employeeSalary.Date_Work = dateWork.DateTime.DateTime;
                    employeeSalary.LoadData();
                    ConfigureColumns();
                }
                else
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.MISSING_INFORMATION));
            }
            catch
            {
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.MISSING_INFORMATION));
            }


        }
        private void OnDateWorkChanged(object sender, EventArgs e)
        {
            try
            {
                // The date change reloads only when both item and shift are chosen. The item and
                // shift handlers also copy the date into employeeSalary before reloading.
                if(itemCombo.ComboBox.EditValue.ToString().Length > 0 && shiftCombo.ComboBox.EditValue.ToString().Length > 0)
                { 
                // The null check on employeeSalary runs only after both selectors have passed the
                // length test above.
                if (employeeSalary != null)
                {
                    if (!employeeSalary.Is_lock)
                    {
                        if (employeeSalary.DataSet.HasChanges())
                        {
                            if (!SaveData())
                            {
                                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.ERROR));
                                return;
                            }
                        }
                            
                    }
                    employeeSalary.Item_ID = itemCombo.ComboBox.EditValue.ToString();
                    employeeSalary.Shift_ID = shiftCombo.ComboBox.EditValue.ToString();
                    employeeSalary.Date_Work = dateWork.DateTime.DateTime;
                    employeeSalary.LoadData();
                    ConfigureColumns();
                }
                else
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.MISSING_INFORMATION));
                }
                
            }
            catch
            {
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.MISSING_INFORMATION));
            }

        }
        /// <summary>
        /// Maps the focused column's field name to a production step name. An empty name means the
        /// column is not a step column, and the handler shows NOTEXIST_FIELD instead of opening the
        /// quantity dialog.
        /// </summary>
        private void OnApplyQuantityClick(object sender, EventArgs e)
        {
            string col_Name = grid.ViewAdv.FocusedColumn.FieldName;
            string step_Name = string.Empty;
            step_Name = employeeSalary.GetProduction_Step_NamebyField(col_Name);
            if (step_Name.Length > 0)
            {
                FrmInputItemQty frm = new FrmInputItemQty(GARRERIAMain, step_Name, decimalPlaces2);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // A positive quantity is treated as a total to split. Zero or less falls
                    // through to the path at 305.
                    if (frm.ITEM_QTY > decimal.Zero)
                    {
                        int number_Row = 0;
                        // Counts the rows whose Is_Process cell converts to true. Only these rows
                        // share the total.
                        for (int i = 0; i < grid.ViewAdv.RowCount; i++)
                        {
                            if (Convert.ToBoolean(grid.ViewAdv.GetRowCellValue(i, "Is_Process")))
                            {
                                number_Row++;
                            }
                        }
                        decimal sum_item = 0;
                        Functions.SetValueDecimal(ref sum_item);
                        // Skips the division when no row is flagged, which avoids dividing by
                        // zero. sum_item then keeps its earlier value, and rows are written only
                        // if that value is positive.
                        if (number_Row > 0)
                        {
                            // Divides the total evenly and rounds it to decimalPlaces2 digits. For
                            // example, 10 over 3 flagged rows gives 3.333…, which rounds to 3.33
                            // with two places, so the rows add up to 9.99 rather than 10.
                            sum_item = Functions.Round(Convert.ToDecimal(frm.ITEM_QTY / number_Row), (int)decimalPlaces2);
                        }
                        if (sum_item > decimal.Zero)
                        {
                            for (int i = 0; i < grid.ViewAdv.RowCount; i++)
                            {
                                if (Convert.ToBoolean(grid.ViewAdv.GetRowCellValue(i, "Is_Process")))
                                {
                                    // Each flagged row gets the share, and its field plus "_Cash"
                                    // gets share times the employee's price for that step. For
                                    // example, 3.33 × 5 = 16.65. ColumnValueChange then receives
                                    // the updated DataRow.
                                    grid.ViewAdv.SetRowCellValue(i, col_Name, sum_item);
                                    string code = grid.ViewAdv.GetRowCellValue(i, "Employee_Code").ToString();
                                    decimal cost = employeeSalary.GetPriceStepItem(col_Name, code);
                                    grid.ViewAdv.SetRowCellValue(i, col_Name + "_Cash", sum_item * cost);
                                    employeeSalary.ColumnValueChange(grid.ViewAdv.GetDataRow(i));
                                }
                            }
                        }

                        // Afterwards the view shows only Is_Process rows, even when nothing was
                        // written. SaveData clears this filter before saving.
                        grid.ViewAdv.ActiveFilterString = "Is_Process = 'True' ";
                        return;
                    }


                    // For a quantity of zero or less, every flagged row gets decimal_item and its
                    // matching cash value. No filter is set on this path.
                    decimal decimal_item = 0;
                    Functions.SetValueDecimal(ref decimal_item);
                    for (int i = 0; i < grid.ViewAdv.RowCount; i++)
                    {
                        if (Convert.ToBoolean(grid.ViewAdv.GetRowCellValue(i, "Is_Process")))
                        {
                            grid.ViewAdv.SetRowCellValue(i, col_Name, decimal_item);
                            string code = grid.ViewAdv.GetRowCellValue(i, "Employee_Code").ToString();
                            decimal cost = employeeSalary.GetPriceStepItem(col_Name, code);
                            grid.ViewAdv.SetRowCellValue(i, col_Name + "_Cash", decimal_item * cost);
                            employeeSalary.ColumnValueChange(grid.ViewAdv.GetDataRow(i));
                        }
                    }
                }

            }
            else
                GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize(GARRERIAMessage.NOTEXIST_FIELD));
        }


        private void OnFormShown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The security check runs first. Any exception it throws, or any later one, is passed to
        /// BackgroundProcessException rather than shown directly.
        /// </summary>
        private void OnLockClick(object sender, EventArgs e)
        {
            try
            {
                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_LOCK, MIRORIAFunctionCollection.CRUD_PR_SA_LOCK, DataAction.ExecuteAction, DataAction.ViewAction);

                DateTime fromDate;
                DateTime toDate;

                DateTime currenDate;
                // The range covers the whole month of Date_Work, from its first to its last day.
                // In a 30-day month, for example, that is day 1 to day 30. If the server date
                // falls inside that month, say on day 12, toDate becomes day 12.
                fromDate = new DateTime(employeeSalary.Date_Work.Year, employeeSalary.Date_Work.Month, 1);
                toDate = fromDate.AddMonths(1).AddDays(-1);
                // Today's date comes from the server rather than the local clock, so the cap does
                // not depend on the workstation's date setting.
                currenDate = Functions.GetShortDateTimeServer(base.GARRERIAMain);
                if (currenDate.CompareTo(fromDate) >= 0 && currenDate.CompareTo(toDate) <= 0)
                {
                    toDate = currenDate;
                }

                FrmPr_Sa_Lock frmDel = new FrmPr_Sa_Lock(base.GARRERIAMain, fromDate, toDate, Pr_Sa_Lock_Type.PR_SA_ITEM, true);
                if (frmDel.ShowDialog() == DialogResult.OK)
                {
                  bool result = employeeSalary.Check_LockData(employeeSalary.Date_Work);
                }
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

        }
        #endregion
    }
}
