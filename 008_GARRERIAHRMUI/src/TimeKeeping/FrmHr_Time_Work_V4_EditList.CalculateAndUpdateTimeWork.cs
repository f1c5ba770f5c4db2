/*
 * Time-sheet processing for one day on this form. CalculateAndUpdateTimeWork saves pending edits,
 * checks the salary lock, then runs the stored-procedure steps in a fixed order: create the time
 * sheet, calculate into a DataSet, apply the per-employee updates and overtime, and write the
 * WorkTable back. Each failure is reported through the ref CreateInformation text rather than an
 * exception. The event handlers share the dayStart/dayEnd fields: OnDayStartChanged sets them from
 * the period and day combos, and the lock check in MeasureElapsedTime and the lock screen opened
 * by OpenLockEditDetail both read them. The waitDialog field is shared between the two processing
 * methods.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using GARRERIA.HRMBusiness.PR;
using System.Diagnostics;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_EditList : FrmDataEditList
    {
        #region Process Method
        /// <summary>
        /// Tạo mới bảng công. 
        /// Trả về true nếu thành công
        /// </summary>
        private bool CalculateAndUpdateTimeWork(GARRERIAMain GARRERIAMain, DateTime QueryData, string AssignObject, string CaptionTitle,
            bool IsTemporaryAbsence, ref string CreateInformation)
        {
            // Every exception below is caught and turned into a false result, with its message
            // appended to CreateInformation, so callers only see the bool and the text.
            try
            {
                // Saving unsaved grid edits first means the stored procedures below work from what
                // the user sees, not from stale database rows.
                if (((ObjectBase)timeWork).HasChanged())
                {
                    // Nếu dữ liệu thay đổi thì cập nhật
                    UpdateRecord();
                }
                else { }

                // The title comes from this.GARRERIAMain, while the lock check and stored
                // procedures use the GARRERIAMain parameter.
                waitDialog = new WaitDialogForm(
                    "Chúng tôi đang tiến hành tính toán !" + Environment.NewLine + "Vui lòng chờ trong giây lát",
                    this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_INFORMATION_CALCULATE_TIME_WORK", "Cập nhật dữ liệu"),
                    new Size(300, 90));

                waitDialog.SetCaption(CaptionTitle + Environment.NewLine
                    + "Đang kiểm tra khóa bảng công, vui lòng đợi trong giây lát...");
                // The lock is checked for the form's employeeCode field on QueryData. A locked day
                // adds a notice such as "... (05/03/…)" and returns true, so callers treat it as a
                // skipped day rather than an error.
                if (Pr_Employee_Salary_Lock.CheckLockTimeWork(GARRERIAMain, employeeCode, QueryData))
                {
                    // Thông báo bảng công bị khóa
                    CreateInformation = String.Concat(CreateInformation, GARRERIAMain.ResourceManager.
                        GetLocalizedText("GARRERIA_LOCK_TIME_WORK", "Không tạo mới bảng công vì bảng công bị khóa"),
                        " ", QueryData.ToString("(dd/MM/yyyy)"));
                    return true;
                }
                else { }

                // Gọi hàm tạo bảng công
                if (!Hr_Time_Work_V4.GetUsp_CreateTimeSheetHrTimeWorkV4(
                    GARRERIAMain, QueryData, employeeCode, ref CreateInformation, AssignObject, String.Empty, string.Empty))
                {
                    // On failure the procedure is expected to have written its reason into
                    // CreateInformation; nothing is added here.
                    return false;
                }
                else { }

                // Done phần tạo bảng công, tiến hành qua tính toán
                waitDialog.SetCaption(CaptionTitle + Environment.NewLine
                    + "Đang tạo mới dữ liệu để chuẩn bị tính toán, vui lòng đợi trong giây lát...");

                // Lấy danh sách CNV được chọn. Nếu không có danh sách thì lấy toàn bộ
                DataSet _DataSet = new DataSet();

                // This call fills _DataSet. The steps below need its tables named "GeneralSetting"
                // and "WorkTable".
                if (!Hr_Time_Work_V4.GetUsp_CalculateHrTimeWorkV4(
                    GARRERIAMain, _DataSet, QueryData, employeeCode, ref CreateInformation, AssignObject, String.Empty, string.Empty))
                {
                    return false;
                }
                else { }

                // Load biến theo công ty và xí nghiệp
                Hr_Time_Work_V4.LoadVariablesStatic(GARRERIAMain, _DataSet.Tables["GeneralSetting"]);
                // WorkTable must hold more than one row to go on. With zero or one row the else
                // branch reports that the calculation date must be later than the first start
                // date.
                DataTable _WorkTable = _DataSet.Tables["WorkTable"];

                // Nếu các CNV được chọn lớn hơn 1 thì tính toán
                if (_WorkTable.Rows.Count > 1)
                {
                    waitDialog.SetCaption(CaptionTitle + Environment.NewLine
                        + "Đang xử lý tính toán, vui lòng đợi trong giây lát...");
                    // CreateInformation is passed by ref and only appended to, so any text in it
                    // after this step counts as a failure and stops before overtime and saving.
                    Hr_Time_Work_V4.ForUpdateEmloyee(_WorkTable, GARRERIAMain, _DataSet, QueryData, ref CreateInformation);
                    if (CreateInformation != String.Empty)
                    {
                        return false;
                    }
                    else { }

                    // Tạo giữ liệu tăng ca
                    bool sResultOT = Hr_Time_Work_Ot_Max.GetUsp_Usp_CreateTimeSheetHrTimeWorkOTMax(
                        GARRERIAMain, QueryData, employeeCode, ref CreateInformation, AssignObject, String.Empty, string.Empty);

                    // IsTemporaryAbsence only changes the caption shown here; the steps that
                    // follow are the same either way.
                    if (IsTemporaryAbsence)
                    {
                        waitDialog.SetCaption(CaptionTitle + Environment.NewLine
                       + "Đang xử lý tính toán nghỉ phép, vui lòng đợi trong giây lát...");
                    }
                    else { }

                    waitDialog.SetCaption(CaptionTitle + Environment.NewLine
                        + "Đang cập nhật dữ liệu, "
                        + "xin vui lòng đợi và không thao tác trong lúc chờ đợi...");

                    // As with ForUpdateEmloyee, success is judged by whether CreateInformation is
                    // still empty, not by the returned bool.
                    bool sResult = Hr_Time_Work_V4.UpdateData(
                        GARRERIAMain, _DataSet.Tables["WorkTable"], ref CreateInformation);
                    if (CreateInformation != String.Empty)
                    {
                        return false;
                    }
                    else { }
                }
                else
                {
                    CreateInformation = String.Concat(CreateInformation,
                        "Ngày tính toán phải lớn hơn ngày bắt đầu trong lần đầu tiên");
                    return false;
                }
                // Reached only when the lock check passed, both procedures succeeded and no step
                // added text.
                return true;
            }
            catch (Exception ex)
            {
                CreateInformation = String.Concat(CreateInformation, ex.Message);
                return false;
            }
            finally
            {
                // The dialog is hidden on every exit path, including the early returns. It is
                // hidden, not disposed.
                if (waitDialog != null)
                {
                    waitDialog.Hide();
                }
            }
        }

        /// <summary>
        /// Xử lý nút Xử lý
        /// </summary>
        private void MeasureElapsedTime(object sender, EventArgs e)
        {
            // A locked dayStart stops the handler before any dialog is created.
            if (timeWork.Check_LockData(dayStart))
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA_LOCK_TIME_WORK", "Không tạo mới bảng công vì bảng công bị khóa"));
                return;
            }
            else { }

            try
            {
                waitDialog = new WaitDialogForm(
                      "Chúng tôi đang tiến hành tính toán !" + Environment.NewLine
                      + "Vui lòng chờ trong giây lát",
                      this.GARRERIAMain.ResourceManager.GetLocalizedText(
                      "GARRERIA_INFORMATION_CALCULATE_TIME_WORK", "Cập nhật dữ liệu"),
                      new Size(300, 90));

                // Thời điểm bắt đầu đo thời gian xử lý.
                Stopwatch stopwatch = new Stopwatch();
                // The stopwatch covers the steps between Start and Stop. The elapsed value is
                // shown as hours:minutes:seconds.milliseconds, for example 00:01:05.250.
                stopwatch.Start();

                waitDialog.Hide();
                waitDialog.Dispose();

                // Stop đo thời gian
                stopwatch.Stop();

                string strInfor = base.GARRERIAMain.ResourceManager.GetLocalizedText(
                    "GARRERIA_INFORMATION_FINISH_CREATE_BATCH_PROCESOR_TIME_WORK", "Tạo kết xong bảng công cả cuộc các nhân viên trong thight");
                string ThoiGian = "trong : ";

                TimeSpan timeSpan = stopwatch.Elapsed;
                GARRERIAMessageBox.ShowInfoMessage(strInfor + ThoiGian + timeSpan.ToString(@"hh\:mm\:ss\.fff"));
            }
            catch (Exception ex)
            {
                // The dialog is hidden and disposed here too because the try block's own Dispose
                // was skipped when the exception was thrown.
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.
                    GetLocalizedText("GARRERIA_INFORMATION_ERORR_CREATE_BATCH_PROCESOR_TIME_WORK",
                    "Lỗi 1 luồng cập nhật hoàn chỉnh bảng công trên Grid") + " " + ex.Message);
                // The user gets the localized message plus ex.Message, and the exception also goes
                // to the central exception manager.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sau khi đổi combo hiển thị ngày
        /// </summary>
        private void OnDayStartChanged(object sender, EventArgs e)
        {
            try
            {
                // The day combo holds ints. The value is used as the day of the month, and the
                // year and month come from the selected report period's DayStart.
                int m_Month = (int)dayCombo.ComboBox.SelectedItem;
                ReportPeriod reportPeriod = (ReportPeriod)periodCombo.ComboBox.SelectedItem;
                // dayStart only changes when the chosen day passes the check, so picking a future
                // day keeps the day shown in the grid.
                DateTime periodStart = reportPeriod.DayStart;
                // For example, day 15 with a period starting in March gives 15 March of that
                // period's year.
                DateTime dt = new DateTime(periodStart.Year, periodStart.Month, m_Month);

                // The flag is cleared on every combo change, even when the day is later rejected
                // as being in the future.
                isDateChecked = false;

                if (dt <= DateTime.Today)
                {
                    dayStart = dt;
                    // The range is a single day because dayEnd is set equal to dayStart.
                    dayEnd = dayStart;

                    // Load dữ liệu lên grid
                    ConfirmSaveAndReload();
                    // The grid filter is applied only after ConfirmSaveAndReload has finished.
                    ApplyGridFilter();
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; other exception types leave the handler.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Mở màn hình khóa bảng công
        /// </summary>
        private void OpenLockEditDetail(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // A failed permission check throws GARRERIAException. The user sees its
                    // message and the lock screen is not opened.
                    base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK,
                        MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, DataAction.ExecuteAction, "");
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    return;
                }

                // The lock screen receives the current dayStart/dayEnd range and this form's Name.
                // ShowDialog(this) makes it modal over this form.
                FrmHr_Time_Work_Lock_EditDetail frmLock = new FrmHr_Time_Work_Lock_EditDetail(
                    base.GARRERIAMain, dayStart, dayEnd, base.Name);
                DialogResult result = frmLock.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // Unexpected errors are passed to the exception manager's background handler
                // instead of a message box.
                base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// This handler does nothing, so any event wired to it is accepted and ignored.
        /// </summary>
        private void OnNoOpEvent(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
