/*
 * Handles grid behaviour for the per-day employee leave editor: cell colouring, bulk and
 * single-cell editing, opening a per-employee leave dialog, and the employee tree and grid
 * customisation setup. A cell edit or a bulk fill writes the new value into the bound rows, copies
 * it into linked name and code columns, and then calls RebuildLotStatus so derived state follows
 * the change. Bulk fill gathers the selected data rows first, asks for one value through
 * FrmAdd_Value_Column, and then writes that value to every gathered row inside a
 * BeginUpdate/EndUpdate pair. The colour handler and BindTreeList both read the Employee_DM table
 * of the form's DataObject.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.HR;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_Day : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Draw-time handler for columnGridFour that sets a cell's back colour from the matching
        /// Employee_DM row. A colour value of "CN" leaves the default appearance in place.
        /// </summary>
        private void ApplyRowCellColors(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles belong to group or new-item rows, which have no data row to
                // look up.
                if (e.RowHandle >=0)
                {
                    if(e.Column.FieldName == "EmployeeToCode")
                    {
                        // Rows.Find searches by the primary key of Employee_DM, so that table
                        // needs a key set. If no row matches, the pattern test fails and the cell
                        // keeps its default colour.
                        if(this.DataObject.DataSet.Tables["Employee_DM"].Rows.Find(columnGridFour.ViewGrid.GetRowCellValue(e.RowHandle, "EmployeeToCode")) is DataRow row)
                        {
                            if(row["HR_EmployeeDM_BackColor"].ToString() != "CN")
                            {
                                // The cast to string throws if the colour field holds DBNull; the
                                // outer catch hands that exception to the exception manager.
                                e.Appearance.BackColor = Functions.String2Color((string)row["HR_EmployeeDM_BackColor"]);
                            }
                        }
                    }
                    if (e.Column.FieldName == "EmployeeFrCode")
                    {
                        if(this.DataObject.DataSet.Tables["Employee_DM"].Rows.Find(columnGridFour.ViewGrid.GetRowCellValue(e.RowHandle, "EmployeeToCode")) is DataRow row)
                        {
                            if(row["HR_EmployeeDM_BackColor"].ToString() != "CN")
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)row["HR_EmployeeDM_BackColor"]);
                            }
                        }
                    }
                    if (e.Column.FieldName == "EmployeeToCodeCargo")
                    {
                        if(this.DataObject.DataSet.Tables["Employee_DM"].Rows.Find(columnGridFour.ViewGrid.GetRowCellValue(e.RowHandle, "EmployeeToCode")) is DataRow row)
                        {
                            if(row["HR_EmployeeDM_BackColor"].ToString() != "CN")
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)row["HR_EmployeeDM_BackColor"]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Context-menu handler that fills the current column of every selected row with one value
        /// chosen in a dialog. Read-only columns get a localized error message instead.
        /// </summary>
        private void EditSelectedRows(object sender, EventArgs e)
        {
            try
            {
                int iRow = grid.ViewGrid.FocusedRowHandle;
                int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                string Employee_DM_Code = "";
                string iCol = grid.CurrentColumnName;
                if(grid.ViewGrid.Columns[iCol].OptionsColumn.AllowEdit)
                {
                    if (grid.ViewGrid.FocusedRowHandle >= 0)
                    {
                        Employee_DM_Code = grid.ViewGrid.GetFocusedRowCellValue("Employee_DM_Code").ToString();
                    }
                    // When the focused row has no Employee_DM_Code, for example when a group row
                    // has focus, the handler exits without opening the dialog.
                    if (Employee_DM_Code == string.Empty)
                    {
                        return;
                    }
                    // The fill applies only when the sender's Name is "ViewGrid". Any other sender
                    // does nothing, and a sender that is not a ToolStripMenuItem throws
                    // InvalidCastException, which the GARRERIAException handler does not catch.
                    if (((ToolStripMenuItem)sender).Name == "ViewGrid")
                    {
                        if (selectedRows.Length != 0)
                        {
                            ArrayList arrRow = new ArrayList();

                            // Only handles of 0 or more are kept, so group rows in the selection
                            // are dropped and only real DataRows are collected into arrRow.
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (selectedRows[i] >= 0)
                                {
                                    arrRow.Add(grid.ViewGrid.GetDataRow(selectedRows[i]));
                                }
                            }

                            GridColumn gridColumn = grid.ViewGrid.Columns[iCol];

                            // FrmAdd_Value_Column receives the GridColumn, and its value property
                            // supplies the value written to all collected rows.
                            FrmAdd_Value_Column frmAddValueColumn = new FrmAdd_Value_Column(GARRERIAMain, gridColumn);
                            DialogResult result = frmAddValueColumn.ShowDialog();
                            if (frmAddValueColumn.DialogResult == DialogResult.OK)
                            {
                                try
                                {
                                    // BeginUpdate stops the grid from redrawing once per row
                                    // during the loop. The finally block makes sure EndUpdate runs
                                    // even if an assignment throws.
                                    grid.ViewGrid.BeginUpdate();
                                    for (int i = 0; i < arrRow.Count; i++)
                                    {
                                        DataRow drRow = arrRow[i] as DataRow;
                                        drRow[iCol] = frmAddValueColumn.value;

                                        // Setting EmployeeFrCode also copies the same value into
                                        // EmployeeFrName and EmployeeToCodeCargo. For example,
                                        // filling three rows with a code gives all three rows that
                                        // code in all three columns.
                                        switch (iCol.ToUpper())
                                        {
                                            case "EMPLOYEEFRCODE":
                                                drRow["EmployeeFrName"] = frmAddValueColumn.value;
                                                drRow["EmployeeToCodeCargo"] = frmAddValueColumn.value;
                                                break;
                                            case "EMPLOYEETOCODE":
                                                drRow["EmployeeToCode"] = frmAddValueColumn.value;
                                                drRow["EmployeeToName"] = frmAddValueColumn.value;
                                                break;
                                        }

                                        drRow.EndEdit();
                                    }
                                }
                                finally
                                {
                                    grid.ViewGrid.EndUpdate();
                                }

                                // Runs once after the whole batch, so derived status is rebuilt
                                // from the final values and not after each row.
                                RebuildLotStatus();
                            }
                        }
                    }


                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("common.infoneditcolumn", "Dữ liệu ở ô này không được phép chỉnh sửa!!!"));
                }
                
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Double-click handler that opens the leave editor for the focused employee over the
        /// form's startDate to endDate range. Once that dialog closes, LoadData reloads the form
        /// whatever the dialog result was, so edits made in the dialog appear here.
        /// </summary>
        private void OpenEmployeeLeaveDialog(object sender, SelectRowEventArgs e)
        {
            try
            {
                GridView view = (GridView)sender;
                GridColumn column = view.FocusedColumn;
                int iRow = view.FocusedRowHandle;
                string empCode = grid.ViewGrid.GetRowCellValue(iRow, "Employee_DM_Code").ToString();
                string empName = grid.ViewGrid.GetRowCellValue(iRow, "Employee_DM_Name").ToString();

                FrmHr_Employee_Leave_New_By_Employee frm = new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, startDate, endDate,empCode,empName) ;                
                DialogResult dlg = frm.ShowDialog();
                this.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Validation handler for a single edited cell. It writes the value, commits it, mirrors it
        /// into related columns and then rebuilds status.
        /// </summary>
        private void ValidateCellEdit(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                GridView view = (GridView)sender;
                GridColumn column = view.FocusedColumn;
                int iRow = view.FocusedRowHandle;

                //l/ấy ra griid focus;
                GARRERIADataGrid focusGrid = (GARRERIADataGrid)view.GridControl;
                // The value is written straight to the grid that raised the event, so this handler
                // works for any GARRERIADataGrid it is attached to.
                focusGrid.SetValue(iRow, column.FieldName, e.Value);
                
                // Ending the BindingContext edit for Hr_Employee_Leave_New_Day first and then
                // calling businessObject.EndEdit pushes the pending cell value into the DataSet
                // before the linked columns are updated.
                BindingContext[businessObject.DataSet, "Hr_Employee_Leave_New_Day"].EndCurrentEdit();
                businessObject.EndEdit();

                string sCol = column.FieldName.ToUpper();
                switch (sCol)
                {
                    case "EMPLOYEEFRCODE":                        
                        // A null value skips the copy into related columns, but the edited column
                        // itself has already been set above.
                        if (e.Value != null)
                        {
                            focusGrid.SetValue(iRow, "EmployeeFrName", e.Value);
                            focusGrid.SetValue(iRow, "EmployeeToCodeCargo", e.Value);
                        }

                        break;
                    case "EMPLOYEETOCODE":
                        if (e.Value != null)
                        {
                            focusGrid.SetValue(iRow, "EmployeeToCode", e.Value);
                            focusGrid.SetValue(iRow, "EmployeeToName", e.Value);
                        }
                        break;
                }

                // Runs after the value and its mirrored columns are set, so the rebuild sees the
                // complete row.
                RebuildLotStatus();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region [ BindControl ]                              

        /// <summary>
        /// Lists the four data grids whose layouts the customization form manages. The list
        /// capacity of 5 is only a starting size.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            List<GARRERIADataGrid> grids = new List<GARRERIADataGrid>(5);
            grids.Add(grid);
            grids.Add(columnGridTwo);
            grids.Add(auxiliaryGrid);
            grids.Add(columnGridFour);
            return new CustomizationForm(this, grids, ftsmain, true, true);
        }               

        public override void BindTreeList()
        {
            // Builds a self-referencing tree from Employee_DM, where each row's
            // Employee_Parent_Code points to another row's Employee_DM_Code.
            treeList.CreateTreeList(DataObject.DataSet.Tables["Employee_DM"], "Employee_DM_Code", "Employee_Parent_Code");
            treeList.SetTextColumn(DataObject.GetFieldInfo("Employee_DM_Code"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Employee_Parent_Code"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Employee_DM_Name"), false);
            // BindData runs last, after the hierarchy and the three text columns have been set up.
            treeList.BindData();
        }
        #endregion
    }
}
