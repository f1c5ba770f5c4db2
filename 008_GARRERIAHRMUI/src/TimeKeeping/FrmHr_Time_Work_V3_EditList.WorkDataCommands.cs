/*
 * Event handlers for the time-work edit list: opening a month detail dialog for the focused grid
 * row, deleting time-work data over a chosen period, emailing timesheets and reapplying the grid
 * filter. They share the form's loaded mHr_Time_Work object, highlightDate, periodCombo and grid.
 * Deletion runs a security check, a yes/no confirmation and a lock check, then asks for a period
 * and either clears the loaded data or walks the range one day at a time with a separate data
 * object per day. Sending saves pending edits before passing the same object to the options
 * dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_EditList : FrmDataEditList
    {
        /// <summary>
        /// Opens the month dialog only when the focused row has a non-blank CODE, using the
        /// calendar month that contains highlightDate.
        /// </summary>
        private void OpenMonthEditList(object sender, EventArgs e)
        {
            // Convert.ToString gives an empty string for a null cell, so having no focused row
            // simply skips the dialog.
            string month = Convert.ToString(((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("CODE")).Trim();
            if (month.Length > 0)
            {
                // The range runs from day 1 to the month's last day: adding one month to day 1 and
                // subtracting one day lands on the 28th, 29th, 30th or 31st as the month requires.
                DateTime dayReport = new DateTime(highlightDate.Year, highlightDate.Month, 1);
                var frmHr_Time_Work_Month_EditList = new FrmHr_Time_Work_V3_Month_EditList(GARRERIAMain, month,
                                                                                                  dayReport,
                                                                                                  dayReport.AddMonths(1).AddDays(-1),
                                                                                                  String.Empty);
                // A form with an MDI parent is not top-level, and WinForms refuses to show such a
                // form modally.
                frmHr_Time_Work_Month_EditList.MdiParent = null;
                var result = frmHr_Time_Work_Month_EditList.ShowDialog(this);
            }
        }

        private void DeleteWorkData(object sender, EventArgs e)
        {
            //Check security
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_DELETE,
                                                  MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_V3_DELETE,
                                                  DataAction.ExecuteAction, "");
            // Only a Yes answer goes on; any other answer leaves the data untouched.
            if ((int) GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("QuestionDeleteData",
                                                     "QuestionContinue")) == (int) DialogResult.Yes)
            {
                // A locked period is reported before the period dialog is even opened.
                if (mHr_Time_Work.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.GetLockDataMsg());
                    return;
                }

                ReportPeriod Period = (ReportPeriod) periodCombo.ComboBox.SelectedItem;

                var frm = new FrmPeriod_DeleteData(GARRERIAMain, Period);
                // In the non-monthly branch startTime is not reset, so the reported time includes
                // the time spent in the period dialog.
                DateTime startTime = DateTime.Now;
                if ((int) frm.ShowDialog() == (int) DialogResult.OK)
                {
                    WaitDialogForm waitForm = null;
                    try
                    {
                        waitForm = new WaitDialogForm("Please Wait...",
                                                      GARRERIAMain.ResourceManager.GetString("ProcessHandling"),
                                                      new Size(400, 50));
                        // The non-monthly branch works only on the data already loaded in
                        // mHr_Time_Work, not on the dates picked in the dialog.
                        if (!frm.IsGetDataByMonth)
                        {
                            if (mHr_Time_Work.Is_lock)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.GetLockDataMsg());
                                return;
                            }

                            if (frm.GetAll)
                                mHr_Time_Work.DeleteAll();
                            else if (frm.GetOrganization)
                            {
                            }
                            else if (frm.GetEmployee)
                            {
                            }

                            waitForm.Hide();
                            Cursor = Cursors.Default;
                            // Only minutes and seconds are shown, so 75 seconds reads as 1 minutes
                            // 15 seconds.
                            TimeSpan t = DateTime.Now.Subtract(startTime);
                            GARRERIAMessageBox.ShowInfoMessage(t.Minutes.ToString() + " minutes " + t.Seconds.ToString() + " seconds ");
                        }
                        else
                        {
                            try
                            {
                                startTime = DateTime.Now;
                                Cursor = Cursors.WaitCursor;
                                ReportPeriod Month_Type = (ReportPeriod) periodCombo.ComboBox.SelectedItem;
                                // day.Days counts whole days, and the loop below uses <= so that
                                // both ends are included: a start and end three days apart gives i
                                // = 0..3, which is four days. If the end comes before the start,
                                // Days is negative and no day is processed.
                                TimeSpan day = frm.End_day.Subtract(frm.Start_day);
                                TimeSpan time_temp = new TimeSpan();
                                DateTime day_temp = DateTime.Today;
                                startTime = DateTime.Now;
                                Hr_Time_Work_V3 mHr_Time_Work_temp = null;
                                {
                                    for (int i = 0; i <= day.Days; i++)
                                    {
                                        day_temp = frm.Start_day.AddDays(i);
                                        // DoEvents before and after the caption update lets the
                                        // wait form repaint during the long loop.
                                        Application.DoEvents();
                                        time_temp = DateTime.Now.Subtract(startTime);
                                        waitForm.SetCaption(String.Concat(new[]
                                        {
                                            GARRERIAMain.MsgManager.GetTimelApprovalMessage(),
                                            ":", day_temp.ToShortDateString(), ":",
                                            time_temp.Hours.ToString(), "h ", time_temp.Minutes.ToString(), "h ",
                                            time_temp.Seconds.ToString(), " seconds "
                                        })); // Let them know the app isn't dead yet
                                        Application.DoEvents();
                                        // The day equal to highlightDate reuses the form's loaded
                                        // object rather than building a new one. CompareTo needs
                                        // an exact match, including the time of day.
                                        if (highlightDate.CompareTo(day_temp) == 0)
                                        {
                                            mHr_Time_Work.DeleteAll();
                                            continue;
                                        }

                                        // Each other day gets its own object whose start and end
                                        // are both that day.
                                        mHr_Time_Work_temp = new Hr_Time_Work_V3(GARRERIAMain, day_temp, day_temp, false);
                                        // A locked day stops the whole loop. Days already handled
                                        // earlier in the loop stay deleted.
                                        if (mHr_Time_Work_temp.Is_lock)
                                        {
                                            waitForm.Hide();
                                            waitForm.Dispose();
                                            Cursor = Cursors.Default;
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.GetLockDataMsg());
                                            return;
                                        }

                                        if (frm.GetAll)
                                        {
                                            // LoadData comes first so the new per-day object holds
                                            // rows for DeleteAll to act on.
                                            mHr_Time_Work_temp.LoadData();
                                            mHr_Time_Work_temp.DeleteAll();
                                        }
                                        else if (frm.GetOrganization)
                                        {
                                        }
                                        else if (frm.GetEmployee)
                                        {
                                        }
                                    }
                                }
                                waitForm.Hide();
                            }
                            catch (GARRERIAException ex1)
                            {
                                waitForm.Hide();
                                Cursor = Cursors.Default;
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.GetEndMsg() + ex1);
                            }

                            Cursor = Cursors.Default;
                            TimeSpan t = DateTime.Now.Subtract(startTime);
                            GARRERIAMessageBox.ShowInfoMessage(t.Minutes.ToString() + " minutes " + t.Seconds.ToString() + " seconds ");
                        }
                    }
                    catch (GARRERIAException ex)
                    {
                        waitForm.Hide();
                        waitForm.Dispose();
                        // The data object's own error text, when it has any, is shown before the
                        // general exception handling.
                        if (mHr_Time_Work.error != string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(mHr_Time_Work.error);
                        }
                        GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                }
            }
        }

        private void HandleEmptyAction(object sender, EventArgs e)
        {
        }

        private void SendTimeSheet(object sender, EventArgs e)
        {
            try
            {
                // Pending edits are saved first so that the email is built from current data.
                if (mHr_Time_Work != null)
                {
                    mHr_Time_Work.UpdateData();
                }
                // Unlike OpenMonthEditList, a null CODE cell makes ToString throw here, and
                // control lands in the catch block.
                string month = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("CODE").ToString().Trim();
                var frm = new FrmOption_Send_TimeSheet(GARRERIAMain, mHr_Time_Work);
                if ((int) frm.ShowDialog() == (int) DialogResult.OK)
                {
                    // waitDialog is a form field, so the catch block can still reach it and close
                    // it.
                    waitDialog = new WaitDialogForm("Please Wait...",
                                                    GARRERIAMain.ResourceManager.GetString("ProcessHandling"),
                                                    new Size(300, 50));
                    bool inlate = frm.IsInLate;
                    bool outEarly = frm.IsOutEarly;
                    bool isGet = frm.IsForGet;
                    bool isNoCheck = frm.IsNoCheck;
                    string strCheck = String.Empty;
                    string err = string.Empty;
                    int count = 0;
                    // Sent_Email returns a result string. A non-empty result is appended to the
                    // completion message; an empty one selects the alternative message below.
                    strCheck = mHr_Time_Work.Sent_Email(ref err, ref count, inlate, outEarly, isGet);
                    waitDialog.Hide();
                    waitDialog.Dispose();
                    if (strCheck != String.Empty)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("mesComplted") +
                                                      strCheck);
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("mesComplted3"));
                    }
                }
            }
            catch (Exception ex)
            {
                // The null check covers exceptions thrown before the wait dialog was created, such
                // as a failing UpdateData.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Closing the child form only reapplies the grid filter so the list reflects any changes.
        /// </summary>
        private void CloseForm2(object sender, EventArgs e)
        {
            ApplyGridFilter();
        }
    }
}
