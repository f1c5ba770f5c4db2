/*
 * Handlers for a monthly timekeeping edit list: picking a report period, re-running work-type
 * processing over a date span, recalculating formula columns in memory, and confirming changes.
 * The period handler writes endDate, startDate, PeriodStart and PeriodEnd, and the other handlers
 * read them. endDate holds the earlier date and startDate the later one. Both action handlers
 * first pass the time-calculation check, then the edit-security check, then CanProceed, and stop
 * at the first that fails. The confirm handler runs only the time-calculation check before saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList : FrmDataEditList
    {
        /// <summary>
        /// Copies the selected period into the shared fields and the two date pickers, with both
        /// ends capped at today's server date.
        /// </summary>
        private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Skipped while the form is loading, so the pickers are not reset during the
                // initial fill.
                if (!IsLoading)
                {
                    DateTime crrServerDate = Functions.GetShortDateTimeServer(GARRERIAMain);
                    ReportPeriod period = (ReportPeriod)PeriodCombo.ComboBox.SelectedItem;

                    // The selected ReportPeriod object itself is changed, so the cap stays on that
                    // combo item. A period wholly in the future collapses to a single day: today.
                    if (period.DayEnd.CompareTo(crrServerDate) > 0) period.DayEnd = crrServerDate;
                    if (period.DayStart.CompareTo(crrServerDate) > 0) period.DayStart = crrServerDate;

                    // endDate takes the period start and startDate the period end, and the start
                    // picker shows endDate. Other handlers depend on this pairing.
                    endDate = period.DayStart;
                    startDate = period.DayEnd;
                    PeriodStart = period.DayStart;
                    PeriodEnd = period.DayEnd;
                    // The bounds are set before EditValue so that the assigned date falls inside
                    // them.
                    StartDatePicker.DateTime.Properties.MaxValue = period.DayEnd;
                    StartDatePicker.DateTime.Properties.MinValue = period.DayStart;
                    StartDatePicker.DateTime.EditValue = endDate;
                    EndDatePicker.DateTime.Properties.MaxValue = period.DayEnd;
                    EndDatePicker.DateTime.Properties.MinValue = period.DayStart;
                    EndDatePicker.DateTime.EditValue = startDate;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Returns true when the caller must stop, so callers return on true. With showMessage
        /// false, a view-only form still goes on to the lock check.
        /// </summary>
        private bool CanProceed(bool showMessage = true)
        {
            // When the form is view-only and a message is wanted, the message is shown and the
            // action stops before the lock check runs.
            if (IsViewOnly)
            {
                if (showMessage)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Message", "EvtMsg_26"));
                    return true;
                }
            }

            // The lock check uses endDate, which holds the earlier date of the range.
            if (timeWorkBusiness.Check_LockData(endDate))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Message", "EvtMsg_58"));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Asks for a work-type range and scope, builds the list of months the range covers, and
        /// passes them with an employee filter to RecalculateWorkTime.
        /// </summary>
        private void ProcessWorkTypeData(object sender, EventArgs e)
        {
            string sError = string.Empty;
            // On failure the check fills sError with the text shown to the user.
            if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref sError))
            {
                GARRERIAMessageBox.ShowErrorMessage(sError);
                return;
            }

            if (!CheckEditSecurity()) { return; }
            if (CanProceed()) { return; }
            // Reads the current picker values, so edits made after the period change are used
            // here.
            endDate = Convert.ToDateTime(StartDatePicker.DateTime.EditValue);
            startDate = Convert.ToDateTime(EndDatePicker.DateTime.EditValue);
            ReportPeriod period = (ReportPeriod)PeriodCombo.ComboBox.SelectedItem;
            FrmTypeData frm = new FrmTypeData(GARRERIAMain, period, endDate, startDate, false, false);
            if (frm.ShowDialog(this) != DialogResult.OK) { return; }
            try
            {
                string filter = string.Empty;
                // The range defaults to the picker dates, from endDate to startDate. The month
                // option in the dialog replaces them with its own span.
                DateTime tmpStart = endDate, tmpEnd = startDate;

                if (frm.IsGetDataByMonth)
                {
                    tmpStart = frm.Start_day;
                    tmpEnd = frm.End_day;
                }

                // The range is logged before the cap to today's server date, so the log can show a
                // later end than the one processed.
                Logging.Log(GARRERIAMain, ActionType.ACTIONS, string.Concat(new string[] { timeWorkBusiness.TableName, "DELETE", tmpStart.ToString("dd/MM/yyyy"), "->", tmpEnd.ToString("dd/MM/yyyy"), " - ", timeWorkBusiness.TimeWorkTypeId }), true);

                DateTime maxDate = Functions.GetShortDateTimeServer(GARRERIAMain);

                if (tmpEnd.CompareTo(maxDate) > 0)
                    tmpEnd = maxDate;

                SortedList periodRange = new SortedList();
                TimeSpan range = tmpEnd.Subtract(tmpStart);

                // The end must be at least one whole day after the start. A span that starts and
                // ends on the same day is rejected.
                if (range.Days < 1)
                {
                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Message", "Err-Dates-Out-Range"), "->", tmpStart.ToString("dd/MM/yyyy")));
                    return;
                }

                // Keeps one entry per month, keyed by "yyyy-MM" and holding that month's first
                // date in the range. For example, a span from the 28th of one month to the 3rd of
                // the next is six days, so i runs from 0 to 6. That gives two keys: one mapped to
                // the 28th and one mapped to the 1st of the next month.
                for (int i = 0; i <= range.Days; i++)
                {
                    DateTime t = tmpStart.AddDays(i);
                    string key = t.ToString("yyyy-MM");
                    if (!periodRange.ContainsKey(key))
                        periodRange.Add(key, tmpStart.AddDays(i));
                }

                // An empty filter means all employees. It also stays empty when none of the three
                // scope options is set.
                if (frm.GetAll)
                {
                    filter = string.Empty;
                }
                else if (frm.GetOrganization)
                {
                    if (grid.ViewGrid.RowCount <= 0)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Message", "Hr-Month-Choice-Empl-First"));
                        return;
                    }

                    string employeeId = string.Empty;
                    // Puts a comma before each employee id that InList does not find in the
                    // filter, so the result begins with a comma, as in ",A,B".
                    for (int i = 0; i < this.grid.ViewGrid.RowCount; i++)
                    {
                        employeeId = this.grid.ViewGrid.GetRowCellValue(i, "EMPLOYEE_ID").ToString();

                        if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(employeeId, filter))
                        {
                            filter = string.Concat(filter, ",", employeeId);
                        }
                    }
                }
                else if (frm.GetEmployee)
                {
                    // A focused row handle below zero means no row is selected.
                    if (this.grid.ViewGrid.FocusedRowHandle < 0)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Message", "Hr-Month-Choice-Empl-First"));
                        return;
                    }

                    filter = this.grid.ViewGrid.GetRowCellValue(this.grid.ViewGrid.FocusedRowHandle, "EMPLOYEE_ID").ToString();
                }

                sError = string.Empty;
                bool blnOk = this.RecalculateWorkTime(tmpStart, filter, frm.IsRunSQL, ref sError, periodRange, true);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs each calculated quantity column's formula over the loaded table, reporting the
        /// result and the elapsed time.
        /// </summary>
        private void RecalculateFormulas(object sender, EventArgs e)
        {
            string sError = string.Empty;
            if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref sError))
            {
                GARRERIAMessageBox.ShowErrorMessage(sError);
                return;
            }

            if (!CheckEditSecurity()) { return; }
            if (CanProceed()) { return; }
            Logging.Log(GARRERIAMain, ActionType.ACTIONS, string.Concat(new string[] { timeWorkBusiness.TableName, "Tính công", endDate.ToString("dd/MM/yyyy"), "->", startDate.ToString("dd/MM/yyyy"), " - ", timeWorkBusiness.TimeWorkTypeId }), true);

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            string sMess = string.Empty;
            bool bResult = true;

            try
            {
                WaitDialogShow(string.Empty, "", 1, 100);
                // Rows are visited in config-table order, so a formula that uses another computed
                // column sees it only if that column comes earlier.
                foreach (DataRow rowConfig in timeWorkBusiness.mHr_Time_Work_Config.DataTable.Rows)
                {
                    string sColumnCode = rowConfig["COLUMN_CODE"].ToString();
                    string sFormula = rowConfig["FORMULA"].ToString();
                    int iType = Convert.ToInt32(rowConfig["TYPE"].ToString());
                    // Only rows pass that have a QTY column code, are not input columns, have a
                    // non-empty formula and have an empty caption.
                    if (sColumnCode.StartsWith("QTY"))
                    {
                        if (!Convert.ToBoolean(rowConfig["IS_INPUT"]))
                        {
                            if (sFormula.Length > 0)
                            {
                                if (rowConfig["CAPTION"].ToString().Length == 0)
                                {
                                    WaitDialogSetCaption(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("Message", "Hr-Time-Work-Calculate"), sColumnCode));
                                    // Formulas that begin with "#" are passed on unchanged. The
                                    // others get @START_DATE, @END_DATE and @P_DAY_DATA replaced
                                    // with "yyyy-MM-dd" dates. @P_DAY_DATA takes endDate, the
                                    // earlier picker date.
                                    if (!sFormula.StartsWith("#"))
                                    {
                                        sFormula = sFormula.Replace("@START_DATE", PeriodStart.ToString("yyyy-MM-dd"));
                                        sFormula = sFormula.Replace("@END_DATE", PeriodEnd.ToString("yyyy-MM-dd"));
                                        sFormula = sFormula.Replace("@P_DAY_DATA", endDate.ToString("yyyy-MM-dd"));
                                    }
                                    // bResult is overwritten on each run, so the message after the
                                    // loop reflects the last formula that ran. If no row
                                    // qualifies, it stays true.
                                    bResult = MiroRiaFormulaColumn.RunFormulaColumn(GARRERIAMain, timeWorkBusiness.DataTable, "HR_TIMEWORK_MONTH_V4", sColumnCode, sFormula, ref sMess, iType, "", GARRERIAConstant.CLASS_RUN_FORMULA);
                                    // The first formula that reports a message stops the loop, and
                                    // the rest are not run.
                                    if (!sMess.Equals(string.Empty))
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Message", "Hr-TimeKeeping-Calc-False-Caption"), "\r\n", ee.Message));
            }
            finally
            {
                WaitDialogHide();
            }

            stopwatch.Stop();

            // The success text is followed by the elapsed time in hh:mm:ss, which includes the
            // time the wait dialog was open.
            if (bResult)
            {
                string sCaption = GARRERIAMain.ResourceManager.GetLocalizedText("Message", "Hr-TimeKeeping-Calc-Success-Caption");
                string sMessage = "  ";
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(sCaption, sMessage, stopwatch.Elapsed.ToString(@"hh\:mm\:ss")));
            }
            else
            {
                // A false result with no message text falls back to the "Hr-NoCalculator" message.
                if (sMess.Trim().Length > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Message", "Hr-TimeKeeping-Calc-False-Caption"), "\r\n", sMess));
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Message", "Hr-NoCalculator"));
                }
            }
        }

        /// <summary>
        /// Saves the current edits, then applies the grid filter again.
        /// </summary>
        private void HandleConfirmClick(object sender, EventArgs e)
        {
            try
            {
                string timeWorkTypeId = string.Empty;
                // The variable given to the check receives its error text, which is shown when the
                // check fails.
                if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref timeWorkTypeId))
                {
                    GARRERIAMessageBox.ShowErrorMessage(timeWorkTypeId);
                    return;
                }

                // The filter is applied after the save and refresh, so it acts on the reloaded
                // rows.
                SaveAndRefresh();
                ApplyGridFilter();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
