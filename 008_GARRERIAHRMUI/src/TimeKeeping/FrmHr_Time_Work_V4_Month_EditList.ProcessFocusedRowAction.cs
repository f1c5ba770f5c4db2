/*
 * Dispatches the actions of a context menu on a monthly time-work grid. It first checks that
 * work-time calculation may run and reads the focused row's date, quantity, employee, shift and
 * lock flag. It then branches on the clicked menu item's Name. Many branches open a modal form
 * seeded from those values and, when the form reports success, move focus back to the original
 * row. After changes to check-ins, leave or shift plans, RecalculateWorkTime runs for the affected
 * employees and dates, and any message it returns is shown after the HR_MSG_002 text. Column-level
 * branches edit unbound expressions, calculation designs, config rows or formula results, using
 * timeWorkBusiness.DataTable and its mHr_Time_Work_Config table.
 */
#region using

using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.HR;
using GARRERIA.HRMUI.PR;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

#endregion using

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Handles every item of the focused-row context menu: the clicked ToolStripMenuItem's Name
        /// selects the action. Any GARRERIAException escaping a branch is caught at the bottom and
        /// shown as a message, so the grid never sees it.
        /// </summary>
        private void ProcessFocusedRowAction(object sender, EventArgs e)
        {
            // The outer try catches only GARRERIAException. Branches that need to handle other
            // exceptions have their own catch blocks.
            try
            {

                string message = string.Empty;
                // This gate applies to every menu item, including the view-only ones. When
                // CheckTimeCalcuTimeWork returns false, it fills message through the ref
                // parameter; that text is shown and nothing else runs.
                if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref message))
                {
                    GARRERIAMessageBox.ShowErrorMessage(message);
                    return;
                }

                // A negative handle means no data row is focused, so there is no row to read
                // values from.
                if (grid.ViewGrid.FocusedRowHandle < 0)
                    return;

                string fieldName = this.grid.CurrentColumnName;
                // Read once from the column under the cursor. Several branches later test this
                // flag, which is false when no named column is current.
                bool AllowEdit = !string.IsNullOrEmpty(fieldName) && (this.grid.ViewGrid.Columns[fieldName]?.OptionsColumn.AllowEdit ?? false);

                // Saved so branches can put focus back on the same row after a dialog closes or a
                // recalculation runs.
                int row_focus = grid.ViewGrid.FocusedRowHandle;
                // These values come from the focused row only. Convert gives DateTime.MinValue, 0
                // and false for a null cell, but the ToString calls below need a non-null cell.
                // The delete and refresh branches read values again for each selected row instead.
                DateTime Work_Date = Convert.ToDateTime(this.grid.ViewGrid.GetFocusedRowCellValue(Hr_Time_Work_V4_Month.COL_WORK_DATE));

                int TotalQuantity = Convert.ToInt32(this.grid.ViewGrid.GetFocusedRowCellValue(Hr_Time_Work_V4_Month.COL_QUANTITY));

                string Employee_Code = this.grid.ViewGrid.GetFocusedRowCellValue(Hr_Time_Work_V4_Month.COL_EMPLOYEE_CODE).ToString();
                string Employee_Name = this.grid.ViewGrid.GetFocusedRowCellValue(Hr_Time_Work_V4_Month.COL_EMPLOYEE_NAME).ToString();
                string Shift_Code = this.grid.ViewGrid.GetFocusedRowCellValue(Hr_Time_Work_V4_Month.COL_SHIFT_CODE).ToString();

                bool IsLock = Convert.ToBoolean(this.grid.ViewGrid.GetFocusedRowCellValue(Hr_Time_Work_V4_Month.COL_IS_LOCK));

                // The cast assumes the sender is always a ToolStripMenuItem. Any other sender
                // throws InvalidCastException, which the GARRERIAException handler does not catch.
                string itemName = ((ToolStripMenuItem)sender).Name;

                // Items with fixed names are matched by case labels. The remaining names come from
                // Helpers2.TextLookup at run time and cannot be case labels, so the default branch
                // compares them one by one.
                switch (itemName)
                {
                    case "mnViewAttandent"://xem cong
                        {
                            FrmHr_Time_Checkinout_Map_List frm = new FrmHr_Time_Checkinout_Map_List(GARRERIAMain
                                , endDate, startDate, Employee_Code);
                            // The row is refocused only when the mapping list returns OK.
                            if (frm.ShowDialog(this) != DialogResult.OK)
                                break;
                            this.grid.ViewGrid.FocusedRowHandle = row_focus;
                        }
                        break;

                    case "mnAttandentCorrect": // chinh cong

                         GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT
                            , MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT, DataAction.ExecuteAction, DataAction.EditAction);

                        // A true result from CanProceed ends the whole handler with return, not
                        // just the branch. Its argument is a Helpers2.IntConstants value, treated
                        // as true when it is non-zero.
                        if (CanProceed(Helpers2.IntConstants.Get(288760) != 0))
                            return;

                        // On a locked row the user only gets an informational message, and the
                        // check-in editor is not opened.
                        if (IsLock)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_V4_Month_EditList_0001", "FrmHr_Time_Work_V4_Month_EditList_0002"));
                            break;
                        }

                        DateTime shiftStart = DateTime.Today, shiftEnd = DateTime.Today;
                        // When no shift limits are found, the window falls back to the whole work
                        // day: shiftStart is 00:00:00 and shiftEnd is 23:59:59 of Work_Date.
                        if (!Hr_Shift_V2.GetShift_LimitInfo(GARRERIAMain, Shift_Code, Work_Date, out shiftStart, out shiftEnd))
                        {
                            shiftStart = new DateTime(Work_Date.Year, Work_Date.Month, Work_Date.Day
                                , 0, 0, 0);
                            shiftEnd = new DateTime(Work_Date.Year, Work_Date.Month, Work_Date.Day
                               , 23, 59, 59);
                        }

                        DialogResult result = new FrmDm_Time_CheckInOut_EditList(GARRERIAMain
                            , Employee_Code
                            , TotalQuantity, Shift_Code
                            , shiftStart, shiftEnd, Work_Date, false
                                ) 
                        {  MdiParent = Helpers2.MdiHost.MainForm }.ShowDialog(this);
                        // Only an OK result from the editor leads to refocusing and recalculation.
                        if (result != DialogResult.OK)
                            break;

                        this.grid.ViewGrid.FocusedRowHandle = row_focus;
                        //tính công
                        try
                        {
                            // Recalculation errors here never reach the outer handler. Any
                            // exception becomes the generic HR_MSG_002 error, and a non-empty
                            // message from RecalculateWorkTime is appended to that text.
                            message = string.Empty;
                            RecalculateWorkTime(Work_Date, Employee_Code, false, ref message, null, Helpers2.IntConstants.Get(288800) != 0);

                            if (!string.IsNullOrEmpty(message))
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("HR_MSG_002") + message);
                            }
                        }
                        catch
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("HR_MSG_002"));
                        }

                        break;

                    case "mnViewTimeCompensationDay": //xem ngày bù nếu có

                        // The compensation list covers the whole calendar year of endDate, from 1
                        // January to 31 December of that year, with startDate passed ahead of
                        // those two bounds.
                        FrmHr_Compensation_Day_EditList cd_frm = new FrmHr_Compensation_Day_EditList(GARRERIAMain
                            , Employee_Code, startDate, new DateTime(endDate.Year, 1, 1)
                            , new DateTime(endDate.Year, 12, 31))
                            {
                                mEmployee_Name= Employee_Name
                            };

                        // New_Row is called before the dialog opens, so the form opens with a new
                        // row already started.
                        cd_frm.New_Row();
                        cd_frm.MdiParent = Helpers2.MdiHost.MainForm;
                        if (cd_frm.ShowDialog(this) != DialogResult.OK)
                            break;

                        break;

                    case "mnViewLeaveDay": //xem nghỉ phép

                        // The leave form covers a single day, since both ends of its range are
                        // Work_Date, and gets an empty string as its fifth argument.
                        DialogResult rs_Leav = new HR.FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain,
                            Work_Date, Work_Date, Employee_Code, "", Helpers2.IntConstants.Get(288824) != 0
                            ) { MdiParent = Helpers2.MdiHost.MainForm }.ShowDialog(this);
                        // Focus returns to the original row only when the leave form reports OK.
                        if (rs_Leav != DialogResult.OK)
                            break;

                        this.grid.ViewGrid.FocusedRowHandle = row_focus;

                        break;

                    case "mnViewHrTimeCheckInOut":

                        // Editing leave needs edit rights, a false result from CanProceed and an
                        // unlocked row. Each failed condition returns from the handler.
                        if (!CheckEditSecurity())
                            return;

                        if (CanProceed(Helpers2.IntConstants.Get(288832) != 0))
                            return;

                        if (IsLock)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_V4_Month_EditList_0001", "FrmHr_Time_Work_V4_Month_EditList_0002"));
                            return;
                        }

                        GARRERIA.HRMUI.HR.FrmHr_Employee_Leave_New_By_Employee f_New = new HR.FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain,
                            Work_Date, Work_Date, Employee_Code, Employee_Name) { MdiParent = Helpers2.MdiHost.MainForm };

                        f_New.ShowDialog(this);
                        // The dialog result is ignored. Only the form's isUpdate flag decides
                        // whether focus returns and the day is recalculated.
                        if (!f_New.isUpdate)
                            break;

                        this.grid.ViewGrid.FocusedRowHandle = row_focus;

                        message = string.Empty;
                        // This recalculation has no local try, so a GARRERIAException from it
                        // reaches the outer handler, which shows only its message.
                        RecalculateWorkTime(Work_Date, Employee_Code, true, ref message, null, Helpers2.IntConstants.Get(288840) != 0);
                        if (!string.IsNullOrEmpty(message))
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("HR_MSG_002") + message);
                        }

                        break;

                    case "mnDeleteLeaveDay": // xóa ngày nghỉ phép
                        {
                            if (!CheckEditSecurity())
                                return;

                            if (CanProceed(Helpers2.IntConstants.Get(288844) != 0))
                                return;

                            string id_rs = string.Empty;
                            string message2 = string.Empty;
                            // This branch works on all selected rows, not only the focused one.
                            // focus_rows and SelectedRowsCount describe the same selection, and
                            // negative handles are skipped.
                            int[] focus_rows = this.grid.ViewGrid.GetSelectedRows();
                            // Fallback value; each processed row overwrites workDate.
                            DateTime workDate = endDate;

                            // sl collects the distinct work dates of unlocked rows, keyed by the
                            // DateTime itself. Two employees on the same day therefore add a
                            // single entry.
                            var sl = new SortedList();

                            if (focus_rows.Length == 0)
                                break;

                            string employeeCodes = string.Empty;
                            string notMessage = string.Empty;
                            for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (focus_rows[i] < 0)
                                    continue;

                                workDate = Convert.ToDateTime(this.grid.ViewGrid.GetRowCellValue(focus_rows[i],
                                    Hr_Time_Work_V4_Month.COL_WORK_DATE).ToString());

                                // The focused row's IsLock and Employee_Code are overwritten here
                                // with the current selected row's values.
                                IsLock = Convert.ToBoolean(this.grid.ViewGrid.GetRowCellValue(focus_rows[i],
                                    Hr_Time_Work_V4_Month.COL_IS_LOCK));
                                Employee_Code = this.grid.ViewGrid.GetRowCellValue(focus_rows[i],
                                    Hr_Time_Work_V4_Month.COL_EMPLOYEE_CODE).ToString();
                                if (IsLock)
                                {
                                    // Locked rows are only reported. The first one starts
                                    // notMessage with a lookup prefix followed by its code; each
                                    // later one appends a comma and its code.
                                    notMessage = string.IsNullOrEmpty(notMessage)
                                        ? Helpers2.TextLookup.Get(725945) + Employee_Code
                                        : notMessage + "," + Employee_Code;
                                }
                                else
                                {
                                    if (!sl.ContainsKey(workDate))
                                        sl.Add(workDate, workDate);

                                    // Single quotes in the code are doubled only for the text
                                    // built into id_rs. The employeeCodes list below takes the raw
                                    // Employee_Code.
                                    string rowEmployeeCode = this.grid.ViewGrid.GetRowCellValue(focus_rows[i], Hr_Time_Work_V4_Month.COL_EMPLOYEE_CODE)?.ToString()?.Replace("'", "''");
                                    // The first unlocked row starts id_rs from lookup fragments
                                    // around its code and its date in dd/MM/yyyy form. Every later
                                    // row appends one more fragment followed by the same code and
                                    // date pattern, so each unlocked row adds one code/date pair.
                                    if (string.IsNullOrEmpty(id_rs))
                                    {
                                        string[] args = new string[5];
                                        args[0] = Helpers2.TextLookup.Get(726040);
                                        args[1] = rowEmployeeCode;
                                        args[2] = Helpers2.TextLookup.Get(726075);
                                        args[3] = workDate.ToString("dd/MM/yyyy");
                                        args[4] = Helpers2.TextLookup.Get(24223);
                                        id_rs = string.Concat(args);
                                    }
                                    else
                                    {
                                        string[] args = new string[6];
                                        args[0] = id_rs;
                                        args[1] = Helpers2.TextLookup.Get(726116);
                                        args[2] = rowEmployeeCode;
                                        args[3] = Helpers2.TextLookup.Get(726075);
                                        args[4] = workDate.ToString("dd/MM/yyyy");
                                        args[5] = Helpers2.TextLookup.Get(24223);
                                        id_rs = string.Concat(args);
                                    }

                                    // Each code gains a trailing comma: unlocked rows for A and B
                                    // give "A,B,".
                                    employeeCodes = employeeCodes + Employee_Code + ",";
                                }
                            }

                            // The confirmation lists the codes to be cleared and, on a new line,
                            // the locked codes that were left out. Answering No returns without
                            // deleting anything.
                            string msgConfirm = Helpers2.TextLookup.Get(726157) + employeeCodes;

                            if (notMessage.Length > 0)
                                msgConfirm = msgConfirm + "\n" + notMessage;

                            if (GARRERIAMessageBox.ShowYesNoMessage(msgConfirm + Helpers2.TextLookup.Get(726202)) == DialogResult.No)
                                return;

                            try
                            {
                                // Recalculation runs only after Delete_Leave_Reason returns true.
                                // It covers the employees in employeeCodes for the dates collected
                                // in sl, with endDate as the date argument.
                                if (timeWorkBusiness.Delete_Leave_Reason(id_rs))
                                {
                                    if (RecalculateWorkTime(endDate, employeeCodes, Helpers2.IntConstants.Get(288912) != 0, ref message2
                                        , sl, true))
                                    {
                                        // The success message needs both a true result and an
                                        // empty message2. A non-empty message2 is shown as an
                                        // error whether recalculation returned true or false.
                                        if (string.IsNullOrEmpty(message2))
                                        {
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("SYS_MSG_034"));
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(message2))
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("HR_MSG_002") + message2);
                                    }
                                }
                            }
                            catch (GARRERIAException exp)
                            {
                                // Only GARRERIAException is caught here, and it is shown with its
                                // ExceptionID in front of the message.
                                GARRERIAMessageBox.ShowErrorMessage(exp.ExceptionID + "-" + exp.Message);
                            }
                        }
                        break;

                    case "mnAttandentRefresh":  //tính công
                        {
                            if (!CheckEditSecurity())
                                return;

                            if (CanProceed(Helpers2.IntConstants.Get(288920) != 0))
                                return;

                            try
                            {
                                actionButtonOne.Focus();
                                int[] rows = this.grid.ViewGrid.GetSelectedRows();
                                // An empty selection shows a fixed prompt and returns, so focus is
                                // not restored on this path.
                                if (rows.Length == 0)
                                {
                                    GARRERIAMessageBox.ShowInfoMessage("Vui lòng chọn ít nhất một dòng để tính công!");
                                    return;
                                }

                                var sl = new SortedList();
                                string employeeCodes = "";
                                for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    if (rows[i] < 0)
                                        continue;

                                    DateTime rowDate = Convert.ToDateTime(this.grid.ViewGrid.GetRowCellValue(rows[i],
                                        Hr_Time_Work_V4_Month.COL_WORK_DATE));
                                    // Here sl is keyed by the date formatted with a looked-up
                                    // format string, and each value is the DateTime. There is one
                                    // entry per distinct formatted date.
                                    string dateKey = rowDate.ToString(Helpers2.TextLookup.Get(132520));
                                    // Locked rows are skipped unless the current column is the
                                    // lock column itself; in that case locked rows are
                                    // recalculated too.
                                    if (!Convert.ToBoolean(this.grid.ViewGrid.GetRowCellValue(rows[i], Hr_Time_Work_V4_Month.COL_IS_LOCK))
                                        || fieldName == Hr_Time_Work_V4_Month.COL_IS_LOCK)
                                    {
                                        // Each code gets a leading comma: rows for A and B give
                                        // ",A,B", the reverse of the delete branch's layout.
                                        employeeCodes = employeeCodes + "," + this.grid.ViewGrid.GetRowCellValue(rows[i],
                                            Hr_Time_Work_V4_Month.COL_EMPLOYEE_CODE).ToString();
                                        if (!sl.ContainsKey(dateKey))
                                            sl.Add(dateKey, rowDate);
                                    }
                                }

                                message = string.Empty;
                                RecalculateWorkTime(endDate, employeeCodes, false, ref message, sl, true);

                                if (!string.IsNullOrEmpty(message))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("HR_MSG_002") + message);
                                }
                            }
                            catch
                            {
                                // Any exception, GARRERIAException included, ends as the generic
                                // HR_MSG_002 error, and execution continues to the refocus below.
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("HR_MSG_002"));
                            }

                            // Runs whether the recalculation succeeded or failed, but not after
                            // the empty-selection return.
                            this.grid.ViewGrid.FocusedRowHandle = row_focus;
                        }
                        break;

                    case "mnTimeWork_Config":  // sửa công
                        {
                            if (!CheckEditSecurity())
                                return;

                            try
                            {
                                try
                                {
                                    // The inner catch turns any failure of the
                                    // configuration-rights check into a localized error and
                                    // returns, so the expression editor never opens without those
                                    // rights.
                                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CONFIG
                                        , MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_CONFIG, DataAction.EditAction, "");
                                }
                                catch
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(723255), Helpers2.TextLookup.Get(385731)));
                                    return;
                                }

                                if (CanProceed(Helpers2.IntConstants.Get(289008) != 0))
                                    return;

                                if (string.IsNullOrEmpty(fieldName))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage("Invaild expression .");
                                    return;
                                }

                                // Only columns whose field name starts with COL_STANDARD_WORK,
                                // COL_UNBOUND or COL_OVERTIME_1 can have their expression edited.
                                // Any other column gets the same error as an empty field name.
                                if (!(fieldName.StartsWith(Hr_Time_Work_V4.COL_STANDARD_WORK) || fieldName.StartsWith(GridConstant.COL_UNBOUND)
                                        ||
                                        fieldName.StartsWith(Hr_Time_Work_V4.COL_OVERTIME_1)
                                    ))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage("Invaild expression .");
                                    return;
                                }

                                // The old expression is kept to detect a change. If the editor
                                // leaves UnboundExpression equal under string.Compare, nothing is
                                // saved.
                                string oldexpression = this.grid.ViewGrid.Columns[fieldName].UnboundExpression;
                                this.grid.ViewGrid.Columns[fieldName].View.ShowUnboundExpressionEditor(this.grid.ViewGrid.Columns[fieldName]);

                                if (string.Compare(oldexpression, this.grid.ViewGrid.Columns[fieldName].UnboundExpression) == 0)
                                    break;

                                oldexpression = this.grid.ViewGrid.Columns[fieldName].UnboundExpression;

                                // A changed expression is applied in order: stored by
                                // SetExpression on the business DataTable, recalculated in the
                                // columns, shown in a rebuilt tooltip, and finally saved with the
                                // config table's UpdateData.
                                Hr_Time_Work_V4.SetExpression(oldexpression, fieldName, timeWorkBusiness.DataTable);

                                RecalculateColumns(true, oldexpression, fieldName);

                                string tooltip = this.grid.ViewGrid.Columns[fieldName].FieldName
                                                 + Helpers2.TextLookup.Get(8584)
                                                 + this.grid.ViewGrid.Columns[fieldName].Caption;
                                // The expression part is added to the tooltip only when the new
                                // expression is not empty.
                                if (string.Compare(oldexpression, string.Empty) != 0)
                                {
                                    tooltip = tooltip + Helpers2.TextLookup.Get(384387) + oldexpression + Helpers2.TextLookup.Get(384416);
                                }


                                this.grid.ViewGrid.Columns[fieldName].ToolTip = tooltip;

                                timeWorkBusiness.mHr_Time_Work_Config.UpdateData();
                            }
                            catch (Exception ex)
                            {
                                // This catch also takes GARRERIAException, so errors from the
                                // expression steps are shown here rather than by the outer
                                // handler.
                                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                            }
                        }
                        break;

                    case "mnDesigner":
                        {
                            if (!CheckEditSecurity())
                                return;

                            try
                            {
                                try
                                {
                                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CONFIG
                                        , MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_CONFIG, DataAction.EditAction, "");
                                }
                                catch
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(723255), Helpers2.TextLookup.Get(385731)));
                                    return;
                                }

                                if (CanProceed(Helpers2.IntConstants.Get(289016) != 0))
                                    return;

                                if (string.IsNullOrEmpty(fieldName))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage("Invaild expression .");
                                    return;
                                }

                                // After the configuration-rights check, the base form's
                                // CheckSecurityBussiess is called with EditAction before the
                                // calculation designer opens.
                                base.CheckSecurityBussiess(DataAction.EditAction);

                                // The designer receives this form, its DataObject.FormName and the
                                // current grid column. Its dialog result is ignored.
                                new FrmSys_Form_Calculation_New(GARRERIAMain, (FrmDataEditList)this, base.DataObject.FormName,
                                    this.grid.ViewGrid.Columns[fieldName]) { MdiParent = Helpers2.MdiHost.MainForm }.ShowDialog(this);
                            }
                            catch (Exception ex)
                            {
                                // Any exception from the checks or the designer, GARRERIAException
                                // included, is shown here with its message.
                                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                            }
                        }
                        break;

                    case "mnReset":
                        {
                            if (!CheckEditSecurity())
                                return;

                            try
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CONFIG
                                    , MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_CONFIG, DataAction.EditAction, "");
                            }
                            catch
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(723255), Helpers2.TextLookup.Get(385731)));
                                return;
                            }

                            if (CanProceed(Helpers2.IntConstants.Get(289020) != 0))
                                return;

                            // With no current column this branch ends silently, whereas the
                            // expression branches report an error.
                            if (string.IsNullOrEmpty(fieldName))
                                break;

                            DataRowCollection drc = timeWorkBusiness.mHr_Time_Work_Config.DataTable.Rows;

                            // Find with two key values needs the config table's primary key to
                            // have two columns. The row is looked up by the literal "view_key" and
                            // the field name, and a missing row ends the branch.
                            DataRow focusRow = drc.Find(new object[] { "view_key", fieldName });

                            if (focusRow == null)
                                break;

                            // Pending config changes are saved before the detail form opens. After
                            // it closes, the config is reloaded and column settings are reapplied,
                            // whatever the dialog returned.
                            timeWorkBusiness.mHr_Time_Work_Config.UpdateData();

                            // extra_id must hold a Guid string, because the Guid constructor
                            // throws FormatException for anything else.
                            Guid extraId = new Guid(focusRow["extra_id"].ToString());

                            new FrmHr_Time_Work_Config_EditDetail(GARRERIAMain, Helpers2.IntConstants.Get(289036) != 0, Helpers2.IntConstants.Get(289040) != 0, extraId, "", fieldName) { MdiParent = Helpers2.MdiHost.MainForm }.ShowDialog(this);
                            this.grid.ViewGrid.FocusedRowHandle = row_focus;

                            timeWorkBusiness.mHr_Time_Work_Config.LoadData();
                            ApplyColumnSettings();
                        }
                        break;

                    case "mnPR_Rqfb_Config": // cấu hình phiếu yêu cầu
                        {
                            var f_rqfb = new PR.FrmHr_Employee_Rqfb_Payroll_Time_List(GARRERIAMain, string.Empty,
                                Employee_Code, HRMBusiness.PR.Feedback_Type.TK, Work_Date);
                            string oldText = f_rqfb.Text;
                            // The employee code and name are appended to the form's title for this
                            // call only. The title is set back to oldText after the dialog closes,
                            // whatever the result.
                            f_rqfb.Text = oldText + Helpers2.TextLookup.Get(26722) + Employee_Code + Helpers2.TextLookup.Get(26727) + Employee_Name;
                            f_rqfb.MdiParent = Helpers2.MdiHost.MainForm;

                            var result_rqfb = f_rqfb.ShowDialog(this);
                            if (result_rqfb == DialogResult.OK)
                            {
                                this.grid.ViewGrid.FocusedRowHandle = row_focus;
                            }
                            f_rqfb.Text = oldText;
                        }
                        break;

                    default:
                        // The name is compared with each looked-up value in turn, and the first
                        // match wins. A name that matches none of them does nothing.
                        if (itemName == Helpers2.TextLookup.Get(384793))
                        {
                            // When the total quantity is zero or less, nothing opens.
                            if (TotalQuantity <= 0)
                                break;

                            // The check-in list covers Work_Date shifted by two configured day
                            // offsets. They are read as doubles and passed to AddDays, so they may
                            // include fractions of a day.
                            DateTime fromTime = Work_Date.AddDays(Helpers2.IntConstants.GetDouble(288948));
                            DateTime toTime = Work_Date.AddDays(Helpers2.IntConstants.GetDouble(288956));
                            DialogResult listResult = new FrmDm_Time_CheckInOut_List(GARRERIAMain, TotalQuantity.ToString(), Shift_Code
                                , fromTime, toTime, Work_Date) { MdiParent = Helpers2.MdiHost.MainForm }.ShowDialog();
                            if (listResult != DialogResult.OK)
                                break;

                            this.grid.ViewGrid.FocusedRowHandle = row_focus;
                        }
                        else if (itemName == Helpers2.TextLookup.Get(702997))
                        {
                            // The shift editor opens at the shift version effective on Work_Date,
                            // with a null list form as its owner argument.
                            DateTime effectiveDate = Hr_Shift_V2.GetEffectiveDate(GARRERIAMain, Shift_Code, Work_Date);
                            DialogResult shiftResult = new FrmHr_Shift_V2_EditDetail(GARRERIAMain, (FrmDataList)null
                                , Helpers2.IntConstants.Get(288968) != 0, Helpers2.IntConstants.Get(288972) != 0
                                , Shift_Code, effectiveDate, string.Empty) { MdiParent = Helpers2.MdiHost.MainForm }.ShowDialog(this);
                            if (shiftResult != DialogResult.OK)
                                break;

                            this.grid.ViewGrid.FocusedRowHandle = row_focus;
                        }
                        else if (itemName == Helpers2.TextLookup.Get(665701))
                        {
                            if (!CheckEditSecurity())
                                return;

                            if (CanProceed(Helpers2.IntConstants.Get(288980) != 0))
                                return;

                            FrmHr_Shift_Plan_With_Day_V4 shiftPlanForm = new FrmHr_Shift_Plan_With_Day_V4(GARRERIAMain, PeriodStart, PeriodEnd
                                , Work_Date, timeWorkTypeId, Employee_Code, Helpers2.IntConstants.Get(288984) != 0);
                            shiftPlanForm.MdiParent = Helpers2.MdiHost.MainForm;
                            string oldText = shiftPlanForm.Text;
                            shiftPlanForm.Text = oldText + Helpers2.TextLookup.Get(26722) + Work_Date.ToString(Helpers2.TextLookup.Get(26117));
                            if (shiftPlanForm.ShowDialog() == DialogResult.OK)
                            {
                                // Recalculation uses the form's list_em_edit as the employee list
                                // and is skipped when that list is blank after trimming. The row
                                // is refocused on any OK result.
                                if (shiftPlanForm.list_em_edit.Trim().Length > 0)
                                {
                                    message = string.Empty;
                                    RecalculateWorkTime(Work_Date, shiftPlanForm.list_em_edit.Trim(), Helpers2.IntConstants.Get(288996) != 0
                                        , ref message, null, Helpers2.IntConstants.Get(289000) != 0);
                                    if (!string.IsNullOrEmpty(message))
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("HR_MSG_002") + message);
                                    }
                                }

                                this.grid.ViewGrid.FocusedRowHandle = row_focus;
                            }
                            // The title is restored after the dialog in every case.
                            shiftPlanForm.Text = oldText;
                        }
                        else if (itemName == Helpers2.TextLookup.Get(703038))
                        {
                            // The frame list opens for timeWorkTypeId, and nothing is refreshed or
                            // refocused afterwards.
                            new FrmHr_Frames_Time_Work_EditList_V1(GARRERIAMain, timeWorkTypeId) { MdiParent = Helpers2.MdiHost.MainForm }.ShowDialog(this);
                        }
                        else if (itemName == Helpers2.TextLookup.Get(30706))
                        {
                            if (!CheckEditSecurity())
                                return;

                            if (CanProceed(Helpers2.IntConstants.Get(289004) != 0))
                                return;

                            // The current column and the AllowEdit flag read at the top are handed
                            // to EditSelectedRows.
                            EditSelectedRows(fieldName, AllowEdit);
                        }
                        else if (itemName == Helpers2.TextLookup.Get(425475))
                        {
                            if (!CheckEditSecurity())
                                return;

                            if (CanProceed(Helpers2.IntConstants.Get(289072) != 0))
                                return;

                            try
                            {
                                try
                                {
                                    // Formulas run only on read-only columns whose field name
                                    // starts with a looked-up prefix. An editable column, or any
                                    // other prefix, gets an error and returns.
                                    if (AllowEdit || !fieldName.StartsWith(Helpers2.TextLookup.Get(386004)))
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(426125), Helpers2.TextLookup.Get(30788)));
                                        return;
                                    }

                                    DataRowCollection drc = timeWorkBusiness.mHr_Time_Work_Config.DataTable.Rows;
                                    // Same two-value key lookup as the reset branch. When no
                                    // config row exists, the branch does nothing.
                                    DataRow configRow = drc.Find(new object[] { "view_key", fieldName });
                                    if (configRow != null)
                                    {
                                        string formula = configRow[Helpers2.TextLookup.Get(307930)].ToString();
                                        // The type column is parsed through its string form. A
                                        // non-numeric value throws FormatException, which the
                                        // catch below shows.
                                        int formulaType = Convert.ToInt32(configRow[Helpers2.TextLookup.Get(384594)].ToString());
                                        if (formula.Length > 0)
                                        {
                                            base.WaitDialogShow(string.Empty, "", Helpers2.IntConstants.Get(289092), Helpers2.IntConstants.Get(289096));
                                            string formulaMessage = string.Empty;
                                            base.WaitDialogSetCaption(GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(424498), Helpers2.TextLookup.Get(424543)) + fieldName);
                                            // Unless the formula starts with a looked-up marker,
                                            // three placeholders are replaced with PeriodEnd,
                                            // PeriodStart and endDate, each as a two-digit day, a
                                            // two-digit month and a four-digit year separated by
                                            // slashes.
                                            if (!formula.StartsWith(Helpers2.TextLookup.Get(424600)))
                                            {
                                                formula = formula.Replace(Helpers2.TextLookup.Get(386975), PeriodEnd.ToString("dd/MM/yyyy"));
                                                formula = formula.Replace(Helpers2.TextLookup.Get(386994), PeriodStart.ToString("dd/MM/yyyy"));
                                                formula = formula.Replace(Helpers2.TextLookup.Get(725556), endDate.ToString("dd/MM/yyyy"));
                                            }

                                            // The formula runs over the whole business DataTable
                                            // for this field. Any message it reports is shown but
                                            // does not stop the branch.
                                            MiroRiaFormulaColumn.RunFormulaColumn(GARRERIAMain, timeWorkBusiness.DataTable, Helpers2.TextLookup.Get(725579)
                                                , fieldName, formula, ref formulaMessage, formulaType, "", global::Resources.LogTableHolder.LogTable);
                                            if (formulaMessage != string.Empty)
                                            {
                                                GARRERIAMessageBox.ShowErrorMessage(formulaMessage);
                                            }
                                        }
                                        else
                                        {
                                            // An empty formula is reported as an error, and the
                                            // return still passes through the finally block.
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Helpers2.TextLookup.Get(426162), Helpers2.TextLookup.Get(426201)));
                                            return;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                                }
                            }
                            finally
                            {
                                // WaitDialogHide runs on every exit from this block, including the
                                // early returns and the paths where the wait dialog was never
                                // shown.
                                base.WaitDialogHide();
                            }
                        }
                        break;
                }  
            }
            catch (GARRERIAException garreriaException)
            {
                // Shows only the exception's Message, whereas the delete branch also shows its
                // ExceptionID.
                GARRERIAMessageBox.ShowErrorMessage(garreriaException.Message);
            }
        }
    }
}
