/*
 * Event handlers for a contract list form. The search handler reads a date range and a start-date
 * flag from the editors, sets them on contractExpView, calls LoadData, then shows the grid's row
 * count and resets pendingRowIndex. The select-all handler relabels its check box and writes a
 * value into the Is_Find_StartDate cell of every grid row, moving pendingRowIndex once per row.
 * The start-date handler swaps the refresh button's tooltip. The handlers share the fields
 * waitDialog, startDate, endDate and pendingRowIndex.
 */
#region using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using DevExpress.Utils;
using System.Data;
#endregion

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Implementation of FrmHr_Employee_Contract_Exp_View_EditList.
    /// </summary>
    public partial class FrmHr_Employee_Contract_Exp_View_EditList : FrmDataEditList
    {
        #region Non-Public Members

        #region Event Handlers
        private void ExecuteSearch(object _sender, EventArgs _e)
        {
            try
            {
                // The dialog is created before any other step so that the catch block can hide it
                // if a later step throws.
                waitDialog = new WaitDialogForm("Waiting for loading data from server.", this.GARRERIAMain.ResourceManager.GetLocalizedText("LOADING_DATA", Resources.StringTable.Get(197202)), new Size(Resources.IntConstants.Get(544940), Resources.IntConstants.Get(544944)));
                // Both dates are parsed with the application's culture format; a value that cannot
                // be converted throws and goes to the catch block.
                startDate = Convert.ToDateTime(startDateEdit.DateTime.EditValue, GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                endDate = Convert.ToDateTime(endDateEdit.DateTime.EditValue, GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                // All three filter values are set before LoadData is called.
                contractExpView.Start_Date = startDate;
                contractExpView.End_Date = endDate;
                contractExpView.Is_Find_StartDate = findStartDateCheck.CheckBox.Checked;
                contractExpView.LoadData();
                // The count is read after the load, so it shows the rows now in the grid view.
                this.rowCountText.Textbox.EditValue = grid.ViewGrid.RowCount.ToString();
                pendingRowIndex = Resources.IntConstants.Get(544948);
                waitDialog.Hide();
            }
            catch (Exception ex)
            {
                // waitDialog can be null here if no dialog was ever created, for example when the
                // first search fails in the WaitDialogForm constructor.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                }
                // The handler passes the exception to the application's exception manager, so it
                // does not propagate out of the handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void OnSelectAllCheckChanged(object _sender, EventArgs _e)
        {
            if (includeExpiredCheck.CheckBox.Checked)
            {
                includeExpiredCheck.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(includeExpiredCheck.Name + ".chbFind.LabelText.True", Resources.StringTable.Get(198488));
                // rowCount is read once, before the loop starts.
                for (int i = Resources.IntConstants.Get(544952), rowCount = grid.ViewGrid.RowCount; i < rowCount; i += Resources.IntConstants.Get(544964))
                {
                    grid.ViewGrid.SetRowCellValue(i, "Is_Find_StartDate", Resources.IntConstants.Get(544956));
                    // pendingRowIndex moves by the same constant for each row, so the total change
                    // is the row count times that constant.
                    pendingRowIndex = pendingRowIndex + Resources.IntConstants.Get(544960);
                }
            }
            else
            {
                includeExpiredCheck.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(includeExpiredCheck.Name + ".chbFind.LabelText.False", Resources.StringTable.Get(198553));
                for (int i = Resources.IntConstants.Get(544968), rowCount = grid.ViewGrid.RowCount; i < rowCount; i += Resources.IntConstants.Get(544980))
                {
                    grid.ViewGrid.SetRowCellValue(i, "Is_Find_StartDate", Resources.IntConstants.Get(544972));
                    pendingRowIndex = pendingRowIndex - Resources.IntConstants.Get(544976);
                }
            }
        }

        private void OnFindStartDateCheckChanged(object _sender, EventArgs _e)
        {
            if (findStartDateCheck.CheckBox.Checked)
            {
                // The lookup key is built from the current tooltip text plus a suffix, so the key
                // depends on the tooltip that was set before this call.
                refreshButton.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(refreshButton.ToolTip + ".True", Resources.StringTable.Get(1619913));
            }
            else
            {
                refreshButton.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(refreshButton.ToolTip + ".False", Resources.StringTable.Get(995826));
            }
        }
        #endregion
        #endregion
    }
}
