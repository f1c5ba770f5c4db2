/*
 * Reads the keys of the focused attendance row, then opens the dialog or runs the bulk edit that
 * matches the clicked context-menu item. Most edit paths end by calling
 * mHr_Time_Work.GetAllDataLogTimeAndCalculate on each touched row and reporting any csdlName it
 * returns. Every case shares the form-level values highlightDate, periodEnd, grid and
 * mHr_Time_Work. highlightDate drives the lock checks, the month and year ranges passed to child
 * forms, and the check-in/out query window. The bulk punch path edits a Dm_Time_CheckInOut table
 * in memory, saves it with one UpdateData call, and then recalculates each selected row.
 */
using DevExpress.XtraSplashScreen;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMReport.TimeKeeping;
using GARRERIA.HRMUI.HR;
using GARRERIA.HRMUI.PR;
using GARRERIA.Tools;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.ShareUI.HRM;


namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_EditList : FrmDataEditList
    {
		/// <summary>
		/// Dispatches a context-menu click on the attendance grid by the clicked item's Name. The
		/// first four cases match on item names. The rest match on Vietnamese captions, so renaming
		/// a menu item or translating a caption silently stops its case from running. Security
		/// checks raise GARRERIAException, which the outer catch swallows, so a denied action ends
		/// with no message.
		/// </summary>
		private void HandleGridAction(object sender, EventArgs e)
        {
            // The try wraps the whole handler but catches only GARRERIAException. Any other
            // exception raised outside the inner catches, such as a failed conversion of a focused
            // cell, leaves the handler and reaches the caller.
            try
            {
                // These defaults stay in force when no data row is focused. employee_id staying
                // empty is what makes the handler return before the switch.
                string employee_id = string.Empty;
                string employee_name = string.Empty;
                int detail_no = 0;
                string shift_plan = string.Empty;
                string group_id = string.Empty;
                string hr_timekeeping_id = string.Empty;
                string shift = string.Empty;
                // Today is only a placeholder. Every path that reaches the switch has read
                // datework from the focused row, because otherwise employee_id is still empty and
                // the handler has returned.
                DateTime datework = DateTime.Today;
                // alldata holds the result of the last recalculation call, and each call receives
                // its negation. Because alldata starts false, the first recalculation in any case
                // passes true.
                bool alldata = false;
                // The grid's current column picks the branch of the bulk edit case and names the
                // punch or value column written there.
                string fieldname = grid.CurrentColumnName;
                // Read once up front. The bulk edit case uses it as the permission test for
                // columns that have no branch of their own.
                bool allowedit = grid.ViewGrid.Columns[fieldname].OptionsColumn.AllowEdit;
                // Saved so that cases can move the focus back to the clicked row after a modal
                // dialog closes.
                int rowInd = grid.ViewGrid.FocusedRowHandle;
                // DevExpress gives group rows and other non-data rows negative handles, so values
                // are read only from a real data row.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // Convert.ToDateTime and Convert.ToInt32 throw on DBNull, and that exception
                    // is not caught here. DBNull.ToString returns an empty string, so empty text
                    // cells come through as empty strings.
                    datework = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("datework"));
                    group_id = grid.ViewGrid.GetFocusedRowCellValue("group_id").ToString();
                    hr_timekeeping_id = grid.ViewGrid.GetFocusedRowCellValue("hr_timekeeping_id").ToString();
                    shift_plan = grid.ViewGrid.GetFocusedRowCellValue("shift_plan").ToString();
                    detail_no = Convert.ToInt32(grid.ViewGrid.GetFocusedRowCellValue("detail_no"));
                    employee_id = grid.ViewGrid.GetFocusedRowCellValue("employee_id").ToString();
                    employee_name = grid.ViewGrid.GetFocusedRowCellValue("employee_name").ToString();
                    shift = grid.ViewGrid.GetFocusedRowCellValue("shift").ToString();
                }
                // Returning here keeps every case from running without an employee, including when
                // a group row has the focus.
                if (employee_id == string.Empty)
                    return;
                // The handler expects a ToolStripMenuItem as sender. The as-cast gives null for
                // any other sender, and reading Name then throws outside the GARRERIAException
                // catch.
                string nameClick = (sender as ToolStripMenuItem).Name;
                switch (nameClick)
                {
                    // Opens the check-in/out mapping list for this employee, passing highlightDate
                    // and periodEnd. Nothing is recalculated here; on OK only the focus is
                    // restored.
                    case "tsmi_sua_nhom":
                        {
                            FrmHr_Time_Checkinout_Map_List frmHr_Time_Checkinout_Map_List = new FrmHr_Time_Checkinout_Map_List(GARRERIAMain, highlightDate, periodEnd, employee_id);
                            if (frmHr_Time_Checkinout_Map_List.ShowDialog(this) == DialogResult.OK)
                            {
                                grid.ViewGrid.FocusedRowHandle = rowInd;
                            }
                            break;
                        }
                    case "tsmi_edit_insert_inout":
                        {
                            // Throws GARRERIAException when the user lacks these rights, so a
                            // denied user never reaches the lock check or the dialog.
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT, MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT, DataAction.ExecuteAction, DataAction.EditAction);
                            // When highlightDate falls in locked data, message 600027 is shown and
                            // the case ends before any dialog opens.
                            if (mHr_Time_Work.Check_LockData(highlightDate))
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("600027"));
                                return;
                            }
                            // At least one of the group, timekeeping or shift plan values must be
                            // filled. Otherwise the case does nothing.
                            if (group_id != string.Empty || hr_timekeeping_id != string.Empty || shift_plan != string.Empty)
                            {
                                DateTime shift_start = DateTime.Today;
                                DateTime shift_end = DateTime.Today;
                                // Looks up the shift's window by shift code in the
                                // V_HR_TIME_WORK_SHIFT table of the loaded data set. When the
                                // lookup returns false, the window becomes the whole workday: for
                                // datework day D it runs from D 00:00:00 to D 23:59:59.
                                if (!Hr_Shift_V2.GetShift_LimitInfo(mHr_Time_Work.DataSet.Tables["V_HR_TIME_WORK_SHIFT"], shift, out shift_start, out shift_end))
                                {
                                    shift_start = new DateTime(datework.Year, datework.Month, datework.Day, 0, 0, 0);
                                    shift_end = new DateTime(datework.Year, datework.Month, datework.Day, 23, 59, 59);
                                }
                                // The punch editor receives the employee, detail_no, the shift
                                // code, the window computed above and datework.
                                FrmDm_Time_CheckInOut_EditList frmDm_Time_CheckInOut_EditList = new FrmDm_Time_CheckInOut_EditList(GARRERIAMain, employee_id, detail_no, shift, shift_start, shift_end, datework, true)
                                {
                                    MdiParent = GeneralDataAccess.MenuForm
                                };
                                if (frmDm_Time_CheckInOut_EditList.ShowDialog() == DialogResult.OK)
                                {
                                    // The focus is put back on the clicked row before
                                    // GetFocusedDataRow, so the recalculation targets that row.
                                    grid.ViewGrid.FocusedRowHandle = rowInd;
                                    try
                                    {
                                        // Tính lại thời gian
                                        DataRow workRow = grid.ViewGrid.GetFocusedDataRow();
                                        string csdlName = string.Empty;
                                        // alldata is still false here, so true is passed. The
                                        // error names csdlName only when the call returns true and
                                        // fills it. An exception from the call shows the same
                                        // message ID without a name.
                                        alldata = mHr_Time_Work.GetAllDataLogTimeAndCalculate(!alldata, workRow, ref csdlName);
                                        if (alldata && csdlName != string.Empty)
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("289320") + ": " + csdlName);
                                        }
                                    }
                                    catch
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("289320"));
                                    }
                                }
                            }
                            break;
                        }
                    // Matched on the menu caption, not on an item name. It deletes leave entries
                    // for all selected employees on highlightDate in one call, then recalculates
                    // each selected row.
                    case "Xóa xin nghỉ":
                        {
                            if (grid.ViewGrid.FocusedRowHandle < 0)
                                return;
                            string emps = string.Empty;
                            string csdlName = string.Empty;
                            // GetSelectedRows returns row handles, which can include negative
                            // group-row handles.
                            int[] Array_select = grid.ViewGrid.GetSelectedRows();
                            if (Array_select.Length == 0)
                                return;

                            // The loop indexes Array_select up to SelectedRowsCount, so the two
                            // counts are taken to agree. Each entry except the last is passed with
                            // "," only when its handle is non-negative. The last entry is passed
                            // with "" and no handle check. For handles [2, 5, 9], rows 2 and 5 are
                            // added with "," and row 9 with "".
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (i == (Array_select.Length - 1))
                                {
                                    emps = ExString.AddWithComma(emps, grid.ViewGrid.GetRowCellValue(Array_select[i], "employee_id")?.ToString(), "");
                                    continue;
                                }
                                else if (Array_select[i] >= 0)
                                {
                                    emps = ExString.AddWithComma(emps, grid.ViewGrid.GetRowCellValue(Array_select[i], "employee_id")?.ToString(), ",");
                                }
                            }
                            // The argument pieces are, in order: the EMPLOYEEID marker, the
                            // employee list, the DATEWORK marker, highlightDate as dd/MM/yyyy, and
                            // the CSDL marker. string.Concat joins them, and emps is reused to
                            // hold the joined string.
                            string[] aPars = Array.Empty<string>();
                            aPars = CTMP.AddElement(aPars, "EMPLOYEEID");
                            aPars = CTMP.AddElement(aPars, emps);
                            aPars = CTMP.AddElement(aPars, "DATEWORK");
                            aPars = CTMP.AddElement(aPars, highlightDate.ToString("dd/MM/yyyy"));
                            aPars = CTMP.AddElement(aPars, "CSDL");
                            emps = string.Concat(aPars);
                            try
                            {
                                // Only a true result leads to the leave refresh and recalculation.
                                // A false result ends the case with no message.
                                if (mHr_Time_Work.Delete_Leave_Reason(emps))
                                {
                                    // Leave data is reloaded once, before any selected row is
                                    // recalculated.
                                    mHr_Time_Work.Refresh_Leave();
                                    // Negative handles are skipped. Each call passes the negation
                                    // of the previous call's result, starting with true.
                                    for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                    {
                                        if (Array_select[i] >= 0)
                                        {
                                            try
                                            {
                                                // Tính lại thời gian
                                                DataRow workRow = grid.ViewGrid.GetDataRow(Array_select[i]);

                                                csdlName = string.Empty;
                                                alldata = mHr_Time_Work.GetAllDataLogTimeAndCalculate(!alldata, workRow, ref csdlName);
                                            }
                                            catch
                                            {
                                                // On the first row that throws, one error is built
                                                // from message 289320, csdlName, message 600029 and
                                                // that row's employee_id. The focus then moves to
                                                // that row, and break stops the remaining rows from
                                                // being recalculated.
                                                string[] args = Array.Empty<string>();
                                                args = CTMP.AddElement(args, GARRERIAMain.MsgManager.Localize("289320"));
                                                args = CTMP.AddElement(args, ".");
                                                args = CTMP.AddElement(args, csdlName);
                                                args = CTMP.AddElement(args, GARRERIAMain.MsgManager.Localize("600029"));
                                                args = CTMP.AddElement(args, grid.ViewGrid.GetRowCellValue(Array_select[i], "employee_id")?.ToString());
                                                GARRERIAMessageBox.ShowErrorMessage(string.Concat(args));
                                                grid.ViewGrid.FocusedRowHandle = Array_select[i];
                                                break;
                                            }
                                        }
                                    }
                                    // The success message needs the last call that completed to
                                    // have returned true with an empty csdlName. A failing row
                                    // does not change alldata, because the assignment never
                                    // happens.
                                    if (alldata && csdlName == string.Empty)
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("600059"));
                                    }
                                }
                            }
                            catch (GARRERIAException GARRERIA_ex)
                            {
                                // Unlike the outer catch, a GARRERIAException from the delete or
                                // the leave refresh is shown with its ExceptionID and message.
                                // Exceptions from the per-row recalculation are handled by the
                                // inner catch instead.
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIA_ex.ExceptionID + "." + GARRERIA_ex.Message);
                            }
                            break;
                        }
                    case "tsmi_recalculate":
                        {
                            // Recalculates only the focused row. Unlike the insert path, it runs
                            // no security check, but it still stops on locked data with message
                            // 600027.
                            if (mHr_Time_Work.Check_LockData(highlightDate))
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("600027"));
                                return;
                            }
                            // Refocusing makes GetFocusedDataRow return the row that was
                            // right-clicked.
                            grid.ViewGrid.FocusedRowHandle = rowInd;
                            try
                            {
                                // Tính lại thời gian
                                DataRow workRow = grid.ViewGrid.GetFocusedDataRow();
                                string csdlName = string.Empty;
                                alldata = mHr_Time_Work.GetAllDataLogTimeAndCalculate(!alldata, workRow, ref csdlName);
                                if (alldata && csdlName != string.Empty)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("289320") + ": " + csdlName);
                                }
                            }
                            catch
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("289320"));
                            }
                            break;
                        }
                    case "tsmi_sua_ot":
                        {
                            // The check-in/out list opens only when one of the three plan values
                            // is set and detail_no is positive. A row without a detail number does
                            // nothing.
                            if (group_id != string.Empty || hr_timekeeping_id != string.Empty || shift_plan != string.Empty)
                            {
                                if (detail_no > 0)
                                {
                                    // The list gets one day on either side as its from and to
                                    // bounds. For datework D it receives D minus one day and D
                                    // plus one day, with datework itself as the last argument.
                                    DateTime date_from = datework.AddDays(-1);
                                    DateTime date_to = datework.AddDays(1);
                                    DialogResult result = new FrmDm_Time_CheckInOut_List(GARRERIAMain, detail_no.ToString(), shift, date_from, date_to, datework)
                                    {
                                        MdiParent = GeneralDataAccess.MenuForm
                                    }.ShowDialog();
                                    if (result == DialogResult.OK)
                                    {
                                        grid.ViewGrid.FocusedRowHandle = rowInd;
                                    }
                                }
                            }
                            break;
                        }
                    // Matched on the menu caption. It edits the shift plan for highlightDate's
                    // month, from Functions.DayStartOfMonth to DayEndOfMonth, then writes each
                    // changed shift back into the loaded rows and recalculates them.
                    case "Sửa bảng phân ca":
                        {
                            if (employee_id != string.Empty)
                            {
                                FrmHr_Shift_Plan_With_Day frmHr_Shift_Plan_With_Day = new FrmHr_Shift_Plan_With_Day(GARRERIAMain, Functions.DayStartOfMonth(highlightDate.Month, highlightDate.Year), Functions.DayEndOfMonth(highlightDate.Month, highlightDate.Year), datework, mHr_Time_Work.DataTable, employee_id, false);
                                string caption = frmHr_Shift_Plan_With_Day.Text;
                                // The clicked date is appended to the dialog caption while the
                                // dialog is open. The caption is set back only when the dialog
                                // returns OK.
                                frmHr_Shift_Plan_With_Day.Text = caption + " - " + datework.ToString("dd/MM/yyyy");
                                if (frmHr_Shift_Plan_With_Day.ShowDialog() == DialogResult.OK)
                                {
                                    frmHr_Shift_Plan_With_Day.Text = caption;
                                    // list_em_edit holds semicolon-separated employee:shift pairs.
                                    // For "E1:S2;E3:S4;" the split gives "E1:S2", "E3:S4" and an
                                    // empty string, and the empty entry is skipped by the length
                                    // check.
                                    if (frmHr_Shift_Plan_With_Day.list_em_edit.Trim().Length > 0)
                                    {
                                        string[] list_em = frmHr_Shift_Plan_With_Day.list_em_edit.Split(new char[] { ';' });
                                        for (int i = 0; i < list_em.Length; i++)
                                        {
                                            string em_shift = list_em[i];
                                            try
                                            {
                                                if (em_shift.Length > 0)
                                                {
                                                    string[] values = em_shift.Split(new char[] { ':' });
                                                    // Rows.Find needs the time-work table's primary key
                                                    // to be the work date followed by the employee id,
                                                    // in that order. A missing row makes workRow null
                                                    // and an entry without a colon fails at values[1].
                                                    // Both throw, the per-entry catch reports the error,
                                                    // and the next entry is processed.
                                                    DataRow workRow = mHr_Time_Work.DataTable.Rows.Find(new object[] { datework, values[0] });
                                                    workRow["shift"] = values[1];
                                                    // EndEdit commits the new shift on the row before
                                                    // the recalculation reads it.
                                                    workRow.EndEdit();
                                                    string csdlName = string.Empty;
                                                    // Within this loop each call passes the negation of
                                                    // the previous result, starting with true, and
                                                    // errors are shown one entry at a time.
                                                    alldata = mHr_Time_Work.GetAllDataLogTimeAndCalculate(!alldata, workRow, ref csdlName);
                                                    if (alldata && csdlName != string.Empty)
                                                    {
                                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("289320") + ": " + csdlName);
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("289320"));
                                            }
                                        }
                                    }
                                    // The focus returns to the clicked row only after an OK
                                    // result, even when no pair was edited.
                                    grid.ViewGrid.FocusedRowHandle = rowInd;
                                }
                            }
                            break;
                        }
                    case "tsmi_edit_shift":
                        {
                            if (group_id != string.Empty || hr_timekeeping_id != string.Empty || shift_plan != string.Empty)
                            {
                                if (detail_no > 0)
                                {
                                    // The shift editor opens for the shift_date of the first
                                    // V_HR_TIME_WORK_SHIFT row with the same shift code. If no row
                                    // matches, datework is used.
                                    DateTime shift_date = datework;
                                    foreach (DataRow shiftRow in mHr_Time_Work.DataSet.Tables["V_HR_TIME_WORK_SHIFT"].Rows)
                                    {
                                        if (shiftRow["shift"].ToString() == shift)
                                        {
                                            shift_date = Convert.ToDateTime(shiftRow["shift_date"]);
                                            break;
                                        }
                                    }
                                    // Casting null to FrmDataList selects the constructor overload
                                    // that takes a FrmDataList. The empty string is passed as the
                                    // last argument.
                                    DialogResult result = new FrmHr_Shift_V2_EditDetail(GARRERIAMain, (FrmDataList)null, false, false, shift, shift_date, string.Empty)
                                    {
                                        MdiParent = GeneralDataAccess.MenuForm
                                    }.ShowDialog();
                                    if (result == DialogResult.OK)
                                    {
                                        grid.ViewGrid.FocusedRowHandle = rowInd;
                                    }
                                }
                            }
                            break;
                        }
                    // Bulk edit over all selected rows. What changes depends on the column under
                    // the cursor: the punch columns in1, out1, in2 and out2; columns ending in
                    // _time other than work_time; group_id; or any other column the grid marks
                    // editable.
                    case "tsmi_edit_insert_inout_shift":
                        {
                            // When mHr_Time_Work.Is_lock is set, the whole case is skipped without
                            // a message.
                            if (!mHr_Time_Work.Is_lock)
                            {
                                if (grid.ViewGrid.FocusedRowHandle >= 0)
                                {
                                    int[] Array_select = grid.ViewGrid.GetSelectedRows();
                                    if (Array_select.Length != 0)
                                    {
                                        // Holds the DataRow objects of the selected data rows.
                                        // Negative handles are left out, so group rows are never
                                        // edited.
                                        ArrayList Array_DatROW = new ArrayList();
                                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                        {
                                            if (Array_select[i] >= 0)
                                            {
                                                Array_DatROW.Add(grid.ViewGrid.GetDataRow(Array_select[i]));
                                            }
                                        }
                                        if (
                                        fieldname == "in1" ||
                                        fieldname == "out1" ||
                                        fieldname == "in2" ||
                                        fieldname == "out2"
                                        )
                                        {
                                            // Only the punch branch runs the check-in/out security
                                            // check. A denial throws GARRERIAException, which the
                                            // outer catch swallows.
                                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT, MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT, DataAction.ExecuteAction, DataAction.EditAction);
                                            FrmAdd_Value_TimeCheck frmAdd_Value_TimeCheck = new FrmAdd_Value_TimeCheck(GARRERIAMain);
                                            DialogResult result = frmAdd_Value_TimeCheck.ShowDialog();
                                            // The dialog supplies the target time, a note stored
                                            // in manh_note, and the num_sub and num_add bounds of
                                            // a random minute offset.
                                            if (frmAdd_Value_TimeCheck.DialogResult == DialogResult.OK)
                                            {
                                                string result_msg = string.Empty;
                                                try
                                                {
                                                    DateTime value_time = Convert.ToDateTime(frmAdd_Value_TimeCheck.value_time);
                                                    string value_text = frmAdd_Value_TimeCheck.value_text;
                                                    int num_add = frmAdd_Value_TimeCheck.num_add;
                                                    int num_sub = frmAdd_Value_TimeCheck.num_sub;
                                                    string current_shift = string.Empty;
                                                    // The load filter for Dm_Time_CheckInOut places
                                                    // highlightDate and highlightDate plus two days,
                                                    // each as dd/MM/yyyy, between the marker strings,
                                                    // and string.Concat joins them.
                                                    string[] args2 = Array.Empty<string>();
                                                    args2 = CTMP.AddElement(args2, "CSDLAPSERVERPDK");
                                                    DateTime dt = highlightDate.AddDays(0);
                                                    args2 = CTMP.AddElement(args2, dt.ToString("dd/MM/yyyy"));
                                                    args2 = CTMP.AddElement(args2, "CSDLAPSERVERNGHI");
                                                    dt = highlightDate.AddDays(2);
                                                    args2 = CTMP.AddElement(args2, dt.ToString("dd/MM/yyyy"));
                                                    args2 = CTMP.AddElement(args2, "CSDL");
                                                    string where_csdl = string.Concat(args2);

                                                    // All punch changes go into this in-memory table.
                                                    // They are written only by the single UpdateData
                                                    // call after the loops.
                                                    Dm_Time_CheckInOut dm_Time_CheckInOut = new Dm_Time_CheckInOut(GARRERIAMain, where_csdl);
                                                    DataRow newRow, oldRow;
                                                    int row_detail_no = 0;
                                                    // An entered time of exactly 00:00 means removal.
                                                    // For each row whose punch in fieldname differs from
                                                    // highlightDate, the matching check-in/out row is
                                                    // either flagged or deleted, and no new punch is
                                                    // added.
                                                    if (value_time.Hour == 0 && value_time.Minute == 0)
                                                    {
                                                        for (int i = 0; i < Array_DatROW.Count; i++)
                                                        {
                                                            DataRow row = (DataRow)Array_DatROW[i];
                                                            row_detail_no = Convert.ToInt32(row["detail_no"]);
                                                            // Convert.ToDateTime throws on DBNull. An empty
                                                            // punch cell therefore aborts the batch through the
                                                            // catch below, before UpdateData runs, and nothing
                                                            // is saved.
                                                            if (highlightDate.CompareTo(Convert.ToDateTime(row[fieldname])) != 0)
                                                            {
                                                                // The check-in/out table is keyed by detail_no, then
                                                                // check time. Find returns null when no punch
                                                                // matches, and that row is left alone.
                                                                oldRow = dm_Time_CheckInOut.DataTable.Rows.Find(new object[] { row_detail_no, Convert.ToDateTime(row[fieldname]) });
                                                                if (oldRow != null)
                                                                {
                                                                    // A punch with check_type "2" is kept and marked
                                                                    // with approved_status 3 and the note. A punch of
                                                                    // any other type is deleted.
                                                                    if (oldRow["check_type"].ToString() == "2")
                                                                    {
                                                                        oldRow["approved_status"] = 3;
                                                                        oldRow["manh_note"] = value_text;
                                                                    }
                                                                    else
                                                                        oldRow.Delete();
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // One Random instance serves the whole batch, so
                                                        // rows draw successive values instead of repeating a
                                                        // seed.
                                                        Random rnd = new Random();
                                                        for (int i = 0; i < Array_DatROW.Count; i++)
                                                        {
                                                            DataRow row = (DataRow)Array_DatROW[i];
                                                            // Rows with a null or empty shift are skipped and
                                                            // keep their punches.
                                                            if (row["shift"] != null)
                                                            {
                                                                if (row["shift"].ToString().Length > 0)
                                                                {
                                                                    row_detail_no = Convert.ToInt32(row["detail_no"]);
                                                                    // The shift start is looked up only when the shift
                                                                    // differs from the previous processed row's.
                                                                    // Consecutive rows with the same shift reuse the
                                                                    // same date.
                                                                    if (current_shift != row["shift"].ToString())
                                                                    {
                                                                        current_shift = row["shift"].ToString();
                                                                        // The shift-row column is chosen by stripping "in"
                                                                        // and "out" from fieldname. "in1" and "out1" both
                                                                        // read column "1", and "in2" and "out2" both read
                                                                        // column "2".
                                                                        DateTime shift_start = Convert.ToDateTime(Hr_Shift_V2.GetShiftRow_3(mHr_Time_Work.DataSet.Tables["V_HR_TIME_WORK_SHIFT"], current_shift)[fieldname.Replace("in", "").Replace("out", "")]);
                                                                        // The entered hour and minute are kept, moved onto
                                                                        // the date of the shift start, with seconds set to
                                                                        // zero. An entry of 08:30 with a shift start on day
                                                                        // D gives D 08:30:00.
                                                                        value_time = new DateTime(shift_start.Year, shift_start.Month, shift_start.Day, value_time.Hour, value_time.Minute, 0);
                                                                    }
                                                                    // Random.Next excludes its upper bound, so the
                                                                    // offset runs from -num_sub to num_add - 1 minutes.
                                                                    // num_sub 5 and num_add 10 give -5 to 9, and both
                                                                    // zero give 0. If -num_sub exceeds num_add, Next
                                                                    // throws and the catch reports it before UpdateData
                                                                    // runs.
                                                                    int num_rnd = rnd.Next(-num_sub, num_add);
                                                                    DateTime value_time_rnd = value_time.AddMinutes(num_rnd);
                                                                    // When the randomized time equals the punch already
                                                                    // in the cell, this row is left unchanged.
                                                                    if (value_time_rnd.CompareTo(Convert.ToDateTime(row[fieldname])) != 0)
                                                                    {
                                                                        // newRow is any punch already at the target time,
                                                                        // and oldRow is the punch currently shown in the
                                                                        // cell. The four combinations below choose between
                                                                        // flagging, deleting, moving and adding.
                                                                        newRow = dm_Time_CheckInOut.DataTable.Rows.Find(new object[] { row_detail_no, value_time_rnd });
                                                                        oldRow = dm_Time_CheckInOut.DataTable.Rows.Find(new object[] { row_detail_no, Convert.ToDateTime(row[fieldname]) });
                                                                        /*Nếu có Row mới ở CheckInOut*/
                                                                        if (newRow != null)
                                                                        {
                                                                            // An existing punch at the target time is flagged
                                                                            // with approved_status 3 and the note. The old punch
                                                                            // is also flagged when its check_type is "2", and
                                                                            // deleted otherwise.
                                                                            if (oldRow != null)
                                                                            {
                                                                                if (oldRow["check_type"].ToString() == "2")
                                                                                {
                                                                                    oldRow["approved_status"] = 3;
                                                                                    oldRow["manh_note"] = value_text;
                                                                                    newRow["approved_status"] = 3;
                                                                                    newRow["manh_note"] = value_text;
                                                                                }
                                                                                else
                                                                                {
                                                                                    oldRow.Delete();
                                                                                    newRow["approved_status"] = 3;
                                                                                    newRow["manh_note"] = value_text;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                newRow["approved_status"] = 3;
                                                                                newRow["manh_note"] = value_text;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // With no punch at the target time, an old punch of
                                                                            // check_type "2" is flagged and kept, and a new
                                                                            // punch is added at the target time. Any other old
                                                                            // punch is moved by rewriting its check_time.
                                                                            if (oldRow != null)
                                                                            {
                                                                                if (oldRow["check_type"].ToString() == "2")
                                                                                {
                                                                                    oldRow["approved_status"] = 3;
                                                                                    oldRow["manh_note"] = value_text;
                                                                                    // The added punch gets machine_no 0, in_out_mode -1
                                                                                    // and check_type "-1". checkdate is the target time
                                                                                    // with its time of day dropped, and history_time
                                                                                    // records the moment of the edit.
                                                                                    DataRow drNew = dm_Time_CheckInOut.AddNew();
                                                                                    drNew["machine_no"] = 0;
                                                                                    drNew["in_out_mode"] = -1;
                                                                                    drNew["check_time"] = value_time_rnd;
                                                                                    drNew["checkdate"] = new DateTime(value_time_rnd.Year, value_time_rnd.Month, value_time_rnd.Day);
                                                                                    drNew["detail_no"] = row_detail_no;
                                                                                    drNew["employee_id"] = row["employee_id"];
                                                                                    drNew["check_type"] = "-1";
                                                                                    drNew["history_time"] = DateTime.Now;
                                                                                    drNew["manh_note"] = value_text;
                                                                                    drNew.EndEdit();
                                                                                }
                                                                                else
                                                                                {
                                                                                    oldRow["check_time"] = value_time_rnd;
                                                                                    oldRow["manh_note"] = value_text;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // With neither a target nor an old punch, a new row
                                                                                // is added with the same field values as above.
                                                                                DataRow drNew = dm_Time_CheckInOut.AddNew();
                                                                                drNew["machine_no"] = 0;
                                                                                drNew["in_out_mode"] = -1;
                                                                                drNew["check_time"] = value_time_rnd;
                                                                                drNew["checkdate"] = new DateTime(value_time_rnd.Year, value_time_rnd.Month, value_time_rnd.Day);
                                                                                drNew["detail_no"] = row_detail_no;
                                                                                drNew["employee_id"] = row["employee_id"];
                                                                                drNew["check_type"] = "-1";
                                                                                drNew["history_time"] = DateTime.Now;
                                                                                drNew["manh_note"] = value_text;
                                                                                drNew.EndEdit();
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // One save covers every change. The recalculation
                                                    // loop runs only if the save completes, because an
                                                    // exception jumps to the catch.
                                                    dm_Time_CheckInOut.UpdateData();
                                                    // Each row is recalculated, passing the negation of
                                                    // the previous result and starting with true. Every
                                                    // non-empty csdlName is collected into result_msg
                                                    // with a csdl(1): prefix instead of being shown at
                                                    // once.
                                                    for (int i = 0; i < Array_DatROW.Count; i++)
                                                    {
                                                        DataRow dr_tmp = (DataRow)Array_DatROW[i];
                                                        string csdlName = string.Empty;
                                                        alldata = mHr_Time_Work.GetAllDataLogTimeAndCalculate(!alldata, dr_tmp, ref csdlName);
                                                        if (csdlName != string.Empty)
                                                        {
                                                            result_msg = result_msg + "csdl(1):" + csdlName;
                                                        }
                                                    }
                                                    // Any collected name turns the outcome into a single
                                                    // error message. Otherwise message 600059 is shown.
                                                    if (result_msg.Length > 0)
                                                    {
                                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("289320") + ": " + result_msg);
                                                    }
                                                    else
                                                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("600059"));
                                                }
                                                catch (Exception ex)
                                                {
                                                    // result_msg is appended, so names collected before
                                                    // the exception are still shown.
                                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("289320") + ": " + ex.Message + result_msg);
                                                }
                                            }
                                        }
                                        // Chinh sua hang loat
                                        else if (fieldname.EndsWith("_time") && fieldname != "work_time")
                                        {
                                            // The column branches apply one value from
                                            // FrmAdd_Value_Column to every selected row and call
                                            // Check_StatusApproved on each row. Unlike the punch
                                            // branch, they save nothing to the check-in/out table
                                            // and run no recalculation.
                                            DevExpress.XtraGrid.Columns.GridColumn grid_col = grid.ViewGrid.Columns[fieldname];
                                            FrmAdd_Value_Column child = new FrmAdd_Value_Column(GARRERIAMain, grid_col);
                                            DialogResult result = child.ShowDialog();
                                            if (child.DialogResult == DialogResult.OK)
                                            {
                                                try
                                                {
                                                    // BeginUpdate suspends grid redraws for the batch.
                                                    // EndUpdate sits in finally, so redraws resume even
                                                    // if a row throws.
                                                    grid.ViewGrid.BeginUpdate();
                                                    for (int i = 0; i < Array_DatROW.Count; i++)
                                                    {
                                                        DataRow dr_tmp = (DataRow)Array_DatROW[i];
                                                        // Before mHr_Time_Work.date_apply_ot_add_to_reg, the
                                                        // entered value is stored as a difference in the
                                                        // matching _minute column. For column x_time, an
                                                        // entry of 3 and column x holding 1 give x_minute 2.
                                                        // From that date on, the value is written to the
                                                        // _time column itself.
                                                        if (highlightDate.CompareTo(mHr_Time_Work.date_apply_ot_add_to_reg) < 0)
                                                        {
                                                            dr_tmp[fieldname.Replace("_time", "_minute")] = Convert.ToDecimal(child.value) - Convert.ToDecimal(dr_tmp[fieldname.Replace("_time", "")]);
                                                        }
                                                        else
                                                            dr_tmp[fieldname] = child.value;
                                                        //Check status
                                                        mHr_Time_Work.Check_StatusApproved(dr_tmp, "");
                                                    }
                                                }
                                                finally
                                                {
                                                    grid.ViewGrid.EndUpdate();
                                                }
                                            }
                                        }
                                        else if (fieldname == "group_id")
                                        {
                                            DevExpress.XtraGrid.Columns.GridColumn grid_col = grid.ViewGrid.Columns[fieldname];
                                            FrmAdd_Value_Column child = new FrmAdd_Value_Column(GARRERIAMain, grid_col);
                                            DialogResult result = child.ShowDialog();
                                            if (child.DialogResult == DialogResult.OK)
                                            {
                                                try
                                                {
                                                    grid.ViewGrid.BeginUpdate();
                                                    for (int i = 0; i < Array_DatROW.Count; i++)
                                                    {
                                                        DataRow dr_tmp = (DataRow)Array_DatROW[i];
                                                        // old_value is read from the shift column before
                                                        // group_id is written. Update_Hr_Plan_Shift runs
                                                        // only when that value is non-null and its text
                                                        // differs from the entered value.
                                                        object old_value = dr_tmp["shift"];
                                                        dr_tmp[fieldname] = child.value;
                                                        if (old_value != null)
                                                        {
                                                            if (old_value.ToString() != child.value.ToString())
                                                            {
                                                                // A non-empty string returned by
                                                                // Update_Hr_Plan_Shift is shown as it is, and the
                                                                // loop continues with the next row.
                                                                string csdlName = mHr_Time_Work.Update_Hr_Plan_Shift(dr_tmp);
                                                                if (csdlName.Length > 0)
                                                                    GARRERIAMessageBox.ShowErrorMessage(csdlName);
                                                            }
                                                        }
                                                    }
                                                }
                                                finally
                                                {
                                                    grid.ViewGrid.EndUpdate();
                                                }
                                            }
                                        }
                                        else if (allowedit)
                                        {
                                            // Any other column is bulk-set only when the grid
                                            // marks it editable. Otherwise the no-permission
                                            // message from the resource manager is shown and no
                                            // row changes.
                                            DevExpress.XtraGrid.Columns.GridColumn grid_col = grid.ViewGrid.Columns[fieldname];
                                            FrmAdd_Value_Column child = new FrmAdd_Value_Column(GARRERIAMain, grid_col);
                                            DialogResult result = child.ShowDialog();
                                            if (child.DialogResult == DialogResult.OK)
                                            {
                                                try
                                                {
                                                    grid.ViewGrid.BeginUpdate();
                                                    for (int i = 0; i < Array_DatROW.Count; i++)
                                                    {
                                                        DataRow dr_tmp = (DataRow)Array_DatROW[i];
                                                        dr_tmp[fieldname] = child.value;

                                                        //Check status
                                                        mHr_Time_Work.Check_StatusApproved(dr_tmp, "");
                                                    }
                                                }
                                                finally
                                                {
                                                    grid.ViewGrid.EndUpdate();
                                                }
                                            }
                                        }
                                        else
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString(SystemFolder.Language.ResourceData.MsgBase_NoPermission_Edit));
                                    }
                                }
                            }
                            break;
                        }
                    case "ctms_frame_time_work":
                        {
                            // Opens the time-frame list. The dialog result is not used, and the
                            // grid is neither refocused nor recalculated.
                            DialogResult result = new FrmHr_Frames_Time_Work_EditList(GARRERIAMain)
                            {
                                MdiParent = GeneralDataAccess.MenuForm
                            }.ShowDialog();
                            break;
                        }
                    case "tsmi_round_rule":
                        {
                            // Opens the rounding-rule list. As with the time-frame list, nothing
                            // here reacts to the result.
                            DialogResult result = new FrmHr_Time_Work_Round_Rule_EditList(GARRERIAMain)
                            {
                                MdiParent = GeneralDataAccess.MenuForm
                            }.ShowDialog();
                            break;
                        }
                    case "Đăng ký ngày công":
                        {
                            // Opens the compensation-day list for this employee over the calendar
                            // year of highlightDate, from January 1 to December 31. The employee
                            // name is set and New_Row is called before the dialog is shown.
                            if (group_id != string.Empty || hr_timekeeping_id != string.Empty || shift_plan != string.Empty)
                            {
                                FrmHr_Compensation_Day_EditList frmHr_Compensation_Day_EditList = new FrmHr_Compensation_Day_EditList(GARRERIAMain, employee_id, periodEnd, new DateTime(highlightDate.Year, 1, 1), new DateTime(highlightDate.Year, 12, 31))
                                {
                                    mEmployee_Name = grid.ViewGrid.GetFocusedRowCellValue("employee_name").ToString()
                                };
                                frmHr_Compensation_Day_EditList.New_Row();
                                frmHr_Compensation_Day_EditList.MdiParent = GeneralDataAccess.MenuForm;
                                frmHr_Compensation_Day_EditList.ShowDialog();
                            }
                            break;
                        }
                    case "Đăng ký vắng /vào trễ ra sớm":
                        {
                            if (employee_id != string.Empty)
                            {
                                // The leave form receives datework as both of its date arguments
                                // and an empty string in place of the employee name. Only an OK
                                // result moves the focus back to the clicked row.
                                FrmHr_Employee_Leave_New_By_Employee frmHr_Employee_Leave_New_By_Employee = new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, datework, datework, employee_id, string.Empty, false)
                                {
                                    MdiParent = GeneralDataAccess.MenuForm
                                };
                                var dialogResult = frmHr_Employee_Leave_New_By_Employee.ShowDialog();
                                if (dialogResult == DialogResult.OK)
                                {
                                    grid.ViewGrid.FocusedRowHandle = rowInd;
                                }
                            }
                            break;
                        }
                    case "Đăng ký vắng/phép":
                        {
                            // Opens the leave form with the five-argument constructor over
                            // highlightDate to periodEnd. Afterwards it always reloads leave and
                            // recalculates the focused row, whatever the dialog returned.
                            FrmHr_Employee_Leave_New_By_Employee frmHr_Employee_Leave_New_By_Employee = new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, highlightDate, periodEnd, employee_id, employee_name)
                            {
                                MdiParent = GeneralDataAccess.MenuForm
                            };
                            var dialogResult = frmHr_Employee_Leave_New_By_Employee.ShowDialog();
                            mHr_Time_Work.Refresh_Leave();
                            grid.ViewGrid.FocusedRowHandle = rowInd;
                            try
                            {
                                // Tính lại thời gian
                                DataRow workRow = grid.ViewGrid.GetFocusedDataRow();
                                // Refresh_Leave runs a second time here, inside the try. A failure
                                // on this call is reported by the catch below instead of leaving
                                // the handler.
                                mHr_Time_Work.Refresh_Leave();
                                string csdlName = string.Empty;
                                alldata = mHr_Time_Work.GetAllDataLogTimeAndCalculate(!alldata, workRow, ref csdlName);
                                if (alldata && csdlName != string.Empty)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("289320") + ": " + csdlName);
                                }
                            }
                            catch
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("289320"));
                            }
                            break;
                        }
                    // A menu item whose Name matches no case does nothing.
                    default:
                        {
                            break;
                        }
                }
            }
            catch (GARRERIAException)
            {
            }
        }
    }
}
