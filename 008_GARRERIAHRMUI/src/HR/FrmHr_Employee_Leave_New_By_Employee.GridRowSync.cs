/*
 * Keeps an employee's per-day leave grid in step with a lot table held in the same DataSet.
 * RestoreSelection checks the chosen employee and date range, then loads data and rebuilds the
 * grid. RebuildLeaveRows first pushes the grid's LOT1 and LOT2 values back into the lot table
 * through SyncLotRows. It then builds one grid row per calendar day from the lot rows and deletes
 * the lot rows it used. Cell edits are written to the grid, copied into related columns and
 * followed by RebuildLotSummaries, while each focused-row change triggers a full rebuild. The
 * fields employeeId, employeeName, startDate and endDate hold the last accepted selection and are
 * shared by these methods.
 */
#region

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_By_Employee : FrmDataEditList
    {
        #region Event
        /// <summary>
        /// Applies the employee and date range chosen in the editors; when CheckChanged returns
        /// Cancel, the editors are set back to the stored fields and nothing is reloaded.
        /// </summary>
        private void RestoreSelection()
        {
            if (CheckChanged() == CheckChangeHandle.Cancel)
            {
                employeeCombo.txtID.EditValue = this.employeeId;
                employeeCombo.txtName.Text = this.employeeName;
                startDateEdit.DateTime.EditValue = startDate;
                endDateEdit.DateTime.EditValue = endDate;

                return;
            }

            // Both dates are parsed into the shared fields before the employee check, and
            // RebuildLeaveRows later uses them as its inclusive day range; neither EditValue may
            // be null here, since ToString is called on it.
            if (!DateTime.TryParse(startDateEdit.DateTime.EditValue.ToString(), out startDate) ||
                !DateTime.TryParse(endDateEdit.DateTime.EditValue.ToString(), out endDate))
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(
                    GARRERIAMain.ResourceManager.RM_MsgCheckDateFrom, GARRERIAMain.ResourceManager.RM_MsgCheckDateTo));

                return;
            }

            // Only a non-empty ID leads to LoadData and RebuildLeaveRows; the stored ID and name
            // are updated first, so a later Cancel restores this selection.
            if (employeeCombo.txtID.EditValue.ToString() != string.Empty)
            {
                employeeId = employeeCombo.txtID.EditValue.ToString();
                employeeName = employeeCombo.txtName.Text.ToString();
                LoadData();
                RebuildLeaveRows();
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(
                    GARRERIAMain.ResourceManager.RM_MsgCheckEmp, GARRERIAMain.ResourceManager.RM_WarningInformation));
            }
        }

        /// <summary>
        /// Sets an auto filter on the Leave_Day column whose expression keeps rows with WKGroup
        /// other than '000', then recomputes the grid summaries; any exception is swallowed, so a
        /// failure leaves the grid unfiltered without a message.
        /// </summary>
        private void ResetColumnFilter()
        {
            try
            {
                grid.ViewGrid.Columns[Hr_Leave.Leave_Day].FilterInfo = new ColumnFilterInfo(
                    ColumnFilterType.AutoFilter,
                    "", Hr_Leave.WKGroup + " <> '000'");
                grid.ViewGrid.UpdateSummary();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the new value into the focused cell while the editor is still validating, then
        /// ends the binding edit and the employeeLeave edit, so the DataSet already holds the value
        /// when the copies below and the summary rebuild read it.
        /// </summary>
        private void OnGridCellValidating(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                var gridView = (GridView) sender;
                var col = gridView.FocusedColumn;
                var irow = gridView.FocusedRowHandle;
                var garreriaDataGrid = (GARRERIADataGrid) gridView.GridControl;
                garreriaDataGrid.SetValue(irow, col.FieldName, e.Value);
                BindingContext[employeeLeave.DataSet, Hr_Leave.TableName].EndCurrentEdit();
                employeeLeave.EndEdit();
                // Field names are upper-cased before comparison, so a branch matches only when its
                // constant is upper case.
                var colName = col.FieldName.ToUpper();
                if (colName == Hr_Leave.SUM_DAY) //Tong So Ngay
                {
                    if (e.Value != null)
                    {
                        // A total-days edit is copied to both Leave_Day and LOT_Day in the same
                        // row.
                        garreriaDataGrid.SetValue(irow, Hr_Leave.Leave_Day, e.Value);
                        garreriaDataGrid.SetValue(irow, Hr_LeaveLot.LOT_Day, e.Value);
                    }
                }
                else if (colName == Hr_Leave.Note)
                {
                    if (e.Value != null)
                    {
                        // A note edit is copied into both the LOT1 and LOT2 columns of the row.
                        garreriaDataGrid.SetValue(irow, Hr_LeaveLot.LOT1, e.Value);
                        garreriaDataGrid.SetValue(irow, Hr_LeaveLot.LOT2, e.Value);
                    }
                }

                // Summaries are rebuilt after every validated edit, whichever column changed.
                RebuildLotSummaries();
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

        /// <summary>
        /// Every focus move rebuilds the whole grid, which first writes the current rows back to
        /// the lot table through SyncLotRows.
        /// </summary>
        private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            RebuildLeaveRows();
        }
        #endregion

        #region Method
        /// <summary>
        /// Copies each grid row's LOT1 and LOT2 values into the lot table, keyed by leave date and
        /// status. An existing lot row is updated; a missing one is added with the status, date,
        /// day count, IniNote as note, the matching _Note column as remark and the current user ID.
        /// Nothing happens when the leave table is empty.
        /// </summary>
        private void SyncLotRows()
        {
            if (employeeLeave.DataSet.Tables[Hr_Leave.TableName].Rows.Count > 0)
            {
                // ToTable makes a copy, so the rows read below come from that copy and not from
                // the bound table; the filter keeps rows where either LOT value is nonzero.
                var dt = new DataView(employeeLeave.DataSet.Tables[Hr_Leave.TableName])
                    { RowFilter = Hr_LOT_Status.LOT1 + " <> 0 OR " + Hr_LOT_Status.LOT2 + " <> 0" }.ToTable();
                var ir = dt.Rows.GetEnumerator();
                while (ir.MoveNext())
                {
                    var rowSource = (DataRow) ir.Current;
                    if (rowSource[Hr_LOT_Status.LOT1].ToString() != string.Empty)
                    {
                        // Rows.Find with two values needs the lot table's primary key to be
                        // exactly (leave date, status) in that order; a table without a primary
                        // key makes Find throw MissingPrimaryKeyException.
                        var drCheck = employeeLeave.DataSet.Tables[Hr_LeaveLot.TableName].Rows.Find(new object[]
                        {
                            rowSource[Hr_Leave.LVE_DATE],
                            Hr_LOT_Status.LOT1
                        });
                        if (drCheck == null)
                        {
                            var drLot = employeeLeave.DataSet.Tables[Hr_LeaveLot.TableName].NewRow();
                            drLot[Hr_LeaveLot.LOT_Status] = Hr_LOT_Status.LOT1;
                            drLot[Hr_Leave.LVE_DATE] = rowSource[Hr_Leave.LVE_DATE];
                            drLot[Hr_LeaveLot.LOT_Day] = rowSource[Hr_LOT_Status.LOT1];
                            drLot[Hr_Leave.Note] = IniNote;
                            drLot[Hr_Leave.Remark] = rowSource[Hr_LOT_Status.LOT + "1_Note"];
                            drLot[Hr_Leave.UsrId] = GARRERIAMain.UserInfo.UserID;
                            drLot.EndEdit();
                            employeeLeave.DataSet.Tables[Hr_LeaveLot.TableName].Rows.Add(drLot);
                        }
                        else
                        {
                            drCheck[Hr_LeaveLot.LOT_Day] = rowSource[Hr_LOT_Status.LOT1];
                            drCheck[Hr_Leave.Note] = IniNote;
                            drCheck[Hr_Leave.Remark] = rowSource[Hr_LOT_Status.LOT + "1_Note"];
                            drCheck[Hr_Leave.UsrId] = GARRERIAMain.UserInfo.UserID;
                            drCheck.EndEdit();
                        }
                    }

                    // Same steps as for LOT1, keyed on the LOT2 status and using the 2_Note
                    // column.
                    if (rowSource[Hr_LOT_Status.LOT2].ToString() != string.Empty)
                    {
                        var drCheck = employeeLeave.DataSet.Tables[Hr_LeaveLot.TableName].Rows.Find(new object[]
                        {
                            rowSource[Hr_Leave.LVE_DATE],
                            Hr_LOT_Status.LOT2
                        });
                        if (drCheck == null)
                        {
                            var drLot = employeeLeave.DataSet.Tables[Hr_LeaveLot.TableName].NewRow();
                            drLot[Hr_LeaveLot.LOT_Status] = Hr_LOT_Status.LOT2;
                            drLot[Hr_Leave.LVE_DATE] = rowSource[Hr_Leave.LVE_DATE];
                            drLot[Hr_LeaveLot.LOT_Day] = rowSource[Hr_LOT_Status.LOT2];
                            drLot[Hr_Leave.Note] = IniNote;
                            drLot[Hr_Leave.Remark] = rowSource[Hr_LOT_Status.LOT + "2_Note"];
                            drLot[Hr_Leave.UsrId] = GARRERIAMain.UserInfo.UserID;
                            drLot.EndEdit();
                            employeeLeave.DataSet.Tables[Hr_LeaveLot.TableName].Rows.Add(drLot);
                        }
                        else
                        {
                            drCheck[Hr_LeaveLot.LOT_Day] = rowSource[Hr_LOT_Status.LOT2];
                            drCheck[Hr_Leave.Note] = IniNote;
                            drCheck[Hr_Leave.Remark] = rowSource[Hr_LOT_Status.LOT + "2_Note"];
                            drCheck[Hr_Leave.UsrId] = GARRERIAMain.UserInfo.UserID;
                            drCheck.EndEdit();
                        }
                    }
                }

                // AcceptChanges marks every added or edited row as unchanged, so RowState
                // afterwards no longer shows what this sync changed.
                employeeLeave.DataSet.Tables[Hr_Leave.TableName].AcceptChanges();
                employeeLeave.DataSet.Tables[Hr_LeaveLot.TableName].AcceptChanges();
            }
        }

        /// <summary>
        /// Rebuilds the leave grid as one row per day from startDate to endDate inclusive, fills
        /// each row from that date's lot rows, then refreshes the lot summaries. SyncLotRows must
        /// run first, because the Clear that follows discards the grid rows and their values would
        /// otherwise be lost.
        /// </summary>
        private void RebuildLeaveRows()
        {
            try
            {
                SyncLotRows();
                employeeLeave.DataSet.Tables[Hr_Leave.TableName].Clear();
                if (employeeLeave.DataSet.Tables[Hr_LeaveLot.TableName] != null)
                {
                    var LowerBound = 0;
                    // Only whole days count: a start on the 1st and an end on the 3rd give Days =
                    // 2, and the loop makes three rows for the 1st, 2nd and 3rd; an end before the
                    // start gives a negative bound and no rows.
                    var UpperBound = (this.endDate - this.startDate).Days;

                    for (var i = LowerBound; i <= UpperBound; i += 1)
                    {
                        var EmployeeMealDate = startDate.AddDays(i);
                        var erow =
                            employeeLeave.DataSet.Tables[Hr_LeaveLot.TableName].Rows.Find(new object[]
                                { EmployeeMealDate, Hr_LOT_Status.LOT1 });

                        var erow1 =
                            employeeLeave.DataSet.Tables[Hr_LeaveLot.TableName].Rows.Find(new object[]
                                { EmployeeMealDate, Hr_LOT_Status.LOT2 });
                        var row = employeeLeave.DataSet.Tables[Hr_Leave.TableName].NewRow();
                        row[Hr_Leave.LVE_DATE] = EmployeeMealDate;
                        // WKG_ID receives the localized day name for the date, obtained with the
                        // form's Name.
                        row[Hr_Leave.WKG_ID] = GetLocalizedDayName(Name, EmployeeMealDate);
                        // All text columns start empty, so a day without lot rows still gets a
                        // blank row.
                        row[Hr_LOT_Status.LOT1] = string.Empty;
                        row[Hr_LOT_Status.LOT2] = string.Empty;
                        row[Hr_LOT_Status.LOT + "1_Note"] = string.Empty;
                        row[Hr_LOT_Status.LOT + "2_Note"] = string.Empty;
                        row[Hr_Leave.Note] = string.Empty;
                        row[Hr_Leave.UsrId] = string.Empty;
                        if (erow != null)
                        {
                            row[Hr_LOT_Status.LOT1] = erow[Hr_LeaveLot.LOT_Day];
                            row[Hr_LOT_Status.LOT + "1_Note"] = erow[Hr_Leave.Remark];
                            row[Hr_Leave.Note] = erow[Hr_Leave.Remark];
                            row[Hr_Leave.UsrId] = erow[Hr_Leave.UsrId];
                            // The used lot row is deleted, and the AcceptChanges below removes it
                            // for good; lot rows in the range then exist only in the grid until
                            // the next SyncLotRows re-creates them.
                            erow.Delete();
                        }

                        if (erow1 != null)
                        {
                            row[Hr_LOT_Status.LOT2] = erow1[Hr_LeaveLot.LOT_Day];
                            row[Hr_LOT_Status.LOT + "2_Note"] = erow1[Hr_Leave.Remark];
                            // Note and UsrId join both lots with '|' only when the values differ
                            // after trimming. Remarks 'A' and 'B' give 'A|B', and equal remarks
                            // stay 'A'. A day with only a LOT2 remark 'B' gives '|B', because the
                            // LOT1 side is empty.
                            if (row[Hr_Leave.Note].ToString().Trim() != erow1[Hr_Leave.Remark].ToString().Trim())
                                row[Hr_Leave.Note] = row[Hr_Leave.Note].ToString() + "|" + erow1[Hr_Leave.Remark].ToString();
                            if (row[Hr_Leave.UsrId].ToString().Trim() != erow1[Hr_Leave.UsrId].ToString().Trim())
                                row[Hr_Leave.UsrId] = row[Hr_Leave.UsrId].ToString() + "|" + erow1[Hr_Leave.UsrId].ToString();
                            erow1.Delete();
                        }

                        row.EndEdit();
                        employeeLeave.DataSet.Tables[Hr_Leave.TableName].Rows.Add(row);
                    }
                }

                // Accepting here turns the deleted lot rows into real removals and marks the
                // rebuilt grid rows as unchanged.
                employeeLeave.DataSet.Tables[Hr_Leave.TableName].AcceptChanges();
                employeeLeave.DataSet.Tables[Hr_LeaveLot.TableName].AcceptChanges();
                RebuildLotSummaries();
            }
            catch (GARRERIAException ex)
            {
                // Errors from the sync or the rebuild go to the shared exception manager instead
                // of leaving the grid event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
