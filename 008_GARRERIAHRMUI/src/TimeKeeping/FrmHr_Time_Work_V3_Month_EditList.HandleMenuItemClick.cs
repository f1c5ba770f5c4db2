/*
 * Handles the right-click menu of a monthly attendance grid. One handler reads the focused row's
 * employee, day and shift cells, then routes by the clicked item's Name. It opens leave,
 * compensation, shift, shift-plan and punch-list dialogs, deletes leave reasons, edits
 * check-in/out punches, or writes typed values into cells. After each data change it reloads one
 * day at a time into a fresh Hr_Time_Work_V3, recalculates with GetAllDataLogTimeAndCalculate, and
 * saves with UpdateData. The form's startDate, endDate and mHr_Time_Work are shared by the
 * branches, and GetEmployeeCheckInOut caches punch tables per employee for the punch edit.
 */
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.HR;
using GARRERIA.ReportBase;
using GARRERIA.ShareUI;
using GARRERIA.ShareUI.HRM;
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_EditList : FrmDataEditList
    {
        /// <summary>
        /// Routes every right-click command of the monthly attendance grid by the clicked menu
        /// item's Name. Any GARRERIAException thrown from a branch is caught by the outer handler
        /// and swallowed without a message, so a refused security check or a failed business call
        /// simply ends the command.
        /// </summary>
        private void HandleMenuItemClick(object sender, EventArgs e)
        {
            // The working values start empty or zero, so a click that has no focused data row
            // leaves id empty and returns before any command runs.
            try
            {
                string id = string.Empty;
                string shift = string.Empty;
                int pr_Employee_ID = 0;
                string employeeId = string.Empty;
                string employeeCode = string.Empty;
                string employeeName = string.Empty;
                string st_day_cycle_time = string.Empty;
                // Defaults to the local date and is replaced by the focused row's DAY_CHECK. Every
                // single-day dialog below uses this value.
                DateTime today = DateTime.Today;
                bool success = false;
                // Captured before any dialog opens because the punch and value-edit branches
                // depend on the column that was current when the menu was raised.
                string currentColumnName = grid.CurrentColumnName;
                // The editability of the current column is read only by the value-entry path of
                // ChangeCheckInOut. There it decides whether the cell may take a typed value.
                bool allowEdit = grid.ViewGrid.Columns[currentColumnName].OptionsColumn.AllowEdit;
                // Saved so that several dialogs can put the focus back on the same row after they
                // return OK.
                int focusedRowHandle = grid.ViewGrid.FocusedRowHandle;
                // Negative handles are not data rows, so cell values are read only for a
                // non-negative focused handle.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    today = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(FTSHRMFieldCollection.DAY_CHECK));
                    employeeCode = grid.ViewGrid.GetFocusedRowCellValue(FTSHRMFieldCollection.EMPLOYEE_CODE).ToString();
                    employeeName = grid.ViewGrid.GetFocusedRowCellValue(FTSHRMFieldCollection.EMPLOYEE_NAME).ToString();
                    employeeId = grid.ViewGrid.GetFocusedRowCellValue(FTSHRMFieldCollection.EMPLOYEE_ID).ToString();
                    pr_Employee_ID = Convert.ToInt32(grid.ViewGrid.GetFocusedRowCellValue(FTSHRMFieldCollection.PR_EMPLOYEE_ID));
                    id = grid.ViewGrid.GetFocusedRowCellValue(FTSHRMFieldCollection.HR_EMPLOYEE_ID).ToString();
                    shift = grid.ViewGrid.GetFocusedRowCellValue(FTSHRMFieldCollection.SHIFT).ToString();
                    // OTHER_INFORMATION holds the row's shift or cycle code. The change-type and
                    // change-shift branches pass it on, and the punch edit reads the same column
                    // per row.
                    st_day_cycle_time = grid.ViewGrid.GetFocusedRowCellValue(FTSHRMFieldCollection.OTHER_INFORMATION).ToString();
                }
                // Every command, including the ones that do not use the row, needs a focused row
                // with an HR_EMPLOYEE_ID value.
                if (Functions.IsEmpty(id))
                {
                    return;
                }
                string message = string.Empty;
                // The sender must be a ToolStripMenuItem. Its Name is matched against the
                // GARRERIAMenuName constants, and a name with no matching case does nothing.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    case GARRERIAMenuName.AddLeaveReasonToolStripMenuItem:
                        // The branch runs only if at least one of code, name or employee id is
                        // filled.
                        if (Functions.IsEmpty(employeeCode) && Functions.IsEmpty(employeeName) && Functions.IsEmpty(employeeId))
                        {
                            break;
                        }
                        {
                            // Opens the compensation-day list for this employee and focused day
                            // within the form's period. Its mEmployee_Name is given the focused
                            // row's SHIFT cell value.
                            FrmHr_Compensation_Day_EditList frm = new FrmHr_Compensation_Day_EditList(base.GARRERIAMain, id, today, startDate, endDate)
                            {
                                mEmployee_Name = grid.ViewGrid.GetFocusedRowCellValue(FTSHRMFieldCollection.SHIFT).ToString()
                            };
                            // New_Row is called before the dialog is shown, so the form opens on a
                            // new entry.
                            frm.New_Row();
                            frm.MdiParent = GARRERIAMain.mdiMain;
                            frm.ShowDialog();
                            break;
                        }
                    case GARRERIAMenuName.ReOpenLeaveReasonToolStripMenuItem:
                        if (Functions.IsEmpty(id))
                        {
                            break;
                        }
                        // Opens the leave form for the focused day alone (start and end both equal
                        // today) with an empty shift argument. OK only restores the row focus, and
                        // nothing is reloaded here.
                        if (new FrmHr_Employee_Leave_New_By_Employee(base.GARRERIAMain, today, today, id, "", true)
                        {
                            MdiParent = GARRERIAMain.mdiMain
                        }.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = focusedRowHandle;
                        }
                        break;
                    case GARRERIAMenuName.ReOpenLeaveReasonAllToolStripMenuItem:
                        {
                            // This variant covers the whole startDate to endDate period and passes
                            // the row's shift. The leave dates it picks come back in strDateLeave.
                            FrmHr_Employee_Leave_New_By_Employee frmLeave = new FrmHr_Employee_Leave_New_By_Employee(base.GARRERIAMain, startDate, endDate, id, shift);
                            frmLeave.MdiParent = GARRERIAMain.mdiMain;
                            DialogResult dialogResult = frmLeave.ShowDialog();
                            // Both OK and Yes count as acceptance. Any other result ends the
                            // branch without recalculation.
                            if (dialogResult != DialogResult.OK && dialogResult != DialogResult.Yes)
                            {
                                break;
                            }
                            if (frmLeave.strDateLeave.Length <= 0)
                            {
                                break;
                            }
                            // The first character is dropped and the rest is split on single
                            // spaces. For example, a value of " a b" gives the tokens "a" and "b".
                            string dateLeave = frmLeave.strDateLeave.Substring(1);
                            char[] separator = new char[1] { ' ' };
                            string[] days = dateLeave.Split(separator);
                            // One Hr_Time_Work_V3 instance is reused for every day. Its Day_Start,
                            // Day_End, error and Is_diff_row are reset before each load.
                            Hr_Time_Work_V3 timeWork = new Hr_Time_Work_V3(base.GARRERIAMain, isChange: true);
                            message = string.Empty;
                            int count = 0;
                            string lastDay = string.Empty;
                            // The server's date, not the client clock, bounds the loop, so picked
                            // leave days after the server's current day are not recalculated.
                            DateTime serverDate = Functions.GetDateTimeServer(base.GARRERIAMain).Date;
                            for (int i = 0; i < days.Length; i++)
                            {
                                string day = days[i];
                                DateTime dayValue = DateTime.Today;
                                // Each token is parsed with the invariant culture and
                                // FORMAT_DAY_V2, so the token text must match that format exactly.
                                DateTime.TryParseExact(day, GARRERIAFormat.FORMAT_DAY_V2, CultureInfo.InvariantCulture, DateTimeStyles.None, out dayValue);
                                // Comparing with lastDay skips only a token that repeats the one
                                // before it. For example, "a a b" processes a and b once each, but
                                // "a b a" processes a twice.
                                if (lastDay != day && dayValue.CompareTo(serverDate) <= 0)
                                {
                                    lastDay = day;
                                    count++;
                                    timeWork.Day_Start = dayValue;
                                    timeWork.Day_End = dayValue;
                                    timeWork.error = "";
                                    timeWork.Is_diff_row = false;
                                    // Loads every employee's row for the single day. The loop
                                    // below then picks the first non-deleted row of this employee.
                                    timeWork.LoadData();
                                    timeWork.Is_diff_row = false;
                                    message = string.Empty;
                                    foreach (DataRow timeRow in timeWork.DataTable.Rows)
                                    {
                                        if (timeRow.RowState != DataRowState.Deleted && timeRow[FTSHRMFieldCollection.HR_EMPLOYEE_ID].ToString() == id)
                                        {
                                            message = string.Empty;
                                            // Only the first matching row is recalculated, and the
                                            // break stops the scan. The result and any message
                                            // decide whether the day is saved.
                                            success = timeWork.GetAllDataLogTimeAndCalculate(isNew: true, timeRow, ref message);
                                            break;
                                        }
                                    }
                                    // A successful calculation saves that day at once. A failure
                                    // shows message 951 with the calculation's message, and the
                                    // loop moves on to the next token.
                                    if (success)
                                    {
                                        timeWork.UpdateData();
                                    }
                                    else
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("951") + message);
                                    }
                                }
                            }
                            try
                            {
                                // count is the number of days that passed the checks. When it is
                                // zero, the main data is neither saved nor reloaded.
                                if (count > 0)
                                {
                                    mHr_Time_Work.UpdateData();
                                    // LoadData refreshes the grid from the data just saved.
                                    LoadData();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Failures of the final save and reload are shown with the full
                                // exception text instead of being passed to the outer handler.
                                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                            }
                            break;
                        }
                    case GARRERIAMenuName.DeleteLeaveReasonToolStripMenuItem:
                        if (grid.ViewGrid.FocusedRowHandle < 0)
                        {
                            break;
                        }
                        {
                            string leaveKeys = string.Empty;
                            message = string.Empty;
                            // The key string covers every selected row, not only the focused one.
                            int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                            if (Functions.GetArrayCount(selectedRows) > 0)
                            {
                                for (int i3 = 0; i3 < grid.ViewGrid.SelectedRowsCount; i3++)
                                {
                                    // Each key has the form S{employee}S{DAY_CHECK field
                                    // name}S{yyyyMMdd day}S, and keys are joined by commas. The
                                    // last selected entry is written without a trailing comma, and
                                    // earlier entries with negative handles are skipped. For
                                    // example, two rows give "S12SDAY_CHECKSxS,S15SDAY_CHECKSyS"
                                    // when DAY_CHECK holds that name.
                                    if (i3 == Functions.GetArrayCount(selectedRows) - 1)
                                    {
                                        leaveKeys += string.Format("S{0}S{1}S{2}S", grid.ViewGrid.GetRowCellValue(selectedRows[i3], FTSHRMFieldCollection.HR_EMPLOYEE_ID)?.ToString(), FTSHRMFieldCollection.DAY_CHECK, Convert.ToDateTime(grid.ViewGrid.GetRowCellValue(selectedRows[i3], FTSHRMFieldCollection.DAY_CHECK)).ToString("yyyyMMdd"));
                                    }
                                    else if (selectedRows[i3] >= 0)
                                    {
                                        leaveKeys += string.Format("S{0}S{1}S{2}S,", grid.ViewGrid.GetRowCellValue(selectedRows[i3], FTSHRMFieldCollection.HR_EMPLOYEE_ID)?.ToString(), FTSHRMFieldCollection.DAY_CHECK, Convert.ToDateTime(grid.ViewGrid.GetRowCellValue(selectedRows[i3], FTSHRMFieldCollection.DAY_CHECK)).ToString("yyyyMMdd"));
                                    }
                                }
                                try
                                {
                                    // Recalculation starts only when Delete_Leave_Reason reports
                                    // success for the whole key string.
                                    if (mHr_Time_Work.Delete_Leave_Reason(leaveKeys))
                                    {
                                        // One single-day loader is reused for every selected row.
                                        // Rows with negative handles are skipped.
                                        Hr_Time_Work_V3 dayTimeWork = new Hr_Time_Work_V3(base.GARRERIAMain, isChange: true);
                                        for (int i2 = 0; i2 < grid.ViewGrid.SelectedRowsCount; i2++)
                                        {
                                            if (selectedRows[i2] < 0)
                                            {
                                                continue;
                                            }
                                            try
                                            {
                                                DataRow timeWorkRow = grid.ViewGrid.GetDataRow(selectedRows[i2]);
                                                DateTime workDay = Convert.ToDateTime(timeWorkRow[FTSHRMFieldCollection.DAY_CHECK]);
                                                message = string.Empty;
                                                // When reportTitle is set, the grid's own row is
                                                // recalculated through the main mHr_Time_Work, with
                                                // no per-day load and no save here.
                                                if (!Functions.IsEmpty(reportTitle))
                                                {
                                                    success = mHr_Time_Work.GetAllDataLogTimeAndCalculate(isNew: true, timeWorkRow, ref message);
                                                    continue;
                                                }
                                                dayTimeWork.Day_Start = workDay;
                                                dayTimeWork.Day_End = workDay;
                                                dayTimeWork.LoadData();
                                                // Find looks the row up by the loaded table's
                                                // two-column primary key, in the order day, then
                                                // employee id. It returns null when no row matches.
                                                DataRow foundRow = dayTimeWork.DataTable.Rows.Find(new object[2]
                                                {
                                                    workDay,
                                                    timeWorkRow[FTSHRMFieldCollection.HR_EMPLOYEE_ID].ToString()
                                                });
                                                // The matching row is recalculated, and that day is
                                                // saved only on success.
                                                success = dayTimeWork.GetAllDataLogTimeAndCalculate(isNew: true, foundRow, ref message);
                                                if (success)
                                                {
                                                    dayTimeWork.UpdateData();
                                                }
                                            }
                                            catch
                                            {
                                                GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("951") + $"<br>{message}<br><br><b>ID: </b>{grid.ViewGrid.GetRowCellValue(selectedRows[i2], FTSHRMFieldCollection.HR_EMPLOYEE_ID)?.ToString()}");
                                                grid.ViewGrid.FocusedRowHandle = selectedRows[i2];
                                                break;
                                            }
                                        }
                                        // Only the last row's outcome is checked here. The grid
                                        // reloads and message 949 appears only if that row
                                        // succeeded and left no message.
                                        if (success && Functions.IsEmpty(message))
                                        {
                                            LoadData();
                                            GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("949"));
                                        }
                                    }
                                }
                                catch (GARRERIAException ex2)
                                {
                                    // Business errors from the delete or the recalculation are
                                    // shown with their ExceptionID instead of being swallowed by
                                    // the outer handler.
                                    GARRERIAMessageBox.ShowErrorMessage(ex2.ExceptionID + "<br>" + ex2.Message);
                                }
                            }
                            break;
                        }
                    case GARRERIAMenuName.ChangeTypeLeaveReasonToolStripMenuItem:
                        // Besides some identity, this branch needs a positive PR_EMPLOYEE_ID,
                        // because that number is the key passed to the punch list.
                        if ((Functions.IsEmpty(employeeCode) && Functions.IsEmpty(employeeName) && Functions.IsEmpty(employeeId)) || pr_Employee_ID <= 0)
                        {
                            break;
                        }
                        {
                            // The punch list covers the calendar month of the focused day. For
                            // example, any day in a 30-day month gives day 1 to day 30 of that
                            // month.
                            DateTime monthStart = Functions.DayStartOfMonth(today.Month, today.Year);
                            DateTime monthEnd = Functions.DayEndOfMonth(today.Month, today.Year);
                            FrmDm_Time_CheckInOut_List frmCheckInOutList = new FrmDm_Time_CheckInOut_List(base.GARRERIAMain, pr_Employee_ID.ToString(), st_day_cycle_time, monthStart, monthEnd, today)
                            {
                                MdiParent = GARRERIAMain.mdiMain
                            };
                            if (frmCheckInOutList.ShowDialog() == DialogResult.OK)
                            {
                                grid.ViewGrid.FocusedRowHandle = focusedRowHandle;
                            }
                            break;
                        }
                    case GARRERIAMenuName.ChangeTimeInMonthtoolStripMenuItem:
                        if (Functions.IsEmpty(id))
                        {
                            break;
                        }
                        {
                            // The shift plan always covers the whole month of startDate, whichever
                            // day is focused, with IsReload set and this employee's id.
                            FrmHr_Shift_Plan_Editlist frmShiftPlan = new FrmHr_Shift_Plan_Editlist(base.GARRERIAMain, Functions.DayStartOfMonth(startDate.Month, startDate.Year), Functions.DayEndOfMonth(startDate.Month, startDate.Year), IsReload: true, id)
                            {
                                MdiParent = GARRERIAMain.mdiMain
                            };
                            string caption = frmShiftPlan.Text;
                            // The caption gets " - " and the focused day appended while the dialog
                            // is open. The saved caption is put back after OK.
                            frmShiftPlan.Text = caption + " - " + today.ToString(GARRERIAFormat.FORMAT_DAY_V2);
                            if (frmShiftPlan.ShowDialog() == DialogResult.OK)
                            {
                                frmShiftPlan.Text = caption;
                                try
                                {
                                    // The wait cursor stays on during the day-by-day
                                    // recalculation. Both the normal path and the catch set it
                                    // back to the default.
                                    Cursor = Cursors.WaitCursor;
                                    // Every day from startDate to endDate inclusive is
                                    // recalculated for this employee. For example, 1 to 31 May
                                    // gives periodSpan.Days = 30 and 31 passes.
                                    TimeSpan periodSpan = endDate.Subtract(startDate);
                                    Hr_Time_Work_V3 periodTimeWork = new Hr_Time_Work_V3(base.GARRERIAMain, isChange: true);
                                    for (int j = 0; j <= periodSpan.Days; j++)
                                    {
                                        DateTime day = startDate.AddDays(j);
                                        periodTimeWork.Day_Start = day;
                                        periodTimeWork.Day_End = day;
                                        periodTimeWork.error = "";
                                        // Is_diff_row is cleared before and after LoadData so that
                                        // each day's calculation starts from the same flag state.
                                        periodTimeWork.Is_diff_row = false;
                                        periodTimeWork.LoadData();
                                        periodTimeWork.Is_diff_row = false;
                                        message = string.Empty;
                                        bool found = false;
                                        // Unlike the leave branch, this scan does not stop at the
                                        // first match. Each non-deleted row of the employee is
                                        // recalculated, and its message is shown at once.
                                        foreach (DataRow periodRow in periodTimeWork.DataTable.Rows)
                                        {
                                            if (periodRow.RowState != DataRowState.Deleted && periodRow[FTSHRMFieldCollection.HR_EMPLOYEE_ID].ToString() == id)
                                            {
                                                found = true;
                                                message = string.Empty;
                                                success = periodTimeWork.GetAllDataLogTimeAndCalculate(isNew: true, periodRow, ref message);
                                                if (!Functions.IsEmpty(message))
                                                {
                                                    GARRERIAMessageBox.ShowErrorMessage(message);
                                                }
                                            }
                                        }
                                        // A day is saved only when the employee had a row that day
                                        // and the last calculation succeeded. Days with no row are
                                        // left as they are.
                                        if (found && success)
                                        {
                                            periodTimeWork.UpdateData();
                                        }
                                    }
                                    Cursor = Cursors.Default;
                                    success = true;
                                }
                                catch (GARRERIAException ex)
                                {
                                    Cursor = Cursors.Default;
                                    success = false;
                                    // A business error aborts the remaining days and is shown as
                                    // an info message with localized text 951/952 and the
                                    // exception.
                                    GARRERIAMessageBox.ShowInfoMessage($"{base.GARRERIAMain.ResourceManager.GetLocalizedText("951", "952")}<br>{ex}");
                                }
                                // The grid data is reloaded for the employee chosen in
                                // employeeCombo over the form's period, whether or not the
                                // recalculation finished.
                                mHr_Time_Work.LoadDataWithEmployee(employeeCombo.txtID.EditValue.ToString().Trim(), startDate, endDate, "");
                                grid.ViewGrid.FocusedRowHandle = focusedRowHandle;
                            }
                            break;
                        }
                    case GARRERIAMenuName.ChangeShiftToolStripMenuItem:
                        if ((Functions.IsEmpty(employeeCode) && Functions.IsEmpty(employeeName) && Functions.IsEmpty(employeeId)) || pr_Employee_ID <= 0)
                        {
                            break;
                        }
                        {
                            DateTime dFrom_Apply = today;
                            // dFrom_Apply starts as the focused day. It is replaced by a date
                            // column of the first PivotTime row whose OTHER_INFORMATION equals
                            // this row's cycle code.
                            foreach (DataRow pivotRow in mHr_Time_Work.DataSet.Tables["PivotTime"].Rows)
                            {
                                if (pivotRow[FTSHRMFieldCollection.OTHER_INFORMATION].ToString() == st_day_cycle_time)
                                {
                                    dFrom_Apply = Convert.ToDateTime(pivotRow[Helpers2.TextLookup.Get(24457)]);
                                    break;
                                }
                            }
                            // The shift detail dialog opens for that code and that start date. OK
                            // only restores the row focus, and nothing is reloaded here.
                            DialogResult shiftResult = new FrmHr_Shift_V2_EditDetail(base.GARRERIAMain, (FrmDataList)null, true, false, st_day_cycle_time, dFrom_Apply, string.Empty)
                            {
                                MdiParent = GARRERIAMain.mdiMain
                            }.ShowDialog();
                            if (shiftResult == DialogResult.OK)
                            {
                                grid.ViewGrid.FocusedRowHandle = focusedRowHandle;
                            }
                            break;
                        }
                    case GARRERIAMenuName.Frameviewing:
                        {
                            // Uses no row data, but it still runs only when a data row is focused,
                            // because of the id check at the top.
                            new FrmHr_Frames_Time_Work_EditList(base.GARRERIAMain)
                            {
                                MdiParent = GARRERIAMain.mdiMain
                            }.ShowDialog();
                            break;
                        }
                    case GARRERIAMenuName.ChangeCheckInOutToolStripMenuItem:
                        {
                            // Nothing is edited while mHr_Time_Work is locked or when no data row
                            // has the focus.
                            if (mHr_Time_Work.Is_lock || grid.ViewGrid.FocusedRowHandle < 0)
                            {
                                break;
                            }
                            int[] selectedRows2 = grid.ViewGrid.GetSelectedRows();
                            if (Functions.GetArrayCount(selectedRows2) <= 0)
                            {
                                break;
                            }
                            // The employee filter for punch loading starts from the focused row.
                            // Punches of other selected employees are loaded per employee below.
                            string prEmployeeId = grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, FTSHRMFieldCollection.PR_EMPLOYEE_ID).ToString();
                            // The selected rows are collected as DataRows before any dialog opens,
                            // so later grid changes do not shift which rows are edited.
                            ArrayList selectedDataRows = new ArrayList();
                            for (int j2 = 0; j2 < grid.ViewGrid.SelectedRowsCount; j2++)
                            {
                                if (selectedRows2[j2] >= 0)
                                {
                                    selectedDataRows.Add(grid.ViewGrid.GetDataRow(selectedRows2[j2]));
                                }
                            }
                            // Punch columns (IN, OUT, OVER_TIME and one more looked-up name) take
                            // the punch-edit path below. Every other column falls through to
                            // direct value entry.
                            if (currentColumnName == Helpers2.TextLookup.Get(657875) || currentColumnName == FTSHRMFieldCollection.IN || currentColumnName == FTSHRMFieldCollection.OUT || currentColumnName == FTSHRMFieldCollection.OVER_TIME)
                            {
                                // The security check runs before the time dialog, so a refused
                                // right ends the command before anything is asked or changed.
                                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT, MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT, DataAction.ExecuteAction, DataAction.EditAction);
                                FrmAdd_Value_TimeCheck frmTimeCheck = new FrmAdd_Value_TimeCheck(base.GARRERIAMain);
                                frmTimeCheck.ShowDialog();
                                if (frmTimeCheck.DialogResult != DialogResult.OK)
                                {
                                    break;
                                }
                                string errors = string.Empty;
                                try
                                {
                                    // The dialog returns the time to apply, a note, and the most
                                    // minutes to add to or take from it.
                                    DateTime timeValue = Convert.ToDateTime(frmTimeCheck.value_time);
                                    string note = frmTimeCheck.value_text;
                                    int num_add = frmTimeCheck.num_add;
                                    int num_sub = frmTimeCheck.num_sub;
                                    string shiftCode = string.Empty;
                                    // The punch window runs from the day before startDate to the
                                    // day after endDate. This extra day covers punches that land
                                    // on the next calendar day, as with overnight shift parts
                                    // below.
                                    string filter = Helpers2.TextLookup.Get(716745) + prEmployeeId + Helpers2.TextLookup.Get(716790) + startDate.AddDays(-1.0).ToString("yyyyMMdd") + Helpers2.TextLookup.Get(713861) + endDate.AddDays(1.0).ToString("yyyyMMdd") + Helpers2.TextLookup.Get(123194);
                                    Dm_Time_CheckInOut dm_Time_CheckInOut = new Dm_Time_CheckInOut(base.GARRERIAMain, filter);
                                    // The cache is seeded with the punches of the focused row's
                                    // employee. Other employees are loaded on first use through
                                    // GetEmployeeCheckInOut.
                                    Hashtable checkInOutByEmployee = new Hashtable { { prEmployeeId, dm_Time_CheckInOut } };
                                    DataRow oldRow = null;
                                    DataRow newRow = null;
                                    int prId = 0;
                                    // An entered time of 00:00 means that the punch currently
                                    // shown in the cell is removed for each selected row.
                                    if (timeValue.Hour == 0 && timeValue.Minute == 0)
                                    {
                                        for (int k = 0; k < selectedDataRows.Count; k++)
                                        {
                                            DataRow clearRow = (DataRow)selectedDataRows[k];
                                            prId = Convert.ToInt32(clearRow[FTSHRMFieldCollection.PR_EMPLOYEE_ID]);
                                            dm_Time_CheckInOut = GetEmployeeCheckInOut(checkInOutByEmployee, prId.ToString());
                                            // Rows whose cell value equals startDate are left
                                            // unchanged. Other rows look up the punch by employee
                                            // and the cell's date-time.
                                            if (startDate.CompareTo(Convert.ToDateTime(clearRow[currentColumnName])) != 0)
                                            {
                                                oldRow = dm_Time_CheckInOut.DataTable.Rows.Find(new object[2]
                                                {
                                                    prId,
                                                    Convert.ToDateTime(clearRow[currentColumnName])
                                                });
                                                if (oldRow != null)
                                                {
                                                    // A punch whose STATE_UP_DL equals FORMAT_CHECK is
                                                    // kept in the table and marked with IS_DELETE = 1
                                                    // and the note. Any other punch is removed, so
                                                    // UpdateData deletes it.
                                                    if (oldRow[FTSHRMFieldCollection.STATE_UP_DL].ToString() == GARRERIAFormat.FORMAT_CHECK)
                                                    {
                                                        oldRow[FTSHRMFieldCollection.IS_DELETE] = 1;
                                                        oldRow[FTSHRMFieldCollection.NOTE] = note;
                                                    }
                                                    else
                                                    {
                                                        oldRow.Delete();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // One Random instance is shared by all selected rows, so
                                        // each row gets its own offset.
                                        Random random = new Random();
                                        for (int k = 0; k < selectedDataRows.Count; k++)
                                        {
                                            DataRow selectedRow = (DataRow)selectedDataRows[k];
                                            // Rows without a shift code in OTHER_INFORMATION are
                                            // skipped, because the shift decides which day the
                                            // punch belongs to.
                                            if (selectedRow[FTSHRMFieldCollection.OTHER_INFORMATION] != null && selectedRow[FTSHRMFieldCollection.OTHER_INFORMATION].ToString().Length > 0)
                                            {
                                                prId = Convert.ToInt32(selectedRow[FTSHRMFieldCollection.PR_EMPLOYEE_ID]);
                                                dm_Time_CheckInOut = GetEmployeeCheckInOut(checkInOutByEmployee, prId.ToString());
                                                shiftCode = selectedRow[FTSHRMFieldCollection.OTHER_INFORMATION].ToString();
                                                DateTime checkDay = Convert.ToDateTime(selectedRow[FTSHRMFieldCollection.DAY_CHECK]);
                                                if (currentColumnName == FTSHRMFieldCollection.IN || currentColumnName == FTSHRMFieldCollection.OUT || currentColumnName == FTSHRMFieldCollection.OVER_TIME)
                                                {
                                                    // The row's shift is looked up in PivotTime. A
                                                    // boolean column, named from a looked-up prefix and
                                                    // the current column's name, tells whether this
                                                    // punch falls on the next day, and then one day is
                                                    // added.
                                                    if (Convert.ToBoolean(Hr_Shift_V2.GetShiftRow_3(mHr_Time_Work.DataSet.Tables["PivotTime"], shiftCode)[Helpers2.TextLookup.Get(709957) + currentColumnName.Replace(Helpers2.TextLookup.Get(207432), "")]))
                                                    {
                                                        checkDay = checkDay.AddDays(1.0);
                                                    }
                                                }
                                                // The entered hour and minute are placed on the
                                                // row's day, with seconds set to zero.
                                                timeValue = new DateTime(checkDay.Year, checkDay.Month, checkDay.Day, timeValue.Hour, timeValue.Minute, 0);
                                                // The lower bound is inclusive and the upper
                                                // exclusive, so num_sub 5 and num_add 10 give an
                                                // offset from -5 to +9 minutes. When both are 0 the
                                                // offset is 0.
                                                int minutes = random.Next(-num_sub, num_add);
                                                DateTime checkTime = timeValue.AddMinutes(minutes);
                                                // No change is made when the computed time equals
                                                // the time already in the cell.
                                                if (checkTime.CompareTo(Convert.ToDateTime(selectedRow[currentColumnName])) != 0)
                                                {
                                                    newRow = dm_Time_CheckInOut.DataTable.Rows.Find(new object[2]
                                                    {
                                                        prId,
                                                        checkTime
                                                    });
                                                    // The punch at the target time and the punch at the
                                                    // cell's current time are both looked up by the same
                                                    // two-part key, employee and date-time.
                                                    oldRow = dm_Time_CheckInOut.DataTable.Rows.Find(new object[2]
                                                    {
                                                        prId,
                                                        Convert.ToDateTime(selectedRow[currentColumnName])
                                                    });
                                                    // When a punch already exists at the target time,
                                                    // the old punch is retired and the existing one is
                                                    // revived with IS_DELETE = 0 and the note, so no
                                                    // duplicate key is added.
                                                    if (newRow != null)
                                                    {
                                                        if (oldRow != null)
                                                        {
                                                            if (oldRow[FTSHRMFieldCollection.STATE_UP_DL].ToString() == GARRERIAFormat.FORMAT_CHECK)
                                                            {
                                                                oldRow[FTSHRMFieldCollection.IS_DELETE] = 1;
                                                                oldRow[FTSHRMFieldCollection.NOTE] = note;
                                                            }
                                                            else
                                                            {
                                                                oldRow.Delete();
                                                            }
                                                        }
                                                        newRow[FTSHRMFieldCollection.IS_DELETE] = 0;
                                                        newRow[FTSHRMFieldCollection.NOTE] = note;
                                                    }
                                                    else if (oldRow != null)
                                                    {
                                                        // A FORMAT_CHECK punch is not moved. It is flagged
                                                        // as deleted, and a new punch is added at the target
                                                        // time instead.
                                                        if (oldRow[FTSHRMFieldCollection.STATE_UP_DL].ToString() == GARRERIAFormat.FORMAT_CHECK)
                                                        {
                                                            oldRow[FTSHRMFieldCollection.IS_DELETE] = 1;
                                                            oldRow[FTSHRMFieldCollection.NOTE] = note;
                                                            // The new punch is stored as FORMAT_NEW and takes
                                                            // the employee keys, the exact time, its date part,
                                                            // the note and the current time as APPROVED_DATA.
                                                            // EndEdit commits it to the table.
                                                            DataRow addedRow = dm_Time_CheckInOut.AddNew();
                                                            addedRow[Helpers2.TextLookup.Get(684034)] = 1;
                                                            addedRow[Helpers2.TextLookup.Get(80933)] = 0;
                                                            addedRow[FTSHRMFieldCollection.DATE_TIME_CHECK] = checkTime;
                                                            addedRow[Helpers2.TextLookup.Get(684072)] = new DateTime(checkTime.Year, checkTime.Month, checkTime.Day);
                                                            addedRow[FTSHRMFieldCollection.PR_EMPLOYEE_ID] = prId;
                                                            addedRow[FTSHRMFieldCollection.HR_EMPLOYEE_ID] = selectedRow[FTSHRMFieldCollection.HR_EMPLOYEE_ID];
                                                            addedRow[FTSHRMFieldCollection.STATE_UP_DL] = GARRERIAFormat.FORMAT_NEW;
                                                            addedRow[FTSHRMFieldCollection.APPROVED_DATA] = DateTime.Now;
                                                            addedRow[FTSHRMFieldCollection.NOTE] = note;
                                                            addedRow.EndEdit();
                                                        }
                                                        else
                                                        {
                                                            // Other punches are moved in place by overwriting
                                                            // their DATE_TIME_CHECK with the new time.
                                                            oldRow[FTSHRMFieldCollection.DATE_TIME_CHECK] = checkTime;
                                                            oldRow[FTSHRMFieldCollection.NOTE] = note;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // When neither punch exists, a new punch is added
                                                        // with the same fields as above.
                                                        DataRow insertedRow = dm_Time_CheckInOut.AddNew();
                                                        insertedRow[Helpers2.TextLookup.Get(684034)] = 1;
                                                        insertedRow[Helpers2.TextLookup.Get(80933)] = 0;
                                                        insertedRow[FTSHRMFieldCollection.DATE_TIME_CHECK] = checkTime;
                                                        insertedRow[Helpers2.TextLookup.Get(684072)] = new DateTime(checkTime.Year, checkTime.Month, checkTime.Day);
                                                        insertedRow[FTSHRMFieldCollection.PR_EMPLOYEE_ID] = prId;
                                                        insertedRow[FTSHRMFieldCollection.HR_EMPLOYEE_ID] = selectedRow[FTSHRMFieldCollection.HR_EMPLOYEE_ID];
                                                        insertedRow[FTSHRMFieldCollection.STATE_UP_DL] = GARRERIAFormat.FORMAT_NEW;
                                                        insertedRow[FTSHRMFieldCollection.APPROVED_DATA] = DateTime.Now;
                                                        insertedRow[FTSHRMFieldCollection.NOTE] = note;
                                                        insertedRow.EndEdit();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // All punch changes are saved before any recalculation, so
                                    // the calculation reads the new punches.
                                    foreach (Dm_Time_CheckInOut employeeCheckInOut in checkInOutByEmployee.Values)
                                    {
                                        employeeCheckInOut.UpdateData();
                                    }
                                    Hr_Time_Work_V3 recalcTimeWork = new Hr_Time_Work_V3(base.GARRERIAMain, isChange: true);
                                    for (int l = 0; l < selectedDataRows.Count; l++)
                                    {
                                        // Each selected row is recalculated for its own day after
                                        // its day's data is loaded. The grid's own DataRow is
                                        // passed to the calculation.
                                        DataRow recalcRow = (DataRow)selectedDataRows[l];
                                        message = string.Empty;
                                        DateTime recalcDay = Convert.ToDateTime(recalcRow[FTSHRMFieldCollection.DAY_CHECK]);
                                        recalcTimeWork.Day_Start = recalcDay;
                                        recalcTimeWork.Day_End = recalcDay;
                                        recalcTimeWork.error = "";
                                        recalcTimeWork.LoadData();
                                        success = recalcTimeWork.GetAllDataLogTimeAndCalculate(isNew: true, recalcRow, ref message);
                                        if (!Functions.IsEmpty(message))
                                        {
                                            // Messages are collected across rows, each after a
                                            // looked-up separator, so all problems are reported
                                            // together in one message.
                                            errors = errors + Helpers2.TextLookup.Get(408172) + message;
                                        }
                                    }
                                    if (errors.Length > 0)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("951") + errors);
                                    }
                                    else
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("949"));
                                    }
                                    // This break leaves the switch from inside the try, so the
                                    // value-entry code below never runs for punch columns.
                                    break;
                                }
                                catch (Exception ex3)
                                {
                                    // Any failure, including the security check's dialog flow
                                    // after it, shows message 951 with the exception message and
                                    // any errors already collected.
                                    GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("951") + ex3.Message + errors);
                                    break;
                                }
                            }
                            // A non-editable column may still take a value only if its name ends
                            // with OVER_TIME_START and it is not the
                            // CRUD_HR_TIME_VALUE_TO_DAY_CELL column. Every other read-only column
                            // is refused with a message.
                            if (!allowEdit && (!currentColumnName.EndsWith(FTSHRMFieldCollection.OVER_TIME_START) || currentColumnName == MIRORIAFunctionCollection.CRUD_HR_TIME_VALUE_TO_DAY_CELL))
                            {
                                GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(30739), Helpers2.TextLookup.Get(30788)));
                                break;
                            }
                            GridColumn targetColumn = grid.ViewGrid.Columns[currentColumnName];
                            // The value dialog is built for the target column, and its chosen
                            // value is written into every selected row.
                            FrmAdd_Value_Column frmValueColumn = new FrmAdd_Value_Column(base.GARRERIAMain, targetColumn);
                            frmValueColumn.ShowDialog();
                            if (frmValueColumn.DialogResult != DialogResult.OK)
                            {
                                break;
                            }
                            try
                            {
                                // BeginUpdate stops grid repaints during the bulk write. The
                                // finally block calls EndUpdate even if a write throws.
                                grid.ViewGrid.BeginUpdate();
                                for (int i4 = 0; i4 < selectedDataRows.Count; i4++)
                                {
                                    DataRow valueRow = (DataRow)selectedDataRows[i4];
                                    // Overtime-start columns for periods that begin before
                                    // date_apply_ot_add_to_reg are stored as a difference instead
                                    // of the typed value.
                                    if (currentColumnName.EndsWith(FTSHRMFieldCollection.OVER_TIME_START) && currentColumnName != MIRORIAFunctionCollection.CRUD_HR_TIME_VALUE_TO_DAY_CELL && startDate.CompareTo(mHr_Time_Work.date_apply_ot_add_to_reg) < 0)
                                    {
                                        // The matching OVER_TIME_NUM column gets the entered value
                                        // minus the base column, which is the name without
                                        // OVER_TIME_START. For example, an entry of 10 with a base
                                        // value of 8 stores 2.
                                        valueRow[currentColumnName.Replace(FTSHRMFieldCollection.OVER_TIME_START, FTSHRMFieldCollection.OVER_TIME_NUM)] = Convert.ToDecimal(frmValueColumn.value) - Convert.ToDecimal(valueRow[currentColumnName.Replace(FTSHRMFieldCollection.OVER_TIME_START, "")]);
                                    }
                                    else
                                    {
                                        valueRow[currentColumnName] = frmValueColumn.value;
                                    }
                                    // The approval status is checked for each row and column right
                                    // after its value changes.
                                    mHr_Time_Work.Check_StatusApproved(valueRow, currentColumnName);
                                }
                            }
                            finally
                            {
                                grid.ViewGrid.EndUpdate();
                            }
                            break;
                        }
                }
            }
            catch (GARRERIAException)
            {
            }
        }

        /// <summary>
        /// Returns the punch table of one employee from the per-command cache. On a miss, it loads
        /// the punch table once with the same widened period filter used for the focused employee
        /// and stores it under prEmployeeId. Hashtable returns null for a missing key, which is
        /// what triggers the load, so each employee is queried at most once per command.
        /// </summary>
        private Dm_Time_CheckInOut GetEmployeeCheckInOut(Hashtable loaded, string prEmployeeId)
        {
            Dm_Time_CheckInOut checkInOut = (Dm_Time_CheckInOut)loaded[prEmployeeId];
            if (checkInOut == null)
            {
                string filter = Helpers2.TextLookup.Get(716745) + prEmployeeId + Helpers2.TextLookup.Get(716790) + startDate.AddDays(-1.0).ToString("yyyyMMdd") + Helpers2.TextLookup.Get(713861) + endDate.AddDays(1.0).ToString("yyyyMMdd") + Helpers2.TextLookup.Get(123194);
                checkInOut = new Dm_Time_CheckInOut(base.GARRERIAMain, filter);
                loaded[prEmployeeId] = checkInOut;
            }
            return checkInOut;
        }
    }
}
