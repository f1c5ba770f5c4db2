/*
 * Maps edited check-in/out grid fields to a numeric action type on a data row, opens the work-time
 * configuration dialog, and recalculates month work time for one day or a list of days.
 * EditTimeWorkConfig checks the calculation rule and edit rights, then saves the grid layout and
 * pending config changes. It passes the grid's columns to the config dialog, then reloads the
 * config and reapplies column settings. RecalculateWorkTime saves the config first and calls
 * SaveMonthTimeWork for each day, letting the user stop after a failing day; on full success it
 * may reload the grid and report the elapsed time.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.TimeKeeping;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList : FrmDataEditList
    {
        /// <summary>
        /// Stores the TypeTimeCheckInOut value that matches the column name in LOAI_THUC_HIEN as an
        /// int. A null or unmatched name leaves the row unchanged.
        /// </summary>
        private void SetCheckInOutType(string fieldName, DataRow r)
        {
            string str = fieldName;
            string str1 = str;
            if (str != null)
            {
                if (str1 == "STT_DK_IN1")
                {
                    r["LOAI_THUC_HIEN"] = Convert.ToInt32(TypeTimeCheckInOut.IN1);
                    return;
                }
                else if (str1 == "STT_DK_IN2")
                {
                    r["LOAI_THUC_HIEN"] = Convert.ToInt32(TypeTimeCheckInOut.IN2);
                    return;
                }
                else if (str1 == "STT_DK_OUT1")
                {
                    r["LOAI_THUC_HIEN"] = Convert.ToInt32(TypeTimeCheckInOut.OUT1);
                    return;
                }
                else if (str1 == "STT_DK_OUT2")
                {
                    r["LOAI_THUC_HIEN"] = Convert.ToInt32(TypeTimeCheckInOut.OUT2);
                    return;
                }
                else if (str1 == "STT_DK_TAN_C2")
                {
                    r["LOAI_THUC_HIEN"] = Convert.ToInt32(TypeTimeCheckInOut.IN3);
                    return;
                }
                else if (str1 == "STT_DK_TAN_C2")
                {
                    r["LOAI_THUC_HIEN"] = Convert.ToInt32(TypeTimeCheckInOut.OUT3);
                    return;
                }
            }
        }

        private void EditTimeWorkConfig(object sender, EventArgs e)
        {
            string mThongBao = string.Empty;
            // The calculation check runs before the security check, and its error text comes back
            // through mThongBao.
            if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref mThongBao))
            {
                GARRERIAMessageBox.ShowErrorMessage(mThongBao);
                return;
            }
            if (!CheckEditSecurity())
            {
                return;
            }
            try
            {
                // When CanProceed(true) returns true, the handler ends before anything is saved or
                // opened.
                if (this.CanProceed(true))
                {
                    return;
                }
                base.SaveGridLayout();
                // Pending config edits are written before the dialog opens, and the config is
                // reloaded after it closes, so the in-memory copy reflects what the dialog stored.
                this.timeWorkBusiness.mHr_Time_Work_Config.UpdateData();
                List<ItemCombobox> mColumnsSource = new List<ItemCombobox>();
                foreach (GridColumn mColumn in base.grid.ViewGrid.Columns)
                {
                    // Each grid column becomes a name/caption pair, and an empty caption falls
                    // back to the column name; for example, a column colIn1 with no caption is
                    // offered as colIn1.
                    mColumnsSource.Add(new ItemCombobox(mColumn.Name, (mColumn.Caption == string.Empty ? mColumn.Name : mColumn.Caption)));
                }
                // ShowDialog is modal, so LoadData and ApplyColumnSettings run only after the
                // dialog closes. The form name is passed upper-cased together with the type id.
                new FrmHr_Time_Work_Config_EditList(GARRERIAMain, mColumnsSource, base.Name.ToUpper(), this.timeWorkTypeId).ShowDialog(this);
                this.timeWorkBusiness.mHr_Time_Work_Config.LoadData();
                ApplyColumnSettings();
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Returns the result of the last processed day unless the user stops early. A non-null
        /// pListDay replaces pDay, and mThongBao is shared by reference with every day's save.
        /// </summary>
        private bool RecalculateWorkTime(DateTime pDay, string pFormType, bool pisSave, ref string mThongBao, SortedList pListDay = null, bool pIsShowMessage = true)
        {
            bool isSuccess = true;
            DateTime now = DateTime.Now;
            // now is taken once, so every progress text shows the time elapsed since the whole run
            // began, not per day; this first value is near zero.
            TimeSpan timeSpan = DateTime.Now - now;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Config changes are saved before any day is processed.
                this.timeWorkBusiness.mHr_Time_Work_Config.UpdateData();
                if (pListDay != null)
                {
                    IDictionaryEnumerator enumerator = pListDay.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            // SortedList enumerates in key order, and only each entry's Value is
                            // used, converted to the date to process.
                            DictionaryEntry current = (DictionaryEntry)enumerator.Current;
                            DateTime date = Convert.ToDateTime(current.Value);
                            timeSpan = DateTime.Now - now;
                            // For example, 1 h 5 min 3 s after the start, this gives "Process:
                            // <day>. Time: 1 Hours 5 Minutes 3 Seconds."
                            string str = string.Concat(new string[] { "Process: ", date.ToString("dd/MM/yyyy"), ". Time: ", timeSpan.Hours.ToString(), " Hours ", timeSpan.Minutes.ToString(), " Minutes ", timeSpan.Seconds.ToString(), " Seconds." });
                            isSuccess = this.SaveMonthTimeWork(date, pFormType, str, pisSave, ref mThongBao);
                            // On a failing day the user is asked whether to continue. Yes moves
                            // on, and the next day's result overwrites isSuccess; No restores the
                            // cursor and returns false.
                            if (!isSuccess)
                            {
                                string str1 = string.Concat(new string[] { "Process: ",
                                    date.ToString("dd/MM/yyyy"), @" vã 
ô nä qän ÷á æ 29 4Ư  # ,  <k-^öäÿ®Ç?ÿÿ> Äönö  @{ mö Mô Ý}Ö. 

Cím ùñ öðã ä", mThongBao, " ëi tùõng Ư." });
                                if (GARRERIAMessageBox.ShowYesNoMessage(str1) == System.Windows.Forms.DialogResult.No)
                                {
                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                    bool stoppedResult = false;
                                    return stoppedResult;
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Disposes the enumerator only when it implements IDisposable, as a
                        // foreach loop would.
                        if (enumerator is System.IDisposable d)
                        {
                            d.Dispose();
                        }
                    }
                }
                else
                {
                    timeSpan = DateTime.Now - now;
                    string[] progressParts = new string[] { "Process: ", pDay.ToString("dd/MM/yyyy"), ". Time: ", timeSpan.Hours.ToString(), " Hours ", timeSpan.Minutes.ToString(), " Minutes ",
                            timeSpan.Seconds.ToString(), " Seconds." };
                    string str2 = string.Concat(progressParts);
                    // Single-day path: the same progress text and failure prompt as the list path,
                    // but for pDay only.
                    isSuccess = this.SaveMonthTimeWork(pDay, pFormType, str2, pisSave, ref mThongBao);
                    if (!isSuccess)
                    {
                        string[] failureQuestionParts = new string[] { "Process: ",
                            pDay.ToString("dd/MM/yyyy"), @" vã 
ô nä qän ÷á æ 29 4Ư  # ,  <k-^öäÿ®Ç?ÿÿ> Äönö  @{ mö Mô Ý}Ö. 

Cím ùñ öðã ä", mThongBao, " ëi tùõng Ư." };
                        if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(failureQuestionParts)) == System.Windows.Forms.DialogResult.No)
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            return false;
                        }
                    }
                }
                timeSpan = DateTime.Now - now;
                // The success summary needs both a true result and an empty message. A message
                // left behind after a successful save is shown as an error instead.
                if (isSuccess && mThongBao == string.Empty)
                {
                    // The grid is reloaded only when pFormType is empty.
                    if (pFormType == string.Empty)
                    {
                        this.LoadData();
                    }
                    if (pIsShowMessage)
                    {
                        // Builds the localized label followed by the total elapsed hours, minutes
                        // and seconds.
                        string[] elapsedMessageParts = new string[] { this.GARRERIAMain.ResourceManager.GetLocalizedText("Hrm_TimeKeeping", "19"), " : ", timeSpan.Hours.ToString(), " Hours ", timeSpan.Minutes.ToString(), " Minutes ",
                            timeSpan.Seconds.ToString(), " Seconds." };
                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(elapsedMessageParts));
                    }
                }
                else if (mThongBao != string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(mThongBao);
                }
            }
            catch (Exception exception)
            {
                // On an exception the error text is added to mThongBao and logged, and isSuccess keeps
                // its last value. So the caller can get true while mThongBao holds an error.
                mThongBao = string.Concat(mThongBao, exception.Message);
                // The exception is logged under a fixed key rather than shown to the user here.
                ExceptionManager.SaveLogError("Hbi_Tinh_ngay_cong", exception);
            }
            // Resets the cursor after both the normal path and the exception path. The early
            // returns reset it themselves.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            return isSuccess;
        }
    }
}
