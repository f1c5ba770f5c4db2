/*
 * Builds a one-row-per-day leave view for the focused employee and writes leave edits back to a
 * second data object. GenerateLeaveRecords does its work only when the focused employee code or
 * startDate differs from what filterText and filterDate last recorded. It reads the
 * Hr_Employee_WorkTimeLDetail rows for LOT1 and LOT2 and merges them into one
 * Hr_Employee_Relationship row per day. It then marks those source rows deleted and calls
 * RebuildLotTables. UpdateRecord calls SyncLotStatusRows first, then copies every changed detail
 * row into employeeLeave2, matched on employee code, work date and ID. It deletes changed
 * employeeLeave2 rows that have no match, saves through UpdateData, and accepts changes on the
 * employeeLeave tables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using De = DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New : FrmDataEditList
    {
        /// <summary>
        /// Rebuilds the day-by-day leave rows for the focused grid row. Any exception, including
        /// one from reading a missing or null cell value, is passed to ExceptionManager instead of
        /// being rethrown.
        /// </summary>
        private void GenerateLeaveRecords()
        {
            try
            {
                // A negative handle means no data row is focused, so nothing happens.
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    var rowEmpCode = this.grid.ViewGrid.GetFocusedRowCellValue("EmplCode").ToString();
                    // Refocusing the same employee with an unchanged startDate is a no-op. An
                    // empty employee code still triggers a rebuild when startDate has changed.
                    if ((rowEmpCode != string.Empty && filterText != rowEmpCode) || startDate != filterDate)
                    {
                        // The filter state is recorded before the rebuild, so a later call with
                        // the same employee and date skips the work even if this run throws.
                        filterDate = startDate;
                        filterText = rowEmpCode;

                        var empCode = rowEmpCode;
                        var STT = grid.ViewGrid.GetFocusedRowCellValue("STT").ToString();
                        var empFullName = grid.ViewGrid.GetFocusedRowCellValue("EmplFullName").ToString();
                        var departmentName = grid.ViewGrid.GetFocusedRowCellValue("Department_Name").ToString();
                        var salaryType = grid.ViewGrid.GetFocusedRowCellValue("Hr_Salary_Type_Name").ToString();
                        var fromDate = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("FromDate"));

                        // Empty parts are skipped together with their separator, so the status
                        // label never holds an empty field. The date is always appended.
                        var splitLeaveLabel = empCode;
                        if (STT != string.Empty)
                        {
                            splitLeaveLabel += " - " + STT;
                        }
                        if (empFullName != string.Empty)
                        {
                            splitLeaveLabel += " - " + empFullName;
                        }
                        if (departmentName != string.Empty)
                        {
                            splitLeaveLabel += " - " + departmentName;
                        }
                        if (salaryType != string.Empty)
                        {
                            splitLeaveLabel += " - " + salaryType;
                        }

                        splitLeaveLabel += " - " + fromDate.Date.ToString(Common.DATE_MONTH_YEAR_FORMAT);

                        // Unlike the status label, this text always includes STT and its
                        // separators, even when STT is empty.
                        this.dateRangeLabel.Text = string.Concat(empCode, " - ", STT, " - ", fromDate.Date.ToString(Common.DATE_MONTH_YEAR_FORMAT));
                        SetStatusMessage(splitLeaveLabel, BorderStyles.NoBorder);
                        // Runs before the relationship table is cleared and before the detail rows
                        // are read.
                        SyncLotStatusRows();

                        // The per-day table is emptied so each call starts from scratch for the
                        // newly selected employee.
                        employeeLeave.DataSet.Tables[Hr_Employee_Relationship.TableName].Clear();

                        if (employeeLeave.DataSet.Tables[Hr_Employee_WorkTimeLDetail.TableName] != null)
                        {
                            int i = 0;
                            // j counts day-of-month numbers, so the loop runs endDate.Day -
                            // startDate.Day + 1 times. For example, days 5 to 9 give j from 4 to
                            // 8, which is five rows for the 5th through the 9th.
                            int j = startDate.Day - 1;

                            while (j < endDate.Day)
                            {
                                DateTime workDate = startDate.AddDays(i);
                                // The lookup key is employee code, work date and LOT status. This
                                // means each day has at most one LOT1 row and one LOT2 row.
                                DataRow rowEmpWorkTime = this.employeeLeave.DataSet.Tables[Hr_Employee_WorkTimeLDetail.TableName].Rows.Find(new object[] { empCode, workDate, Hr_LOT_Status.LOT1 });
                                DataRow rowEmpWorkTimeLOT2 = this.employeeLeave.DataSet.Tables[Hr_Employee_WorkTimeLDetail.TableName].Rows.Find(new object[] { empCode, workDate, Hr_LOT_Status.LOT2 });

                                DataRow newRow = this.employeeLeave.DataSet.Tables[Hr_Employee_Relationship.TableName].NewRow();
                                newRow[Hr_Employee_WorkTimeLDetail.EmplCode] = empCode;
                                newRow[Hr_Employee_WorkTimeLDetail.WorkDate] = workDate;
                                newRow[Hr_Employee_WorkTimeLDetail.DayName] = GetLocalizedDayName(Name, workDate);
                                // Every leave column starts as an empty string, so a day with no
                                // LOT rows still appears with blank cells.
                                newRow[Hr_LOT_Status.LOT1] = String.Empty;
                                newRow[Hr_LOT_Status.LOT2] = String.Empty;
                                newRow[Hr_Leave_Time_Rule.Leave_Note_Prefix + Hr_LOT_Status.LOT1] = String.Empty;
                                newRow[Hr_Leave_Time_Rule.Leave_Note_Prefix + Hr_LOT_Status.LOT2] = String.Empty;
                                newRow[Hr_Employee_WorkTimeLDetail.Leave_Detail] = String.Empty;
                                newRow[Hr_Employee_WorkTimeLDetail.Leave_Note] = String.Empty;

                                // LOT1 supplies the base values for the combined note, detail and
                                // shift.
                                if (rowEmpWorkTime != null)
                                {
                                    newRow[Hr_LOT_Status.LOT1] = rowEmpWorkTime[Hr_Employee_WorkTimeLDetail.Leave_ID];
                                    newRow[Hr_Leave_Time_Rule.Leave_Note_Prefix + Hr_LOT_Status.LOT1] = rowEmpWorkTime[Hr_Leave_Time_Rule.Leave_Note];
                                    newRow[Hr_Employee_WorkTimeLDetail.Leave_Note] = rowEmpWorkTime[Hr_Leave_Time_Rule.Leave_Note];
                                    newRow[Hr_Employee_WorkTimeLDetail.Leave_Detail] = rowEmpWorkTime[Hr_Employee_WorkTimeLDetail.Leave_Detail];
                                    newRow[Hr_Leave_Time_Rule.Leave_Shift] = rowEmpWorkTime[Hr_Leave_Time_Rule.Leave_Shift];
                                    // Marking the source row deleted keeps the leave data only in
                                    // the per-day row built here.
                                    rowEmpWorkTime.Delete();
                                }

                                if (rowEmpWorkTimeLOT2 != null)
                                {
                                    newRow[Hr_LOT_Status.LOT2] = rowEmpWorkTimeLOT2[Hr_Employee_WorkTimeLDetail.Leave_ID];
                                    newRow[Hr_Leave_Time_Rule.Leave_Note_Prefix + Hr_LOT_Status.LOT2] = rowEmpWorkTimeLOT2[Hr_Leave_Time_Rule.Leave_Note];
                                    // LOT2 text is appended only when it differs after trimming.
                                    // With LOT1 note "A" and LOT2 note "B", the note becomes "A -
                                    // B". With matching notes it stays "A".
                                    if (newRow[Hr_Employee_WorkTimeLDetail.Leave_Note].ToString().Trim() != rowEmpWorkTimeLOT2[Hr_Leave_Time_Rule.Leave_Note].ToString().Trim())
                                    {
                                        newRow[Hr_Employee_WorkTimeLDetail.Leave_Note] = newRow[Hr_Employee_WorkTimeLDetail.Leave_Note] + " - " + rowEmpWorkTimeLOT2[Hr_Leave_Time_Rule.Leave_Note];
                                    }
                                    // Detail and shift below are merged with the same " - " rule.
                                    if (newRow[Hr_Employee_WorkTimeLDetail.Leave_Detail].ToString().Trim() != rowEmpWorkTimeLOT2[Hr_Employee_WorkTimeLDetail.Leave_Detail].ToString().Trim())
                                    {
                                        newRow[Hr_Employee_WorkTimeLDetail.Leave_Detail] = newRow[Hr_Employee_WorkTimeLDetail.Leave_Detail] + " - " + rowEmpWorkTimeLOT2[Hr_Employee_WorkTimeLDetail.Leave_Detail];
                                    }
                                    if (newRow[Hr_Leave_Time_Rule.Leave_Shift].ToString().Trim() != rowEmpWorkTimeLOT2[Hr_Leave_Time_Rule.Leave_Shift].ToString().Trim())
                                    {
                                        newRow[Hr_Leave_Time_Rule.Leave_Shift] = newRow[Hr_Leave_Time_Rule.Leave_Shift] + " - " + rowEmpWorkTimeLOT2[Hr_Leave_Time_Rule.Leave_Shift];
                                    }
                                    rowEmpWorkTimeLOT2.Delete();
                                }

                                newRow.EndEdit();
                                // The row is added only after EndEdit, so every column set above
                                // goes in as one added row.
                                this.employeeLeave.DataSet.Tables[Hr_Employee_Relationship.TableName].Rows.Add(newRow);

                                i += 1;
                                j += 1;
                            }
                        }

                        // Accepting changes marks the rebuilt rows as Unchanged, so freshly
                        // generated rows do not count as user edits.
                        this.employeeLeave.DataSet.Tables[Hr_Employee_Relationship.TableName].AcceptChanges();
                        // Runs last, after the relationship table is fully rebuilt and accepted.
                        RebuildLotTables();
                    }
                }
            }
            catch (GARRERIAException exGARRERIA)
            {
                // Process exception
                GARRERIAMain.ExceptionManager.ProcessException(exGARRERIA);
            }
            catch (Exception ex)
            {
                // Process exception
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Saves edited leave data by mirroring detail rows into employeeLeave2 and persisting it.
        /// Only GARRERIAException is caught here.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                // Moving focus to the grid and ending edits commits any cell still being edited
                // before validation and copying.
                grid.Focus();
                EndEdit();
                // Required grid columns are checked before anything is copied or saved.
                CheckGridRequire(grid);

                // The detail rows must be brought up to date from the LOT view before they are
                // compared with employeeLeave2.
                SyncLotStatusRows();

                // Unchanged rows are skipped, so only added or modified detail rows reach
                // employeeLeave2.
                foreach (DataRow row in ((ObjectBase)employeeLeave).DataSet.Tables[Hr_Employee_WorkTimeLDetail.TableName].Rows)
                {
                    // new row or edit row
                    if (row.RowState != DataRowState.Unchanged)
                    {
                        // Rows are matched on employee code as text, work date and ID. This must
                        // be the same key used in the removal loop below.
                        DataRow rowExist = employeeLeave2.DataTable.Rows.Find(new object[] { row[Hr_Employee_WorkTimeLDetail.EmplCode].ToString(), row[Hr_Employee_WorkTimeLDetail.WorkDate], row[Hr_Employee_WorkTimeLDetail.ID] });

                        // With no match, a new employeeLeave2 row is created carrying the leave
                        // values.
                        if (rowExist == null)
                        {
                            DataRow newRow = employeeLeave2.AddNew();
                            newRow[Hr_Employee_WorkTimeLDetail.WorkDate] = row[Hr_Employee_WorkTimeLDetail.WorkDate];
                            newRow[Hr_Employee_WorkTimeLDetail.ID] = row[Hr_Employee_WorkTimeLDetail.ID];
                            newRow[Hr_Employee_WorkTimeLDetail.EmplCode] = row[Hr_Employee_WorkTimeLDetail.EmplCode];
                            newRow[Hr_Employee_WorkTimeLDetail.Leave_ID] = row[Hr_Employee_WorkTimeLDetail.Leave_ID];
                            newRow[Hr_Employee_WorkTimeLDetail.Leave_Shift] = row[Hr_Employee_WorkTimeLDetail.Leave_Shift];
                            newRow[Hr_Leave_Time_Rule.Leave_Note] = row[Hr_Leave_Time_Rule.Leave_Note];
                            newRow[Hr_Employee_WorkTimeLDetail.Leave_Detail] = row[Hr_Employee_WorkTimeLDetail.Leave_Detail];
                            // Common.ID receives a fresh Guid for every row created here.
                            newRow[Common.ID] = Guid.NewGuid();
                            newRow.EndEdit();
                        }
                        else
                        {
                            // For an existing row, only Leave_ID, the note and the detail are
                            // compared. Trimmed comparison avoids marking the row modified when
                            // only surrounding spaces differ.
                            if (rowExist[Hr_Employee_WorkTimeLDetail.Leave_ID].ToString().Trim() != row[Hr_Employee_WorkTimeLDetail.Leave_ID].ToString().Trim())
                            {
                                rowExist[Hr_Employee_WorkTimeLDetail.Leave_ID] = row[Hr_Employee_WorkTimeLDetail.Leave_ID];
                                rowExist.EndEdit();
                            }
                            if (rowExist[Hr_Leave_Time_Rule.Leave_Note].ToString().Trim() != row[Hr_Leave_Time_Rule.Leave_Note].ToString().Trim())
                            {
                                rowExist[Hr_Leave_Time_Rule.Leave_Note] = row[Hr_Leave_Time_Rule.Leave_Note];
                                rowExist.EndEdit();
                            }

                            if (rowExist[Hr_Employee_WorkTimeLDetail.Leave_Detail].ToString().Trim() != row[Hr_Employee_WorkTimeLDetail.Leave_Detail].ToString().Trim())
                            {
                                rowExist[Hr_Employee_WorkTimeLDetail.Leave_Detail] = row[Hr_Employee_WorkTimeLDetail.Leave_Detail];
                                rowExist.EndEdit();
                            }
                        }
                    }
                }

                // Select() returns an array, so rows can be deleted while this loop runs.
                foreach (DataRow row in ((ObjectBase)employeeLeave2).DataTable.Select())
                {
                    // Only rows changed in employeeLeave2 are checked for a counterpart. Unchanged
                    // rows are never deleted here.
                    if (row.RowState != DataRowState.Unchanged)
                    {
                        DataRowCollection rowCollection = employeeLeave.DataSet.Tables[Hr_Employee_WorkTimeLDetail.TableName].Rows;
                        // A changed employeeLeave2 row whose code, date and ID no longer exist in
                        // the detail table is removed before saving.
                        if (rowCollection.Find(new object[] { row[Hr_Employee_WorkTimeLDetail.EmplCode].ToString(), row[Hr_Employee_WorkTimeLDetail.WorkDate], row[Hr_Employee_WorkTimeLDetail.ID] }) == null)
                        {
                            // Delete on an Added row removes it from the collection. The foreach
                            // walks a copied array, so the enumeration is not affected.
                            row.Delete();
                            row.EndEdit();
                        }
                    }

                }

                ((ObjectBase)employeeLeave2).UpdateData();

                ((ObjectBase)employeeLeave).DataTable.AcceptChanges();
                ((ObjectBase)employeeLeave).DataSet.Tables[Hr_Employee_WorkTimeLDetail.TableName].AcceptChanges();
                ((ObjectBase)employeeLeave).DataSet.Tables[Hr_Employee_Relationship.TableName].AcceptChanges();
                ((ObjectBase)employeeLeave).DataSet.Tables[Hr_WorkTimeSplits.TableName].AcceptChanges();
                ((ObjectBase)employeeLeave).DataSet.Tables[Hr_Employee_Leave_New.TableName].AcceptChanges();

                // The success message is shown only when no GARRERIAException was thrown. Other
                // exceptions are not caught in this method.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MsgResult_success"));
            }
            catch (GARRERIAException exGARRERIA)
            {
                // Process exception
                GARRERIAMain.ExceptionManager.ProcessException(exGARRERIA);
            }
        }
    }
}
