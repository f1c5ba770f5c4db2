/*
 * Handles the leave grid's events and keeps the LOT summary rows in step with the leave rows, all
 * working on the data set held by employeeLeave. Double-clicking or selecting a row opens a
 * per-employee leave dialog, and the data is reloaded when it closes. Validating a cell writes the
 * value into the grid, commits the binding edit, copies some day values into neighbouring columns
 * and then calls RebuildLotTables. The hint shown on mouse move depends on a tick counter that the
 * timer raises. SyncLotStatusRows inserts or updates summary rows for each leave row with a LOT1
 * or LOT2 value, then accepts changes on both tables.
 */
namespace GARRERIA.HRMUI.HR
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.ShareBusiness.HR;
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;

    public partial class FrmHr_Employee_Leave_New : FrmDataEditList
    {
        /// <summary>
        /// Shows the detail dialog for the employee on the focused row. The row handle comes from
        /// the sender, but the cells are read through grid.ViewGrid. If either cell is null,
        /// ToString throws and the exception manager handles it, so no dialog opens. ShowDialog
        /// blocks until the dialog closes, and LoadData then runs whatever the dialog returned.
        /// </summary>
        private void OpenEmployeeLeaveDetail(object s, SelectRowEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView focusIndex = (DevExpress.XtraGrid.Views.Grid.GridView)s;
                GridColumn focusedColumn = focusIndex.FocusedColumn;
                int focusedRowHandle = focusIndex.FocusedRowHandle;
                string employeeID = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetRowCellValue(focusedRowHandle, GARRERIAConstant.EmployeeID).ToString();
                string employeeNameEnglish = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetRowCellValue(focusedRowHandle, "Employee_Name_English").ToString();
                new FrmHr_Employee_Leave_New_By_Employee(base.GARRERIAMain, startDate, endDate, employeeID, employeeNameEnglish).ShowDialog();
                LoadData();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Pushes the editor value into the grid row before anything else, so the EndCurrentEdit
        /// and EndEdit calls commit the new value to the Hr_Employee_Leave_New data. Any exception
        /// from these steps goes to the exception manager and is not rethrown.
        /// </summary>
        private void ValidateLeaveCell(object s, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView focusIndex = (DevExpress.XtraGrid.Views.Grid.GridView)s;
                GridColumn focusedColumn = focusIndex.FocusedColumn;
                int focusedRowHandle = focusIndex.FocusedRowHandle;
                GARRERIADataGrid garreRiaDataGrid1 = (GARRERIADataGrid)focusIndex.GridControl;
                garreRiaDataGrid1.SetValue(focusedRowHandle, focusedColumn.FieldName, e.Value);
                this.BindingContext[((ObjectBase)this.employeeLeave).DataSet, "Hr_Employee_Leave_New"].EndCurrentEdit();
                ((ObjectBase)this.employeeLeave).EndEdit();
                // Upper-casing makes the match case-insensitive, so a field named "_day0_" also
                // counts. A null value still goes into the edited cell but is not copied to the
                // other columns.
                string upper = focusedColumn.FieldName.ToUpper();
                if (upper == "_DAY0_")
                {
                    if (e.Value != null)
                    {
                        garreRiaDataGrid1.SetValue(focusedRowHandle, "Day0_Num", e.Value);
                        garreRiaDataGrid1.SetValue(focusedRowHandle, "Day1_Num", e.Value);
                    }
                }
                else if (upper == "_DAY1_" && e.Value != null)
                {
                    garreRiaDataGrid1.SetValue(focusedRowHandle, "Day2_Num", e.Value);
                    garreRiaDataGrid1.SetValue(focusedRowHandle, "Day3_Num", e.Value);
                }
                // This runs after any copy, so it sees the Day*_Num values set above.
                RebuildLotTables();
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// This runs on every change of focused row, including moves made with the keyboard or by
        /// code.
        /// </summary>
        private void OnFocusedRowChanged(object s, FocusedRowChangedEventArgs e)
        {
            GenerateLeaveRecords();
        }

        /// <summary>
        /// The hint follows the pointer and is redrawn at each mouse position while hintTicks is
        /// below 2000. From 2000 on, each move hides it again. Nothing shown here lowers the
        /// counter, so once past the limit the hint stays hidden.
        /// </summary>
        private void OnGridMouseMove(object s, MouseEventArgs e)
        {
            if (hintTicks < 2000)
            {
                hintController.ShowHint(hintController.GetToolTip((System.Windows.Forms.Control)grid), ((System.Windows.Forms.Control)grid).PointToScreen(e.Location));
            }
            else
            {
                hintController.HideHint();
            }
        }

        /// <summary>
        /// Only advances the counter that OnGridMouseMove compares with 2000.
        /// </summary>
        private void OnHintTimerTick(object s, EventArgs e)
        {
            int previousTicks = hintTicks;
            hintTicks = previousTicks + 1;
        }

        /// <summary>
        /// When the leave table has no rows, nothing runs, and neither table's changes are
        /// accepted.
        /// </summary>
        private void SyncLotStatusRows()
        {
            if (((ObjectBase)this.employeeLeave).DataSet.Tables["Hr_Employee_Leave_New"].Rows.Count > 0)
            {
                // ToTable copies the filtered rows into a separate table, so the loop reads a
                // snapshot and not the live leave rows.
                DataTable table = new DataView(((ObjectBase)this.employeeLeave).DataSet.Tables["Hr_Employee_Leave_New"])
                {
                    RowFilter = string.Concat(new string[]
                    {
                        Hr_LOT_Status.LOT1,
                        "<>'' OR ",
                        Hr_LOT_Status.LOT2,
                        "<>''"
                    })
                }.ToTable();
                IEnumerator leaveRowEnumerator = table.Rows.GetEnumerator();
                try
                {
                    while (leaveRowEnumerator.MoveNext())
                    {
                        DataRow leaveRow = (DataRow)leaveRowEnumerator.Current;
                        // DBNull.ToString() returns an empty string, so a null LOT1 cell is
                        // skipped the same way as an empty one.
                        if (leaveRow[Hr_LOT_Status.LOT1].ToString() != string.Empty)
                        {
                            DataRow newSummaryRow;
                            // The summary key is Employee_ID, LOT_Factory_Code and LOT status, in
                            // that order. The summary table's primary key must match this, or
                            // Rows.Find throws.
                            DataRow summaryRow = ((ObjectBase)this.employeeLeave).DataSet.Tables["VHr_Employee_Leave_LOT_Summary"].Rows.Find(new object[]
                            {
                                leaveRow["Employee_ID"],
                                leaveRow["LOT_Factory_Code"],
                                Hr_LOT_Status.LOT1
                            });
                            // No summary row exists for this key, so a new one is built. The
                            // Hr_LOT_Status.LOT1 constant serves as both the column name to read
                            // and the LOT_Status value to store.
                            if (summaryRow == null)
                            {
                                newSummaryRow = ((ObjectBase)this.employeeLeave).DataSet.Tables["VHr_Employee_Leave_LOT_Summary"].NewRow();
                                newSummaryRow["Employee_ID"] = leaveRow["Employee_ID"];
                                newSummaryRow["LOT_Factory_Code"] = leaveRow["LOT_Factory_Code"];
                                newSummaryRow["LOT_Status"] = Hr_LOT_Status.LOT1;
                                newSummaryRow["Used_Day_Num"] = leaveRow[Hr_LOT_Status.LOT1];
                                newSummaryRow["Running_Status"] = HrLeaveRunningStatus.New;
                                // The absent-day column name is made by appending the LOT constant
                                // to "Absent_Day_Num", so the leave table must have one such
                                // column for each status.
                                newSummaryRow["Absent_Day_Num"] = leaveRow["Absent_Day_Num" + (object)Hr_LOT_Status.LOT1];
                                newSummaryRow["Update_By"] = base.GARRERIAMain.UserInfo.UserID;
                                DataRow rowToAdd = newSummaryRow;
                                newSummaryRow.EndEdit();
                                ((ObjectBase)this.employeeLeave).DataSet.Tables["VHr_Employee_Leave_LOT_Summary"].Rows.Add(rowToAdd);
                            }
                            else
                            {
                                // An existing summary row is overwritten, not added to. The leave
                                // row's value replaces Used_Day_Num, so a second leave row with
                                // the same key replaces the first one's figure.
                                summaryRow["Used_Day_Num"] = leaveRow[Hr_LOT_Status.LOT1];
                                summaryRow["Running_Status"] = HrLeaveRunningStatus.New;
                                summaryRow["Absent_Day_Num"] = leaveRow["Absent_Day_Num" + (object)Hr_LOT_Status.LOT1];
                                summaryRow["Update_By"] = base.GARRERIAMain.UserInfo.UserID;
                                summaryRow.EndEdit();
                            }
                        }
                        // Handles LOT2 the same way as LOT1, so one leave row can create or update
                        // two summary rows, one for each status.
                        if (leaveRow[Hr_LOT_Status.LOT2].ToString() != string.Empty)
                        {
                            DataRow newSummaryRow;
                            DataRow row3_1 = ((ObjectBase)this.employeeLeave).DataSet.Tables["VHr_Employee_Leave_LOT_Summary"].Rows.Find(new object[]
                            {
                                leaveRow["Employee_ID"],
                                leaveRow["LOT_Factory_Code"],
                                Hr_LOT_Status.LOT2
                            });
                            if (row3_1 == null)
                            {
                                newSummaryRow = ((ObjectBase)this.employeeLeave).DataSet.Tables["VHr_Employee_Leave_LOT_Summary"].NewRow();
                                newSummaryRow["Employee_ID"] = leaveRow["Employee_ID"];
                                newSummaryRow["LOT_Factory_Code"] = leaveRow["LOT_Factory_Code"];
                                newSummaryRow["LOT_Status"] = Hr_LOT_Status.LOT2;
                                newSummaryRow["Used_Day_Num"] = leaveRow[Hr_LOT_Status.LOT2];
                                newSummaryRow["Running_Status"] = HrLeaveRunningStatus.New;
                                newSummaryRow["Absent_Day_Num"] = leaveRow["Absent_Day_Num" + (object)Hr_LOT_Status.LOT2];
                                newSummaryRow["Update_By"] = base.GARRERIAMain.UserInfo.UserID;
                                DataRow rowToAdd = newSummaryRow;
                                newSummaryRow.EndEdit();
                                ((ObjectBase)this.employeeLeave).DataSet.Tables["VHr_Employee_Leave_LOT_Summary"].Rows.Add(rowToAdd);
                            }
                            else
                            {
                                row3_1["Used_Day_Num"] = leaveRow[Hr_LOT_Status.LOT2];
                                row3_1["Running_Status"] = HrLeaveRunningStatus.New;
                                row3_1["Absent_Day_Num"] = leaveRow["Absent_Day_Num" + (object)Hr_LOT_Status.LOT2];
                                row3_1["Update_By"] = base.GARRERIAMain.UserInfo.UserID;
                                row3_1.EndEdit();
                            }
                        }
                    }
                }
                finally
                {
                    // The enumerator is disposed only if its type implements IDisposable.
                    if (leaveRowEnumerator is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                ((ObjectBase)this.employeeLeave).DataSet.Tables["Hr_Employee_Leave_New"].AcceptChanges();
                ((ObjectBase)this.employeeLeave).DataSet.Tables["VHr_Employee_Leave_LOT_Summary"].AcceptChanges();
            }
        }
    }
}
