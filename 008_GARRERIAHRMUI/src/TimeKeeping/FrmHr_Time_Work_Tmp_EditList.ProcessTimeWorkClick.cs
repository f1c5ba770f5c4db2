/*
 * Runs the timesheet calculation from attendance log times and saves the result, either for the
 * single day loaded in the form or for every day of a chosen date range. After a lock check, a
 * FrmTypeData dialog built from the selected ReportPeriod supplies flags that pick the mode
 * (IsGetDataByMonth), the scope (GetAll, GetOrganization, GetEmployee) and the options
 * (IsCal_InOut_Show, IsCopy_InOut_Read, IsRunSQL). Single-day mode works on the form's
 * mHr_Time_Work. Range mode reuses one Hr_Time_Work_Tmp and reloads it day by day. Each save
 * pattern is calculate, UpdateData, then an optional Run_SQL_Scripts over the collected
 * Employee_ID text followed by a second UpdateData. A WaitDialogForm shows progress, and a final
 * message gives the elapsed time.
 */
#region using declaration

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;

#endregion

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Tmp_EditList : FrmDataEditList
    {
        /// <summary>
        /// Everything runs on the UI thread. The range loop calls Application.DoEvents so the wait
        /// dialog keeps repainting during long runs.
        /// </summary>
        private void ProcessTimeWorkClick(object sender, EventArgs e)
        {
            // Holds the elapsed time in single-day mode and the span End_day minus Start_day in
            // range mode.
            TimeSpan ts;
            // A locked timesheet stops the handler before the dialog opens, so nothing is loaded
            // or saved.
            if (mHr_Time_Work.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Message.DATA_IS_LOCKED", "341:Dữ liệu đã được khoá"));
                return;
            }
            var reportPeriod = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
            var xuLyTmp = new FrmTypeData(GARRERIAMain, reportPeriod);
            // Start point for the elapsed time. It is reset after the confirmation below, so the
            // time spent answering the question is not counted.
            var currTime = DateTime.Now;
            if (xuLyTmp.ShowDialog() == DialogResult.OK)
            {
                // With IsCal_InOut_Show chosen, the user must confirm. Answering No leaves without
                // loading or saving anything.
                if (xuLyTmp.IsCal_InOut_Show)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Message.CAL_IN_OUT_SHOW", "290:Tính giờ vào/ ra và thống kê trên bảng. Time to start!!!")) == DialogResult.Yes)
                        currTime = DateTime.Now;
                    else return;
                }
                // Declared outside the try so that both catch blocks at the end can hide and
                // dispose the dialog.
                WaitDialogForm wait = null;
                try
                {
                    wait = new WaitDialogForm("Please Waiting", GARRERIAMain.ResourceManager.GetLocalizedText("Message.Processing...", "181:Đang xử lý..."), new Size(300, 40));
                    // Overall success flag. It starts true, so if none of the three scope flags is
                    // set in single-day mode, the save still runs on the data as loaded.
                    bool sultdaxoa = true;
                    // Passed by ref into the calculation and script calls to receive error text.
                    // Any non-empty text is shown to the user. strSelect collects the processed
                    // Employee_IDs for Run_SQL_Scripts.
                    string strSql = string.Empty;
                    string strSelect = string.Empty;
                    // False means one day, mHr_Time_Work.Day_Start. True means the range Start_day
                    // to End_day from the dialog.
                    if (xuLyTmp.IsGetDataByMonth == false)
                    {
                        if (xuLyTmp.GetAll)
                        {
                            wait.SetCaption(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("Message.LAY_DU_LIEU_CONG_THEO_NGAY_", "292:Lấy dữ liệu công theo ngày {0}"), mHr_Time_Work.Day_Start.ToShortDateString()));
                            // The table is reloaded before calculating, with IsCal_InOut_Show
                            // copied from the dialog. Is_diff_row is set only for the duration of
                            // LoadData, the same bracket used around each UpdateData in this
                            // handler.
                            mHr_Time_Work.Is_diff_row = true;
                            mHr_Time_Work.IsCal_InOut_Show = xuLyTmp.IsCal_InOut_Show;
                            this.mHr_Time_Work.LoadData();
                            mHr_Time_Work.Is_diff_row = false;

                            // A null row asks for the whole loaded table to be calculated in one
                            // call. A false result blocks the save below.
                            sultdaxoa = mHr_Time_Work.GetAllDataLogTimeAndCalculate(xuLyTmp.IsCal_InOut_Show, xuLyTmp.IsCopy_InOut_Read, null, ref strSql);
                            
                            // In this scope no IDs are collected, so Run_SQL_Scripts later
                            // receives an empty string.
                            strSelect = string.Empty;

                            if (strSql != string.Empty) GARRERIAMessageBox.ShowErrorMessage(strSql);
                        }
                        else if (xuLyTmp.GetOrganization)
                        {
                            try
                            {
                                // Unlike the all-employees scope, the table is reloaded only when
                                // neither in/out option is chosen. Otherwise the rows already in
                                // the grid are calculated as they stand.
                                if (xuLyTmp.IsCal_InOut_Show == false && xuLyTmp.IsCopy_InOut_Read == false)
                                {
                                    mHr_Time_Work.Is_diff_row = true;
                                    mHr_Time_Work.IsCal_InOut_Show = xuLyTmp.IsCal_InOut_Show;
                                    this.mHr_Time_Work.LoadData();
                                    mHr_Time_Work.Is_diff_row = false;
                                }

                                // Walks the rows the grid view currently shows, so the grid's
                                // filtering decides which employees are processed.
                                for (int i = 0; i < this.grid.ViewGrid.RowCount; i++)
                                {
                                    var dr = this.grid.ViewGrid.GetDataRow(i);
                                    strSql = string.Empty;
                                    // A failed row clears sultdaxoa, so any failing row stops the
                                    // day from being saved.
                                    sultdaxoa = mHr_Time_Work.GetAllDataLogTimeAndCalculate(xuLyTmp.IsCal_InOut_Show, xuLyTmp.IsCopy_InOut_Read, dr, ref strSql) && sultdaxoa;
                                    // With employees A and B, strSelect becomes
                                    // "\n----...\nA\n----...\nB". The Trim before Run_SQL_Scripts
                                    // removes only the leading newline.
                                    strSelect = string.Concat(strSelect, "\n------------------------------------------------\n", dr["Employee_ID"].ToString());
                                    // Each failing row shows its own message box immediately, so
                                    // several failures mean several dialogs during the run.
                                    if (strSql != string.Empty) GARRERIAMessageBox.ShowErrorMessage(strSql);
                                }
                            }
                            catch
                            {
                                // Any exception, of any type, ends the loop early and blocks the
                                // save. It does not reach the outer catch blocks.
                                sultdaxoa = false;
                            }
                        }
                        else if (xuLyTmp.GetEmployee)
                        {
                            try
                            {
                                // Only the focused grid row is calculated. An exception here, for
                                // example while reading its Employee_ID, is swallowed and marks
                                // failure.
                                DataRow dr = this.grid.ViewGrid.GetFocusedDataRow();
                                sultdaxoa = mHr_Time_Work.GetAllDataLogTimeAndCalculate(xuLyTmp.IsCal_InOut_Show, xuLyTmp.IsCopy_InOut_Read, dr, ref strSql);
                                strSelect = string.Concat(strSelect, "\n------------------------------------------------\n", dr["Employee_ID"].ToString());
                                if (strSql != string.Empty) GARRERIAMessageBox.ShowErrorMessage(strSql);
                            }
                            catch
                            {
                                sultdaxoa = false;
                            }
                        }

                        // Saving happens only when every calculated row succeeded.
                        if (sultdaxoa)
                        {
                            wait.SetCaption(GARRERIAMain.ResourceManager.GetLocalizedText("Message.LUU_DU_LIEU_CON", "293:Lưu dữ liệu công..."));
                            mHr_Time_Work.Is_diff_row = true;
                            
                            this.mHr_Time_Work.UpdateData();
                            mHr_Time_Work.Is_diff_row = false;
                            // Scripts run only after the first save. The table is saved a second
                            // time only if Run_SQL_Scripts returns true. The success message below
                            // is shown either way.
                            if (xuLyTmp.IsRunSQL)
                            {
                                sultdaxoa = mHr_Time_Work.Run_SQL_Scripts(strSelect.Trim(), ref strSql);
                                if (sultdaxoa)
                                {
                                    mHr_Time_Work.Is_diff_row = true;
                                    this.mHr_Time_Work.UpdateData();
                                    mHr_Time_Work.Is_diff_row = false;
                                }
                            }
                            wait.Hide();
                            this.Cursor = Cursors.Default;
                            // Only Hours, Minutes and Seconds are shown, so the Days part of a run
                            // longer than a day is not displayed. For example, 1:02:05 elapsed
                            // shows as 1, 2, 5 with the localized unit words.
                            ts = DateTime.Now.Subtract(currTime);
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Message.factory_work_day", "294:Bảng chấm công"), " '", mHr_Time_Work.Day_Start.ToShortDateString(), "' ", GARRERIAMain.ResourceManager.GetLocalizedText("Message.Hr_Update_Success1", "273:Đã lấy xong dữ liệu!"), "\r\n", GARRERIAMain.ResourceManager.GetLocalizedText("Message.TIMING_EXECUTE", "295:Thời gian thực hiện"), " ", ts.Hours.ToString(), GARRERIAMain.ResourceManager.GetLocalizedText("Message.Hour", "296:giờ"), " ", ts.Minutes.ToString(), GARRERIAMain.ResourceManager.GetLocalizedText("Message.Minutes", "297:phút"), " ", ts.Seconds.ToString(), GARRERIAMain.ResourceManager.GetLocalizedText("Message.Second", "298:giây")));

                        }
                        else
                        {
                            // Failure path. Is_lock is checked again to choose between the locked
                            // message and the message for rows with errors.
                            wait.Hide();
                            this.Cursor = Cursors.Default;

                            if (mHr_Time_Work.Is_lock)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Message.DATA_IS_LOCKED", "341:Dữ liệu đã được khoá"));
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Message.FINISHED_TAKEN_DATA2", "299:Lấy xong dữ liệu nhưng có dòng bị lỗi"));
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            currTime = DateTime.Now;
                            this.Cursor = Cursors.WaitCursor;
                            // The loop runs from 0 through ts.Days inclusive, so both end dates
                            // are processed. Start the 1st and end the 3rd gives ts.Days = 2 and
                            // three passes: the 1st, 2nd and 3rd. If End_day is before Start_day,
                            // ts.Days is negative and no day is processed.
                            ts = xuLyTmp.End_day.Subtract(xuLyTmp.Start_day);
                            currTime = DateTime.Now;
                            DateTime temp_day;
                            TimeSpan tsConLai = new TimeSpan();
                            // One instance is reused for every day. Each pass sets Day_Start and
                            // Day_End to the same date, so each LoadData covers exactly one day.
                            var objTTT = new Hr_Time_Work_Tmp(GARRERIAMain, true);
                            // Holds the month number of the last day that asked for a shift
                            // reload. Starting at 0 makes the first day always reload. For a run
                            // from Jan 30 to Feb 2, Jan 30 and Feb 1 set ReloadShift_oneMonth
                            // true, while Jan 31 and Feb 2 set it false.
                            int reLoadShiftData = 0;
                            for (int i = 0; i <= ts.Days; i++)
                            {
                                temp_day = xuLyTmp.Start_day.AddDays(i);
                                Application.DoEvents();
                                // Time since the range started, shown in the caption as
                                // hours:minutes:seconds next to the current date.
                                tsConLai = DateTime.Now.Subtract(currTime);
                                wait.SetCaption(string.Concat(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("Message.LAY_DU_LIEU_CONG_THEO_NGAY_", "292:Lấy dữ liệu công theo ngày {0}"), temp_day.ToShortDateString()), " ", tsConLai.Hours, GARRERIAMain.ResourceManager.GetLocalizedText("Message.Hour", "296:giờ"), ":", tsConLai.Minutes, GARRERIAMain.ResourceManager.GetLocalizedText("Message.Minutes", "297:phút"), ":", tsConLai.Seconds, GARRERIAMain.ResourceManager.GetLocalizedText("Message.Second", "298:giây")));
                                Application.DoEvents();
                                objTTT.Tmp_Type = this.tmpType;
                                objTTT.Day_Start = temp_day;
                                objTTT.Day_End = temp_day;
                                // Cleared each day so an error text from the previous day does not
                                // carry over.
                                objTTT.error = "";
                                objTTT.Is_diff_row = true;
                                objTTT.IsCal_InOut_Show = xuLyTmp.IsCal_InOut_Show;
                                if (reLoadShiftData != temp_day.Month)
                                {
                                    reLoadShiftData = temp_day.Month;
                                    objTTT.ReloadShift_oneMonth = true;
                                }
                                else
                                {
                                    objTTT.ReloadShift_oneMonth = false;
                                }
                                objTTT.LoadData();
                                objTTT.Is_diff_row = false;

                                // Both strings are reset per day, so the IDs sent to
                                // Run_SQL_Scripts are only that day's employees.
                                strSql = string.Empty;
                                strSelect = string.Empty;                                

                                if (xuLyTmp.GetAll)
                                {
                                    // The day is saved only when its whole-table calculation
                                    // succeeds. A failed day is reported through strSql and the
                                    // loop moves on to the next day.
                                    if (objTTT.GetAllDataLogTimeAndCalculate(xuLyTmp.IsCal_InOut_Show, xuLyTmp.IsCopy_InOut_Read, null, ref strSql))
                                    {
                                        objTTT.Is_diff_row = true;
                                        objTTT.UpdateData();
                                        objTTT.Is_diff_row = false;
                                        if (xuLyTmp.IsRunSQL)
                                        {
                                            sultdaxoa = objTTT.Run_SQL_Scripts(string.Empty, ref strSql);
                                            if (sultdaxoa)
                                            {
                                                objTTT.Is_diff_row = true;
                                                objTTT.UpdateData();
                                                objTTT.Is_diff_row = false;
                                            }
                                        }
                                    }
                                    // strSql can hold either the calculation error or the script
                                    // error of this day.
                                    if (strSql != string.Empty) GARRERIAMessageBox.ShowErrorMessage(strSql);
                                }
                                else if (xuLyTmp.GetOrganization)
                                {
                                    var dcThucThi = false;
                                    sultdaxoa = true;
                                    // tempID remembers the previous row's employee, so only the
                                    // first row of each consecutive run of the same Employee_ID is
                                    // calculated. Rows E1, E1, E2 calculate E1 and E2 once each.
                                    // Rows E1, E2, E1 calculate E1 twice.
                                    string tempID = string.Empty;
                                    string employeeID = string.Empty;
                                    string varDepartment_ID = string.Empty;
                                    foreach (DataRow dr in objTTT.DataTable.Rows)
                                    {
                                        // Reading fields of a deleted DataRow throws, so such rows
                                        // are skipped.
                                        if (dr.RowState == DataRowState.Deleted) continue;
                                        employeeID = dr["Employee_ID"].ToString();
                                        if (tempID != employeeID)
                                        {
                                            tempID = employeeID;
                                            varDepartment_ID = dr["Department_ID"].ToString();
                                            // Only employees whose Department_ID passes InList
                                            // against focusedNodeKey are calculated. Others are
                                            // left as loaded.
                                            if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(focusedNodeKey, varDepartment_ID))
                                            {
                                                dcThucThi = true;
                                                strSql = string.Empty;
                                                sultdaxoa = objTTT.GetAllDataLogTimeAndCalculate(xuLyTmp.IsCal_InOut_Show, xuLyTmp.IsCopy_InOut_Read, dr, ref strSql) && sultdaxoa;
                                                strSelect = string.Concat(strSelect, "\n------------------------------------------------\n", dr["Employee_ID"].ToString());
                                                if (strSql != string.Empty) GARRERIAMessageBox.ShowErrorMessage(strSql);
                                            }
                                        }
                                    }
                                    // Saving needs at least one matching employee. sultdaxoa is
                                    // cleared by any failed employee of the day, so any failure
                                    // stops the save.
                                    if (dcThucThi && sultdaxoa)
                                    {
                                        objTTT.Is_diff_row = true;
                                        objTTT.UpdateData();
                                        objTTT.Is_diff_row = false;
                                        if (xuLyTmp.IsRunSQL)
                                        {
                                            sultdaxoa = objTTT.Run_SQL_Scripts(strSelect.Trim(), ref strSql);
                                            if (sultdaxoa)
                                            {
                                                objTTT.Is_diff_row = true;
                                                objTTT.UpdateData();
                                                objTTT.Is_diff_row = false;
                                            }
                                        }
                                    }
                                }
                                else if (xuLyTmp.GetEmployee)
                                {
                                    // Rows are matched against the Employee_ID of the focused grid
                                    // row, which is read again for every table row. Unlike the
                                    // department branch, every matching row is calculated, not
                                    // just the first of a run.
                                    bool dcThucThi = false;
                                    strSql = string.Empty;
                                    strSelect = string.Empty;
                                    foreach (DataRow dr in objTTT.DataTable.Rows)
                                    {
                                        if (dr.RowState == DataRowState.Deleted) continue;
                                        if (dr["Employee_ID"].ToString() == this.grid.ViewGrid.GetFocusedRowCellValue("Employee_ID").ToString())
                                        {
                                            dcThucThi = true;
                                            strSql = string.Empty;
                                            sultdaxoa = objTTT.GetAllDataLogTimeAndCalculate(xuLyTmp.IsCal_InOut_Show, xuLyTmp.IsCopy_InOut_Read, dr, ref strSql);
                                            strSelect = string.Concat(strSelect, "\n------------------------------------------------\n", dr["Employee_ID"].ToString());
                                            if (strSql != string.Empty) GARRERIAMessageBox.ShowErrorMessage(strSql);
                                        }
                                    }
                                    // Same rule as the department branch, but here sultdaxoa holds
                                    // the last calculated result. In this branch UpdateData
                                    // runs without Is_diff_row set, unlike the other save paths.
                                    if (dcThucThi && sultdaxoa)
                                    {
                                        // As in the other branches, the second UpdateData happens
                                        // only when Run_SQL_Scripts returns true.
                                        objTTT.UpdateData();
                                        if (xuLyTmp.IsRunSQL)
                                        {
                                            sultdaxoa = objTTT.Run_SQL_Scripts(strSelect.Trim(), ref strSql);
                                            if (sultdaxoa)
                                            {
                                                objTTT.UpdateData();
                                            }
                                        }
                                    }
                                }
                            }
                            this.Cursor = Cursors.Default;
                            // Reaching this line means no GARRERIAException was thrown, so the
                            // success message is shown even when a day's calculation returned
                            // false. Per-day errors have already been reported through strSql.
                            sultdaxoa = true;
                        }
                        catch (GARRERIAException ex)
                        {
                            // Only GARRERIAException is handled here, with a message that includes
                            // ex.ToString(). Other exception types go to the outer catch blocks,
                            // which hide and dispose the wait dialog.
                            this.Cursor = Cursors.Default;
                            sultdaxoa = false;
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Message.NOT_DATA", "300:Không có dữ liệu"), "-", ex.ToString()));
                        }
                        if (sultdaxoa)
                        {
                            // Elapsed time since the range loop started. It is a separate local
                            // from the one inside the try block.
                            var tsConLai = DateTime.Now.Subtract(currTime);
                            wait.Hide();
                            // The dates use a fixed dd/MM/yyyy pattern here, while the single-day
                            // message uses the culture's short date format.
                            GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Message.factory_work_day", "294:Bảng chấm công"), " '", xuLyTmp.Start_day.ToString("dd/MM/yyyy"), "' ", GARRERIAMain.ResourceManager.GetLocalizedText("Message.to_6", "301:đến"), " '", xuLyTmp.End_day.ToString("dd/MM/yyyy"), "' ", GARRERIAMain.ResourceManager.GetLocalizedText("Message.Hr_Update_Success1", "273:Đã lấy xong dữ liệu!"), "\r\n" + GARRERIAMain.ResourceManager.GetLocalizedText("Message.TIMING_EXECUTE", "295:Thời gian thực hiện"), " ", tsConLai.Hours, GARRERIAMain.ResourceManager.GetLocalizedText("Message.Hour", "296:giờ"), " ", tsConLai.Minutes, GARRERIAMain.ResourceManager.GetLocalizedText("Message.Minutes", "297:phút"), " ", tsConLai.Seconds, GARRERIAMain.ResourceManager.GetLocalizedText("Message.Second", "298:giây")));
                           
                            try
                            {
                                // After a range run, the form's own mHr_Time_Work is reloaded for
                                // the day picked in dayCombo within the selected period, so the
                                // grid shows the newly saved data.
                                int currDay = (int)dayCombo.ComboBox.SelectedItem;
                                ReportPeriod sR_KyBC = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                                dayStart = sR_KyBC.DayStart;
                                // Throws if currDay does not exist in the period's month, for
                                // example day 31 in a 30-day month. Only a GARRERIAException is
                                // caught just below.
                                DateTime tgian = new DateTime(dayStart.Year, dayStart.Month, currDay);
                                // isDataLoaded is cleared before the date check, so it is false
                                // even when the reload below is skipped.
                                isDataLoaded = false;

                                // Compare returns 0 or less when tgian is today or earlier. A
                                // future day is not reloaded.
                                if (DateTime.Compare(tgian, DateTime.Today) <= 0)
                                {
                                    dayStart = new DateTime(dayStart.Year, dayStart.Month, currDay);
                                    dayEnd = dayStart;
                                    mHr_Time_Work.Tmp_Type = tmpType;
                                    mHr_Time_Work.Day_Start = dayStart;
                                    mHr_Time_Work.Day_End = dayEnd;
                                    mHr_Time_Work.error = "";
                                    mHr_Time_Work.IsCal_InOut_Show = xuLyTmp.IsCal_InOut_Show;
                                    this.mHr_Time_Work.LoadData();
                                }
                            }
                            catch (GARRERIAException ex)
                            {
                                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
                            }
                        }
                        else
                        {
                            // This failure path localizes the same keys through
                            // MsgManager.Localize rather than GetLocalizedText with fallback text.
                            wait.Hide();
                            if (mHr_Time_Work.Is_lock)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("Message.DATA_IS_LOCKED"));
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("Message.FINISHED_TAKEN_DATA2"));
                            }
                        }
                        // Reset on both the success and failure paths of range mode.
                        this.Cursor = Cursors.Default;
                    }

                }
                catch (GARRERIAException ex)
                {
                    // The wait dialog is hidden and disposed only in these catch blocks. On the
                    // normal paths above it is only hidden.
                    wait.Hide();
                    wait.Dispose();
                    // Only the form's mHr_Time_Work.error is shown here. Errors held by the
                    // range-mode Hr_Time_Work_Tmp instance are not shown by this handler.
                    if (mHr_Time_Work.error != string.Empty) GARRERIAMessageBox.ShowErrorMessage(mHr_Time_Work.error);
                    base.GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
                catch (Exception ex)
                {
                    // Same handling as above for any other exception type that escapes the try,
                    // including those raised outside the inner catch blocks of the range loop.
                    wait.Hide();
                    wait.Dispose();

                    if (mHr_Time_Work.error != string.Empty) GARRERIAMessageBox.ShowErrorMessage(mHr_Time_Work.error);
                    base.GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
        }
    }
}
