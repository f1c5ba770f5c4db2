/*
 * Bulk-overwrites one time field on time-work rows for a chosen shift, after a permission check
 * and a lock check. A dialog supplies the field, the shift, a base time, a minute spread and a
 * scope: the whole company, the focused organization list, or the employees selected in the grid.
 * Each matching row not flagged as leave gets the base time plus a random minute offset, and is
 * moved one day later for next-day shifts when the field calls for it. In date-range mode one
 * temporary data object is reloaded, edited and saved for each day in turn. Otherwise the form's
 * loaded rows for dayStart are edited, saved and then recalculated for the same scope, while a
 * wait dialog shows progress and a closing message reports the result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Tmp_EditList : FrmDataEditList
    {
        /// <summary>
        /// Runs entirely on the UI thread, and Application.DoEvents calls let the wait dialog
        /// repaint between steps. Failures inside the OK branch do not return early; they set IsOK,
        /// which picks the closing message. Only the lock check and a cancelled dialog leave before
        /// that point.
        /// </summary>
        private void OnEditOutTimeClick(object sender, EventArgs e)
        {
            // The permission check runs before the lock check and before the dialog opens. What
            // happens when access is denied is up to the security manager.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_EDITOUTTIME, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_EDITOUTTIME,
                                                   DataAction.ExecuteAction);
            // The selected report period is handed to the edit dialog. The cast throws before
            // anything is changed if the combo holds something other than a ReportPeriod.
            var rp = (ReportPeriod)periodCombo.ComboBox.SelectedItem;

            // Locked data stops the command before the dialog is shown, so nothing is edited or
            // saved.
            if (mHr_Time_Work.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(HRMMessage.STR_DATA_LOCK));
                return;
            }
            // Declared outside the OK branch so the Hide call at the end can reach it. It is only
            // created once the dialog returns OK.
            DevExpress.Utils.WaitDialogForm dlg = null;
            // The dialog gets the form's current table and period. Its properties drive everything
            // below: shift, field name, base time, minute spread, date range and scope flags.
            var frm = new FrmEditDataComponent(GARRERIAMain, DataObject.DataTable, rp);
            if (frm != null)
            {
                // Cancelling the dialog ends the command with no changes and no message.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Read once for the whole run. For shifts flagged as next-day, it decides
                    // which of the two fields is pushed one day later.
                    bool is_shift_time_over_12 = Convert.ToBoolean(GARRERIAMain.SystemVars[HRMMessage.IS_SHIFT_TIME_OVER_12]);
                    DateTime TimeStart = DateTime.Now;
                    // Only the catch blocks and the recalculation results can turn this false.
                    bool IsOK = true;
                    string shift_no = frm.SHIFT_NO;
                    string fieldname = frm.FieldName;
                    // One generator is shared by every row and every day, so offsets differ from
                    // row to row. A new time-seeded Random per row could repeat the same value
                    // when several are created in quick succession.
                    Random rd = new Random();
                    dlg = new DevExpress.Utils.WaitDialogForm(HRMMessage.CAPTIONFORM, GARRERIAMain.MsgManager.Localize(HRMMessage.STR_WAIT), new System.Drawing.Size(500, 50));


                    // Range mode edits and saves each day from Start_day to End_day separately.
                    // Unlike the single-day path, it never runs the recalculation afterwards.
                    if (frm.IsGetDataByMonth)
                    {
                        try
                        {
                            // The span counts whole days: a start on the 1st and an end on the 3rd
                            // give t.Days of 2, so the loop visits three days. An end before the
                            // start gives a negative count, and no day is visited.
                            var t = frm.End_day.Subtract(frm.Start_day);
                            TimeStart = DateTime.Now;
                            // One temporary object is reused for every day. The properties set
                            // inside the loop reset it before each LoadData.
                            var data_tmp = new Hr_Time_Work_Tmp(GARRERIAMain);
                            for (var i = 0; i <= t.Days; i++)
                            {
                                var d = frm.Start_day.AddDays(i);
                                // Lets the wait dialog repaint and pending UI messages run,
                                // because the loop otherwise blocks the UI thread until every day
                                // is done.
                                Application.DoEvents();
                                // Elapsed time since the loop began, shown unpadded: three minutes
                                // and seven seconds display as 0:3:7.
                                var time_pass = DateTime.Now.Subtract(TimeStart);
                                dlg.SetCaption(GARRERIAMain.MsgManager.Localize(HRMMessage.CHECK_DATA) + Strings.Space(10) + d.ToShortDateString() + Strings.Space(10) + time_pass.Hours + ":" + time_pass.Minutes + ":" + time_pass.Seconds + " ");
                                Application.DoEvents();

                                // The base stamp takes the day from the loop and the hour and
                                // minute from the dialog, with seconds fixed at 1. A chosen 08:00
                                // gives 08:00:01 on that day.
                                var dd = new DateTime(d.Year, d.Month, d.Day, frm.ValueDateTime.Hour, frm.ValueDateTime.Minute, 1);

                                // The form's tmpType and a one-day window are the load filters, so
                                // each pass works on a single day's rows.
                                data_tmp.Tmp_Type = tmpType;
                                data_tmp.Day_Start = d;
                                data_tmp.Day_End = d;
                                // The error text and the diff-row flag are cleared so state left
                                // from the previous day does not carry into this load.
                                data_tmp.error = string.Empty;
                                data_tmp.Is_diff_row = false;
                                data_tmp.LoadData();
                                // Set again after LoadData so the flag is false for the edits and
                                // the save that follow, whatever loading left in it.
                                data_tmp.Is_diff_row = false;
                                // Whole-company scope: every non-deleted row on the chosen shift
                                // is a candidate.
                                if (frm.GetAllCompany)
                                {
                                    foreach (var r in data_tmp.DataTable.Rows.Cast<System.Data.DataRow>())
                                    {
                                        // Deleted rows are skipped because reading their fields
                                        // throws DeletedRowInaccessibleException.
                                        if (r.RowState != System.Data.DataRowState.Deleted)
                                        {
                                            // Only rows assigned to the shift picked in the dialog
                                            // are changed.
                                            if (r["Shift_No"].ToString().IsEqual(shift_no))
                                            {
                                                // A row keeps its times when LEAVE_IS_LEAVE reports
                                                // leave for either Shift_Sdate1 or Shift_Sdate5.
                                                // Both columns must pass before the row is edited.
                                                if (!data_tmp.LEAVE_IS_LEAVE(r["Shift_Sdate1"].ToString()))
                                                {
                                                    if (!data_tmp.LEAVE_IS_LEAVE(r["Shift_Sdate5"].ToString()))
                                                    {
                                                        // Random.Next excludes its upper bound, so
                                                        // mMinute_sub 5 and mMinute_add 10 give an offset
                                                        // from -5 to 9 minutes. If -mMinute_sub is greater
                                                        // than mMinute_add, Next throws, and the catch below
                                                        // marks the whole run as failed.
                                                        int minute = rd.Next(-frm.mMinute_sub, frm.mMinute_add);
                                                        var newTimeValue = dd.AddMinutes(minute);
                                                        // For shifts the HR_SHIFT_V2 table marks as
                                                        // next-day, the system flag picks the field that
                                                        // moves one day later: SDATE1 when the flag is set,
                                                        // SDATE2 when it is not. Any other field keeps the
                                                        // loop's date.
                                                        if (Hr_Shift_V2.GetShift_IsNextDay(data_tmp.DataSet.Tables["HR_SHIFT_V2"], shift_no))
                                                        {
                                                            if (is_shift_time_over_12)
                                                            {
                                                                if (fieldname.IsEqual("SDATE1"))
                                                                    newTimeValue = newTimeValue.AddDays(1);
                                                            }
                                                            else
                                                            {
                                                                if (fieldname.IsEqual("SDATE2"))
                                                                    newTimeValue = newTimeValue.AddDays(1);
                                                            }
                                                        }
                                                        // Writes the new value into the chosen column in
                                                        // memory; nothing reaches storage until UpdateData.
                                                        r[fieldname] = newTimeValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Organization scope: a row qualifies when Functions.InList
                                    // matches focusedNodeKey against the row's OGZ_ID. After that,
                                    // the same shift, leave and time rules apply.
                                    if (frm.GetOrganization)
                                    {
                                        foreach (var r in data_tmp.DataTable.Rows.Cast<System.Data.DataRow>())
                                        {
                                            if (r.RowState != System.Data.DataRowState.Deleted)
                                            {

                                                string ogz_id = r["OGZ_ID"].ToString();
                                                if (Functions.InList(focusedNodeKey, ogz_id))
                                                {
                                                    if (r["Shift_No"].ToString().IsEqual(shift_no))
                                                    {
                                                        if (!data_tmp.LEAVE_IS_LEAVE(r["Shift_Sdate1"].ToString()))
                                                        {
                                                            if (!data_tmp.LEAVE_IS_LEAVE(r["Shift_Sdate5"].ToString()))
                                                            {
                                                                int minute = rd.Next(-frm.mMinute_sub, frm.mMinute_add);
                                                                var newTimeValue = dd.AddMinutes(minute);
                                                                if (Hr_Shift_V2.GetShift_IsNextDay(data_tmp.DataSet.Tables["HR_SHIFT_V2"], shift_no))
                                                                {
                                                                    if (is_shift_time_over_12)
                                                                    {
                                                                        if (fieldname.IsEqual("SDATE1"))
                                                                            newTimeValue = newTimeValue.AddDays(1);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (fieldname.IsEqual("SDATE2"))
                                                                            newTimeValue = newTimeValue.AddDays(1);
                                                                    }
                                                                }
                                                                // Same write as the whole-company branch; only the
                                                                // row filter differs.
                                                                r[fieldname] = newTimeValue;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Employee scope: the IO codes of the rows selected in the
                                        // form's grid decide which rows of each loaded day are
                                        // edited.
                                        if (frm.GetEmployee)
                                        {
                                            // Built as a string in which every code is wrapped in
                                            // commas, for example ",E01,,E02," for two selected
                                            // rows. It stays empty when no data row is focused.
                                            string A_IO_CODE = string.Empty;
                                            // The selection is read only when a data row is
                                            // focused.
                                            if (grid.ViewGrid.FocusedRowHandle >= 0)
                                            {
                                                var SelectedRows = grid.ViewGrid.GetSelectedRows();
                                                if (SelectedRows.Length != 0)
                                                {
                                                    for (var ii = 0; ii < grid.ViewGrid.SelectedRowsCount; ii++)
                                                    {
                                                        // Negative handles belong to grid group rows rather
                                                        // than data rows, so they add no code.
                                                        if (SelectedRows[ii] >= 0)
                                                        {
                                                            // A null cell adds just the two commas, because the
                                                            // null-conditional ToString yields null and string
                                                            // concatenation treats it as empty.
                                                            A_IO_CODE += "," + grid.ViewGrid.GetRowCellValue(SelectedRows[ii], TableName.Hr_Employee_Table + "_" + Hr_Employee_Table._IO_CODE)?.ToString() + ",";
                                                        }
                                                    }

                                                }
                                            }


                                            // The code list comes from the form's grid, not from
                                            // data_tmp, so the same codes are matched on every day
                                            // of the range.
                                            foreach (var r in data_tmp.DataTable.Rows.Cast<System.Data.DataRow>())
                                            {
                                                if (r.RowState != System.Data.DataRowState.Deleted)
                                                {
                                                    string IO_CODE = r[TableName.Hr_Employee_Table + "_" + Hr_Employee_Table._IO_CODE].ToString();
                                                    // Matches the row's code against the comma-wrapped
                                                    // list built above.
                                                    if (Functions.InList(IO_CODE, A_IO_CODE))
                                                    {
                                                        if (r["Shift_No"].ToString().IsEqual(shift_no))
                                                        {
                                                            if (!data_tmp.LEAVE_IS_LEAVE(r["Shift_Sdate1"].ToString()))
                                                            {
                                                                if (!data_tmp.LEAVE_IS_LEAVE(r["Shift_Sdate5"].ToString()))
                                                                {
                                                                    int minute = rd.Next(-frm.mMinute_sub, frm.mMinute_add);
                                                                    var newTimeValue = dd.AddMinutes(minute);
                                                                    if (Hr_Shift_V2.GetShift_IsNextDay(data_tmp.DataSet.Tables["HR_SHIFT_V2"], shift_no))
                                                                    {
                                                                        if (is_shift_time_over_12)
                                                                        {
                                                                            if (fieldname.IsEqual("SDATE1"))
                                                                                newTimeValue = newTimeValue.AddDays(1);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (fieldname.IsEqual("SDATE2"))
                                                                                newTimeValue = newTimeValue.AddDays(1);
                                                                        }
                                                                    }
                                                                    r[fieldname] = newTimeValue;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }


                                // Each day is saved right after its edits. If a later day throws,
                                // the days before it stay saved.
                                data_tmp.UpdateData();
                            }
                            IsOK = true;
                        }
                        catch (Exception)
                        {
                            // Any exception ends the whole range, and IsOK false leads to the lock
                            // or error message at the end.
                            this.Cursor = Cursors.Default;
                            IsOK = false;
                        }
                    }
                    else
                    {

                        // Single-day mode edits the rows already loaded in the form for dayStart,
                        // saves them once, then recalculates for the same scope.
                        try
                        {

                            // The wait cursor is set here only; range mode keeps the current
                            // cursor until the end.
                            this.Cursor = Cursors.WaitCursor;
                            // The day comes from the form's dayStart field, not from the dialog.
                            // Only the hour and minute are taken from the dialog's time.
                            var selectedDate = dayStart;
                            var selectedTime = frm.ValueDateTime;

                            // A single fixed caption with the date, since this mode has no per-day
                            // loop to report elapsed time on.
                            dlg.SetCaption(GARRERIAMain.ResourceManager.GetLocalizedText(HRMMessage.CHECK_DATA, HRMMessage.HANDLE_TMP_TIME_BOTTUN_MONTH) + Strings.Space(10) + selectedDate.ToShortDateString());
                            Application.DoEvents();
                            // Same base stamp as range mode: the dialog's hour and minute, with
                            // seconds set to 1.
                            var dd = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, selectedTime.Hour, selectedTime.Minute, 1);
                            Application.DoEvents();
                            // Whole-company scope over the loaded rows. The leave test and the
                            // shift table here come from mHr_Time_Work instead of a temporary
                            // object.
                            if (frm.GetAllCompany)
                            {
                                foreach (var r in mHr_Time_Work.DataTable.Rows.Cast<System.Data.DataRow>())
                                {
                                    if (r.RowState != System.Data.DataRowState.Deleted)
                                    {
                                        if (r["Shift_No"].ToString().IsEqual(shift_no))
                                        {
                                            if (!mHr_Time_Work.LEAVE_IS_LEAVE(r["Shift_Sdate1"].ToString()))
                                            {
                                                if (!mHr_Time_Work.LEAVE_IS_LEAVE(r["Shift_Sdate5"].ToString()))
                                                {
                                                    int minute = rd.Next(-frm.mMinute_sub, frm.mMinute_add);
                                                    var newTimeValue = dd.AddMinutes(minute);
                                                    if (Hr_Shift_V2.GetShift_IsNextDay(mHr_Time_Work.DataSet.Tables["HR_SHIFT_V2"], shift_no))
                                                    {
                                                        if (is_shift_time_over_12)
                                                        {
                                                            if (fieldname.IsEqual("SDATE1"))
                                                                newTimeValue = newTimeValue.AddDays(1);
                                                        }
                                                        else
                                                        {
                                                            if (fieldname.IsEqual("SDATE2"))
                                                                newTimeValue = newTimeValue.AddDays(1);
                                                        }
                                                    }
                                                    // Edits the loaded rows in place. The single
                                                    // UpdateData after the scope branches writes them.
                                                    r[fieldname] = newTimeValue;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Organization scope on the loaded rows, using the same
                                // focusedNodeKey match as range mode.
                                if (frm.GetOrganization)
                                {
                                    foreach (var r in mHr_Time_Work.DataTable.Rows.Cast<System.Data.DataRow>())
                                    {
                                        if (r.RowState != System.Data.DataRowState.Deleted)
                                        {

                                            string ogz_id = r["OGZ_ID"].ToString();
                                            if (Functions.InList(focusedNodeKey, ogz_id))
                                            {
                                                if (r["Shift_No"].ToString().IsEqual(shift_no))
                                                {
                                                    if (!mHr_Time_Work.LEAVE_IS_LEAVE(r["Shift_Sdate1"].ToString()))
                                                    {
                                                        if (!mHr_Time_Work.LEAVE_IS_LEAVE(r["Shift_Sdate5"].ToString()))
                                                        {
                                                            int minute = rd.Next(-frm.mMinute_sub, frm.mMinute_add);
                                                            var newTimeValue = dd.AddMinutes(minute);
                                                            if (Hr_Shift_V2.GetShift_IsNextDay(mHr_Time_Work.DataSet.Tables["HR_SHIFT_V2"], shift_no))
                                                            {
                                                                if (is_shift_time_over_12)
                                                                {
                                                                    if (fieldname.IsEqual("SDATE1"))
                                                                        newTimeValue = newTimeValue.AddDays(1);
                                                                }
                                                                else
                                                                {
                                                                    if (fieldname.IsEqual("SDATE2"))
                                                                        newTimeValue = newTimeValue.AddDays(1);
                                                                }
                                                            }
                                                            r[fieldname] = newTimeValue;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Employee scope: the comma-wrapped code list is rebuilt from
                                    // the current grid selection, exactly as in range mode.
                                    if (frm.GetEmployee)
                                    {
                                        string A_IO_CODE = string.Empty;
                                        if (grid.ViewGrid.FocusedRowHandle >= 0)
                                        {
                                            var SelectedRows = grid.ViewGrid.GetSelectedRows();
                                            if (SelectedRows.Length != 0)
                                            {
                                                for (var ii = 0; ii < grid.ViewGrid.SelectedRowsCount; ii++)
                                                {
                                                    if (SelectedRows[ii] >= 0)
                                                    {
                                                        A_IO_CODE += "," + grid.ViewGrid.GetRowCellValue(SelectedRows[ii], TableName.Hr_Employee_Table + "_" + Hr_Employee_Table._IO_CODE)?.ToString() + ",";
                                                    }
                                                }

                                            }
                                        }

                                        foreach (var r in mHr_Time_Work.DataTable.Rows.Cast<System.Data.DataRow>())
                                        {
                                            if (r.RowState != System.Data.DataRowState.Deleted)
                                            {
                                                string IO_CODE = r[TableName.Hr_Employee_Table + "_" + Hr_Employee_Table._IO_CODE].ToString();
                                                if (Functions.InList(IO_CODE, A_IO_CODE))
                                                {
                                                    if (r["Shift_No"].ToString().IsEqual(shift_no))
                                                    {
                                                        if (!mHr_Time_Work.LEAVE_IS_LEAVE(r["Shift_Sdate1"].ToString()))
                                                        {
                                                            if (!mHr_Time_Work.LEAVE_IS_LEAVE(r["Shift_Sdate5"].ToString()))
                                                            {
                                                                int minute = rd.Next(-frm.mMinute_sub, frm.mMinute_add);
                                                                var newTimeValue = dd.AddMinutes(minute);
                                                                if (Hr_Shift_V2.GetShift_IsNextDay(mHr_Time_Work.DataSet.Tables["HR_SHIFT_V2"], shift_no))
                                                                {
                                                                    if (is_shift_time_over_12)
                                                                    {
                                                                        if (fieldname.IsEqual("SDATE1"))
                                                                            newTimeValue = newTimeValue.AddDays(1);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (fieldname.IsEqual("SDATE2"))
                                                                            newTimeValue = newTimeValue.AddDays(1);
                                                                    }
                                                                }
                                                                r[fieldname] = newTimeValue;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // One save covers every edit of this day. It sits inside the try, so a
                            // save failure also sets IsOK false and skips the recalculation.
                            mHr_Time_Work.UpdateData();
                        }
                        catch
                        {
                            // The cursor is restored here because the recalculation below is
                            // skipped once IsOK is false.
                            this.Cursor = Cursors.Default;
                            IsOK = false;
                        }

                        // Recalculation runs only after a successful save, and over the same scope
                        // used for the edits.
                        if (IsOK)
                        {
                            if (frm.GetAllCompany)
                            {
                                string Error = string.Empty;
                                // A null row asks for recalculation of all loaded data. IsOK takes
                                // the call's result; any returned Error text is shown but does not
                                // by itself change IsOK.
                                IsOK = mHr_Time_Work.GetAllDataLogTimeAndCalculate(false, false, null, ref Error);
                                if (!Error.IsEqual(string.Empty))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(Error);
                                }
                            }
                            else
                            {
                                if (frm.GetOrganization)
                                {
                                    try
                                    {
                                        // One recalculation call runs per row in the organization,
                                        // each passing that row. Every non-empty Error is shown as
                                        // it arrives, and IsOK ends up holding the last call's
                                        // result.
                                        foreach (var r in mHr_Time_Work.DataTable.Rows.Cast<System.Data.DataRow>())
                                        {
                                            if (r.RowState != System.Data.DataRowState.Deleted)
                                            {
                                                string ogz_id = r["OGZ_ID"].ToString();
                                                if (Functions.InList(focusedNodeKey, ogz_id))
                                                {
                                                    string Error = string.Empty;
                                                    IsOK = mHr_Time_Work.GetAllDataLogTimeAndCalculate(false, false, r, ref Error);
                                                    if (!Error.IsEqual(string.Empty))
                                                    {
                                                        GARRERIAMessageBox.ShowErrorMessage(Error);
                                                    }
                                                }
                                            }
                                        }



                                    }
                                    catch
                                    {
                                        IsOK = false;
                                        // Hides the wait dialog at once on failure; the Hide at
                                        // the end still runs afterwards.
                                        dlg.Hide();
                                    }
                                }
                                else
                                {
                                    if (frm.GetEmployee)
                                    {
                                        try
                                        {
                                            // Recalculates row by row from the grid selection,
                                            // passing the grid's data rows rather than codes.
                                            // Group rows, which have negative handles, are
                                            // skipped.
                                            if (grid.ViewGrid.FocusedRowHandle >= 0)
                                            {
                                                var SelectedRows = grid.ViewGrid.GetSelectedRows();
                                                if (SelectedRows.Length != 0)
                                                {
                                                    for (var ii = 0; ii < grid.ViewGrid.SelectedRowsCount; ii++)
                                                    {
                                                        if (SelectedRows[ii] >= 0)
                                                        {
                                                            var A = grid.ViewGrid.GetDataRow(SelectedRows[ii]);

                                                            string Error = string.Empty;
                                                            // As in the organization branch, IsOK reflects only
                                                            // the result for the last selected row.
                                                            IsOK = mHr_Time_Work.GetAllDataLogTimeAndCalculate(false, false, A, ref Error);
                                                            if (!Error.IsEqual(string.Empty))
                                                            {
                                                                GARRERIAMessageBox.ShowErrorMessage(Error);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            IsOK = false;
                                            dlg.Hide();
                                        }
                                    }
                                }

                            }
                        }


                    }



                    // Reached after both modes, including caught failures, so the progress window
                    // and the cursor are reset whenever no exception escapes the branches above.
                    dlg.Hide();
                    this.Cursor = Cursors.Default;
                    if (IsOK)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(HRMMessage.HANDLE_TMP_TIME, HRMMessage.OK_HANDLE_TMP_TIME));
                    }
                    else
                    {
                        // On failure the lock flag is checked again, so a lock shows the lock
                        // notice instead of the generic error.
                        if (mHr_Time_Work.Is_lock)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(HRMMessage.STR_DATA_LOCK));
                        }
                        else
                        {
                            // Any other failure, caught exception or false recalculation result
                            // alike, ends with this generic error message.
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(HRMMessage.MSG_ERROR, HRMMessage.NOT_DATA_TO_HANDLE_TMP_TIME));
                        }

                    }
                }
            }


        }
    }
}
