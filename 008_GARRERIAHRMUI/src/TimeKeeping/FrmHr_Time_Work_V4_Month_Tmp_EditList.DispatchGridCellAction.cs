/*
 * Handles the time-sheet grid's context menu: it reads the focused row's fields once, then
 * branches on the clicked item to open a child dialog, rebuild stored time records, or change how
 * a computed column is worked out. Most dialog branches put focus back on the row handle captured
 * at the start, but only when the dialog returns OK. The branches that change rows pass a day, one
 * or more employee IDs and, for multi-row actions, a sorted set of distinct work dates to
 * SaveTimeRecords. SaveTimeRecords reports problems through its ref message string, so callers
 * check that string rather than its bool. The column-configuration branches look up rows in
 * timeWorkData.mHr_Time_Work_Config by the name of the clicked column.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList : FrmDataEditList
    {
        /// <summary>
        /// Shared click handler for the grid context menu. The menu item's Name picks the action,
        /// and every action works on the focused row or on the selected rows. Editing actions pass
        /// three gates in this order before they change data: CheckAccept, a permission check where
        /// one applies, and IsBlocked(true) for the period lock. A GARRERIAException thrown anywhere
        /// inside ends up in the outer catch and is shown as a message.
        /// </summary>
        private void DispatchGridCellAction(object sender, EventArgs e)
        {
            // Only the custom exception type is caught at the end of this try, so any other
            // exception that escapes the inner handlers leaves this method uncaught.
            try
            {
                // A negative focused handle means no data row has focus, and every action stops
                // here, even the delete actions that later read only the selected rows.
                if (grid.ViewGrid.FocusedRowHandle < 0)
                {
                    return;
                }

                // The column under the cursor is read for every action. The edit flag is used only
                // by the Numberday and RunFor branches, and the name selects the config row or
                // formula in the config branches.
                var colName = grid.CurrentColumnName;
                var colenable = grid.ViewGrid.Columns[colName].OptionsColumn.AllowEdit;

                int rowIndex = this.grid.ViewGrid.FocusedRowHandle;
                // All of these focused-row fields are read before the switch. A DBNull in
                // WORK_DATE, TIMESHEET_ID or NGAY_THUONG makes Convert throw an
                // InvalidCastException, which is not the exception type the outer catch handles,
                // and this happens whatever menu item was clicked.
                var workDate = Convert.ToDateTime(this.grid.ViewGrid.GetFocusedRowCellValue("WORK_DATE"));
                var day = this.grid.ViewGrid.GetFocusedRowCellValue("DAY_NAME").ToString();
                var column = this.grid.ViewGrid.GetFocusedRowCellValue("CHECK_IN").ToString();
                var checkinoutType = this.grid.ViewGrid.GetFocusedRowCellValue("CHECKINOUT_TYPE").ToString();
                var timesheetId = Convert.ToInt32(this.grid.ViewGrid.GetFocusedRowCellValue("TIMESHEET_ID"));
                var employeeId = this.grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString();
                var employeeName = this.grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_NAME").ToString();
                var shiftId = this.grid.ViewGrid.GetFocusedRowCellValue("SHIFT_ID").ToString();
                // When true, the single-row edit branches stop with an info message. The delete
                // branches read this value again for each selected row.
                var isNgayThuong = Convert.ToBoolean(this.grid.ViewGrid.GetFocusedRowCellValue("NGAY_THUONG"));
                // Only the timekeeping-reason branch fills these two values, through the out
                // parameters of GetShift_LimitInfo.
                DateTime shiftDateStart = DateTime.Today;
                DateTime shiftDateEnd = DateTime.Today;

                // The sender must be a ToolStripMenuItem or the cast throws. A name that matches
                // no case runs nothing.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    case "tsmiChange":
                        // This opens the mapping list for the form's dayStart to dayEnd range and
                        // the focused employee, with no CheckAccept or lock gate before it.
                        FrmHr_Time_Checkinout_Map_List fChangeInOut = new FrmHr_Time_Checkinout_Map_List(GARRERIAMain, dayStart, dayEnd, employeeId);
                        if (fChangeInOut.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        {
                            break;
                        }

                        // The handle saved before the dialog opened is reapplied, so the same grid
                        // row stays focused when the dialog closes with OK.
                        this.grid.ViewGrid.FocusedRowHandle = rowIndex;
                        break;

                    case "tsmiEdit_TimekeepingReason":
                        if (!CheckAccept()) return;
                        // This check is not wrapped in its own try, so a custom exception thrown
                        // here skips the rest of the branch and reaches the outer catch.
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT, MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT, DataAction.ExecuteAction, DataAction.EditAction);
                        if (IsBlocked(true))
                        {
                            return;
                        }

                        if (isNgayThuong)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiEdit_TimekeepingReason_Click.Text", "This is a personal holiday, not true work"));
                            return;
                        }

                        shiftDateStart = DateTime.Today;
                        shiftDateEnd = DateTime.Today;
                        // When no shift limits come back, the window falls back to the whole
                        // calendar day. For a work date D, the window runs from D 00:00:00 to D
                        // 23:59:59.
                        if (!Hr_Shift_V2.GetShift_LimitInfo(GARRERIAMain, shiftId, workDate, out shiftDateStart, out shiftDateEnd))
                        {
                            shiftDateStart = new DateTime(workDate.Year, workDate.Month, workDate.Day, 0, 0, 0);
                            shiftDateEnd = new DateTime(workDate.Year, workDate.Month, workDate.Day, 23, 59, 59);
                        }

                        // The check-in/out editor is bounded by the shift window worked out just
                        // above, for the focused timesheet and employee.
                        DialogResult dlgResultEditTimekeepingReason = new FrmDm_Time_CheckInOut_EditList(GARRERIAMain, employeeId, timesheetId, shiftId, shiftDateStart, shiftDateEnd, workDate, true).ShowDialog(this);

                        if (dlgResultEditTimekeepingReason != System.Windows.Forms.DialogResult.OK)
                        {
                            break;
                        }

                        this.grid.ViewGrid.FocusedRowHandle = rowIndex;
                        string strErrorEditTimekeepingReason = string.Empty;
                        try
                        {
                            strErrorEditTimekeepingReason = string.Empty;
                            // This recomputes only the focused employee on this one work date;
                            // passing null means no date list is given. The returned bool is not
                            // read: any text left in the error string is what marks a failure.
                            bool actEditTimekeepingReason = SaveTimeRecords(workDate, employeeId, false, ref strErrorEditTimekeepingReason, null, false);
                            if (strErrorEditTimekeepingReason != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiEdit_Work_Click.Text") + strErrorEditTimekeepingReason);
                            }
                        }
                        catch
                        {
                            // This catch takes any exception, including the custom type, so only
                            // the generic localized message is shown, with no detail.
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiEdit_Work_Click.Text"));
                        }

                        break;

                    case "tsmiEdit_Compensation":
                        // The compensation editor covers 1 January to 30 December of dayStart's
                        // year, and the employee name is copied from the focused row. No
                        // CheckAccept or lock gate runs first.
                        FrmHr_Compensation_Day_EditList fEditCompensation = new FrmHr_Compensation_Day_EditList(
                            GARRERIAMain, employeeId, dayEnd, new DateTime(dayStart.Year, 1, 1), new DateTime(dayStart.Year, 12, 30))
                        { mEmployee_Name = this.grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_NAME").ToString() };
                        // A new row is added before the dialog is shown, so the form opens ready
                        // for entry.
                        fEditCompensation.New_Row();
                        // Both outcomes just break. Unlike the other dialog branches, this one
                        // does not put focus back on the saved row.
                        if (fEditCompensation.ShowDialog(this) != DialogResult.OK)
                        {
                            break;
                        }
                        break;

                    // Leave entry for the focused employee on this single work date passes
                    // CheckAccept only; there is no lock or holiday check.
                    case "tsmiEdit_Leave":
                        if (!CheckAccept())
                        {
                            return;
                        }

                        var fLeave = new GARRERIA.HRMUI.HR.FrmHr_Employee_Leave_New_By_Employee(this.GARRERIAMain, workDate, workDate, employeeId, string.Empty, false);
                        DialogResult dlgResultEdit_Leave = fLeave.ShowDialog(this);
                        if (dlgResultEdit_Leave != System.Windows.Forms.DialogResult.OK)
                        {
                            break;
                        }

                        this.grid.ViewGrid.FocusedRowHandle = rowIndex;
                        break;

                    // This passes CheckAccept and the period lock, but unlike the
                    // timekeeping-reason branch it makes no separate permission call.
                    case "tsmiEdit_Work":
                        if (!CheckAccept())
                        {
                            return;
                        }

                        if (IsBlocked(true))
                        {
                            return;
                        }

                        if (isNgayThuong)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiEdit_TimekeepingReason_Click.Text", "This is a personal holiday, not true work"));
                            return;
                        }

                        // This opens the same leave form as the previous branch, this time with
                        // the employee name. On OK, the day is recomputed for that employee below.
                        var fLeavePersinal = new GARRERIA.HRMUI.HR.FrmHr_Employee_Leave_New_By_Employee(this.GARRERIAMain, workDate, workDate, employeeId, employeeName);
                        DialogResult dlgResultEdit_Work = fLeavePersinal.ShowDialog(this);
                        if (dlgResultEdit_Work != System.Windows.Forms.DialogResult.OK)
                        {
                            break;
                        }

                        this.grid.ViewGrid.FocusedRowHandle = rowIndex;
                        string strErrorEdit_Work = string.Empty;
                        // As in the reason branch, success is judged only by whether
                        // strErrorEdit_Work is still empty after the call.
                        bool actEdit_Work = SaveTimeRecords(workDate, employeeId, false, ref strErrorEdit_Work, null, false);
                        if (strErrorEdit_Work != string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiEdit_Work_Click.Text") + strErrorEdit_Work);
                        }

                        break;

                    case "tsmiDelete_TimekeepingReason":
                        if (!CheckAccept())
                        {
                            return;
                        }

                        if (IsBlocked(true))
                        {
                            return;
                        }

                        string reasonTimekeepingReason = string.Empty;
                        string messageTimekeepingReason = string.Empty;
                        // An empty selection ends the branch silently, where the two branches that
                        // follow show a message instead.
                        int[] selectionsTimekeepingReason = this.grid.ViewGrid.GetSelectedRows();
                        if (selectionsTimekeepingReason.Length == 0)
                        {
                            break;
                        }
                        string employeeIdTimekeepingReason = string.Empty;
                        string employeeNameTimekeepingReason = "";
                        // Dates are keyed as yyyy-MM-dd, so each date is stored once. Ordering the
                        // string keys also orders the dates by time: 2024-01-09 sorts before
                        // 2024-01-10.
                        SortedList checkdateTimekeepingReason = new SortedList();
                        foreach (int selection in selectionsTimekeepingReason)
                        {
                            // This reuses the focused-row variables for each row, so after the
                            // loop isNgayThuong and employeeId hold values from the last selected
                            // row.
                            isNgayThuong = Convert.ToBoolean(this.grid.ViewGrid.GetRowCellValue(selection, "NGAY_THUONG"));
                            employeeId = this.grid.ViewGrid.GetRowCellValue(selection, "EMPLOYEE_ID").ToString();
                            if (isNgayThuong)
                            {
                                // Holiday rows are left out of the delete. Their employee IDs
                                // build up with a trailing comma, such as "E7,E9,", for the prompt
                                // below.
                                employeeNameTimekeepingReason = employeeNameTimekeepingReason + employeeId + ",";
                                continue;
                            }

                            // Builds one condition per row, pairing the quoted ID with the row's
                            // WORK_DATE, joined with or. Single quotes are doubled, so A'B becomes
                            // 'A''B'.
                            var rowWorkDateTimekeepingReason = Convert.ToDateTime(this.grid.ViewGrid.GetRowCellValue(selection, "WORK_DATE"));
                            // The .NET pattern dd/MM/yyyy and the Oracle mask dd/mm/yyyy describe
                            // the same day, month and year layout, so the text written here is
                            // read back as the same date.
                            string conditionTimekeepingReason = "(SHEET_WORK_ID = '" + this.grid.ViewGrid.GetRowCellValue(selection, "EMPLOYEE_ID")?.ToString().Replace("'", "''") + "' and WORK_DATE = to_date('" + rowWorkDateTimekeepingReason.ToString("dd/MM/yyyy") + "','dd/mm/yyyy'))";
                            if (string.IsNullOrEmpty(reasonTimekeepingReason))
                            {
                                reasonTimekeepingReason = reasonTimekeepingReason + conditionTimekeepingReason;
                            }
                            else
                            {
                                reasonTimekeepingReason = reasonTimekeepingReason + " or " + conditionTimekeepingReason;
                            }

                            if (!checkdateTimekeepingReason.ContainsKey(rowWorkDateTimekeepingReason.ToString("yyyy-MM-dd")))
                            {
                                checkdateTimekeepingReason.Add(rowWorkDateTimekeepingReason.ToString("yyyy-MM-dd"), rowWorkDateTimekeepingReason);
                            }

                            // The IDs for the recompute build up with a trailing comma as well,
                            // for example "E1,E2,".
                            employeeIdTimekeepingReason = employeeIdTimekeepingReason + employeeId + ",";
                        }

                        // Only a Yes answer goes on with the delete, even when the holiday list
                        // is empty.
                        if (GARRERIAMessageBox.ShowYesNoMessage(employeeNameTimekeepingReason + "are holidays, yearly holidays cannot be deleted.")
                            != DialogResult.Yes)
                        {
                            return;
                        }

                        // Produces the filter ((SHEET_WORK_ID = 'E1' and WORK_DATE = to_date(...))
                        // or ...), using each selected row's WORK_DATE.
                        string[] arrTimekeepingReason = new string[5];
                        // The last two parts are empty, so the result is just the or-joined
                        // conditions in one pair of parentheses. If every selected row was a
                        // holiday, the conditions are empty and the filter is "()".
                        arrTimekeepingReason[0] = "(";
                        arrTimekeepingReason[1] = reasonTimekeepingReason;
                        arrTimekeepingReason[2] = ")";
                        arrTimekeepingReason[3] = string.Empty;
                        arrTimekeepingReason[4] = string.Empty;
                        reasonTimekeepingReason = string.Concat(arrTimekeepingReason);
                        try
                        {
                            // When the delete returns false, nothing is recomputed and no message
                            // is shown.
                            if (this.timeWorkData.Delete_Leave_Reason(reasonTimekeepingReason))
                            {
                                // This recomputes from dayStart for every employee whose row was
                                // deleted, limited to the distinct dates gathered in the loop.
                                if (SaveTimeRecords(dayStart, employeeIdTimekeepingReason, false, ref messageTimekeepingReason, checkdateTimekeepingReason, false))
                                {
                                    // The success message needs both a true result and an empty
                                    // message.
                                    if (messageTimekeepingReason == string.Empty)
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiDTimekeepingReason_Click.Text"));
                                    }
                                }

                                // An error message shows whenever text is present, even when
                                // SaveTimeRecords returned false.
                                if (messageTimekeepingReason != string.Empty)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiEdit_Work_Click.Text") + messageTimekeepingReason);
                                }
                            }
                        }
                        catch (GARRERIAException tcatch)
                        {
                            // This handler adds the exception ID above the text, where the outer
                            // catch shows the text alone.
                            GARRERIAMessageBox.ShowErrorMessage(tcatch.ExceptionID + "\r\n\r\n" + tcatch.Message);
                        }

                        break;

                    // This case makes no delete call. It only recomputes the selected rows through
                    // SaveTimeRecords, using the same row filter as tsmiDelete_Work.
                    case "tsmiDelete_TimekeepingReasonTmp":
                        if (!CheckAccept())
                        {
                            return;
                        }

                        if (IsBlocked(true))
                        {
                            return;
                        }

                        try
                        {
                            var selections = grid.ViewGrid.GetSelectedRows();
                            if (selections.Length == 0)
                            {
                                // This return also skips putting focus back on the saved row.
                                GARRERIAMessageBox.ShowInfoMessage("Chưa chọn lưới để cập nhật!");
                                return;
                            }

                            ArrayList timeList = new ArrayList();
                            SortedList Checkdate = new SortedList();
                            var employee = "";
                            string employyeName = string.Empty;
                            // The loop walks SelectedRowsCount entries of the selected-handle
                            // array. Negative handles, which are not data rows, are skipped.
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (selections[i] < 0)
                                {
                                    continue;
                                }

                                var workdate = Convert.ToDateTime(grid.ViewGrid.GetRowCellValue(selections[i], "WORK_DATE"));
                                var sworkdate = workdate.ToString("yyyy-MM-dd");
                                // A row counts when it is not flagged NGAY_THUONG. When the
                                // clicked column is NGAY_THUONG itself, flagged rows count as
                                // well.
                                if (!Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(selections[i], "NGAY_THUONG")) || colName == "NGAY_THUONG")
                                {
                                    timeList.Add(this.grid.ViewGrid.GetDataRow(selections[i]));
                                    // IDs build up with a leading comma: rows for E1 then E2 give
                                    // ",E1,E2". The delete-reason branch builds the same kind of
                                    // list with a trailing comma instead.
                                    employee = employee + "," + grid.ViewGrid.GetRowCellValue(selections[i], "EMPLOYEE_ID").ToString();
                                    if (!Checkdate.ContainsKey(sworkdate))
                                    {
                                        Checkdate.Add(sworkdate, workdate);
                                    }
                                }
                                else
                                {
                                    employyeName = employyeName + "," + grid.ViewGrid.GetRowCellValue(selections[i], "EMPLOYEE_ID").ToString();
                                }
                            }

                            var messTest = string.Empty;
                            // The bool is not read. The shared message string alone decides
                            // whether an error is shown.
                            bool act = SaveTimeRecords(dayStart, employee, false, ref messTest, Checkdate, false);

                            if (messTest != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiEdit_Work_Click.Text") + messTest);
                            }
                        }
                        catch
                        {
                            // Any exception becomes the generic localized message; no detail is
                            // shown.
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiEdit_Work_Click.Text"));
                        }

                        // Focus is put back even after an error, but not after the empty-selection
                        // return.
                        this.grid.ViewGrid.FocusedRowHandle = rowIndex;
                        break;

                    case "tsmiDelete_Work":
                        if (!CheckAccept())
                        {
                            return;
                        }

                        if (IsBlocked(true))
                        {
                            return;
                        }

                        try
                        {
                            var selections = grid.ViewGrid.GetSelectedRows();
                            if (selections.Length == 0)
                            {
                                GARRERIAMessageBox.ShowInfoMessage("Chưa chọn lưới để cập nhật!");
                                return;
                            }

                            ArrayList timeList = new ArrayList();
                            SortedList Checkdate = new SortedList();
                            var employee = "";
                            string employyeName = string.Empty;
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (selections[i] < 0)
                                {
                                    continue;
                                }

                                var workdate = Convert.ToDateTime(grid.ViewGrid.GetRowCellValue(selections[i], "WORK_DATE"));
                                var sworkdate = workdate.ToString("yyyy-MM-dd");
                                if (!Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(selections[i], "NGAY_THUONG")) || colName == "NGAY_THUONG")
                                {
                                    timeList.Add(this.grid.ViewGrid.GetDataRow(selections[i]));
                                    employee = employee + "," + grid.ViewGrid.GetRowCellValue(selections[i], "EMPLOYEE_ID").ToString();
                                    if (!Checkdate.ContainsKey(sworkdate))
                                    {
                                        Checkdate.Add(sworkdate, workdate);
                                    }
                                }
                                else
                                {
                                    employyeName = employyeName + "," + grid.ViewGrid.GetRowCellValue(selections[i], "EMPLOYEE_ID").ToString();
                                }
                            }

                            string message = string.Empty;
                            // The time-work type code for the form's timeWorkTypeId is looked up
                            // first and handed to the calculation service.
                            string article = GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_V4_Tmp.GetTimeWorkTypeId(this.GARRERIAMain, this.timeWorkTypeId);

                            // The service runs on dayStart for the gathered employees, before the
                            // day's records are rebuilt.
                            bool runCalculateTimeWorkSP = GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_V4.ServiceCalculateTimeWork(this.GARRERIAMain, this.dayStart, article, employee, ref message, "", "");

                            // This runs whatever bool the service returned. Both calls use the
                            // same message variable, so any text the service leaves is passed into
                            // SaveTimeRecords and reaches the check below.
                            bool act = SaveTimeRecords(dayStart, employee, false, ref message, Checkdate, false);

                            if (message != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiEdit_Work_Click.Text") + message);
                            }
                        }
                        catch
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiEdit_Work_Click.Text"));
                        }

                        this.grid.ViewGrid.FocusedRowHandle = rowIndex;
                        break;

                    case "tsmiAdd_Work":
                        // Rows with no timesheet ID open nothing.
                        if (timesheetId <= 0)
                        {
                            break;
                        }

                        // The check-in/out list spans one day before and one day after the work
                        // date, which covers punches near midnight.
                        DateTime dateFrom = workDate.AddDays(-1);
                        DateTime dateTo = workDate.AddDays(1);
                        // This ShowDialog passes no owner, unlike the other dialogs in this
                        // method.
                        DialogResult dlgResultAdd_Work = (new FrmDm_Time_CheckInOut_List(GARRERIAMain, timesheetId.ToString(), shiftId, dateFrom, dateTo, workDate)).ShowDialog();
                        if (dlgResultAdd_Work != DialogResult.OK)
                        {
                            break;
                        }

                        this.grid.ViewGrid.FocusedRowHandle = rowIndex;
                        break;

                    case "tsmiEdit_Config_Work":
                        // The shift detail opens at the configuration date that GetEffectiveDate
                        // returns for this shift on the work date.
                        var dateWork = GARRERIA.HRMBusiness.TimeKeeping.Hr_Shift_V2.GetEffectiveDate(this.GARRERIAMain, shiftId, workDate);
                        DialogResult dlgResultConfig_Work = (new FrmHr_Shift_V2_EditDetail(this.GARRERIAMain, (FrmDataList)null, true, false, shiftId, dateWork, string.Empty)).ShowDialog(this);
                        if (dlgResultConfig_Work != DialogResult.OK)
                        {
                            break;
                        }

                        this.grid.ViewGrid.FocusedRowHandle = rowIndex;
                        break;

                    case "tsmiEdit_Frames_Work":
                        // This opens the frame editor for the form's time-work type. The result is
                        // ignored and no gate runs first.
                        var fShiftTime = new FrmHr_Frames_Time_Work_EditList_V1(this.GARRERIAMain, timeWorkTypeId);
                        fShiftTime.ShowDialog(this);
                        break;

                    case "tsmiEdit_Numberday":
                        if (!CheckAccept())
                        {
                            return;
                        }

                        if (IsBlocked(true))
                        {
                            return;
                        }

                        // SetRowLock receives the clicked column and whether it is editable. It
                        // runs only after CheckAccept and the period lock both pass.
                        SetRowLock(colName, colenable);
                        break;

                    case "tsmitConfig":
                        if (!CheckAccept())
                        {
                            return;
                        }
                        try
                        {
                            try
                            {
                                // This inner catch turns any failure of the permission check into
                                // one no-permission message and ends the handler.
                                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CONFIG, MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_CONFIG, DataAction.EditAction, "");
                            }
                            catch
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.Base.Resources", "Bạn không có quyền thực thi chức năng này."));
                                return;
                            }
                            if (IsBlocked(true))
                            {
                                return;
                            }
                            string str = colName;
                            if (str != null && str != string.Empty)
                            {
                                // Only computed columns whose names start with one of these three
                                // prefixes can have their expression edited.
                                if (str.StartsWith("FORM_FORMULA_TEXT") || str.StartsWith("FORM_FORMULA_CHECK_CELL") || str.StartsWith("FORM_EDIT_SPECIAL_CELL"))
                                {
                                    // The expression is kept before the editor opens. If it comes
                                    // back unchanged, the branch stops and nothing is saved or
                                    // recalculated.
                                    string expFor = this.grid.ViewGrid.Columns[str].UnboundExpression;
                                    grid.ViewGrid.Columns[str].View.ShowUnboundExpressionEditor(grid.ViewGrid.Columns[str]);
                                    if (expFor == this.grid.ViewGrid.Columns[str].UnboundExpression)
                                    {
                                        break;
                                    }
                                    expFor = this.grid.ViewGrid.Columns[str].UnboundExpression;
                                    // The new expression is written into the data table, the
                                    // column values are worked out again, and the config is saved.
                                    // Recalculation comes first, so the grid shows the new values
                                    // before the save.
                                    GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_V4_Tmp.SetExpression(expFor, str, this.timeWorkData.DataTable);
                                    this.RecalculateColumns(true, expFor, str);
                                    // The tooltip takes the form "FIELD:  Caption = expr". For an
                                    // empty expression, the " = " part is left off.
                                    string tip = this.grid.ViewGrid.Columns[str].FieldName + ":  " + this.grid.ViewGrid.Columns[str].Caption;
                                    if (expFor != string.Empty) tip += " = " + expFor;
                                    this.grid.ViewGrid.Columns[str].ToolTip = tip;
                                    timeWorkData.mHr_Time_Work_Config.UpdateData();
                                }
                                else { GARRERIAMessageBox.ShowErrorMessage("Only columns in Time work config"); }
                            }
                            else { GARRERIAMessageBox.ShowErrorMessage("Only columns in Time work config"); }
                        }
                        catch (Exception tException)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(tException.Message);
                        }

                        break;
                    case "tstmitConfigPX":
                        if (!CheckAccept())
                        {
                            return;
                        }
                        try
                        {
                            try
                            {
                                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CONFIG, MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_CONFIG, DataAction.EditAction, "");
                            }
                            catch
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.Base.Resources", "Bạn không có quyền thực thi chức năng này."));
                                return;
                            }
                            if (IsBlocked(true))
                            {
                                return;
                            }
                            string str1 = colName;
                            if (str1 != null && str1 != string.Empty)
                            {
                                // A second, business-level edit check runs here on top of the
                                // permission check above.
                                CheckSecurityBussiess(DataAction.EditAction);
                                // The calculation form receives this form, its data object's form
                                // name and the clicked column. Its dialog result is not used
                                // afterwards.
                                FrmSys_Form_Calculation_New fSysFormCalculation = new FrmSys_Form_Calculation_New(base.GARRERIAMain, this, base.DataObject.FormName,
                                    this.grid.ViewGrid.Columns[str1]);
                                DialogResult dlgResult = fSysFormCalculation.ShowDialog(this);
                            }
                            else { GARRERIAMessageBox.ShowErrorMessage("Vui lòng kiểm tra lại"); }
                        }
                        catch (Exception tException)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(tException.Message);
                        }

                        break;
                    case "tsmiFind_Row":
                        if (!CheckAccept())
                        {
                            return;
                        }
                        try
                        {
                            // Unlike the two config branches, this permission check sits outside
                            // any wider try.
                            base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CONFIG, MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_CONFIG, DataAction.EditAction, "");
                        }
                        catch
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.Base.Resources", "Bạn không có quyền thực thi chức năng này."));
                            return;
                        }
                        if (IsBlocked(true))
                        {
                            return;
                        }
                        string str2 = colName;
                        if (str2 != null && str2 != string.Empty)
                        {
                            // Find needs as many values as the table has primary-key columns. The
                            // first value is the literal text CONFIG_TIME_WORK_CODE and the second
                            // is the column name.
                            System.Data.DataRowCollection col = this.timeWorkData.mHr_Time_Work_Config.DataTable.Rows;
                            object[] findTheseVals = new object[2];
                            findTheseVals[0] = "CONFIG_TIME_WORK_CODE";
                            findTheseVals[1] = str2;
                            System.Data.DataRow row = col.Find(findTheseVals);
                            if (row == null)
                            {
                                // When no config row matches, the branch stops without a message.
                                break;
                            }
                            // Pending config changes are saved before the editor opens, so the
                            // editor works from the stored rows.
                            timeWorkData.mHr_Time_Work_Config.UpdateData();
                            var id = new Guid(row["TIME_WORK_CONFIG_ID"].ToString());
                            DialogResult result = (new FrmHr_Time_Work_Config_EditDetail(base.GARRERIAMain, true, true, (object)id, "", str2)).ShowDialog(this);
                            grid.ViewGrid.FocusedRowHandle = rowIndex;
                            // After the editor closes, whatever its result, the config table is
                            // reloaded and the column settings are applied again, so edits show in
                            // the grid.
                            this.timeWorkData.mHr_Time_Work_Config.LoadData();
                            ApplyColumnSettings();
                            break;
                        }
                        break;
                    case "tsmiRunFor":
                        if (!CheckAccept())
                        {
                            return;
                        }
                        if (IsBlocked(true))
                        {
                            return;
                        }
                        try
                        {
                            try
                            {
                                // A formula runs only on a read-only column whose name starts with
                                // FORM_FORMULA. Any other column gets the message and returns, and
                                // the finally below still hides the wait dialog.
                                if (colenable || !colName.StartsWith("FORM_FORMULA"))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiRunFor_Click.Column", "This column cannot run a formula"));
                                    return;
                                }
                                DataRowCollection row = this.timeWorkData.mHr_Time_Work_Config.DataTable.Rows;
                                object[] findTheseVals = new object[2];
                                findTheseVals[0] = "CONFIG_TIME_WORK_CODE";
                                findTheseVals[1] = colName;
                                System.Data.DataRow rowEdit = row.Find(findTheseVals);
                                if (rowEdit != null)
                                {
                                    var workFormula = rowEdit["CONFIG_TIME_WORK_FORMULA"].ToString();
                                    // The ID goes through its string form. An empty value makes
                                    // Convert.ToInt32 throw a FormatException, which the inner
                                    // catch shows as a message.
                                    int timeWorkFormulaId = Convert.ToInt32(rowEdit["TIME_WORK_FORMULA_ID"].ToString());
                                    if (workFormula.Length > 0)
                                    {
                                        WaitDialogShow();
                                        var messageWord = string.Empty;
                                        WaitDialogSetCaption(GARRERIAMain.ResourceManager.GetLocalizedText("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiRunFor_Click.Text", "Apply") + colName);
                                        // Formulas starting with WS_ are passed as they stand. In
                                        // all other formulas the three placeholders are replaced
                                        // with dd/MM/yyyy dates: SP_DATE with periodFrom, END_DATE
                                        // with lastRefreshDate, and WORK_DATE with dayStart.
                                        if (!workFormula.StartsWith("WS_"))
                                        {
                                            workFormula = workFormula.Replace("SP_DATE", periodFrom.ToString("dd/MM/yyyy"));
                                            workFormula = workFormula.Replace("END_DATE", lastRefreshDate.ToString("dd/MM/yyyy"));
                                            workFormula = workFormula.Replace("WORK_DATE", dayStart.ToString("dd/MM/yyyy"));
                                        }
                                        // The formula runs against the whole time-work data table
                                        // for this one column. Its log goes to the shared
                                        // LogTableHolder table, and problems come back in
                                        // messageWord.
                                        bool act = MiroRiaFormulaColumn.RunFormulaColumn(GARRERIAMain, this.timeWorkData.DataTable, "GRID_time_work", colName, workFormula, ref messageWord, timeWorkFormulaId, "", LogTableHolder.LogTable);
                                        if (messageWord != string.Empty)
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(messageWord);
                                        }
                                    }
                                    else
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("LocalResources.GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V4_Month_Tmp_EditList.tsmiRunFor_Click.Formula", "Không đúng công thức ở đây"));
                                        return;
                                    }
                                }
                            }
                            catch (Exception tException)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(tException.Message);
                            }
                        }
                        finally
                        {
                            // This runs on every exit from the try, including the early returns
                            // before WaitDialogShow.
                            WaitDialogHide();
                        }
                        break;
                }
            }
            catch (GARRERIAException tCatch)
            {
                // Only the message text is shown here, without the exception ID that the
                // delete-reason handler adds.
                GARRERIAMessageBox.ShowErrorMessage(tCatch.Message);
            }
        }
    }
}
