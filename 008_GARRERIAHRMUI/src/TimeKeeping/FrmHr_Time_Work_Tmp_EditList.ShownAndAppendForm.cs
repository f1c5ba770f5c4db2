/*
 * Windows Forms event handlers for a timekeeping edit list that act on the shared mHr_Time_Work
 * object, the dayStart and tmpType values, the grid and the two combo boxes. The Shown handler
 * opens a month view for the focused row's date. The AppendForm handler deletes timekeeping data,
 * either for the loaded data or day by day over a chosen range, behind a wait dialog and an
 * elapsed-time message. Other handlers save the chosen time rule, filter the grid by a chosen
 * filter type and open the overtime plan form. The delete, time-rule and overtime handlers call
 * CheckSecurity before doing anything else.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Tmp_EditList : Base.Forms.FrmDataEditList
    {
        private void FrmHr_Time_Work_EditList_Shown(object sender, EventArgs e)
        {

                string sDateTime = Convert.ToString(this.grid.ViewGrid.GetFocusedRowCellValue(Hr_Time_Work_Tmp._Date)).Trim();
                // Convert.ToString gives an empty string for a null or DBNull cell, so with no
                // usable date in the focused row no dialog opens.
                if (sDateTime.Length > 5)
                {
                    // The month form gets the whole calendar month of dayStart: for a dayStart on
                    // the 17th of a 30-day month, the first day is the 1st, AddMonths(1) gives the
                    // 1st of the next month, and AddDays(-1) brings it back to the 30th.
                    DateTime firstDayEmDauThang = new DateTime(dayStart.Year, dayStart.Month, 1);
                    Form frm = new FrmHr_Time_Work_Tmp_Month_EditList(this.GARRERIAMain, sDateTime, firstDayEmDauThang, firstDayEmDauThang.AddMonths(1).AddDays(-1), tmpType);
                    frm.Owner = mGARRERIAMain.MainForm;
                    DialogResult result = frm.ShowDialog();
                }        
        }

        /// <summary>
        /// Despite its name, this handler deletes timekeeping data after a security check, a yes/no
        /// confirmation, a lock check and a period dialog.
        /// </summary>
        private void FrmHr_Time_Work_EditList_AppendForm(object sender, EventArgs e)
        {
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_DELETE, MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_V3_DELETE, DataAction.ExecuteAction, "");
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("AreYouSureDeleteData", "Bạn có chắc chắn xóa dữ liệu đã chọn ?")) == DialogResult.Yes)
            {
                // A locked period stops the handler before the period dialog is shown.
                if (mHr_Time_Work.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("ERR_LOCK_DONLY_PERMISSION_UPDATE"));
                    return;
                }
                // The period currently selected in periodCombo is passed to the delete dialog.
                ReportPeriod rp = (ReportPeriod)(periodCombo.ComboBox.SelectedItem);
                FrmPeriod_DeleteData f = new FrmPeriod_DeleteData(this.GARRERIAMain,rp);
                // The start time for the elapsed-time message shown when the deletion ends.
                DateTime date1 = DateTime.Now;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    DevExpress.Utils.WaitDialogForm wait = null;
                    try
                    {
                        wait = new DevExpress.Utils.WaitDialogForm("Please wait", GARRERIAMain.ResourceManager.GetLocalizedText("ProcessDataTimeKeeping", "Xóa Dữ liệu Chấm công")
                            , new Size(270, 50));
                        // When IsGetDataByMonth is false, only the data already held in
                        // mHr_Time_Work is deleted, and only if GetAll is set.
                        if (f.IsGetDataByMonth == false)
                        {
                            if (mHr_Time_Work.Is_lock)
                            {
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("ERR_LOCK_DONLY_PERMISSION_UPDATE"));
                                return;
                            }
                            if (f.GetAll)
                            {
                                mHr_Time_Work.DeleteAll();
                            }
                            wait.Hide();

                            this.Cursor = Cursors.Default;
                            // The message shows only the Minutes and Seconds parts of the
                            // TimeSpan, so 75 seconds appears as 1 and 15.
                            TimeSpan date2sub1 = DateTime.Now.Subtract(date1);
                            GARRERIAMessageBox.ShowInfoMessage(date2sub1.Minutes.ToString() + " Phút - " + date2sub1.Seconds.ToString() + " giây");
                        }
                        else
                        {
                            try
                            {
                                date1 = DateTime.Now;
                                this.Cursor = Cursors.WaitCursor;
                                ReportPeriod rp1 = (ReportPeriod)(this.periodCombo.ComboBox.SelectedItem);
                                // Days is the count of whole days between the two bounds. The loop
                                // runs inclusively, so a range from the 1st to the 3rd gives Days
                                // = 2 and handles three days. An end before the start gives a
                                // negative count and handles no days.
                                TimeSpan length3 = f.End_day.Subtract(f.Start_day);
                                date1 = DateTime.Now;
                                DateTime date;
                                TimeSpan date2sub;
                                date2sub = new TimeSpan();
                                Hr_Time_Work_Tmp cls;
                                for (int i = 0; i <= length3.Days; i++)
                                {
                                    date = f.Start_day.AddDays(i);
                                    // DoEvents lets the wait dialog repaint its new caption while
                                    // the loop keeps the UI thread busy.
                                    Application.DoEvents();
                                    date2sub = DateTime.Now.Subtract(date1);
                                    wait.SetCaption(String.Concat(new string[] { "",
                                        GARRERIAMain.MsgManager.Localize("LB_DATE_PROCESS"), ": ", date.ToShortDateString(), ".", (date2sub).Hours.ToString(), " gio ", (date2sub).Minutes.ToString(), " phut ", date2sub.Seconds.ToString(), " giay" }));
                                    Application.DoEvents();
                                    // CompareTo matches the full DateTime, time of day included.
                                    // The day equal to dayStart reuses the form's loaded object,
                                    // and every other day gets its own single-day Hr_Time_Work_Tmp
                                    // built with tmpType.
                                    if (dayStart.CompareTo(date) != 0)
                                    {
                                        cls = new Hr_Time_Work_Tmp(GARRERIAMain, date, date, tmpType, true);
                                    }
                                    else
                                    {
                                        cls = this.mHr_Time_Work;
                                    }
                                    // A locked day ends the whole run. Days handled earlier in the
                                    // loop stay deleted.
                                    if (cls.Is_lock)
                                    {
                                        wait.Hide();
                                        this.Cursor = Cursors.Default;
                                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("ERR_LOCK_DONLY_PERMISSION_UPDATE"));
                                        return;
                                    }
                                    // LoadData is called before DeleteAll, so each day's rows are
                                    // read in before they are removed.
                                    if (f.GetAll)
                                    {
                                        cls.LoadData();
                                        cls.DeleteAll();

                                    }
                                }
                                wait.Hide();
                            }
                            catch (GARRERIAException exception)
                            {
                                // A GARRERIAException raised inside the loop is reported with its
                                // full text. Control then falls through to the elapsed-time
                                // message.
                                wait.Hide();
                                this.Cursor = Cursors.Default;
                                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("ERR_CANTDELETE") + exception.ToString());
                            }
                            this.Cursor = Cursors.Default;
                            TimeSpan date2sub1 = DateTime.Now.Subtract(date1);
                            GARRERIAMessageBox.ShowInfoMessage(date2sub1.Minutes.ToString() + " Phút - " + date2sub1.Seconds.ToString() + " giây");
                        }
                    }
                    catch (GARRERIAException exception)
                    {

                        // The outer catch handles GARRERIAException from the wait dialog setup or
                        // from the path that deletes only loaded data. If mHr_Time_Work.error is
                        // not empty, it is shown before the exception goes to the
                        // ExceptionManager.
                        wait.Hide();
                        wait.Dispose();
                        if(mHr_Time_Work.error != string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(mHr_Time_Work.error);
                        }                        
                        GARRERIAMain.ExceptionManager.ProcessException(exception);
                    }
                }
            }

        }
       


        /// <summary>
        /// Writes the time rule chosen in comboBoxOne into TIME_RULE_ID and saves it with
        /// UpdateData. A null selection does nothing. Any exception produces two messages: the
        /// localized one, then the full exception text.
        /// </summary>
        private void btnNhapNgayCong_Click(object sender, EventArgs e)
        {
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_WORK_INSERT_EDITDAYWORK, MIRORIAFunctionCollection.EXECU_FRMHR_TIME_WORK_TMP_EDITLIST_TXTEDITDAYWORK, DataAction.ExecuteAction, "");
            try
            {
                if (comboBoxOne.ComboBox.EditValue != null)
                {
                    mHr_Time_Work.SetValue(Hr_Time_Work_Tmp._TIME_RULE_ID, comboBoxOne.ComboBox.EditValue.ToString());
                    mHr_Time_Work.UpdateData();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_UPDATE_SUCCESS"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("ERR_CANTUPDATE"));
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }

        }

        /// <summary>
        /// Lọc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DynamicCombo_KieuLoc_IndexChanged(object sender, EventArgs e)
        {
            // EditValue must not be null here. The value is compared by exact, case-sensitive
            // match against fixed filter names, and a name that matches none of them leaves the
            // current filter in place.
            string sString = ((object)this.comboBoxTwo.ComboBox.EditValue).ToString();
            if (sString.Equals("Tat ca nhan vien"))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                // UpdateSummary recomputes the grid's summary values for the rows left visible
                // after each filter change.
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (sString.Equals("Nhan vien CLD(Khoan + 25eur)"))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                // Keeps only rows whose CLD_COST is 1.
                this.grid.ViewGrid.ActiveFilterString = "CLD_COST=1";
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (sString.Equals("Nhan vien chi luong tinh cong"))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                // The custom filter is attached to the TGLV_WORK_SAL column, but its criteria test
                // ID_TIME_RULE against the ID returned by GetID_IS_FORGET, or TIME_RULE equal to
                // 'PT'. The IDs are joined into the criteria string as plain text.
                this.grid.ViewGrid.Columns["TGLV_WORK_SAL"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, "", "[ID_TIME_RULE] = " + mHr_Time_Work.GetID_IS_FORGET() + " Or [ID_TIME_RULE] = " + mHr_Time_Work.GetID_IS_FORGET() + " Or [TIME_RULE] = 'PT' ");
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (sString.Equals("Nhan vien danh luong day du"))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                // Same pattern as above, testing the IDs from GETID_ISUNKNOW and GetID_IS_FORGET,
                // or TIME_RULE equal to 'WFH'.
                this.grid.ViewGrid.Columns["TGLV_WORK_SAL"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, "", "[ID_TIME_RULE] = " + mHr_Time_Work.GETID_ISUNKNOW() + " Or [ID_TIME_RULE] = " + mHr_Time_Work.GetID_IS_FORGET() + " Or [ID_TIME_RULE] = " + mHr_Time_Work.GETID_ISUNKNOW() + " Or [ID_TIME_RULE] = " + mHr_Time_Work.GetID_IS_FORGET() + " Or [TIME_RULE] = 'WFH' ");
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (sString.Equals("Nhan vien co form phep"))
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                // LIKE '%' matches any non-null value, so only rows that have a form number
                // remain.
                this.grid.ViewGrid.Columns["HRS_FORM_NUMBER"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, "", "[HRS_FORM_NUMBER] like '%'");
                this.grid.ViewGrid.UpdateSummary();
            }
        }
        /// <summary>
        /// Hiển thị kế hoạch làm thêm giờ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ReadETime_Click(object sender, EventArgs e)
        {
            try
            {
                // DataAction.ViewAction is passed where the other handlers pass an empty string.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_PLAN_OVERTIME_TEMP, MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME_TEMP, DataAction.ExecuteAction, DataAction.ViewAction);

                // Opens the overtime plan list modally for tmpType and dayStart. Any exception,
                // including one from the security check, is shown by its message only.
                Form f = new FrmHr_Plan_Overtime_Temp_EditList(this.GARRERIAMain,tmpType,dayStart);
                f.Owner = mGARRERIAMain.MainForm;
                DialogResult result = f.ShowDialog();

            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
                return;
            }
        }
    }
}
