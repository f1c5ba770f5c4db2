/*
 * Handles the grid's context-menu commands for a timekeeping list. It reads the focused row's
 * working date, employee, shift, leave fields and employee-lock flag, then uses the Name of the
 * ToolStripMenuItem that raised the event to choose an action. Most editing actions first refuse
 * when the period starting at dayStart is locked or the row's employee is locked. After their
 * dialog returns OK, several actions restore the focused row and call ProcessTimeWork for
 * dayStart, showing any error text it returns. The form fields grid, timeWork, dayStart and dayEnd
 * are shared with the rest of the partial class, and GARRERIAException is the only exception type
 * caught at the outer level.
 */
using DevExpress.XtraBars;
using System;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Security;
using DevExpress.XtraGrid.Columns;
using static GARRERIA.HRMBusiness.TimeKeeping.Hr_Constant_V4;
using static GARRERIA.HRMBusiness.TimeKeeping.Hr_Constant;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;
using GARRERIA.HRMReport.Time_Keeping;
using System.Data.SqlTypes;
using GARRERIA.HRMUI.HR;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_EditList : FrmDataEditList
    {
        /// <summary>
        /// The sender must be a ToolStripMenuItem, because its Name selects the action.
        /// </summary>
        private void OnGridDoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A negative handle means no data row is focused, so none of the row-based actions
                // can run.
                if (grid.ViewGrid.FocusedRowHandle < 0) return;

                // The column name is used only by EditCell, EditExpression and SetConfigEx;
                // AllowEdit is passed on to EditSelectedRows.
                string columnName = grid.CurrentColumnName;
                bool allowEdit = this.grid.ViewGrid.Columns[columnName].OptionsColumn.AllowEdit;
                int rowHandle = ((ColumnView)grid.ViewGrid).FocusedRowHandle;
                // Every row value is read before the switch, so each branch works on the row that
                // was focused when the command was chosen, even if a dialog later moves focus.
                var GetDate = Convert.ToDateTime(((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("WorkingDate"));
                string GetDepartmentID = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("DepartmentID").ToString();
                string GetLeaveDayNoContinuityID = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("LeaveDayNoContinuityID").ToString();
                string GetLeaveDayNoContinuityName = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("LeaveDayNoContinuityName").ToString();
                int GetLeaveFunctionID = Convert.ToInt32(((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("LeaveFunctionID"));
                string GetEmployeeID = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("EmployeeID").ToString();
                string GetLeaveMonth = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("LeaveMonth").ToString();
                string GetShiftID = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("ShiftID").ToString();
                bool IsEmpLock = Convert.ToBoolean(((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("IsLockEmployee"));
                // fromTime and toTime are only given values in the AddLookupEditEmpRow branch.
                DateTime fromTime, toTime;
                switch (((ToolStripMenuItem)sender).Name)
                {
                    case "AddLookupEditEmpRow":

                        #region thêm chấm công
                        // Unlike EditExpression and SetConfigEx, this permission check has no
                        // local try/catch, so anything it throws goes to the outer handler and is
                        // shown only if it is a GARRERIAException.
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT, MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT, DataAction.ExecuteAction, DataAction.EditAction);
                        // The lock test uses the list's dayStart, not the row's WorkingDate, and
                        // so does every other lock test in this handler.
                        if (timeWork.Check_LockData(dayStart))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.L_USER_CANNOT_EDIT_DATA);
                            return;
                        }
                        if (IsEmpLock)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_Config_EditDetail", "IsEmployeeLock"));
                            return;
                        }
                        // These values are replaced through the out parameters; the date-based
                        // fallback below covers the case where no shift limits are returned.
                        fromTime = DateTime.Today;
                        toTime = DateTime.Today;
                        // If the shift gives no limits, the window falls back to the whole row
                        // date. For a row dated D, the window runs from D 00:00:00 to D 23:59:00.
                        if (!Hr_Shift_V2.GetShift_LimitInfo(this.GARRERIAMain, GetShiftID, dayStart, out fromTime, out toTime))
                        {
                            fromTime = new DateTime(GetDate.Year, GetDate.Month, GetDate.Day, 0, 0, 0);
                            toTime = new DateTime(GetDate.Year, GetDate.Month, GetDate.Day, 23, 59, 00);
                        }
                        if (new FrmDm_Time_CheckInOut_EditList(this.GARRERIAMain, GetEmployeeID, GetLeaveFunctionID, GetShiftID, fromTime, toTime, GetDate, true)
                        {
                            MdiParent = GARRERIAMainForm
                        }
.ShowDialog(this) == DialogResult.OK)
                        {
                            // Focus is put back on the original row handle because the dialog may
                            // have changed the grid's focus.
                            grid.ViewGrid.FocusedRowHandle = rowHandle;
                            try
                            {
                                string strEx = string.Empty;
                                // The row is recalculated for dayStart only. Errors come back
                                // through strEx, and any thrown exception shows the generic
                                // load-error message.
                                ProcessTimeWork(dayStart, dayStart, GetEmployeeID, true, ref strEx, null, false);
                                if (strEx != string.Empty)
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.L_LOAD_DATA_ERROR + strEx);
                            }
                            catch
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.L_LOAD_DATA_ERROR);
                            }
                        }
                        #endregion
                        break;
                    case "AddLookupEditLeaveMonth":
                        // The compensation form covers the whole calendar year of dayStart, from
                        // January 1 to December 31, and is also given dayEnd; mEmployee_Name is
                        // filled with the EmployeeID cell value.
                        FrmHr_Compensation_Day_EditList frm = new FrmHr_Compensation_Day_EditList(GARRERIAMain,
                            GetEmployeeID, dayEnd, new DateTime(dayStart.Year, 1, 1), new DateTime(dayStart.Year, 12, 31))
                        {
                            mEmployee_Name = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("EmployeeID").ToString()
                        };
                        // The form is put on a new row before it is shown. This branch makes no
                        // lock checks and does no recalculation.
                        frm.New_Row();
                        frm.MdiParent = GARRERIAMainForm;
                        frm.ShowDialog(this);
                        break;
                    case "AddLookupEditLeaveDay":
                        #region đăng ký nghi phép
                        {
                            // The leave form opens for the single row date, with no lock checks
                            // and no recalculation afterward.
                            FrmHr_Employee_Leave_New_By_Employee frmLeave = new FrmHr_Employee_Leave_New_By_Employee(this.GARRERIAMain, GetDate, GetDate, GetEmployeeID, "", true)
                            {
                                MdiParent = GARRERIAMainForm
                            };
                            if (frmLeave.ShowDialog(this) == DialogResult.OK)
                            {
                                ((ColumnView)grid.ViewGrid).FocusedRowHandle = rowHandle;
                            }
                        }
                        #endregion
                        break;
                    case "AddLookupEditLeaveAdvanced":
                        #region đăng ký nghi phép
                        {
                            if (timeWork.Check_LockData(dayStart))
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.L_USER_CANNOT_EDIT_DATA);
                                return;
                            }
                            if (IsEmpLock)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_Config_EditDetail", "IsEmployeeLock"));
                                return;
                            }
                            // This form gets the list range dayStart to dayEnd and the row's
                            // LeaveMonth, but the recalculation after OK covers dayStart only.
                            FrmHr_Employee_Leave_New_By_Employee frmLeave = new FrmHr_Employee_Leave_New_By_Employee(this.GARRERIAMain, dayStart, dayEnd, GetEmployeeID, GetLeaveMonth)
                            {
                                MdiParent = GARRERIAMainForm
                            };
                            if (frmLeave.ShowDialog(this) == DialogResult.OK)
                            {
                                ((ColumnView)grid.ViewGrid).FocusedRowHandle = rowHandle;
                                string strEx = string.Empty;
                                ProcessTimeWork(dayStart, dayStart, GetEmployeeID, true, ref strEx, null, false);
                                if (strEx != string.Empty)
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.L_LOAD_DATA_ERROR + strEx);
                            }
                        }
                        #endregion
                        break;
                    case "SetLeaveDay":
                        {
                            if (timeWork.Check_LockData(dayStart))
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.L_USER_CANNOT_EDIT_DATA);
                                return;
                            }
                            if (IsEmpLock)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_Config_EditDetail", "IsEmployeeLock"));
                                return;
                            }

                            // s collects error text from ProcessTimeWork below, and sSelectedRows
                            // first builds the quoted employee list before becoming the full WHERE
                            // clause.
                            string sSelectedRows = string.Empty, s = string.Empty;
                            int[] iSelectedRows = this.grid.ViewGrid.GetSelectedRows();
                            if (iSelectedRows.Length == 0) return;

                            string sCheckIDList = string.Empty;
                            // Each employee ID is wrapped in quotes with its single quotes
                            // doubled. A separator is added after every entry except the last.
                            // Non-last entries with negative handles (such as group rows) are
                            // skipped.
                            for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (i == (iSelectedRows.Length - 1))
                                    sSelectedRows += "'" + grid.ViewGrid.GetRowCellValue(iSelectedRows[i], "EmployeeID")?.ToString()?.Replace("'", "''") + "'";
                                else if (iSelectedRows[i] >= 0)
                                    sSelectedRows += "'" + grid.ViewGrid.GetRowCellValue(iSelectedRows[i], "EmployeeID")?.ToString()?.Replace("'", "''") + "', ";
                            }
                            // For selected IDs A01 and O'B the clause becomes " WHERE EmployeeID
                            // IN ('A01', 'O''B') AND WorkingDate = '<dayStart>' ".
                            string[] args = new string[5];
                            args[0] = " WHERE EmployeeID IN (";
                            args[1] = sSelectedRows;
                            args[2] = ") AND WorkingDate = '";
                            // In a custom .NET format, "/" is replaced by the current culture's
                            // date separator, so the date text depends on culture.
                            args[3] = dayStart.ToString("yyyy/MM/dd");
                            args[4] = "' ";
                            sSelectedRows = string.Concat(args);

                            try
                            {
                                // Recalculation runs only if Delete_Leave_Reason returns true.
                                if (timeWork.Delete_Leave_Reason(sSelectedRows))
                                {
                                    // The success message needs both a true result and empty error
                                    // text. A false result with empty text shows nothing.
                                    if (ProcessTimeWork(dayStart, dayStart, sCheckIDList, false, ref s, null, false) && s == string.Empty)
                                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.L_DELETE_SUCCESS);
                                    else if (s != string.Empty)
                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.L_LOAD_DATA_ERROR + s);
                                }
                            }
                            catch (GARRERIAException ex)
                            {
                                // Only GARRERIAException is caught here, and it is shown with its
                                // ExceptionID in front of the message.
                                GARRERIAMessageBox.ShowErrorMessage(ex.ExceptionID + ": " + ex.Message);
                            }
                        }
                        break;
                        #region Cấu hình một số giờ làm việc
                    case "SetConfig":
                        #region Cấu hình một số giờ làm việc
                        // SetConfig opens no dialog. It recalculates the row's employee for
                        // dayStart, passing false as the fourth argument where AddLookupEditEmpRow
                        // passes true.
                        if (timeWork.Check_LockData(dayStart))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.L_USER_CANNOT_EDIT_DATA);
                            return;
                        }
                        if (IsEmpLock)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_Config_EditDetail", "IsEmployeeLock"));
                            return;
                        }
                        try
                        {
                            string strEx = string.Empty;
                            ProcessTimeWork(dayStart, dayStart, GetEmployeeID, false, ref strEx, null, false);
                            if (strEx != string.Empty)
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.L_LOAD_DATA_ERROR + strEx);
                        }
                        catch
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.L_LOAD_DATA_ERROR);
                        }
                        // Focus is restored whether or not the recalculation succeeded.
                        grid.ViewGrid.FocusedRowHandle = rowHandle;
                        #endregion
                        break;
                    #endregion
                    case "ViewCheckInOutList":
                        {
                            // The list opens only for a positive LeaveFunctionID; otherwise the
                            // branch exits silently.
                            if (GetLeaveFunctionID <= 0) break;
                            // The window spans the day before through the day after the row date,
                            // so for row date D it is D-1 to D+1.
                            DateTime dtFrom = GetDate.AddDays(-1);
                            DateTime dtTo = GetDate.AddDays(1);
                            if (new FrmDm_Time_CheckInOut_List(GARRERIAMain, GetLeaveFunctionID.ToString(), GetShiftID, dtFrom, dtTo, GetDate)
                            {
                                MdiParent = GARRERIAMainForm
                            }
.ShowDialog() == DialogResult.OK)
                            {
                                grid.ViewGrid.FocusedRowHandle = rowHandle;
                            }
                        }
                        break;
                    case "EditShift":
                        {
                            // The shift is opened at the effective date that applies to the row's
                            // working date.
                            DateTime effectiveDate = Hr_Shift_V2.GetEffectiveDate(GARRERIAMain, GetShiftID, GetDate);
                            if (new FrmHr_Shift_V2_EditDetail(GARRERIAMain, null, true, true, GetShiftID, effectiveDate, string.Empty)
                            {
                                MdiParent = GARRERIAMainForm
                            }
.ShowDialog(this) == DialogResult.OK)
                            {
                                grid.ViewGrid.FocusedRowHandle = rowHandle;
                            }
                        }
                        break;
                    case "EditFramesTimeWork":
                        // The frames editor is opened with an empty string argument. Its result is
                        // ignored and the grid is not refreshed.
                        new FrmHr_Frames_Time_Work_EditList_V1(GARRERIAMain, string.Empty)
                        {
                            MdiParent = GARRERIAMainForm
                        }
.ShowDialog(this);
                        break;
                    case "EditCell":
                        // The cell edit applies to the selected rows and is told whether the
                        // current column allows editing.
                        EditSelectedRows(columnName, allowEdit);
                        break;
                    case "EditExpression":
                        try
                        {
                            if (timeWork.Check_LockData(dayStart))
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.L_USER_CANNOT_EDIT_DATA);
                                return;
                            }
                            if (IsEmpLock)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_Config_EditDetail", "IsEmployeeLock"));
                                return;
                            }
                            try
                            {
                                // Any exception from the permission check, whatever its type,
                                // becomes a localized "cannot edit" message and ends the handler.
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CONFIG, MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_CONFIG, DataAction.EditAction, "");
                            }
                            catch
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("YOUCANNOTEDIT", "ĐĂNG KÝ GIỜ LÀM THÊM"));
                                return;
                            }
                            // Only columns whose names start with "NV" or "CN" accept formula
                            // edits; any other column gets the fixed English error.
                            if (!string.IsNullOrEmpty(columnName) && (columnName.StartsWith("NV") || columnName.StartsWith("CN")))
                            {
                                GridColumn column = grid.ViewGrid.Columns[columnName];
                                string expression = column.UnboundExpression;
                                // The DevExpress expression editor is modal. Comparing the
                                // expression before and after tells whether the user changed it.
                                column.View.ShowUnboundExpressionEditor(column);
                                if (expression != column.UnboundExpression)
                                {
                                    expression = column.UnboundExpression;
                                    // The new expression goes to Hr_Time_Work_V4.SetExpression
                                    // with the table before RecalculateAll, so the recalculation
                                    // uses the new formula; column settings are then applied
                                    // again.
                                    Hr_Time_Work_V4.SetExpression(expression, columnName, timeWork.DataTable);
                                    RecalculateAll(true, expression, columnName);
                                    ApplyColumnSettings();
                                }
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage("The formula of this column cannot be edited.");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception in this branch, including from the expression editor
                            // or recalculation, is shown as its message.
                            GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                        }
                        break;
                    #region Cấu hình giờ tăng ca
                    case "SetConfigEx":
                        #region Cấu hình giờ tăng ca
                        if (timeWork.Check_LockData(dayStart))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.L_USER_CANNOT_EDIT_DATA);
                            return;
                        }
                        if (IsEmpLock)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_Config_EditDetail", "IsEmployeeLock"));
                            return;
                        }
                        try
                        {
                            // Any exception from the permission check becomes a localized "cannot
                            // edit" message and ends the handler.
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CONFIG, MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_CONFIG, DataAction.EditAction, "");
                        }
                        catch
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("YOUCANNOTEDIT", "ĐĂNG KÝ GIỜ LÀM THÊM"));
                            return;
                        }

                        if (columnName != null)
                            if (!string.IsNullOrEmpty(columnName))
                            {
                                // DataRowCollection.Find with two values needs a two-column
                                // primary key on the config table. The first key value is the
                                // constant Hr_Defined.KEY_EMPLOYEEID, not the focused row's
                                // EmployeeID, so the lookup is by column name alone.
                                DataRowCollection rows = timeWork.mHr_Time_Work_Config.DataTable.Rows;
                                object[] keyArray = new object[2];
                                keyArray[0] = Hr_Defined.KEY_EMPLOYEEID;
                                keyArray[1] = columnName;
                                DataRow rEdit = rows.Find(keyArray);
                                // If no config row matches the column, nothing happens and no
                                // message is shown.
                                if (rEdit != null)
                                {
                                    // Pending config changes are saved before the editor opens, so
                                    // the editor works from stored data.
                                    timeWork.mHr_Time_Work_Config.UpdateData();
                                    // The config ID cell is converted to text and parsed as a Guid
                                    // to open the detail editor for that record.
                                    Guid guid = new Guid(rEdit[Hr_Time_Work_Config.COLHR_TIME_WORK_CONFIG_ID].ToString());
                                    DialogResult dr
                                    = new FrmHr_Time_Work_Config_EditDetail(this.GARRERIAMain, true, true, guid, "", columnName)
                                    {
                                        MdiParent = GARRERIAMainForm
                                    }
.ShowDialog(this);
                                    // The dialog result is not checked. Focus, config data and
                                    // column settings are refreshed after the editor closes either
                                    // way.
                                    grid.ViewGrid.FocusedRowHandle = rowHandle;
                                    timeWork.mHr_Time_Work_Config.LoadData();
                                    ApplyColumnSettings();
                                }
                            }
                        #endregion
                        break;
                        #endregion
                }
            }
            catch (GARRERIAException ft)
            {
                // Only GARRERIAException reaches this message box; other exception types are not
                // handled here.
                GARRERIAMessageBox.ShowErrorMessage(ft.Message);
            }
        }
    }
}
