/*
 * Builds timesheets for one month (dtWorkHour) or for each month held in sltEmpNotImport, times
 * the run, and reports the outcome to the user. It runs UpdateData on the work config first, then
 * calls CreateTimeSheet per month, passing RError by reference so errors collect there. On a
 * failed month it asks the user whether to skip. Afterwards it shows a success message with
 * elapsed hours, minutes and seconds, or RError as an error. It reloads the list when strEmp is
 * empty.
 */
#region <using>
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
#endregion

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList : FrmDataEditList
    {
        private bool SaveTimeRecords(DateTime dtWorkHour, string strEmp, bool bIsDeleteData, ref string RError, SortedList sltEmpNotImport = null, bool isShowMessage = true)
        {
            bool bIsResult = false;
            string RDetail;
            DateTime dtStart;
            TimeSpan ss;
            try
            {
                dtStart = DateTime.Now;
                // Taken right after dtStart, so this first span is close to zero; later reads
                // measure the real elapsed time.
                ss = DateTime.Now.Subtract(dtStart);
                Cursor = Cursors.WaitCursor;
                // Config changes are pushed before any month is processed, so every
                // CreateTimeSheet call follows the same config update.
                timeWorkData.mHr_Time_Work_Config.UpdateData();
                if (sltEmpNotImport != null)
                {
                    foreach (DictionaryEntry entry in sltEmpNotImport)
                    {
                        // Only each entry's value is used, as the month to build; keys are
                        // ignored, and dtWorkHour is not used in this branch.
                        DateTime WorkHour = Convert.ToDateTime(entry.Value);
                        ss = DateTime.Now.Subtract(dtStart);
                        // RDetail tags each call with its month and the time spent so far, e.g.
                        // "{mHr_Employee_ID : 03/2024, Hours : 0, Minutes : 1, Seconds : 12}".
                        RDetail = "{mHr_Employee_ID : " + WorkHour.ToString("MM/yyyy") + ", Hours : " + ss.Hours + ", Minutes : " + ss.Minutes + ", Seconds : " + ss.Seconds + "}";
                        bIsResult = CreateTimeSheet(WorkHour, strEmp, RDetail, bIsDeleteData, ref RError);
                        if (!bIsResult)
                        {
                            string RMessage = "{"
                                + "mHr_Employee_ID : " + WorkHour.ToString("MM/yyyy")
                                + ", Loại import : Dữ liệu chấm công bản mới"
                                + ", Nội dung lỗi : " + RError
                                + ", Thao tác : Bỏ qua và tiếp tục ?}";

                            // Answering Yes skips the failed month and moves on to the next one.
                            // Answering No moves on to the next month.
                            if (GARRERIAMessageBox.ShowYesNoMessage(RMessage) == DialogResult.Yes)
                            {
                                continue;
                            }
                        }
                    }
                }
                else
                {
                    ss = DateTime.Now.Subtract(dtStart);
                    RDetail = "{mHr_Employee_ID : " + dtWorkHour.ToString("MM/yyyy") + ", Hours : " + ss.Hours + ", Minutes : " + ss.Minutes + ", Seconds : " + ss.Seconds + "}";
                    bIsResult = CreateTimeSheet(dtWorkHour, strEmp, RDetail, bIsDeleteData, ref RError);

                    if (!bIsResult)
                    {
                        string RMessage = "{"
                            + "mHr_Employee_ID : " + dtWorkHour.ToString("MM/yyyy")
                            + ", Loại import : Dữ liệu chấm công bản mới"
                            + ", Nội dung lỗi : " + RError
                            + ", Thao tác : Bỏ qua và tiếp tục ?}";

                        // In single-month mode, Yes returns true even though creation failed, and
                        // skips both the success and error messages; No falls through to the final
                        // check.
                        if (GARRERIAMessageBox.ShowYesNoMessage(RMessage) == DialogResult.Yes)
                        {
                            Cursor = Cursors.Default;
                            return true;
                        }
                    }
                }
                ss = DateTime.Now.Subtract(dtStart);
                // Success needs both a true result and an empty RError. In list mode bIsResult
                // holds only the last month's outcome.
                if (bIsResult && string.Equals(RError, string.Empty))
                {
                    // An empty employee code triggers a full LoadData refresh; a specific employee
                    // skips it.
                    if (string.Equals(strEmp, string.Empty))
                    {
                        LoadData();
                    }
                    if (isShowMessage)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msgImportDataSuccess", "Import dữ liệu thành công")
                            + ", Hours : " + ss.Hours
                            + ", Minutes : " + ss.Minutes
                            + ", Seconds : " + ss.Seconds
                            + ".");
                    }
                }
                else if (!string.Equals(RError, string.Empty))
                {
                    GARRERIAMessageBox.ShowErrorMessage(RError);
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended to RError, and the method returns whatever
                // bIsResult held when the exception was thrown.
                RError = RError + ex.Message;
                ExceptionManager.SaveLogError("tSys_Execute", ex);
            }
            // Reached on every path except the early return, which resets the cursor itself.
            Cursor = Cursors.Default;
            return bIsResult;
        }
    }
}
