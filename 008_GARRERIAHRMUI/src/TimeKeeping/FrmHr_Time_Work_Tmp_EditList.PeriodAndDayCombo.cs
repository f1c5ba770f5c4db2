/*
 * Drives a time-work editing form from a period combo and a day combo: the selected period sets
 * the month, the selected day narrows dayStart and dayEnd to one date, and LoadTimeWork reloads
 * mHr_Time_Work for that date. The isDataLoaded flag is a guard shared by the handlers; while it
 * is true, combo-change events do nothing, so refilling the day combo does not trigger a load.
 * Only dates before today are loaded. A separate handler opens the lock dialog for the whole
 * selected period.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.PR;
using GARRERIA.Tools;
using System;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.TimeKeeping.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Tmp_EditList : FrmDataEditList
    {
        private void OnDayComboChanged(object sender, ComboChangedEventArgs e)
        {
            if (!isDataLoaded)
            {
                // The selected day is applied to dayStart's year and month; a day past the month's
                // length makes the DateTime constructor throw, and this handler has no catch.
                int selectedCombo = StringTool.GetInt(dayCombo.ComboBox.SelectedItem);
                DateTime tDate = new DateTime(dayStart.Year, dayStart.Month, selectedCombo);
                // A past day reloads only when it differs from the current dayStart, so picking
                // the same day again does not repeat the load.
                if (DateTool.DateIsLessThan(tDate, DateTime.Today))
                {
                    if (dayStart.CompareTo(tDate) != 0)
                    {
                        dayStart = new DateTime(dayStart.Year, dayStart.Month, selectedCombo);
                        dayEnd = dayStart;
                        LoadTimeWork();
                    }

                    return;
                }

                // A future day is rejected and the combo goes back to its previous value; picking
                // today itself matches neither branch and changes nothing.
                if (DateTool.DateIsGreaterThan(tDate, DateTime.Today))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("PrStringResource", "PR_INF_PLS_SELECT_MONTH_DAY", "PR_INF_PLS_SELECT_MONTH_DAY"));
                    dayCombo.ComboBox.SelectedItem = dayCombo.ComboBox.OldEditValue;
                }
            }
        }

        private void OnPeriodComboChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (!isDataLoaded)
                {
                    ReportPeriod rp = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                    dayStart = rp.DayStart;
                    dayEnd = rp.DayEnd;

                    // The guard is raised while FillDayCombo repopulates the day combo, so
                    // OnDayComboChanged ignores the selection changes that refilling causes.
                    isDataLoaded = true;
                    FillDayCombo(dayStart, dayEnd);
                    isDataLoaded = false;

                    // After the refill, the range is narrowed from the whole period to the one day
                    // now selected. Nothing is loaded here.
                    int selectedcombo = StringTool.GetInt(dayCombo.ComboBox.SelectedItem);
                    dayStart = new DateTime(dayStart.Year, dayStart.Month, selectedcombo);
                    dayEnd = dayStart;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void LoadTimeWork()
        {
            try
            {
                waitDialog.Hide();
                // Any earlier wait dialog is hidden before a new one replaces it in the field, so
                // every exit path below hides the current dialog.
                waitDialog = new DevExpress.Utils.WaitDialogForm("PR_INF_PLS_WAIT_HRMUI", GARRERIAMain.ResourceManager.GetString("PrStringResource", "PR_INF_LOAD_HR_TIME_WORK_CLOCK", "PR_INF_LOAD_HR_TIME_WORK_CLOCK"), new System.Drawing.Size(200, 100));

                // Pending edits are pushed with UpdateData before the filter values change and
                // LoadData runs. With no data object, the method just hides the dialog and
                // returns.
                if (mHr_Time_Work != null)
                    mHr_Time_Work.UpdateData();
                else
                {
                    waitDialog.Hide();
                    return;
                }

                mHr_Time_Work.Tmp_Type = tmpType;
                mHr_Time_Work.Day_Start = dayStart;
                mHr_Time_Work.Day_End = dayEnd;
                // error is cleared first, so the length test below reports only problems from this
                // load.
                mHr_Time_Work.error = "";
                mHr_Time_Work.LoadData();
                waitDialog.Hide();
                if (mHr_Time_Work.error.Length > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("PrStringResource", "PR_INF_CAN_NOT_UPDATE_ATTENDANCE_INFO_INTIME", "PR_INF_CAN_NOT_UPDATE_ATTENDANCE_INFO_INTIME") + "\r\n" + mHr_Time_Work.error);
                }
            }
            catch (GARRERIAException ex)
            {
                // The dialog is hidden and the error text is shown, and then the exception is
                // rethrown to the caller.
                waitDialog.Hide();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("PrStringResource", "PR_INF_CAN_NOT_UPDATE_ATTENDANCE_INFO_INTIME", "PR_INF_CAN_NOT_UPDATE_ATTENDANCE_INFO_INTIME") + mHr_Time_Work.error);
                throw ex;
            }
        }

        private void CheckLockClick(object sender, EventArgs e)
        {
            try
            {
                // The security check runs before the dialog opens. Exceptions from it or from the
                // dialog go to background exception handling.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, DataAction.ExecuteAction, "");

                ReportPeriod rp = (ReportPeriod)periodCombo.ComboBox.SelectedItem;

                // The lock dialog receives the full period bounds from the period combo, not the
                // single day held in dayStart.
                FrmPr_Sa_Lock fLock = new FrmPr_Sa_Lock(GARRERIAMain, rp.DayStart, rp.DayEnd, Pr_Sa_Lock_Type.HR_TIME_WORK_TMP, false);
                if (fLock.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    bool istmp = mHr_Time_Work.Check_LockData(mHr_Time_Work.Day_Start);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        private void ApplyPeriodSelection(object sender, EventArgs e)
        {
            try
            {
                int selectedCombo = StringTool.GetInt(dayCombo.ComboBox.SelectedItem);
                ReportPeriod selectedRp = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                dayStart = selectedRp.DayStart;
                // The day is combined with the period's start year and month, and is loaded only
                // when it falls before today.
                DateTime twd = new DateTime(dayStart.Year, dayStart.Month, selectedCombo);

                isDataLoaded = true;
                if (DateTool.DateIsLessThan(twd, DateTime.Today))
                {
                    dayStart = new DateTime(dayStart.Year, dayStart.Month, selectedCombo);
                    dayEnd = dayStart;
                    LoadTimeWork();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
