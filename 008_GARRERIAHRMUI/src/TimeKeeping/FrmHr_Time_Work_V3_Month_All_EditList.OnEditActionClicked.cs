/*
 * Handles the context-menu commands of a monthly timekeeping screen with two grids: `grid`
 * supplies the focused employee row and `dataGrid` supplies the focused day row. It reads the
 * employee code, department, working date, shift code and a few row values, then dispatches on the
 * clicked menu item's name. Most commands open a modal form (check-in/out, compensation day,
 * leave, shift plan, shift detail) and restore the day grid's focus after an OK result. Other
 * commands recalculate time rows through `GetAllDataLogTimeAndCalculate`, or bulk-edit the
 * selected cells by writing check-in/out records or by setting column values directly. They share
 * the form fields `dayStart`, `dayEnd`, `mHr_Time_Work`, `statusType` and `employeeCode`, and some
 * commands reassign or save them.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu ;
using DevExpress.XtraGrid.Views.Layout ;
using DevExpress.XtraGrid;

using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

using GARRERIA.ShareBusiness;
using GARRERIA.ShareUI;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.HR;

using GARRERIA.HRMUI.HR;

using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Layout;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_All_EditList : FrmDataEditList
    {
        /// <summary>
        /// Click handler for the screen's `ToolStripMenuItem` entries; the item's `Name` selects
        /// the case, and a name that matches no case falls through the switch with no effect.
        /// </summary>
        private void OnEditActionClicked(object sender, EventArgs e)
        {
            try
            {
                string strEmployee_Code = string.Empty;
                string strNameNV = string.Empty;
                // Starts at -1, and `mniList_Checkin_out` proceeds only when the value read from
                // the employee grid is greater than zero.
                int intDepartment_ID = -1; //Department
                // These three values start empty; `mniAdd_Checkin_out` and
                // `mniAdd_Compensation_Day` open their forms only when at least one of them is
                // non-empty after being read from the focused day row.
                string strLeave_Employee_Name = "";
                string strTeam_Code_Old = "";
                string strCard_ID_Old = "";
                string strShift_Code_Search_Old = "";

                // This default is never used by a case, because the focused-row block below either
                // overwrites it or returns first.
                DateTime dteWorking_Date_Emp = DateTime.Today;

                bool bolSaveSuccess = false;
                // Name of the column under the cursor in the day grid; the `mniEdit_Cell_Click`
                // case uses it to decide which bulk-edit path runs and which field it writes.
                string strDataChange = dataGrid.CurrentColumnName;
                // Captured before any dialog runs, so the bulk-edit path can tell whether the
                // clicked column was open to direct editing.
                bool bolEdit1Column = dataGrid.ViewGrid.Columns[strDataChange].OptionsColumn.AllowEdit;
                // Saved so that focus can be put back on the clicked day row after a modal form
                // closes, before that row is read again for recalculation.
                int rowSelectedFocused = dataGrid.ViewGrid.FocusedRowHandle;

                // Both grids need a real data row in focus, because DevExpress uses negative
                // handles for group and special rows. If either handle is negative, the method
                // ends without doing anything.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    if (dataGrid.ViewGrid.FocusedRowHandle >= 0)
                    {
                        // The department ID and the employee name come from the employee grid. The
                        // working date, team code, card ID and shift code come from the day grid.
                        intDepartment_ID = Convert.ToInt32(grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee.DEPARTMENT_ID_FIELD));
                        strEmployee_Code = grid.ViewGrid.GetFocusedRowCellValue(Hr_Time_Work.EMPLOYEE_CODE_FIELD).ToString();
                        strNameNV = grid.ViewGrid.GetFocusedRowCellValue(col_Employee_Name.FieldName).ToString();
                        dteWorking_Date_Emp = Convert.ToDateTime(dataGrid.ViewGrid.GetFocusedRowCellValue(colWork_Date));
                        strTeam_Code_Old = dataGrid.ViewGrid.GetFocusedRowCellValue(col_Team_Code).ToString();
                        strCard_ID_Old = dataGrid.ViewGrid.GetFocusedRowCellValue(col_Card_ID).ToString();
                        // This value is read from the `TEAM_CODE_FIELD` column, so it is non-empty
                        // exactly when the team code read through `col_Team_Code` is, assuming
                        // both point at the same field.
                        strLeave_Employee_Name = dataGrid.ViewGrid.GetFocusedRowCellValue(Hr_Time_Work.TEAM_CODE_FIELD).ToString();
                        strShift_Code_Search_Old = dataGrid.ViewGrid.GetFocusedRowCellValue(colShift_Code_Search).ToString();
                    }
                    else
                        return;

                    // A focused employee with an empty code ends the method silently, so no case
                    // below runs without an employee code.
                    if (strEmployee_Code == string.Empty)
                        return;

                    // The cast assumes the sender is a menu item. Any other sender raises an
                    // `InvalidCastException`, which the `GARRERIAException` catch does not handle.
                    switch (((ToolStripMenuItem)sender).Name)
                    {
                        case "mniAdd_Checkin_out":
                            {
                                // The permission check comes first, so the lock test and the
                                // dialog run only if `CheckSecurity` returns normally.
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT, MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT, DataAction.ExecuteAction, DataAction.EditAction);

                                // The lock is tested against the period start `dayStart`, not
                                // against the clicked row's working date.
                                if (mHr_Time_Work.Check_LockData(dayStart))
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMsgCollection.TIME_WORK_INSERTCHECKINOUT_LOCKDATA_COM));
                                    return;
                                }
                                if (strTeam_Code_Old != string.Empty || strCard_ID_Old != string.Empty || strLeave_Employee_Name != string.Empty)
                                {
                                    DateTime dtFrom = DateTime.Today;
                                    DateTime dtTo = DateTime.Today;
                                    // The check-in/out window comes from the shift table's limits
                                    // for the row's shift code. When no limits are found, it falls
                                    // back to the whole working day; for a working date D that is
                                    // D 00:00:00 to D 23:59:59.
                                    if (!Hr_Shift_V2.GetShift_LimitInfo(mHr_Time_Work.DataSet.Tables[Hr_Shift_V2.HR_SHIFT_CODE_TABLE], strShift_Code_Search_Old, out dtFrom, out dtTo))
                                    {
                                        dtFrom = new DateTime(dteWorking_Date_Emp.Year, dteWorking_Date_Emp.Month, dteWorking_Date_Emp.Day, 00, 00, 00);
                                        dtTo = new DateTime(dteWorking_Date_Emp.Year, dteWorking_Date_Emp.Month, dteWorking_Date_Emp.Day, 23, 59, 59);
                                    }

                                    // The final `true` argument and the window bounds are passed
                                    // straight to the check-in/out form. Recalculation below
                                    // happens only when that form returns OK.
                                    DialogResult diag = new FrmDm_Time_CheckInOut_EditList
                                        (GARRERIAMain, strEmployee_Code, intDepartment_ID, strShift_Code_Search_Old, dtFrom, dtTo, dteWorking_Date_Emp, true) { MdiParent = GARRERIAMain.CurrentMdiForm }.ShowDialog();

                                    if (diag == DialogResult.OK)
                                    {
                                        // Focus is restored before `GetFocusedDataRow`, so the
                                        // recalculation targets the same day row that was
                                        // right-clicked.
                                        dataGrid.ViewGrid.FocusedRowHandle = rowSelectedFocused;
                                        try
                                        {
                                            DataRow datRowTime = dataGrid.ViewGrid.GetFocusedDataRow();
                                            string strMessage = string.Empty;
                                            // The `false` flag is passed for this recalculation. A
                                            // non-empty `strMessage` is shown as an error even
                                            // when the call returns true.
                                            bolSaveSuccess = mHr_Time_Work.GetAllDataLogTimeAndCalculate(false, datRowTime, ref strMessage);
                                            if (!bolSaveSuccess || strMessage != string.Empty)
                                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMsgCollection.TIME_WORK_UPDATEDATA_ERROR) + strMessage);
                                        }
                                        catch
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMsgCollection.TIME_WORK_UPDATEDATA_ERROR));
                                        }
                                    }
                                }
                                break;
                            }
                        case "mniList_Checkin_out":
                            {
                                if (intDepartment_ID > 0)
                                {
                                    // Lists check-in/out records for the department over three
                                    // days: from the day before the working date to the day after
                                    // it. On OK only the grid focus is restored.
                                    DialogResult diag = new FrmDm_Time_CheckInOut_List
                                        (GARRERIAMain, intDepartment_ID.ToString(), strShift_Code_Search_Old, dteWorking_Date_Emp.AddDays(-1), dteWorking_Date_Emp.AddDays(1), dteWorking_Date_Emp) { MdiParent = GARRERIAMain.CurrentMdiForm }.ShowDialog();
                                    if (diag == DialogResult.OK)
                                        dataGrid.ViewGrid.FocusedRowHandle = rowSelectedFocused;
                                }
                                break;
                            }
                        case "mniCalculate_Row":
                            {
                                // The same lock test as for adding check-ins, keyed on `dayStart`,
                                // blocks row recalculation for a locked period.
                                if (mHr_Time_Work.Check_LockData(dayStart))
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMsgCollection.TIME_WORK_INSERTCHECKINOUT_LOCKDATA_COM));
                                    return;
                                }
                                dataGrid.ViewGrid.FocusedRowHandle = rowSelectedFocused;
                                try
                                {
                                    DataRow datRowTime = dataGrid.ViewGrid.GetFocusedDataRow();
                                    string strMessage = string.Empty;
                                    // A non-empty `statusType` switches the recalculation flag to
                                    // `true`; otherwise this case behaves like the post-dialog
                                    // recalculation in `mniAdd_Checkin_out`.
                                    if (statusType != string.Empty)
                                        bolSaveSuccess = mHr_Time_Work.GetAllDataLogTimeAndCalculate(true, datRowTime, ref strMessage);
                                    else
                                        bolSaveSuccess = mHr_Time_Work.GetAllDataLogTimeAndCalculate(false, datRowTime, ref strMessage);
                                    if (!bolSaveSuccess || strMessage != string.Empty)
                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMsgCollection.TIME_WORK_UPDATEDATA_ERROR) + strMessage);
                                }
                                catch
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMsgCollection.TIME_WORK_UPDATEDATA_ERROR));
                                }
                                break;
                            }
                        case "mniAdd_Compensation_Day":
                            {
                                if (strTeam_Code_Old != string.Empty || strCard_ID_Old != string.Empty || strLeave_Employee_Name != string.Empty)
                                {
                                    // The compensation form gets `dayEnd` and a range covering the
                                    // whole calendar year of `dayStart`, from January 1 to
                                    // December 31 of that year.
                                    FrmHr_Compensation_Day_EditList diag = new FrmHr_Compensation_Day_EditList(GARRERIAMain
                                        , strEmployee_Code
                                        , dayEnd
                                        , new DateTime(dayStart.Year, 01, 01)
                                        , new DateTime(dayStart.Year, 12, 31))
                                    { mEmployee_Name = dataGrid.ViewGrid.GetFocusedRowCellValue(col_Employee_Name).ToString() };
                                    // `New_Row` is called before the form is shown, so the dialog
                                    // opens on a new record. Its result is not checked, and no
                                    // grid refresh follows.
                                    diag.New_Row();
                                    diag.MdiParent = GARRERIAMain.CurrentMdiForm;
                                    diag.ShowDialog();
                                }
                                break;
                            }
                        case "mniAdd_Leave_By_Date":
                            {
                                // The leave form covers the whole loaded period
                                // `dayStart`..`dayEnd` for the focused employee, and on OK returns
                                // the chosen dates in `strDateLeave`.
                                FrmHr_Employee_Leave_New_By_Employee diagOver = new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, dayStart, dayEnd, strEmployee_Code, strNameNV);

                                diagOver.MdiParent = GARRERIAMain.CurrentMdiForm;
                                if (diagOver.ShowDialog() == DialogResult.OK)
                                {
                                    // The first character is dropped and the rest is split on
                                    // commas; for example, ",d1,d2" gives the two dates "d1" and
                                    // "d2".
                                    string[] arrDate_Leave = diagOver.strDateLeave.Substring(1).Split(new char[] { ',' });
                                    // A separate `Hr_Time_Work_V3` loads, recalculates and saves
                                    // one day at a time, independent of the screen's own
                                    // `mHr_Time_Work` data.
                                    Hr_Time_Work_V3 datTime_Work = new Hr_Time_Work_V3(GARRERIAMain, false);
                                    string strMessage = string.Empty;
                                    int intCount = 0;
                                    string strDate_Old = string.Empty;
                                    DateTime dteServer = Functions.GetDateTimeServer(GARRERIAMain);
                                    foreach (string strDate in arrDate_Leave)
                                    {
                                        // Only consecutive repeats are skipped. For "d1,d1,d2", d1
                                        // is processed once; for "d1,d2,d1", d1 is processed
                                        // twice.
                                        if (strDate_Old != strDate)
                                        {
                                            // Only dates on or before the server's current date
                                            // are recalculated and counted. Future leave dates are
                                            // ignored here.
                                            if (Convert.ToDateTime(strDate).CompareTo(dteServer.Date) <= 0)
                                            {
                                                strDate_Old = strDate;
                                                intCount++;
                                                datTime_Work.Day_Start = Convert.ToDateTime(strDate);
                                                datTime_Work.Day_End = Convert.ToDateTime(strDate);
                                                datTime_Work.error = "";
                                                // `Is_diff_row` is set only around `LoadData` and
                                                // reset right after, so it affects only this load.
                                                datTime_Work.Is_diff_row = true;
                                                datTime_Work.LoadData();
                                                datTime_Work.Is_diff_row = false;
                                                strMessage = string.Empty;
                                                // Only the first non-deleted row for the focused
                                                // employee is recalculated, and the search stops
                                                // there. Rows of other employees loaded for the same
                                                // day are left untouched.
                                                foreach (DataRow datRow in datTime_Work.DataTable.Rows)
                                                {
                                                    if (datRow.RowState != DataRowState.Deleted
                                                        && datRow[Hr_Time_Work.EMPLOYEE_CODE_FIELD].ToString() == strEmployee_Code)
                                                    {
                                                        strMessage = string.Empty;
                                                        bolSaveSuccess = datTime_Work.GetAllDataLogTimeAndCalculate(false, datRow, ref strMessage);
                                                        break;
                                                    }
                                                }
                                                // When no row matches on a date, `bolSaveSuccess`
                                                // keeps its value from the previous date (false
                                                // before the first one), and that value decides
                                                // between saving and the error message.
                                                if (bolSaveSuccess)
                                                    datTime_Work.UpdateData();
                                                else
                                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMsgCollection.TIME_WORK_UPDATEDATA_ERROR) + strMessage);
                                            }
                                        }
                                    }

                                    try
                                    {
                                        // The main data is saved and reloaded only when at least
                                        // one date was processed. The period is first re-read from
                                        // the date editors, so `dayStart` and `dayEnd` follow
                                        // whatever they show now.
                                        if (intCount > 0)
                                        {
                                            dayStart = Convert.ToDateTime(startDateEdit.DateTime.EditValue);
                                            dayEnd = Convert.ToDateTime(endDateEdit.DateTime.EditValue);
                                            mHr_Time_Work.UpdateData();
                                            // The reload uses the form's `employeeCode` field, not
                                            // the focused employee's `strEmployee_Code`.
                                            mHr_Time_Work.LoadDataWithEmployee(string.Empty, dayStart, dayEnd, employeeCode);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // `ex.ToString()` puts the exception type and stack trace
                                        // into the message box, not only the message text.
                                        GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                                    }
                                }
                                break;
                            }
                        case "mniAdd_Leave":
                            {
                                if (strEmployee_Code != string.Empty)
                                {
                                    // Opens the leave form for the single working day of the
                                    // clicked row, with an empty name and the `true` flag. On OK
                                    // only the focus is restored.
                                    DialogResult diag = new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, dteWorking_Date_Emp, dteWorking_Date_Emp, strEmployee_Code, "", true) { MdiParent = GARRERIAMain.CurrentMdiForm }.ShowDialog();
                                    if (diag == DialogResult.OK)
                                        dataGrid.ViewGrid.FocusedRowHandle = rowSelectedFocused;
                                }
                                break;
                            }
                        case "mniAdd_Shift":
                            {
                                if (strEmployee_Code != string.Empty)
                                {                                    
                                    // The shift plan spans the full month containing `dayStart`,
                                    // from `DayStartOfMonth` to `DayEndOfMonth`, and is limited to
                                    // the focused employee.
                                    DialogResult diag = new FrmHr_Shift_Plan_Editlist(GARRERIAMain, Functions.DayStartOfMonth(dayStart.Month, dayStart.Year), Functions.DayEndOfMonth(dayStart.Month, dayStart.Year), true, strEmployee_Code) { MdiParent = GARRERIAMain.CurrentMdiForm }.ShowDialog();
                                    if (diag == DialogResult.OK)
                                        dataGrid.ViewGrid.FocusedRowHandle = rowSelectedFocused;
                                }
                                break;
                            }
                        case "mniEdit_Shift":
                            {
                                // Needs a shift code on the clicked day and a loaded shift table;
                                // otherwise this case does nothing.
                                if (strShift_Code_Search_Old != string.Empty)
                                {
                                    if (mHr_Time_Work.DataSet.Tables[Hr_Shift_V2.HR_SHIFT_CODE_TABLE] != null)
                                    {
                                        // The apply date defaults to the working date and is
                                        // replaced by the `APPLY_DATE_FIELD` of the first
                                        // shift-table row whose code matches.
                                        DateTime dteApply_Date = dteWorking_Date_Emp;
                                        foreach (DataRow datRow in mHr_Time_Work.DataSet.Tables[Hr_Shift_V2.HR_SHIFT_CODE_TABLE].Rows)
                                        {
                                            if (datRow[Hr_Shift_V2.SHIFT_CODE_FIELD].ToString() == strShift_Code_Search_Old)
                                            {
                                                dteApply_Date = Convert.ToDateTime(datRow[Hr_Shift_V2.APPLY_DATE_FIELD]);
                                                break;
                                            }
                                        }

                                        DialogResult diag = new FrmHr_Shift_V2_EditDetail(GARRERIAMain, null, false, true, strShift_Code_Search_Old, dteApply_Date, "")
                                        { MdiParent = GARRERIAMain.CurrentMdiForm }.ShowDialog();
                                        if (diag == DialogResult.OK)
                                            dataGrid.ViewGrid.FocusedRowHandle = rowSelectedFocused;
                                    }
                                }
                                break;
                            }
                        case "mniEdit_Cell_Click":
                            {
                                // Bulk editing requires the day grid to be editable; when it is
                                // not, an error message is shown instead.
                                if (dataGrid.ViewGrid.OptionsBehavior.Editable)
                                {
                                    if (dataGrid.ViewGrid.FocusedRowHandle >= 0)
                                    {
                                        string strEmployee_Code_Focus;
                                        // Despite the variable's name, this holds the focused
                                        // row's `DEPARTMENT_ID_FIELD` value. It is later parsed to
                                        // build the check-in/out filter.
                                        strEmployee_Code_Focus = dataGrid.ViewGrid.GetRowCellValue(dataGrid.ViewGrid.FocusedRowHandle, Hr_Time_Work_V3.DEPARTMENT_ID_FIELD).ToString();

                                        // `GetSelectedRows` can return negative handles for group
                                        // rows; these are skipped, so `selection` holds only real
                                        // `DataRow`s.
                                        int[] selectedRows = dataGrid.ViewGrid.GetSelectedRows();

                                        ArrayList selection = new ArrayList();

                                        foreach (int row in selectedRows)
                                        {
                                            if (row >= 0)
                                                selection.Add(dataGrid.ViewGrid.GetDataRow(row));
                                        }

                                        // The time-in/out, SX and bonus-shift columns are edited
                                        // by changing check-in/out records and recalculating.
                                        // Every other column takes a typed value written directly
                                        // into the rows.
                                        if (strDataChange == colTime_In_TO_Out.FieldName
                                            || strDataChange == colBeginTime_SX.FieldName
                                            || strDataChange == colEndTime_SX.FieldName
                                            || strDataChange == colBonus_Shift.FieldName
                                        )
                                        {
                                            // The same permission check as adding check-ins guards
                                            // the punch-editing path.
                                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT, MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT, DataAction.ExecuteAction, DataAction.EditAction);

                                            FrmAdd_Value_TimeCheck diagTimeCheck = new FrmAdd_Value_TimeCheck(GARRERIAMain);
                                            diagTimeCheck.ShowDialog();
                                            if (diagTimeCheck.DialogResult == DialogResult.OK)
                                            {
                                                string strError = string.Empty;
                                                try
                                                {
                                                    // The dialog returns a time, a reason text, and two
                                                    // minute bounds `num_sub` and `num_add` for the
                                                    // random offset applied to each new punch.
                                                    DateTime data_time = Convert.ToDateTime(diagTimeCheck.value_time);
                                                    string data_text = diagTimeCheck.value_text;
                                                    int num_add = diagTimeCheck.num_add;
                                                    int num_sub = diagTimeCheck.num_sub;
                                                    string strShift_Code_Focus = string.Empty;

                                                    int intFocus_ID;
                                                    // A value that does not parse leaves `intFocus_ID`
                                                    // at 0, which then goes into the filter unchanged.
                                                    int.TryParse(strEmployee_Code_Focus, out intFocus_ID);
                                                    // Loads check-in/out records whose
                                                    // `COLUMN_USED_FIELD` equals the focused ID and
                                                    // whose `FROM_DATE_FIELD` lies between one day
                                                    // before `dayStart` and one day after `dayEnd`. The
                                                    // `Rows.Find` calls below search only this loaded
                                                    // set.
                                                    string strFilter = Hr_Time_Work_V3.COLUMN_USED_FIELD + " = " + intFocus_ID.ToString()
                                                        + " AND " + Hr_Employee.FROM_DATE_FIELD + " >= '" + dayStart.AddDays(-1).ToString(Constant.DATE_FORMAT)
                                                        + "' AND " + Hr_Employee.FROM_DATE_FIELD + " <= '" + dayEnd.AddDays(1).ToString(Constant.DATE_FORMAT) + "'";

                                                    Dm_Time_CheckInOut datCheckInOut = new Dm_Time_CheckInOut(GARRERIAMain, strFilter);

                                                    DataRow datAdd = null;
                                                    DataRow datAdd_Hour = null;
                                                    int intDepartment_ID_Focus = -1;

                                                    // A typed time of 00:00 means "remove the punch
                                                    // shown in the cell" rather than set a new one.
                                                    if (data_time.Hour == 0 && data_time.Minute == 0)
                                                    {
                                                        for (int i = 0; i < selection.Count; i++)
                                                        {
                                                            DataRow datEach = (DataRow)selection[i];

                                                            intDepartment_ID_Focus = Convert.ToInt32(datEach[Hr_Time_Work_V3.DEPARTMENT_ID_FIELD]);

                                                            // Cells whose current value equals `dayStart`
                                                            // exactly are skipped; all other cells have their
                                                            // existing punch looked up.
                                                            if (dayStart.CompareTo(Convert.ToDateTime(datEach[strDataChange])) != 0)
                                                            {
                                                                // `Rows.Find` relies on the table's primary key
                                                                // being (department ID, check time) in that order,
                                                                // and returns null when no record matches.
                                                                datAdd = datCheckInOut.DataTable.Rows.Find
                                                                    (new object[] { intDepartment_ID_Focus, Convert.ToDateTime(datEach[strDataChange]) });

                                                                if (datAdd != null)
                                                                {
                                                                    // `ACTIVE_FIELD` is compared with the text "True".
                                                                    // An active record is kept, with `WORK_STATUS_FIELD`
                                                                    // set to 0 and the reason stored; an inactive one is
                                                                    // deleted.
                                                                    if (datAdd[Dm_Time_CheckInOut.ACTIVE_FIELD].ToString() == Boolean.TrueString)
                                                                    {
                                                                        datAdd[Dm_Time_CheckInOut.WORK_STATUS_FIELD] = 0;
                                                                        datAdd[Dm_Time_CheckInOut.REASON_TIME_FIELD] = data_text;
                                                                    }
                                                                    else
                                                                        datAdd.Delete();
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A single `Random` instance supplies the minute
                                                        // offsets for all selected rows.
                                                        Random rnd = new Random();
                                                        for (int i = 0; i < selection.Count; i++)
                                                        {
                                                            DataRow datEach = (DataRow)selection[i];

                                                            // Rows without a shift code are skipped. A `DBNull`
                                                            // cell converts to an empty string, so it fails the
                                                            // length test.
                                                            if (datEach[Hr_Shift_V2.SHIFT_CODE_FIELD] != null
                                                              && datEach[Hr_Shift_V2.SHIFT_CODE_FIELD].ToString().Length > 0)
                                                            {
                                                                intDepartment_ID_Focus = Convert.ToInt32(datEach[Hr_Time_Work_V3.DEPARTMENT_ID_FIELD]);
                                                                strShift_Code_Focus = datEach[Hr_Shift_V2.SHIFT_CODE_FIELD].ToString();
                                                                DateTime dteTempTime = Convert.ToDateTime(datEach[Hr_Time_Work_V3.WORKING_DATE_FIELD]);
                                                                // For the SX and bonus columns, the shift's night
                                                                // flag for that column moves the punch to the next
                                                                // calendar day. The flag column is `NIGHT_FIELD`
                                                                // followed by the edited column name with `TODAY`
                                                                // removed.
                                                                if (
                                                                    strDataChange == colBeginTime_SX.FieldName
                                                                    || strDataChange == colEndTime_SX.FieldName
                                                                    || strDataChange == colBonus_Shift.FieldName
                                                                )
                                                                {
                                                                    DataRow datShift = Hr_Shift_V2.GetShiftRow_3(mHr_Time_Work.DataSet.Tables[Hr_Shift_V2.HR_SHIFT_CODE_TABLE], strShift_Code_Focus);
                                                                    if (Convert.ToBoolean(datShift[Hr_Shift_V2.NIGHT_FIELD + strDataChange.Replace(Hr_Shift_V2.TODAY, "")]))
                                                                    {
                                                                        dteTempTime = dteTempTime.AddDays(1);
                                                                    }
                                                                }

                                                                // The typed hour and minute are combined with the
                                                                // row's own date, shifted by one day when the night
                                                                // flag applied. Seconds are always zero.
                                                                data_time = new DateTime(dteTempTime.Year, dteTempTime.Month, dteTempTime.Day, data_time.Hour, data_time.Minute, 00);

                                                                // `Random.Next` includes the lower bound and
                                                                // excludes the upper one, so with `num_sub` 3 and
                                                                // `num_add` 5 the offset is -3..4 minutes, and 08:00
                                                                // becomes 07:57–08:04. `-num_sub` must not exceed
                                                                // `num_add`.
                                                                int num_minutes = rnd.Next(-num_sub, num_add);
                                                                DateTime dteSet = data_time.AddMinutes(num_minutes);
                                                                // When the jittered time equals the punch already in
                                                                // the cell, no record is touched for that row.
                                                                if (dteSet.CompareTo(Convert.ToDateTime(datEach[strDataChange])) != 0)
                                                                {
                                                                    // Two lookups: `datAdd_Hour` is a record already at
                                                                    // the new time, and `datAdd` is the record behind
                                                                    // the cell's current value.
                                                                    datAdd_Hour = datCheckInOut.DataTable.Rows.Find
                                                                        (new object[] { intDepartment_ID_Focus, dteSet });
                                                                    datAdd = datCheckInOut.DataTable.Rows.Find
                                                                        (new object[] { intDepartment_ID_Focus, Convert.ToDateTime(datEach[strDataChange]) });
                                                                    // If a record already exists at the new time, it is
                                                                    // reused and marked with status 1 and the reason.
                                                                    // The old record is also marked when active, or
                                                                    // deleted when inactive.
                                                                    if (datAdd_Hour != null)
                                                                    {
                                                                        if (datAdd != null)
                                                                        {
                                                                            if (datAdd[Dm_Time_CheckInOut.ACTIVE_FIELD].ToString() == Boolean.TrueString)
                                                                            {
                                                                                datAdd[Dm_Time_CheckInOut.WORK_STATUS_FIELD] = 1;
                                                                                datAdd[Dm_Time_CheckInOut.REASON_TIME_FIELD] = data_text;

                                                                                datAdd_Hour[Dm_Time_CheckInOut.WORK_STATUS_FIELD] = 1;
                                                                                datAdd_Hour[Dm_Time_CheckInOut.REASON_TIME_FIELD] = data_text;
                                                                            }
                                                                            else
                                                                            {
                                                                                datAdd.Delete();
                                                                                datAdd_Hour[Dm_Time_CheckInOut.WORK_STATUS_FIELD] = 1;
                                                                                datAdd_Hour[Dm_Time_CheckInOut.REASON_TIME_FIELD] = data_text;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            datAdd_Hour[Dm_Time_CheckInOut.WORK_STATUS_FIELD] = 1;
                                                                            datAdd_Hour[Dm_Time_CheckInOut.REASON_TIME_FIELD] = data_text;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // If no record exists at the new time, an active old
                                                                        // record is kept (marked 1) and a new record is
                                                                        // added, while an inactive old record is moved to
                                                                        // the new time in place.
                                                                        if (datAdd != null)
                                                                        {
                                                                            if (datAdd[Dm_Time_CheckInOut.ACTIVE_FIELD].ToString() == Boolean.TrueString)
                                                                            {
                                                                                datAdd[Dm_Time_CheckInOut.WORK_STATUS_FIELD] = 1;
                                                                                datAdd[Dm_Time_CheckInOut.REASON_TIME_FIELD] = data_text;

                                                                                // The new punch is filled with source 8, active, its
                                                                                // time and date part, the row's department and
                                                                                // employee code, the current user and the current
                                                                                // time, and the reason.
                                                                                DataRow newRow = datCheckInOut.AddNew();

                                                                                newRow[Dm_Time_CheckInOut.SOURCE_FIELD] = 8;
                                                                                newRow[Dm_Time_CheckInOut.ACTIVE_FIELD] = true;
                                                                                newRow[Dm_Time_CheckInOut.CHECKTIME_FIELD] = dteSet;
                                                                                newRow[Dm_Time_CheckInOut.CHECKDATE_FIELD] = new DateTime(dteSet.Year, dteSet.Month, dteSet.Day);
                                                                                newRow[Dm_Time_CheckInOut.DEPARTMENT_ID_FIELD] = intDepartment_ID_Focus;
                                                                                newRow[Dm_Time_CheckInOut.EMPLOYEE_CODE_FIELD] = datEach[Dm_Time_CheckInOut.EMPLOYEE_CODE_FIELD];
                                                                                newRow[Dm_Time_CheckInOut.MODIFIED_USER_FIELD] = GARRERIAMain.CurrentUser.Code;
                                                                                newRow[Dm_Time_CheckInOut.MODIFIED_DATE_FIELD] = DateTime.Now;
                                                                                newRow[Dm_Time_CheckInOut.REASON_TIME_FIELD] = data_text;

                                                                                // `EndEdit` commits the field values set on the new
                                                                                // row.
                                                                                newRow.EndEdit();
                                                                            }
                                                                            else
                                                                            {
                                                                                datAdd[Dm_Time_CheckInOut.CHECKTIME_FIELD] = dteSet;
                                                                                datAdd[Dm_Time_CheckInOut.REASON_TIME_FIELD] = data_text;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // With no record at either time, a fresh punch is
                                                                            // created with the same field values as in the
                                                                            // branch above.
                                                                            DataRow newRow = datCheckInOut.AddNew();

                                                                            newRow[Dm_Time_CheckInOut.SOURCE_FIELD] = 8;
                                                                            newRow[Dm_Time_CheckInOut.ACTIVE_FIELD] = true;
                                                                            newRow[Dm_Time_CheckInOut.CHECKTIME_FIELD] = dteSet;
                                                                            newRow[Dm_Time_CheckInOut.CHECKDATE_FIELD] = new DateTime(dteSet.Year, dteSet.Month, dteSet.Day);
                                                                            newRow[Dm_Time_CheckInOut.DEPARTMENT_ID_FIELD] = intDepartment_ID_Focus;
                                                                            newRow[Dm_Time_CheckInOut.EMPLOYEE_CODE_FIELD] = datEach[Dm_Time_CheckInOut.EMPLOYEE_CODE_FIELD];
                                                                            newRow[Dm_Time_CheckInOut.MODIFIED_USER_FIELD] = GARRERIAMain.CurrentUser.Code;
                                                                            newRow[Dm_Time_CheckInOut.MODIFIED_DATE_FIELD] = DateTime.Now;
                                                                            newRow[Dm_Time_CheckInOut.REASON_TIME_FIELD] = data_text;

                                                                            newRow.EndEdit();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // All punch changes are saved in a single call,
                                                    // before the recalculation loop below runs.
                                                    datCheckInOut.UpdateData();


                                                    // One `Hr_Time_Work_V3` instance is reused across
                                                    // rows. For each selected row it loads that row's
                                                    // working day, recalculates the grid's own row, and
                                                    // saves. The returned success flag is not checked;
                                                    // only the message text counts as an error.
                                                    Hr_Time_Work_V3 datProcTimeword = new Hr_Time_Work_V3(GARRERIAMain, false);
                                                    for (int i = 0; i < selection.Count; i++)
                                                    {
                                                        DataRow datEach = (DataRow)selection[i];

                                                        string strError_Oley = string.Empty;
                                                        DateTime dtEmp_Date = Convert.ToDateTime(datEach[Hr_Time_Work_V3.WORKING_DATE_FIELD]);
                                                        datProcTimeword.Day_Start = dtEmp_Date;
                                                        datProcTimeword.Day_End = dtEmp_Date;
                                                        datProcTimeword.error = "";
                                                        datProcTimeword.LoadData();
                                                        bolSaveSuccess = datProcTimeword.GetAllDataLogTimeAndCalculate(false, datEach, ref strError_Oley);
                                                        datProcTimeword.UpdateData();

                                                        // Messages from each row are appended after
                                                        // `ShowErrorData`, so the final error lists all
                                                        // failing rows. A success message is shown only when
                                                        // no row reported anything.
                                                        if (strError_Oley != string.Empty)
                                                            strError = strError + GARRERIAConstant.ShowErrorData + strError_Oley;
                                                    }

                                                    if (strError.Length > 0)
                                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMsgCollection.TIME_WORK_UPDATEDATA_ERROR) + strError);
                                                    else GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMsgCollection.HR_TIME_WORK_CALCULATOR_SUCCESS));
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Any exception aborts the remaining rows. Its
                                                    // message is shown together with the errors
                                                    // collected up to that point.
                                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMsgCollection.TIME_WORK_UPDATEDATA_ERROR) + ex.Message + strError);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // When the column was not open for direct editing, the
                                            // case continues only for columns ending in
                                            // `TOTAL_TIME` other than `colPonited_Time`. `break`
                                            // here leaves the switch case.
                                            if (!bolEdit1Column)
                                            {
                                                if (!strDataChange.EndsWith(Hr_Time_Work_V3.TOTAL_TIME))
                                                    break;
                                                if (strDataChange == colPonited_Time.FieldName)
                                                    break;
                                            }

                                            // The value dialog is built for the clicked grid
                                            // column, and nothing is written unless it returns OK.
                                            FrmAdd_Value_Column diag = new FrmAdd_Value_Column(GARRERIAMain, dataGrid.ViewGrid.Columns[strDataChange]);
                                            diag.ShowDialog();
                                            if (diag.DialogResult == DialogResult.OK)
                                            {
                                                // Each outer pass writes the same value into every
                                                // selected row, so repeating the pass leaves the
                                                // same end result as running it once.
                                                for (int i = 0; i < selectedRows.Length; i++)
                                                {
                                                    try
                                                    {
                                                        // `BeginUpdate` suspends grid redraws during the
                                                        // writes; the `finally` block ensures `EndUpdate`
                                                        // runs even if a write throws.
                                                        dataGrid.ViewGrid.BeginUpdate();

                                                        for (int j = 0; j < selection.Count; j++)
                                                        {
                                                            DataRow datMain = (DataRow)selection[j];

                                                            // For a `TOTAL_TIME` column other than
                                                            // `colPonited_Time`, when `dayStart` is before
                                                            // `date_apply_ot_add_to_reg`, the entered total
                                                            // minus the base column goes into the matching
                                                            // `ROUND_TOTAL_TIME` column. For example, with base
                                                            // 8 and entered 10, the round column gets 2.
                                                            // Otherwise the entered value is written as is.
                                                            if (strDataChange.EndsWith(Hr_Time_Work_V3.TOTAL_TIME) && strDataChange != colPonited_Time.FieldName
                                                                    && dayStart.CompareTo(Convert.ToDateTime(mHr_Time_Work.date_apply_ot_add_to_reg)) < 0)
                                                            {
                                                                datMain[strDataChange.Replace(Hr_Time_Work_V3.TOTAL_TIME, Hr_Time_Work_V3.ROUND_TOTAL_TIME)]
                                                                    = Convert.ToDecimal(diag.value) - Convert.ToDecimal(datMain[strDataChange.Replace(Hr_Time_Work_V3.TOTAL_TIME, String.Empty)]);
                                                            }
                                                            else
                                                                datMain[strDataChange] = diag.value;

                                                            string strCheck_Status_Leave = mHr_Time_Work.Check_StatusApproved(datMain, "");
                                                        }
                                                    }
                                                    finally
                                                    {
                                                        dataGrid.ViewGrid.EndUpdate();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMsgCollection.MESSAGE_NO_NOT_EDIT));
                                break;
                            }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here. Any other exception type leaves the
                // method.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
