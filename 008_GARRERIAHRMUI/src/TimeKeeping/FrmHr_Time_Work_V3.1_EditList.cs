/*
 * Handles the context-menu actions of a time-keeping grid that lists employees' daily check-in,
 * check-out and overtime values. One handler reads the focused row, picks an action from the
 * clicked menu item's Name, and opens the matching editor as a modal child of the shared MDI host.
 * The editors cover punch times, leave, compensation days, shift rules, time frames and rounding
 * rules. Several actions refuse to run when the data for the form's dayStart is locked. After a
 * successful edit they restore the row focus and re-run ProcessTimeSheetRange for dayStart, and
 * any error text it returns is shown after the localized system-error message.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.HR;
using GARRERIA.HRMUI.TimeKeeping;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_1_EditList : FrmDataEditList
    {
        /// <summary>
        /// Doubles each single quote so an employee ID can sit inside one quoted literal, for
        /// example ab'c becomes ab''c. A null input gives null, which string.Concat later treats as
        /// empty.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Shared click handler for the context menu items; the clicked item's Name selects the
        /// action. GARRERIAException is swallowed here, so a failed security check ends the action
        /// silently.
        /// </summary>
        private void DispatchEditAction(object sender, EventArgs e)
        {
            try 
            {
                // These defaults remain when no data row is focused. The empty employee then makes
                // the handler return before any action runs.
                string employee = string.Empty, employeeName = string.Empty;
                int checkInOut_ID = 0;
                string check_In = string.Empty, check_Out = string.Empty, overTime = string.Empty, typeID = string.Empty;
                DateTime date = DateTime.Today;
                // The column name and its AllowEdit flag are captured here, before any dialog can
                // move the focus. Only the bulk-edit item uses them.
                string col = grid.CurrentColumnName;
                Boolean colEdit = grid.ViewGrid.Columns[col].OptionsColumn.AllowEdit;
                int currentRow = grid.ViewGrid.FocusedRowHandle;
                // Negative handles belong to group rows or other non-data rows, so only a real row
                // supplies values.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    date = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(VColumn.Date));
                    // Each cell is read through ToString, so these fields hold cell text. The
                    // later checks treat empty text as no punch or overtime.
                    check_Out = grid.ViewGrid.GetFocusedRowCellValue(VColumn.Check_Out).ToString();
                    check_In = grid.ViewGrid.GetFocusedRowCellValue(VColumn.Check_In).ToString();
                    overTime = grid.ViewGrid.GetFocusedRowCellValue(VColumn.OverTime).ToString();
                    checkInOut_ID = Convert.ToInt32(grid.ViewGrid.GetFocusedRowCellValue(VColumn.ID));
                    employee = grid.ViewGrid.GetFocusedRowCellValue(VColumn.Employee_ID).ToString();
                    employeeName = grid.ViewGrid.GetFocusedRowCellValue(VColumn.Employee_Name).ToString();
                    typeID = grid.ViewGrid.GetFocusedRowCellValue(VColumn.TypeID).ToString();
                }

                if (employee == string.Empty)
                {
                    return;
                }
                // The menu item's Name is the action key. A sender that is not a ToolStripMenuItem
                // throws InvalidCastException, which the GARRERIAException catch below does not
                // handle.
                string fieldname = ((ToolStripMenuItem)sender).Name;
                switch (fieldname)
                {
                    case "view_Hr_Employee_Work_Time_V3":
                        // Throws GARRERIAException when the user lacks the right, which skips the
                        // lock check and the dialog.
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT,MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT, Base.Classes.DataAction.ExecuteAction,Base.Classes.DataAction.EditAction);

                        // The lock check uses the form's dayStart, not the row's date, and stops
                        // the action before any dialog opens.
                        if (mHr_Time_Work_V4.Check_LockData(dayStart))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(EventMessages.GARRERIA_MESSAGE_TIMEWORK_LOCKDATA));
                            return;
                        }
                        // The editor opens only when the row has at least one of check-in,
                        // check-out or overtime text.
                        if (check_In != string.Empty ||
                            check_Out != string.Empty ||
                            overTime != string.Empty)
                        {
                            DateTime timeStart = DateTime.Today;
                            DateTime timeEnd = DateTime.Today;
                            // The shift limits for the row's type and date bound the editor. When
                            // GetShift_LimitInfo returns false, the whole calendar day is used
                            // instead: a row on the 5th gets 00:00:00 to 23:59:59 of the 5th.
                            if (!Hr_Shift_V2.GetShift_LimitInfo(GARRERIAMain, typeID, date, out timeStart, out timeEnd))
                            {
                                timeStart = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                                timeEnd = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
                            }
                            DialogResult dg = new FrmDm_Time_CheckInOut_EditList(GARRERIAMain, employee, checkInOut_ID, typeID, timeStart,timeEnd, date,true){MdiParent = Helpers2.MdiHost.SharedForm}.ShowDialog(this);
                            if (dg == DialogResult.OK)
                            {
                                // Restores the focused row captured before the dialog opened, so
                                // the user stays on the same employee.
                                grid.ViewGrid.FocusedRowHandle = currentRow;
                                try
                                {
                                    string mess = string.Empty;
                                    // Recalculates only the single day dayStart for this employee.
                                    // Failures inside are reported through mess, and any exception
                                    // falls to the catch below and is shown as a generic system
                                    // error.
                                    bool processed = ProcessTimeSheetRange(dayStart, dayStart, employee, true, ref mess, false);
                                    if (mess != string.Empty)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage($"{GARRERIAMain.MsgManager.Localize(EventMessages.ERR_SYSTEMERROR)}{mess}");
                                    }
                                }
                                catch
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(EventMessages.ERR_SYSTEMERROR));
                                }
                            }
                        }
                        break;
                    case "view_Hr_Employee_Work_Time_V3_1":
                        break;
                    case "view_Hr_Employee_Work_Time_V3_2":
                        break;
                    case "view_Hr_Employee_Work_Time_V3_3":
                        if (check_In != string.Empty ||
                            check_Out != string.Empty ||
                            overTime != string.Empty)
                        {
                            // Opens the compensation-day editor for this employee with dayEnd and
                            // the full calendar year of dayStart. For a dayStart in March, the
                            // bounds are 1 January to 31 December of that year.
                            FrmHr_Compensation_Day_EditList frm = new FrmHr_Compensation_Day_EditList(GARRERIAMain, employee, dayEnd, new DateTime(dayStart.Year, 1, 1), new DateTime(dayStart.Year, 12, 31))
                            { mEmployee_Name = grid.ViewGrid.GetFocusedRowCellValue(VColumn.Employee_Name).ToString() };
                            // Starts a new row before the dialog is shown.
                            frm.New_Row();
                            frm.MdiParent = Helpers2.MdiHost.SharedForm;
                            frm.ShowDialog(this);
                        }
                        break;
                    case "view_Hr_Employee_Work_Time_V3_2_1":
                        if (employee != string.Empty)
                        {
                            // Single-day leave entry: both ends of the range are the row's date,
                            // and the employee name is passed empty. No recalculation follows;
                            // only the focus is restored.
                            DialogResult dg = new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, date, date, employee, string.Empty,true){MdiParent = Helpers2.MdiHost.SharedForm}.ShowDialog(this);
                            if (dg == DialogResult.OK)
                            {
                                grid.ViewGrid.FocusedRowHandle = currentRow;
                            }
                        }
                        break;
                    case "view_Hr_Employee_Work_Time_V3_2_2":
                        {
                            // Leave entry over the form's whole dayStart to dayEnd range, with the
                            // employee's name, but on OK only dayStart is recalculated. There is
                            // no try block here, so an exception other than GARRERIAException
                            // leaves the handler.
                            DialogResult dg = new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, dayStart, dayEnd, employee, employeeName){MdiParent = Helpers2.MdiHost.SharedForm}.ShowDialog(this);
                            if (dg == DialogResult.OK)
                            {
                                grid.ViewGrid.FocusedRowHandle = currentRow;
                                string mess = string.Empty;
                                bool processed = ProcessTimeSheetRange(dayStart, dayStart, employee, true, ref mess, false);
                                if (mess != string.Empty)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage($"{GARRERIAMain.MsgManager.Localize(EventMessages.ERR_SYSTEMERROR)}{mess}");
                                }
                            }
                        }
                        break;
                    case "view_Hr_Employee_Work_Time_V3_2_3":
                        {
                            if (grid.ViewGrid.FocusedRowHandle < 0)
                            {
                                return;
                            }
                            string acceptRuleID = string.Empty,
                                message = string.Empty;
                            // Works on every selected row, not just the focused one.
                            int[] intSelections = grid.ViewGrid.GetSelectedRows();
                            if (intSelections.Length <= 0) return;
                            string listRules = string.Empty;
                            // Builds two lists of employee IDs: acceptRuleID with each ID quoted,
                            // and listRules plain. The last selected entry is appended without a
                            // trailing comma; earlier entries are added only for non-negative
                            // handles. With selected rows holding A and B, acceptRuleID becomes
                            // 'A','B' and listRules becomes A,B.
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (i == intSelections.Length - 1)
                                {
                                    acceptRuleID = string.Concat(acceptRuleID, "'", QuoteLiteral(grid.ViewGrid.GetRowCellValue(intSelections[i], VColumn.Employee_ID)?.ToString()), "'");
                                    listRules = string.Concat(listRules, grid.ViewGrid.GetRowCellValue(intSelections[i], VColumn.Employee_ID)?.ToString());
                                }
                                else if (intSelections[i] >= 0)
                                {
                                    acceptRuleID = string.Concat(acceptRuleID, "'", QuoteLiteral(grid.ViewGrid.GetRowCellValue(intSelections[i], VColumn.Employee_ID)?.ToString()), "',");
                                    listRules = string.Concat(listRules, grid.ViewGrid.GetRowCellValue(intSelections[i], VColumn.Employee_ID)?.ToString(), ",");
                                }
                            }
                            // The message template is split into pieces. Piece 1 receives the
                            // quoted ID list and piece 3 the dayStart text in grid date format,
                            // then all pieces are joined into the single argument for
                            // Delete_Leave_Reason.
                            string[] messages = CStringTool.GetMessages(GARRERIATimeKeepingMessage.MESS_ARGUMENT1);
                            messages[1] = acceptRuleID;
                            messages[3] = dayStart.ToString(GARRERIATimeFormat.GRD_FORMAT_DATE);
                            acceptRuleID = string.Concat(messages);
                            try
                            {
                                if (mHr_Time_Work_V4.Delete_Leave_Reason(acceptRuleID))
                                {
                                    // The recalculation gets the comma list in place of one
                                    // employee ID. Success is shown only when it returns true with
                                    // no message; a false result with an empty message shows
                                    // nothing.
                                    if (ProcessTimeSheetRange(dayStart, dayStart, listRules, true, ref message, false) && message == string.Empty)
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(EventMessages.MESS_DELETE_SUCCESS));
                                    }
                                    else if (message != string.Empty)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage($"{GARRERIAMain.MsgManager.Localize(EventMessages.ERR_SYSTEMERROR)}{message}");
                                    }
                                }
                            }
                            catch (GARRERIAException ex)
                            {
                                // Shows the exception's ID and its message together in one error
                                // box.
                                GARRERIAMessageBox.ShowErrorMessage($"{ex.ExceptionID}v{ex.Message}");
                            }
                        }
                        break;
                    case "view_Hr_Employee_Work_Time_V3_2_4":
                        // Manual recalculation for the focused employee on dayStart. It is refused
                        // when that day is locked.
                        if (mHr_Time_Work_V4.Check_LockData(dayStart))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(EventMessages.GARRERIA_MESSAGE_TIMEWORK_LOCKDATA));
                            return;
                        }
                        grid.ViewGrid.FocusedRowHandle = currentRow;
                        try
                        {
                            string mess = string.Empty;
                            bool processed = ProcessTimeSheetRange(dayStart, dayStart, employee, true, ref mess, false);
                            if (mess != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage($"{GARRERIAMain.MsgManager.Localize(EventMessages.ERR_SYSTEMERROR)}{mess}");
                            }
                        }
                        catch
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(EventMessages.ERR_SYSTEMERROR));
                        }
                        break;
                    case "view_Hr_Employee_Work_Time_V3_3_1":
                        if (check_In != string.Empty ||
                            check_Out != string.Empty ||
                            overTime != string.Empty)
                        {
                            // Needs an existing punch record, so the ID must be positive.
                            if (checkInOut_ID > 0)
                            {
                                // The window spans two days on each side of the row date and keeps
                                // its time of day. A row on the 10th shows the 8th to the 12th.
                                DateTime timeStart = date.AddDays(-2);
                                DateTime timeEnd = date.AddDays(2);
                                
                                DialogResult dg = new FrmDm_Time_CheckInOut_List(GARRERIAMain, checkInOut_ID.ToString(), typeID, timeStart, timeEnd, date){MdiParent = Helpers2.MdiHost.SharedForm}.ShowDialog();
                                if (dg == DialogResult.OK)
                                {
                                    grid.ViewGrid.FocusedRowHandle = currentRow;
                                }
                            }
                        }
                        break;
                    case "view_Hr_Employee_Work_Time_V3_3_2":
                        if (check_In != string.Empty ||
                            check_Out != string.Empty ||
                            overTime != string.Empty)
                        {
                            if (checkInOut_ID > 0)
                            {
                                DateTime timeUpdate = date;
                                // Takes WorkDate from the first WorkingRule row whose TypeID
                                // matches the row's type. If none matches, the row's own date is
                                // kept.
                                foreach (DataRow dr in mHr_Time_Work_V4.DataSet.Tables["WorkingRule"].Rows)
                                {
                                    if (dr[VColumn.TypeID].ToString() == typeID)
                                    {
                                        timeUpdate = Convert.ToDateTime(dr["WorkDate"]);
                                        break;
                                    }
                                }
                                // The shift editor gets a null parent list form and is shown
                                // without an owner window.
                                DialogResult dg = new FrmHr_Shift_V2_EditDetail(GARRERIAMain, (FrmDataList)null, true, true, typeID, timeUpdate, string.Empty){MdiParent = Helpers2.MdiHost.SharedForm}.ShowDialog();
                                if (dg == DialogResult.OK)
                                {
                                    grid.ViewGrid.FocusedRowHandle = currentRow;
                                }
                            }
                        }
                        break;
                    // Setup forms are opened directly. Their dialog result is not used, and no
                    // recalculation or focus restore follows.
                    case "frmPR_Work_Time_V2":
                        {
                            DialogResult dg = new FrmHr_Frames_Time_Work_EditList(GARRERIAMain){MdiParent = Helpers2.MdiHost.SharedForm}.ShowDialog(this);
                        }
                        break;
                    case "frmPR_Work_Time_V1":
                        {
                            DialogResult dg = new GARRERIA.HRMUI.PR.FrmHr_Time_Work_Round_Rule_EditList(GARRERIAMain){MdiParent = Helpers2.MdiHost.SharedForm}.ShowDialog();
                        }
                        break;
                    case "view_Hr_Employee_Work_Time_V3_3_3":
                        // Bulk edit gets the column name and AllowEdit flag captured at the start
                        // of the handler, before any dialog could change the focus.
                        EditSelectedRows(col, colEdit);
                        break;
                }
            }
            catch(GARRERIAException)
            {}
        }
    }
}
