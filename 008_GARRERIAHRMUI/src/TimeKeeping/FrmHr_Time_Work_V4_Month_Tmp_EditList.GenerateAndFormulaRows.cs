/*
 * Handles the run-data commands of the monthly time-work edit list: regenerating timekeeping
 * records over a date range, recalculating formula columns, reloading, and opening the lock
 * editor. The generate and formula commands both first pass IsPeriodCheckValid and IsBlocked,
 * which checks the form's edit state and whether data at dayStart is locked. Generation asks
 * FrmTypeData for the scope, builds a sorted set of dates and an employee filter from the grid,
 * then hands them to SaveTimeRecords. The formula run walks the time-work config rows and
 * evaluates each qualifying formula into timeWorkData's table, reporting the elapsed time on
 * success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid;
using DevExpress.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Security;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using System.Collections;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Business;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.TimeKeeping;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using BD = Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList : FrmDataEditList
    {
        #region RUN DATA

        /// <summary>
        /// Returns true when the run must not go ahead, after showing a message for the reason.
        /// When isCheckChange is false, a non-editable form does not block by itself, and only the
        /// lock check on dayStart decides.
        /// </summary>
        private bool IsBlocked(bool isCheckChange = true)
        {
            if (!isEditable)
            {
                if (isCheckChange)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIAMessageCollection.SYS_CHANGE_DATA_OR_NOT_CURRENT_NOT_SAVE, GARRERIAMessageCollection.SYS_WANT_TO_SAVE_OR_NOT));

                    return true;
                }
            }
            // Uses the value dayStart holds at call time; in OnGenerateClick this check runs
            // before dayStart is reassigned from the date editors.
            if (timeWorkData.Check_LockData(dayStart))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIAMessageCollection.HR_DATA_LOCK_ALL_NOT_UPDATE, GARRERIAMessageCollection.SYS_CONTACT_ADMIN));

                return true;
            }
            return false;
        }

        /// <summary>
        /// tính lại thời gian thực tế
        /// </summary>
        private void OnGenerateClick(object sender, EventArgs e)
        {
            if (!IsPeriodCheckValid())
            {
                return;
            }
            if (IsBlocked(true))
            {
                return;
            }
            dayStart = Convert.ToDateTime(endDateEdit.DateTime.EditValue);

            dayEnd = Convert.ToDateTime(startDateEdit.DateTime.EditValue);

            var periodIndex = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
            // The dialog gets the selected period and the current range. Any result other than OK
            // cancels. Its flags (IsGetDataByMonth, GetAll, GetOrganization, GetEmployee,
            // IsRunSQL) drive the rest of the method.
            FrmTypeData frm = new FrmTypeData(base.GARRERIAMain, periodIndex, dayStart, dayEnd, false, false);
            if (frm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {

                string Emp_No = string.Empty;

                // Unless the dialog asks for the whole month, the range starts and ends on
                // dayStart.
                DateTime tmpStartDay = dayStart;

                DateTime tmpEndDay = tmpStartDay;

                if (frm.IsGetDataByMonth)
                {
                    //Nếu lấy toàn bộ dữ liệu của tháng đó thì chạy lại toàn bộ
                    tmpStartDay = frm.Start_day;

                    tmpEndDay = frm.End_day;
                }

                DateTime dateServer = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(this.GARRERIAMain);
                // Dates after the server's date are cut off, so a range ending in the future only
                // runs up to the server's today.
                if (tmpEndDay.CompareTo(dateServer) > 0)
                {
                    tmpEndDay = dateServer;
                }

                SortedList listDate = new SortedList();
                TimeSpan ts = new TimeSpan();

                ts = tmpEndDay.Subtract(tmpStartDay);
                // At least one whole day must lie between start and end. A range whose end equals
                // its start, or whose end was clamped to before the start, stops here, and the
                // message shows the start date.
                if (ts.Days < 1)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIAMessageCollection.HR_DATE_MORE_THAN_YESTOPAY_DATE, GARRERIAMessageCollection.SYS_MESSAGE_365_BC01_VI7) + "\r\n" + tmpStartDay.ToString("dd/MM/yyyy"));
                    return;
                }
                else
                {
                    // The loop is inclusive: for the 1st to the 31st, ts.Days is 30 and i runs
                    // 0..30, adding 31 dates. Keys are dd-MM-yyyy strings, so the SortedList
                    // orders them as text (01-02 before 02-01), not by calendar; the DateTime
                    // value keeps the real date.
                    for (int i = 0; i <= ts.Days; i++)
                    {
                        var dateCheck = tmpStartDay.AddDays(i);
                        var dayData = dateCheck.ToString("dd-MM-yyyy");
                        // Guards against the ArgumentException that SortedList.Add throws on a
                        // duplicate key.
                        if (!listDate.ContainsKey(dayData))
                        {
                            listDate.Add(dayData, tmpStartDay.AddDays(i));
                        }
                    }
                }
                //Chỉ thực hiện đạt công tự động trên nhân viên đang thưc hiện giao  dịch
                if (frm.GetAll)
                {
                    //Lấy toàn bộ
                    Emp_No = string.Empty;
                }
                else if (frm.GetOrganization)
                {
                    // The organization scope uses every row currently in the grid view, so the
                    // view's filter decides which employees are run.
                    if (this.grid.ViewGrid.RowCount <= 0)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(VnResourceGARRERIADesktop.COU1923_WARN_SYS_RECORD_NOT_SELECT_YET, GARRERIAMessageCollection.msgInformation));

                        return;
                    }
                    string tmpEmp_No = string.Empty;
                    for (int i = 0; i < grid.ViewGrid.RowCount; i++)
                    {
                        tmpEmp_No = grid.ViewGrid.GetRowCellValue(i, "Emp_No").ToString();
                        if (!tmpEmp_No.InList(Emp_No))
                        {
                            // Emp_No starts empty, so the list is built with a leading comma, as
                            // in ",E1,E2".
                            Emp_No += "," + tmpEmp_No;
                        }
                    }
                }
                else if (frm.GetEmployee)
                {
                    // A negative handle means no data row is focused, which aborts the run.
                    if (grid.ViewGrid.FocusedRowHandle < 0)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(VnResourceGARRERIADesktop.COU1923_WARN_SYS_RECORD_NOT_SELECT_YET, GARRERIAMessageCollection.msgInformation));

                        return;
                    }
                    Emp_No = grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, "Emp_No").ToString();
                }

                //Prepare data for update
                string strData = string.Empty;

                // An empty Emp_No reaches this call from GetAll, and also when the dialog sets
                // none of the three scope flags.
                bool result = SaveTimeRecords(tmpStartDay, Emp_No, frm.IsRunSQL, ref strData, listDate, false);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnReloadClick(object sender, EventArgs e)
        {
            try
            {
                // Saves pending edits and reloads before the combo filter is reapplied, so the
                // filter works on the fresh data.
                SaveChangesAndLoad();

                ApplyComboFilter();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void RunFormulaRows(object sender, EventArgs e)
        {
            if (!IsPeriodCheckValid())
            {
                return;
            }
            if (IsBlocked())
            {
                return;
            }

            var sw = new Stopwatch();
            sw.Start();
            string strMessage = string.Empty;
            bool IsPrepare = false;
            try
            {
                this.WaitDialogShow(string.Empty, "", 15, 10);
                // Config rows are taken in table order. A row is run only if its code starts with
                // TW_, isvnformula is false, its formula is non-empty and its Description is
                // empty.
                foreach (DataRow dataRow in timeWorkData.mHr_Time_Work_Config.DataTable.Rows)
                {
                    string tyuy = dataRow["time_work_code"].ToString();
                    string formula = dataRow["formula"].ToString();
                    // WorkOrder is converted for every row before the filters apply, so a
                    // non-numeric or empty value in any config row throws, lands in the catch
                    // below and ends the run.
                    int WorkOrder = Convert.ToInt32(dataRow["WorkOrder"].ToString());
                    if (tyuy.StartsWith("TW_"))
                    {
                        if (!Convert.ToBoolean(dataRow["isvnformula"]))
                        {
                            if (formula.Length > 0)
                            {
                                if (dataRow["Description"].ToString().Length == 0)
                                {
                                    WaitDialogSetCaption(GARRERIAMain.ResourceManager.GetString(VnResourceGARRERIADesktop.COU1923_RUN_WORKTIME_FOR_EMPYEE_USA) + tyuy);

                                    // Placeholders are filled only in formulas that are not
                                    // themselves a TW_ code, each date written as yyyy-MM-dd:
                                    // ##End_Day## from lastRefreshDate, ##Start_Day## from
                                    // periodFrom, and ##Data_Date## from dayStart.
                                    if (!formula.StartsWith("TW_"))
                                    {
                                        formula = formula.Replace("##End_Day##", lastRefreshDate.ToString("yyyy-MM-dd"));

                                        formula = formula.Replace("##Start_Day##", periodFrom.ToString("yyyy-MM-dd"));

                                        formula = formula.Replace("##Data_Date##", dayStart.ToString("yyyy-MM-dd"));
                                    }

                                    // IsPrepare is overwritten on each run, so after the loop it
                                    // holds the outcome of the last formula evaluated.
                                    IsPrepare = MiroRiaFormulaColumn.RunFormulaColumn(GARRERIAMain, timeWorkData.DataTable, GARRERIAMessageCollection.HR_RUN_TIME_WORK, tyuy, formula, ref strMessage, WorkOrder, string.Empty, GARRERIAMessageCollection.t_char);
                                    // Any message returned by a formula stops the remaining
                                    // formulas.
                                    if (strMessage != string.Empty)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(MIRORIAMessageCollection.SYS_MESSAGE_ERROR_ERROR_X) + GARRERIAMessageCollection.SYS_CHANGE_VI2 + ex.Message);

            }
            finally {
                // Hidden in finally so the wait dialog closes on both success and exception.
                this.WaitDialogHide();
            }
            sw.Stop();

            // Result precedence: a true IsPrepare shows success with the stopwatch time even if
            // strMessage is set. Otherwise a non-blank message is shown as an error, and otherwise
            // a plain completion notice appears.
            if (IsPrepare)
            {
                string msg = GARRERIAMain.ResourceManager.GetString(MIRORIAMessageCollection.HR_RUN_TIME_WORK_SUCCESS);
                string msg1 = GARRERIAMessageCollection.HR_MESSAGE_TIME_RUN_V4;
                GARRERIAMessageBox.ShowInfoMessage(msg + msg1 + sw.Elapsed.ToString());
                return;
            }

            if (strMessage.Trim().Length > 0)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(MIRORIAMessageCollection.SYS_MESSAGE_ERROR_ERROR_X) + GARRERIAMessageCollection.SYS_CHANGE_VI2 + strMessage);
                return;
            }

            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString(VnResourceGARRERIADesktop.COU1923_WARN_COMPLETE_RUN_WORKTIME));
        }

        private void OnOpenLockClick(object sender, EventArgs e)
        {
            try
            {
                // Called before the period is computed or the dialog is built, so the lock editor
                // opens only when this returns normally.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, DataAction.ExecuteAction, string.Empty);

                DateTime Start_Day1 = DateTime.Today; DateTime End_Day1 = DateTime.Today;

                // Start_Day1 and End_Day1 are passed by ref to receive the period bounds for
                // dayStart.
                ReportPeriod.GetDayStartDayEnd(GARRERIAMain, dayStart,  ref Start_Day1, ref End_Day1);
                FrmHr_Time_Work_Lock_EditDetail frmSearch = new FrmHr_Time_Work_Lock_EditDetail(GARRERIAMain, Start_Day1, End_Day1, Name);

                DialogResult dla = frmSearch.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // Errors here, including those from the security check, go to
                // BackgroundProcessException rather than to the ProcessException used by the other
                // handlers.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        #endregion
    }
}
