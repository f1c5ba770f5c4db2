/*
 * Handles two actions of the monthly timekeeping list form: emailing timesheets and printing the
 * monthly report. It also disposes the form's components. Both actions first run
 * Hr_Time_Work_V4.CheckTimeCalcuTimeWork and stop with its message when that check fails. Emailing
 * collects options from FrmOption_Send_TimeSheet, passes them to timeWorkBusiness.Sent_Email, and
 * reports success or failure from the returned string. Printing reads the rows loaded in
 * timeWorkBusiness.DataTable or the grid's focused row, then opens FrmHr_Time_Work_V4_Print with
 * the form's dayStart, dayEnd and timeWorkTypeId.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.HRMUI.PR;
using GARRERIA.Base.Controls;
using System.Text;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_List : FrmDataList
    {
        /// <summary>
        /// Event handler that sends timesheet emails; any exception goes to the main exception
        /// manager instead of reaching the UI.
        /// </summary>
        private void SendTimesheetEmail(object sender, EventArgs e)
        {
            try
            {
                string ms = string.Empty;
                // Gate check: when it returns false, ms holds the reason, which is shown before
                // leaving; the finally block still runs on this early return and hides the wait
                // dialog.
                if (Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref ms) == false)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ms);
                    return;
                }

                string empId = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString().Trim();

                // The option dialog receives the same business object that later sends the mail.
                FrmOption_Send_TimeSheet frm = new FrmOption_Send_TimeSheet(GARRERIAMain, timeWorkBusiness);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The wait caption is set only after the user confirms the dialog; the finally
                    // block hides it however the send ends.
                    GARRERIAMain.WaitDialogSetCaption(GARRERIAMain.ResourceManager.GetLocalizedText("RPT_TITLE_MSG_EMAIL_SEND_PROCESS",
                                                    "RPT_TITLE_MSG_EMAIL_SEND_PROCESS_TP"));

                    // Copy the chosen error categories and the resend flag out of the dialog
                    // before sending.
                    bool isErrors_InLate = frm.IsInLate;                    
                    bool isErrors_OutEarly = frm.IsOutEarly;                  
                    bool isErrors_ForGot = frm.IsForGet;                   
                    bool isErrors_NoCheck = frm.IsNoCheck;
                    bool bSendMailAgain = frm.SendMailAgain;

                    //Send
                    string result = string.Empty;
                    // Both values are passed by ref, so Sent_Email may change them.
                    string sEmptyMail = string.Empty;
                    int nEmailType = 9;

                    result = timeWorkBusiness.Sent_Email(ref sEmptyMail, ref nEmailType, isErrors_InLate, isErrors_OutEarly, isErrors_ForGot, bSendMailAgain);

                    #region Result Sent Email

                    // A non-empty return counts as success and is inserted into the localized
                    // success text through string.Format; an empty string falls through to the
                    // failure message.
                    if (!result.Equals(string.Empty))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(string.Format(GARRERIAMain.ResourceManager.GetString("RPT_TITLE_EMAIL_SEND_PROCESS_SUCCESS"),
                                                                    result));
                        return;
                    }
                    
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("RPT_TITLE_EMAIL_SENT_PROCESS_FAILED"));

                    #endregion
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                GARRERIAMain.WaitDialogHide();
            }
        }

        #region Methods

        /// <summary>
        /// Event handler that opens the monthly print form in one of three scopes chosen in
        /// FrmChoose_Condition_Filter; exceptions go to the main exception manager.
        /// </summary>
        private void PrintMonthlyReport(object sender, EventArgs e)
        {
            try
            {
                string ms = string.Empty;
                if (Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref ms) == false)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ms);
                    return;
                }

                // Nothing happens when the list has no loaded rows.
                if (timeWorkBusiness.DataTable.Rows.Count > 0)
                {
                    FrmChoose_Condition_Filter frmConditionFilter = new FrmChoose_Condition_Filter(GARRERIAMain);
                    if (frmConditionFilter.ShowDialog() == DialogResult.OK)
                    {
                        // Printing goes ahead only when the filter dialog reports the month
                        // option; otherwise the handler ends without a message.
                        if (frmConditionFilter.GetMonth)
                        {
                            if (frmConditionFilter.GetList_Em)
                            {
                                string List_Em = string.Empty;
                                string List_Dept = string.Empty;
                                // Collect employee and department IDs from every row whose
                                // COLUMN_ADD flag is true, so both lists follow the same row
                                // order.
                                foreach (DataRow rows in timeWorkBusiness.DataTable.Rows)
                                {
                                    if (Convert.ToBoolean(rows["COLUMN_ADD"]))
                                    {
                                        List_Em = List_Em.AddField(rows["EMPLOYEE_ID"].ToString().Trim(), ",");
                                        List_Dept = List_Dept.AddField(rows["DEPARTMENT_ID"].ToString().Trim(), ",");
                                    }
                                }
                                // When no row is checked, no print form opens.
                                if (List_Em.Trim().Length > 0)
                                {
                                    // Drop the last character of each list before passing them to
                                    // the print form.
                                    List_Em = List_Em.Remove(List_Em.Length - 1);
                                    List_Dept = List_Dept.Remove(List_Dept.Length - 1);
                                    DialogResult result = new FrmHr_Time_Work_V4_Print(GARRERIAMain, dayStart, dayEnd, timeWorkTypeId, List_Em, List_Dept).ShowDialog();
                                }
                            }
                            else if (frmConditionFilter.GetEmployee)
                            {
                                // Convert.ToString turns a missing cell value into an empty
                                // string, so the length check below covers that case; a negative
                                // focused handle is skipped as well.
                                string id_Em = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID")).Trim();
                                if (grid.ViewGrid.FocusedRowHandle >= 0)
                                {
                                    if (id_Em.Length > 0)
                                    {
                                        // The department list is left empty when printing a single
                                        // employee.
                                        DialogResult result = new FrmHr_Time_Work_V4_Print(GARRERIAMain, dayStart, dayEnd, timeWorkTypeId, id_Em, string.Empty).ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                // Empty employee and department lists are passed when neither
                                // checked rows nor the focused employee is chosen.
                                DialogResult result = new FrmHr_Time_Work_V4_Print(GARRERIAMain, dayStart, dayEnd, timeWorkTypeId, string.Empty, string.Empty).ShowDialog();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Releases the components container only when called with disposing true rather than from
        /// a finalizer, then lets the base form free its own resources.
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

    #endregion
}
