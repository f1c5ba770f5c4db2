/*
 * Handles the user actions of the employee ration-shift timekeeping form: grid context-menu
 * actions, toolbar buttons, grid layout editing, period locking and disposal. Most actions first
 * ask employeeRationShift.Check_LockData whether the period starting at dayStart (or the chosen
 * start date) is locked, and stop with a T_M0022 message if it is. Row actions read the focused
 * grid row and open a related dialog, setting the focused row handle back when that dialog returns
 * OK. The processing buttons run Cal_Days, and for a date range Cal_Ration first, behind a wait
 * dialog over the shared dayStart and dayEnd fields.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.HR;
using GARRERIA.HRMUI.PR;
using GARRERIA.ShareUI.HRM;
using Resources;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Employee_Ration_Shift : FrmBaseForm
    {
        /// <summary>
        /// Dispatches a grid context-menu item by its Name against the focused row. The lock check
        /// runs before any row is read, so a locked period blocks every action, including the bulk
        /// edit.
        /// </summary>
        private void OnGrid_Action_Click(object sender, EventArgs e)
        {
            try
            {
                var actionName = string.Empty;
                var employeeID = string.Empty;
                // These defaults never reach a dialog: with no focused row employeeID stays empty
                // and the method returns at the check below.
                var fromTime = DateTime.Today;
                var toTime = DateTime.Today;
                // Saved so the focused row handle can be set back after a dialog returns OK.
                var rowhandle = grid.ViewAdv.FocusedRowHandle;
                var column = grid.ViewAdv.FocusedColumn.FieldName;
                var allowEdit = ((BandedGridView)grid.ViewAdv).Columns[column].OptionsColumn.AllowEdit;

                if (employeeRationShift.Check_LockData(dayStart))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MsgCD.T_M0022));
                    return;
                }

                if (grid.ViewAdv.FocusedRowHandle >= 0)
                {
                    // ToString throws NullReferenceException on a null cell. Only GARRERIAException
                    // is caught below, so a null here is not handled by this method.
                    employeeID = grid.ViewAdv.GetFocusedRowCellValue(HrmFields.EMPLOYEE_ID).ToString();
                    actionName = grid.ViewAdv.GetFocusedRowCellValue(HrmFields.ACTION_NAME).ToString();
                    fromTime = Convert.ToDateTime(grid.ViewAdv.GetFocusedRowCellValue(HrmFields.FROMTIME));
                    toTime = Convert.ToDateTime(grid.ViewAdv.GetFocusedRowCellValue(HrmFields.TOTIME));
                    // The end is moved past the whole TOTIME day plus one minute, so a row whose
                    // TOTIME is day D at 00:00 passes day D+1 at 00:01 to the dialogs.
                    toTime = toTime.AddDays(1);
                    toTime = toTime.AddMinutes(1);
                }

                if (string.IsNullOrEmpty(employeeID))
                {
                    return;
                }

                // The sender must be a ToolStripMenuItem; any other sender makes this cast throw
                // InvalidCastException, which the GARRERIAException catch does not handle.
                var actualName = ((ToolStripMenuItem)sender).Name;

                switch (actualName)
                {
                    // Opens FrmDm_Time_CheckInOut_List for the employee over the widened row
                    // range.
                    case SystemKeys.BT_ACTION_CODE.CHAM_CONG:
                        var frmDm_Time_CheckInOut_List =
                            new FrmDm_Time_CheckInOut_List(GARRERIAMain, string.Empty, employeeID, fromTime, toTime)
                            {
                                MdiParent = MainFormHolder.SharedForm
                            };
                        var result = frmDm_Time_CheckInOut_List.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            grid.ViewAdv.FocusedRowHandle = rowhandle;
                        }
                        break;
                    case SystemKeys.BT_ACTION_CODE.NGHI_PHEP:
                        if (employeeID.Equals(string.Empty))
                        {
                            return;
                        }
                        var frmHr_Employee_Leave_New_By_Employee = new FrmHr_Employee_Leave_New_By_Employee(
                        GARRERIAMain, fromTime, toTime,
                        employeeID,
                        actionName, true)
                        {
                            MdiParent = MainFormHolder.SharedForm
                        };
                        var result2 = frmHr_Employee_Leave_New_By_Employee.ShowDialog();
                        if (result2 == DialogResult.OK)
                        {
                            grid.ViewAdv.FocusedRowHandle = rowhandle;
                        }
                        break;
                    // Unlike the other cases, this passes the form's dayStart..dayEnd period
                    // rather than the row's times, and sets Owner instead of MdiParent.
                    case SystemKeys.BT_ACTION_CODE.TANG_CA:
                        var frmHr_Time_Work_V3_Month_Edit_List =
                            new FrmHr_Time_Work_V3_Month_EditList(GARRERIAMain, employeeID, dayStart, dayEnd,
                                string.Empty) { Owner = MainFormHolder.SharedForm };
                        var result3 = frmHr_Time_Work_V3_Month_Edit_List.ShowDialog();
                        if (result3 == DialogResult.OK)
                        {
                            grid.ViewAdv.FocusedRowHandle = rowhandle;
                        }
                        break;
                    // Sets one value into the focused column for every selected data row. It runs
                    // only when the focused column has a non-empty field name; otherwise control
                    // falls through to the warning below.
                    case SystemKeys.BT_ACTION_CODE.XULYKHAC:
                        if (column != null)
                        {
                            if (column != string.Empty)
                            {
                                if (grid.ViewAdv.FocusedRowHandle < 0)
                                {
                                    return;
                                }

                                var rows = grid.ViewAdv.GetSelectedRows();
                                if (rows.Length == 0)
                                {
                                    return;
                                }

                                // Rows are collected as DataRow objects before the value dialog
                                // opens, so the edit targets the selection as it stood when the
                                // action was chosen.
                                var cloneDattable = new ArrayList();
                                for (int i = 0; i < grid.ViewAdv.SelectedRowsCount; i++)
                                {
                                    // Negative handles are DevExpress group rows, which have no
                                    // DataRow, so they are skipped.
                                    if (rows[i] >= 0)
                                    {
                                        int pos = cloneDattable.Add(grid.ViewAdv.GetDataRow(rows[i]));
                                    }
                                }
                                var col = ((BandedGridView)grid.ViewAdv).Columns[column];
                                var frmAdd_Value_Column = new FrmAdd_Value_Column(GARRERIAMain, col);
                                var frmAdd_Value_ColumnResult = frmAdd_Value_Column.ShowDialog();
                                if (frmAdd_Value_Column.DialogResult == DialogResult.OK)
                                {
                                    try
                                    {
                                        // BeginUpdate holds repainting while the rows change, and
                                        // the finally block makes sure EndUpdate runs even if an
                                        // assignment throws, so the grid is never left locked.
                                        grid.ViewAdv.BeginUpdate();
                                        for (int j = 0; j < cloneDattable.Count; j++)
                                        {
                                            ((DataRow)cloneDattable[j])[column] = frmAdd_Value_Column.value;
                                        }
                                    }
                                    finally
                                    {
                                        grid.ViewAdv.EndUpdate();
                                    }
                                }
                                break;
                            }
                        }
                        // Reached only when the focused column's field name is null or empty.
                        GARRERIAMessageBox.ShowErrorMessage(
                            GARRERIAMain.ResourceManager.GetString(ResKeys.M_WARNING_SELECT_GRID_NAME));
                        break;
                }
            }
            catch (GARRERIAException fex)
            {
                // Only GARRERIAException is shown here; other exceptions propagate to the caller.
                GARRERIAMessageBox.ShowErrorMessage(fex.Message);
            }
        }

        /// <summary>
        /// Recalculates day counts for the current period without a range check. It returns true
        /// only when the period is locked or Cal_Days throws; a false result from Cal_Days shows
        /// I_M0012 but still returns false.
        /// </summary>
        private bool CheckProcessData()
        {
            if (employeeRationShift.Check_LockData(dayStart))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MsgCD.T_M0022));
                return true;
            }
            // The wait dialog is hidden and disposed on each path out of the try, before any
            // message box is shown.
            var waitingFrom = new WaitDialogForm(CN.M_WAIT, GARRERIAMain.MsgManager.Localize(MsgCD.M_WAITING_PROCCESSING), new Size(400, 70));
            try
            {
                var result = employeeRationShift.Cal_Days();
                if (!result)
                {
                    waitingFrom.Hide();
                    waitingFrom.Dispose();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MsgCD.I_M0012));
                }
                else
                {
                    waitingFrom.Hide();
                    waitingFrom.Dispose();
                }
            }
            catch
            {
                // This catch takes any exception, not just GARRERIAException, and reports it with
                // the same I_M0012 message as a false result.
                waitingFrom.Hide();
                waitingFrom.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MsgCD.I_M0012));
                return true;

            }
            return false;
        }

        /// <summary>
        /// Recalculates rations for fromDate..todate, then recalculates day counts. It returns true
        /// only when the range is inverted, the period is locked, or a GARRERIAException is thrown.
        /// </summary>
        private bool CheckProcessData(DateTime fromDate, DateTime todate)
        {
            // CompareTo is greater than zero only when fromDate is later than todate; equal dates
            // pass.
            if (fromDate.CompareTo(todate) > 0)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MsgCD.T_M0049));
                return true;
            }
            // Only fromDate is checked against the lock, not todate.
            if (employeeRationShift.Check_LockData(fromDate))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MsgCD.T_M0022));
                return true;
            }
            var waitingFrom = new WaitDialogForm(CN.M_WAIT, GARRERIAMain.MsgManager.Localize(MsgCD.M_WAITING_PROCCESSING), new Size(400, 70));
            try
            {
                if (!employeeRationShift.Cal_Ration(fromDate, todate))
                {
                    waitingFrom.Hide();
                    waitingFrom.Dispose();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MsgCD.I_M0012));
                }
                else
                {
                    // I_M0008 is shown whenever Cal_Ration returned true, whatever Cal_Days
                    // returns, and it appears before the wait dialog is hidden.
                    var result = employeeRationShift.Cal_Days();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MsgCD.I_M0008));
                    waitingFrom.Hide();
                    waitingFrom.Dispose();
                }
            }
            catch (GARRERIAException fex)
            {
                waitingFrom.Hide();
                waitingFrom.Dispose();
                // Unlike the parameterless overload, this catches only GARRERIAException and shows
                // its ExceptionID rather than a fixed message.
                GARRERIAMessageBox.ShowErrorMessage(fex.ExceptionID);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dispatches toolbar buttons by control Name; the sender must be a Control for the cast to
        /// succeed.
        /// </summary>
        private void OnButton_Click(object sender, EventArgs e)
        {
            var name = ((Control)sender).Name;
            switch (name)
            {
                case SystemKeys.BT_SYSTEM:
                    ReloadWithWaitDialog();
                    break;
                case SystemKeys.BT_EXPORT:
                    Close();
                    break;
                case SystemKeys.BT_RELOAD:
                    // A true result (locked period or an exception in Cal_Days) runs TrySaveData
                    // and shows the background status message; a false result, including after a
                    // completed Cal_Days, shows the failed status message.
                    if (CheckProcessData())
                    {
                        var result = TrySaveData();
                        GARRERIAMessageBox.ShowInfoMessage(
                            GARRERIAMain.MsgManager.Localize(MsgCD.M_PROCESSDATA_STATUS_BACKGROUND));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(
                            GARRERIAMain.MsgManager.Localize(MsgCD.M_PROCESSDATA_STATUS_FAILED));
                    }
                    break;
                case SystemKeys.BT_CLOSE_PERIOD:
                    EmptyHandler();
                    break;
                case SystemKeys.BT_CHANGE_PERIOD:
                    ReloadWithWaitDialog();
                    break;
                case SystemKeys.BT_CHECK_DATA:
                    // Recalculates over the form's whole period, dayStart..dayEnd.
                    var result2 = CheckProcessData(dayStart, dayEnd);
                    break;
                case SystemKeys.XULYKHAC:
                    // The range starts at today, so when today is after dayEnd the range is
                    // inverted and only the T_M0049 message is shown.
                    var result3 = CheckProcessData(DateTime.Today, dayEnd);
                    break;
            }
        }

        private void Export(object sender, EventArgs e)
        {
            // Exports through the grid wrapper's ExportToXLS, which receives no file name or
            // options from here.
            grid.ExportToXLS();
        }

        private void Frm_Hr_Time_OverView_V2_Load(object sender, EventArgs e)
        {
            try
            {
                // filterValue is read only when filterKeyword is non-empty. Only GARRERIAException
                // is caught, and it goes to the exception manager rather than to a message box.
                if (filterKeyword.Length > 0)
                {
                    var length = filterValue.Length;
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }

        /// <summary>
        /// Lets an administrator edit the stored grid layout for this form. After a Yes answer it
        /// saves through UpdateData, closes this form, then opens FrmSys_Gridinfo_EditList keyed by
        /// this form's Name, showing that Name in the dialog title only while the dialog is open.
        /// </summary>
        private void ToolButton_Click(object sender, EventArgs e)
        {
            if (Functions.IsAdmin(GARRERIAMain))
            {
                if ((int)GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResKeys.M_WARNING_LAYOUT,
                        ResKeys.M_QUESTION_LAYOUT)) == (int)DialogResult.Yes)
                {
                    // Saving comes before Close so the current data is written while the form
                    // still exists.
                    employeeRationShift.UpdateData();
                    Close();
                    var frm = new FrmSys_Gridinfo_EditList(GARRERIAMain, Name);
                    var titleLocker = frm.Text;
                    frm.Text = titleLocker + " [" + Name;
                    var result = frm.ShowDialog();
                    frm.Text = titleLocker;
                }
            }
        }

        /// <summary>
        /// Checks the execute right on the time-work clock function, then opens the period-lock
        /// dialog for dayStart..dayEnd with the HR_TIME_WORK lock type.
        /// </summary>
        private void ToolButton_Click_1(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK,
                    MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, DataAction.ExecuteAction, "");
                var frm = new FrmPr_Sa_Lock(GARRERIAMain, dayStart, dayEnd, Pr_Sa_Lock_Type.HR_TIME_WORK);
                var result = frm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception from the security check or the dialog shows the localized
                // M_ERRORCODE text, with a built-in fallback, and is also handed to the exception
                // manager for background processing.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResKeys.M_ERRORCODE, "Bạn có thể đang dùng phiên bản cũ hoặc không theo dõi thời gian làm việc, xin vui lòng liên hệ phòng Công nghệ thông tin!"));
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                return;
            }
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal (disposing true), then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
