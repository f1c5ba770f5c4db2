/*
 * Handlers on a time-keeping grid form that pick the working day, lock or unlock the overtime
 * columns, and recalculate attendance over a range of days. The period and day combos set the
 * shared dayStart and dayEnd fields. OnEditClick reads those fields, asks the user which employees
 * to include, and passes the chosen dates and employee filter to ProcessTimeWork. ProcessTimeWork
 * calls CalculateAndUpdateTimeWork once per day and then reloads the grid. The isDateChecked flag
 * blocks the day handler while the period handler refills the day list.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.PR;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using GARRERIA.Tools;
    using System;
    using System.Collections;
    using System.Windows.Forms;

    public partial class FrmHr_Time_Work_V4_EditList : FrmDataEditList
    {
        private void OnDayComboChanged(object sender, ComboChangedEventArgs e)
        {
            // While OnPeriodComboChanged is refilling the day list, it sets isDateChecked, so any
            // change raised here is ignored instead of reloading the data halfway through.
            if (isDateChecked)
            {
                return;
            }
            var period = Convert.ToInt32(this.dayCombo.ComboBox.SelectedItem);
            // The selected item is a day-of-month number and is combined with the year and month
            // already in dayStart. For example, choosing 15 gives day 15 of the current month.
            var dstart = new DateTime(this.dayStart.Year, this.dayStart.Month, period);
            if (dstart <= DateTime.Today)
            {
                // Picking the day that is already loaded does nothing, so the user is not asked to
                // save and the grid is not reloaded.
                if (dayStart.CompareTo(dstart) != 0)
                {
                    // Both fields are set to the same date, so the grid shows a single day.
                    this.dayStart = new DateTime(this.dayStart.Year, this.dayStart.Month, period);
                    this.dayEnd = this.dayStart;
                    ConfirmSaveAndReload();
                }
            }
            else if (dstart > DateTime.Today)
            {
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("HRM.ThongBao.HRM", "HRM.TK.DATANOTENOUGH.VI"));
                // A future day is refused and the combo goes back to its previous value.
                this.dayCombo.ComboBox.SelectedItem = this.dayCombo.ComboBox.OldEditValue;
            }
        }

        private void OnPeriodComboChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (isDateChecked)
                {
                    return;
                }
                var period = (ReportPeriod)this.periodCombo.ComboBox.SelectedItem;
                this.dayStart = period.DayStart;
                this.dayEnd = period.DayEnd;
                // Setting the flag stops OnDayComboChanged from running while FillDayCombo
                // rebuilds the day list. The flag is cleared straight afterwards so that later
                // user picks work again.
                this.isDateChecked = true;
                this.FillDayCombo(this.dayStart, this.dayEnd);
                this.isDateChecked = false;
                // The range is narrowed from the whole period to the single day that FillDayCombo
                // left selected. Unlike the day handler, this path does not reload the data.
                var i = Convert.ToInt32(this.dayCombo.ComboBox.SelectedItem);
                this.dayStart = new DateTime(this.dayStart.Year, this.dayStart.Month, i);
                this.dayEnd = this.dayStart;
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        private void ApplyColumnEditPermissions()
        {
            // Edit rights start as allowed. CheckSecurity reports a denial by throwing, so the
            // catch below turns any exception into read-only.
            var canEdit = true;
            try
            {
                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERT_EDITOVER, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_INSERT_EDITOVER, DataAction.ExecuteAction, "");
            }
            catch
            {
                canEdit = false;
            }
            if (canEdit)
            {
                // Even a user who has the right loses it when the data for dayStart is locked.
                if (timeWork.Check_LockData(this.dayStart))
                {
                    canEdit = false;
                }
            }
            // The columns are walked with an explicit enumerator, which is then disposed the same
            // way a foreach loop would dispose it.
            var columnEnumerator = this.grid.ViewGrid.Columns.GetEnumerator();
            try
            {
                while (columnEnumerator.MoveNext())
                {
                    var columnCurrent = (GridColumn)columnEnumerator.Current;
                    // Only columns whose field name ends in "REGULAR", plus the VACATIONSENIORITY
                    // column, are switched. All other columns keep their current edit setting.
                    if (columnCurrent.FieldName.EndsWith("REGULAR")
                        || columnCurrent.FieldName.Equals("VACATIONSENIORITY"))
                    {
                        columnCurrent.OptionsColumn.AllowEdit = canEdit;
                    }
                }
            }
            finally
            {
                if (columnEnumerator is IDisposable)
                {
                    ((IDisposable)columnEnumerator).Dispose();
                }
            }
        }

        private void OnEditClick(object sender, EventArgs e)
        {
            // If the payroll for this employee and day is locked, recalculation is refused and
            // only a notice is shown.
            if (Pr_Employee_Salary_Lock.CheckLockTimeWork(GARRERIAMain, employeeCode, this.dayStart))
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("TOOLS.BACKUP.NOTICE.MESSAGE", "Dữ liệu bảng lương đã kết chuyển. Để chỉnh sửa phải bỏ kết chuyển."));
            }
            else
            {
                var date = (ReportPeriod)this.periodCombo.ComboBox.SelectedItem;
                // The dialog opens on the current period with dayStart as both its start and end.
                // It returns the date range and which employees to include.
                var variable = new FrmTypeData(this.GARRERIAMain, date, this.dayStart, this.dayStart, true, true);
                if (variable.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                try
                {
                    var strEmployee = string.Empty;
                    var dMonth2 = this.dayStart;
                    var enDate = this.dayEnd;
                    // By default the range is the form's dayStart..dayEnd. It is replaced by the
                    // dialog's dates only when the user chose to process by month.
                    if (variable.IsGetDataByMonth)
                    {
                        dMonth2 = variable.Start_day;
                        enDate = variable.End_day;
                    }
                    // An empty filter means every employee is processed.
                    if (variable.GetAll)
                    {
                        strEmployee = string.Empty;
                    }
                    else if (variable.GetOrganization)
                    {
                        // With the organization option, every visible grid row must be included,
                        // so an empty grid is rejected.
                        if (this.grid.ViewGrid.RowCount <= 0)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIABase.Message.Code", "Mã"));
                            return;
                        }
                        var i = 0;
                        while (i < this.grid.ViewGrid.RowCount)
                        {
                            // Each code gets a leading comma, so rows A01 and A02 produce
                            // ",A01,A02".
                            strEmployee = strEmployee + "," + this.grid.ViewGrid.GetRowCellValue(i, "CODE").ToString();
                            i++;
                        }
                    }
                    else if (variable.GetEmployee)
                    {
                        // A negative handle means no row is focused, so no employee can be chosen.
                        if (this.grid.ViewGrid.FocusedRowHandle < 0)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIABase.Message.Code", "Mã"));
                            return;
                        }
                        strEmployee = this.grid.ViewGrid.GetRowCellValue(this.grid.ViewGrid.FocusedRowHandle, "CODE").ToString();
                    }

                    var strResult1 = string.Empty;
                    // isReload is false here, so a successful run reloads the grid without the
                    // success pop-up.
                    var strResult = this.ProcessTimeWork(dMonth2, enDate, strEmployee, variable.IsRunSQL, ref strResult1, null, false);
                }
                catch (GARRERIAException exception1)
                {
                    base.GARRERIAMain.ExceptionManager.ProcessException(exception1);
                }
            }
        }

        private bool ProcessTimeWork(
            DateTime dDateStart
            , DateTime enDate
            , string filter
            , bool runSql
            , ref string strResult1
            , Hashtable hsEmployeeTransferDate = null
            , bool isReload = true
            )
        {
            // This holds the result of the most recent day. After the loop, only the last day's
            // outcome decides whether the grid is reloaded.
            var continueProcess = true;

            DateTime timeStart;
            TimeSpan timeSpan;
            try
            {
                timeStart = DateTime.Now;
                timeSpan = DateTime.Now - timeStart;

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The time-work configuration is refreshed once, before any day is processed.
                timeWork.mHr_Time_Work_Config.UpdateData();

                // When a table of transfer dates is given, only the date stored in each entry's
                // value is processed. The start-to-end range is not used in that case.
                if (hsEmployeeTransferDate != null)
                {
                    var ehs = hsEmployeeTransferDate.GetEnumerator();
                    while (ehs.MoveNext())
                    {
                        var data = ehs.Entry;
                        var transferDate = Convert.ToDateTime(data.Value);

                        timeSpan = DateTime.Now - timeStart;
                        // The progress text shows elapsed hours, minutes and seconds without zero
                        // padding. For example, 65 seconds shows as 0:1:5.
                        var process = "Ngày: " + transferDate.ToString("dd/MM/yyyy")
                            + ". Thời gian xử lý: " + timeSpan.Hours
                            + ":" + timeSpan.Minutes
                            + ":" + timeSpan.Seconds
                            + ".";
                        continueProcess = CalculateAndUpdateTimeWork(
                            GARRERIAMain
                            , transferDate
                            , filter
                            , process
                            , runSql
                            , ref strResult1
                            );

                        // When a day fails, the user sees that day's accumulated result. Answering
                        // Yes restores the cursor and returns true at once, skipping the remaining
                        // days and the reload. Answering No moves on to the next date.
                        if (!continueProcess)
                        {
                            var msgMessage = new[] {
														"Ngày: ",
														transferDate.ToString("dd/MM/yyyy"),
														"\nKết quả:",
														strResult1,
														"\nThao tác này sẽ dừng quy trình cập nhật dữ liệu. Bạn có muốn tiếp tục?" };
                            if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(msgMessage)) == System.Windows.Forms.DialogResult.Yes)
                            {
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // The loop includes both ends. A start on day 1 and an end on day 3 give a
                    // Days value of 2 and three passes. The same day twice gives one pass. An end
                    // before the start gives none.
                    var totalDay = enDate.Subtract(dDateStart);

                    for (var i = 0; i <= totalDay.Days; i++)
                    {
                        timeSpan = DateTime.Now - timeStart;

                        var strProcess = "Ngày: "
                            + dDateStart.AddDays(i).ToString("dd/MM/yyyy")
                            + ". Thời gian xử lý: " + timeSpan.Hours
                            + ":" + timeSpan.Minutes
                            + ":" + timeSpan.Seconds
                            + ".";

                        // strResult1 is passed by ref on every call, so messages from all days
                        // build up in the one string.
                        continueProcess = CalculateAndUpdateTimeWork(
                            GARRERIAMain
                            , dDateStart.AddDays(i)
                            , filter
                            , strProcess
                            , runSql
                            , ref strResult1
                            );

                        if (!continueProcess)
                        {
                            var msgMessage = new[] {
														"Ngày: ",
														dDateStart.AddDays(i).ToString("dd/MM/yyyy"),
														"\nKết quả:",
														strResult1,
														"\nThao tác này sẽ dừng quy trình cập nhật dữ liệu. Bạn có muốn tiếp tục?" };
                            if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(msgMessage)) == System.Windows.Forms.DialogResult.Yes)
                            {
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                return true;
                            }
                        }
                    }
                }

                timeSpan = DateTime.Now - timeStart;

                // The grid is reloaded only if the last day succeeded and no messages were
                // collected. Otherwise, any collected text is shown as an error without a reload.
                if (continueProcess && strResult1.Equals(string.Empty))
                {
                    this.LoadData();

                    if (isReload)
                    {
                        var strMessage1 = new[] {
									this.GARRERIAMain.ResourceManager.GetLocalizedText("FPTSQ.MESSAGE.FILLSUCCESS", "Đã nạp dữ liệu."),
									"\nThời gian xử lý: " + timeSpan.Hours
										+ ":" + timeSpan.Minutes
										+ ":" + timeSpan.Seconds
										+ ".\n"};
                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(strMessage1));
                    }
                }
                else if (strResult1 != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(strResult1);
                }
            }
            catch (Exception exception)
            {
                // The exception is appended to strResult1, logged and shown. The
                // cursor reset below still runs.
                strResult1 = strResult1 + exception.Message;
                ExceptionManager.SaveLogError("FillTimeWork", exception);
                GARRERIAMessageBox.ShowErrorMessage(strResult1);
            }
            // This cursor reset runs on both the normal path and the exception path. The early Yes
            // returns reset the cursor themselves.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            return continueProcess;
        }
    }
}
