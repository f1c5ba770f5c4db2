/*
 * Handles the context-menu commands on this form's grid, plus two form events. HandleGridEdit
 * reads the employee ID, code and date range from the focused row, then branches on the clicked
 * menu item's Name. The branches either bulk-set a column on the selected rows, edit the column's
 * form config, recalculate for one employee, or open related employee forms modally. Several of
 * these branches then put focus back on the original row. FocusedNodeChanged stores two key values
 * from the selected tree node, and LayoutGrid adjusts the grid display after the base layout.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Forms;

using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMUI.TimeKeeping;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmDm_Timesheet_Year_Sabbatical_New : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region - Grid Events -
        /// <summary>
        /// Shared by several menu items, so sender must be a ToolStripMenuItem whose Name picks the
        /// branch. Exceptions from any branch are caught below and shown as a message.
        /// </summary>
        private void HandleGridEdit(object sender, EventArgs e)
        {
            try
            {
                string Item_ID = string.Empty;
                string Employee_Code = string.Empty;
                DateTime procFromDate = DateTime.Today, procToDate = DateTime.Today;
                // Captured before any dialog opens, so branches can restore focus to this row
                // after a modal form returns.
                int focusRow = grid.ViewGrid.FocusedRowHandle;
                string columnName = grid.CurrentColumnName;
                bool allowEdit = grid.ViewGrid.Columns[columnName].OptionsColumn.AllowEdit;
                // Snapshot of the selected row handles, used only by the bulk-edit branch.
                int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // Employee_ID becomes Item_ID, the key passed to every command below.
                    Item_ID = grid.ViewGrid.GetFocusedRowCellValue("Employee_ID").ToString();
                    Employee_Code = grid.ViewGrid.GetFocusedRowCellValue("Employee_Code").ToString();
                    procFromDate = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("FromDate"));
                    DateTime procToDateNoTime;
                    procToDateNoTime = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("ToDate"));
                    // A ToDate at midnight of day D is moved to the next midnight and then back
                    // one minute, so procToDate ends at 23:59 of D and covers that whole day.
                    procToDateNoTime = procToDateNoTime.AddDays(1);
                    procToDate = procToDateNoTime.AddMinutes(-1);
                }
                // With no focused data row (a negative handle) Item_ID stays empty, so every
                // command, including the bulk edit, is skipped silently.
                if (General.IsEquals(Item_ID, string.Empty))
                {
                    return;
                }
                switch (((ToolStripMenuItem)sender).Name)
                {

                    // Bulk edit: one value entered in a dialog is written into the current column
                    // of every selected data row. This only happens if the column allows editing;
                    // otherwise a localized error is shown.
                    case "gv_HR_Timesheet_Year_Sabbatical_New_Selected":
                        if (allowEdit)
                        {
                            if (selectedRows.Length == 0)
                                return;
                            // The DataRows are collected before the dialog opens, so the set being
                            // changed is fixed at that point.
                            ArrayList DataRowSelected = new ArrayList();
                            // Negative handles, such as group rows, have no DataRow and are
                            // skipped.
                            for (int i = 0; i < ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).SelectedRowsCount; i++)
                            {
                                if (selectedRows[i] >= 0)
                                {
                                    DataRowSelected.Add(((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetDataRow(selectedRows[i]));
                                }
                            }
                            DevExpress.XtraGrid.Columns.GridColumn gColumn = grid.ViewGrid.Columns[columnName];
                            GARRERIA.ShareUI.HRM.FrmAdd_Value_Column frmAddValueColumn = new ShareUI.HRM.FrmAdd_Value_Column(this.GARRERIAMain, gColumn);
                            frmAddValueColumn.ShowDialog();
                            if (frmAddValueColumn.DialogResult == DialogResult.OK)
                            {
                                try
                                {
                                    // BeginUpdate batches the repaint for all rows. The finally
                                    // block unlocks the view even if an assignment throws, for
                                    // example on a value of the wrong type.
                                    grid.ViewGrid.BeginUpdate();
                                    for (int j = 0; j < DataRowSelected.Count; j++)
                                    {
                                        DataRow selectedRow = ((DataRow)DataRowSelected[j]);
                                        selectedRow[columnName] = frmAddValueColumn.value;
                                        // EndEdit commits each row's change one row at a time.
                                        selectedRow.EndEdit();
                                    }
                                }
                                finally
                                {
                                    grid.ViewGrid.EndUpdate();
                                }

                            }
                        }
                        else
                            GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("ERR_COL_NO_EDIT_PERMISION", "Bạn không có quyền sửa cột này !! "));
                        break;
                    case "gridView3":
                        // Opens the config editor for the current column; nothing happens when no
                        // column is current.
                        if (columnName != null && !General.IsEquals(columnName, string.Empty))
                        {
                            DataRowCollection Rows = businessObject.mForm_Config.DataTable.Rows;
                            // Find uses the config table's primary key, here this form's Name plus
                            // the column name. If no row matches, no editor opens.
                            DataRow drReport = Rows.Find(new object[] { base.Name, columnName });
                            if (drReport != null)
                            {
                                // Pending config changes are saved before the detail editor opens
                                // on the row's Key_Get guid.
                                businessObject.mForm_Config.UpdateData();
                                Guid keyGet = new Guid(drReport["Key_Get"].ToString());
                                FrmDm_Timesheet_Year_Sabbatical_Config_EditDetail newFrm = new FrmDm_Timesheet_Year_Sabbatical_Config_EditDetail(GARRERIAMain, true, false, keyGet, "", columnName) { MdiParent = this.MdiParent };

                                newFrm.ShowDialog(this);
                                grid.ViewGrid.FocusedRowHandle = focusRow;
                                // Reloading the config and reformatting the columns makes edits
                                // from the editor show in the grid.
                                businessObject.mForm_Config.LoadData();
                                FormatGridColumns();
                            }
                        }
                        break;
                    case "CalcSelectedEmployee":// Chon nhan vien dong thoi tinh phep nam.
                        // The permission check comes before the wait dialog. If it throws, the
                        // catch blocks report it.
                        base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_TIMESHEET_YEAR_SABBATICAL_CONFIG, GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_TIMESHEET_YEAR_SABBATICAL_CONFIG, DataAction.EditAction, "");
                        base.GARRERIAMain.WaitDialogShow("", "", "3", "");
                        bool result;
                        string ErrorMessage = string.Empty;
                        // The calculation date is the server's date, unless the form's endDate is
                        // in an earlier year. For example, with endDate in year Y-1 and the server
                        // in year Y, endDate is used, so a past year is calculated as of its own
                        // end.
                        DateTime calDateTimeServer = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(base.GARRERIAMain);
                        if (endDate.Year < calDateTimeServer.Year)
                        {
                            calDateTimeServer = endDate;
                        }
                        // Calculates only for the focused employee, Item_ID, against this form's
                        // dataset and SQL parameters.
                        result = Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService(GARRERIAMain, calDateTimeServer, businessObject.ParaSQL, businessObject.DataSet, ref ErrorMessage, Item_ID, 1, true, WorkTypeId);
                        // The wait dialog is hidden before any message. An exception from the
                        // calculation skips this line, which is why both catch blocks also hide
                        // it.
                        base.GARRERIAMain.WaitDialogHide();
                        // A false result with an empty ErrorMessage falls through to the reload
                        // and the success message.
                        if (result == false)
                        {
                            if (!General.IsEquals(ErrorMessage, string.Empty))
                            {
                                GARRERIAMessageBox.ShowErrorMessage(ErrorMessage);
                                return;
                            }

                        }
                        this.LoadData();
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_COMPUTE_DONE", "TÍNH TOÁN !!!  THÀNH CÔNG RỒI ĐẤY."));
                        break;
                    case "New_Leave_For_Employee_Range":
                        if (!General.IsEquals(Item_ID, string.Empty))
                        {
                            // Opens leave entry prefilled with the row's FromDate and the
                            // end-of-day procToDate computed above.
                            DialogResult leaveResult = (new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, procFromDate, procToDate, Item_ID, Employee_Code, false) { MdiParent = this.MdiParent }).ShowDialog();
                            if (leaveResult == DialogResult.OK)
                            {
                                grid.ViewGrid.FocusedRowHandle = focusRow;
                            }
                        }
                        break;
                    case "Edit_Time_Work":
                        // Uses the form-level DayStart and endDate range, not the focused row's
                        // dates.
                        DialogResult timeWorkResult = (new FrmHr_Time_Work_V3_Month_EditList(GARRERIAMain, Item_ID, DayStart, endDate, string.Empty) { MdiParent = this.MdiParent }).ShowDialog();
                        if (timeWorkResult == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = focusRow;
                        }
                        break;
                    case "Edit_Contract":
                        // The dialog title gets the ID and code appended while open, and the
                        // original title is put back afterward.
                        FrmHr_Employee_Position_EditList frmPosition = new FrmHr_Employee_Position_EditList(GARRERIAMain, Item_ID, true, true, string.Empty, global::Lookups.UserPermissionHolder.UserPermissionList);
                        string nameFormPro = frmPosition.Text;
                        frmPosition.Text = string.Concat(new string[] { nameFormPro, "-", Item_ID, "-", Employee_Code });
                        if (frmPosition.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = focusRow;
                        }
                        frmPosition.Text = nameFormPro;
                        break;
                    case "Edit_Position":
                        FrmHr_Employee_Contract_EditList frmContract = new FrmHr_Employee_Contract_EditList(GARRERIAMain, Item_ID, true, true, global::Lookups.UserPermissionHolder.UserPermissionList);
                        var nameFormCon = frmContract.Text;
                        frmContract.Text = string.Concat(new string[] { nameFormCon, "-", Item_ID, "-", Employee_Code });
                        if (frmContract.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = focusRow;
                        }
                        frmContract.Text = nameFormCon;
                        break;
                    case "Edit_Status":
                        FrmHr_Employee_Status_EditList frmStatus = new FrmHr_Employee_Status_EditList(GARRERIAMain, Item_ID, true, true, global::Lookups.UserPermissionHolder.UserPermissionList);
                        var nameFormSta = frmStatus.Text;
                        frmStatus.Text = string.Concat(new string[] { nameFormSta, "-", Item_ID, "-", Employee_Code });
                        if (frmStatus.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = focusRow;
                        }
                        frmStatus.Text = nameFormSta;
                        break;
                    case "MainBoard":
                        base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_MAINBOARD_VIEW_EMPLOYEE, GARRERIA.Base.Security.MIRORIAFunctionCollection.EXECU_MAINBOARD_EDIT, DataAction.EditAction, DataAction.ExecuteAction);
                        // The detail form works on a copy of the dataset, so its edits do not
                        // reach this form's DataSet.
                        DataSet copySet = businessObject.DataSet.Copy();

                        FrmHrMain_EditDetail frmHrMain2 = new FrmHrMain_EditDetail(base.GARRERIAMain, (FrmDataList)null, copySet, Item_ID, true, true, "", "", false, "", (List<UserPermission>)null, 0);
                        var nameForm = frmHrMain2.Text;
                        frmHrMain2.Text = string.Concat(new string[] { nameForm, "-", Item_ID, "-", Employee_Code });

                        // No reload or refocus follows this dialog, unlike the other edit
                        // branches.
                        DialogResult dialogResult = frmHrMain2.ShowDialog();
                        frmHrMain2.Text = nameForm;
                        break;
                }
            }
            catch (GARRERIAException ex)
            {
                // Failures can happen while the wait dialog is showing in the calculation branch,
                // so it is hidden before the error is displayed.
                base.GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            catch (Exception ex_1)
            {
                base.GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex_1.Message);
            }
        }
        #endregion

        #region - Form Events –
        /// <summary>
        /// Records the selected tree node's key values for later use by this form.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                // Both values are cleared first, so a failure in the base call or lookups leaves
                // them empty rather than holding the previous node's values.
                DefaultTextOne = string.Empty;
                DefaultTextTwo = string.Empty;
                base.FocusedNodeChanged(node);
                // The fields read are named by RelTreeListIdField and ParentRelGridIdField, taken
                // from the node's bound DataRowView.
                DefaultTextOne = ((DataRowView)((DevExpress.XtraTreeList.TreeList)base.TreeList).GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                DefaultTextTwo = ((DataRowView)((DevExpress.XtraTreeList.TreeList)base.TreeList).GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();
                // The row indicator width is resized from the current row count, so the row
                // numbers fit after the grid's contents change.
                grid.SetIndicatorWidth(((DevExpress.XtraGrid.Views.Base.BaseView)grid.ViewGrid).RowCount);
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Adds the auto-filter row and a 40-pixel column header height on top of the base layout.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            grid.ViewGrid.ColumnPanelRowHeight = 40;
        }
        #endregion - Form Events -
    }
}
