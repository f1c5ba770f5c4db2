/*
 * Event handlers on the shift-plan edit list form build shift plans by running a stored procedure
 * once per month, and let the user write one value into a column of every selected grid row. Both
 * generation handlers reuse the form's waitDialog field and show it while the procedure runs. They
 * time the work with a Stopwatch and show the elapsed time before calling LoadData. The batch edit
 * writes to the DataRows behind the selected grid rows, so the changes land in the grid's data
 * table. Dispose releases the designer components before the base form.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Data;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Editors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Tools;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraBars.Docking;
using GARRERIA.ReportBase;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V3_Editlist : FrmDataEditList
    {
        /// <summary>
        /// Builds plans for each month from the third month through the twelfth month of dayStart's
        /// year, then runs the procedure a second time with only the work-group combo text. Any
        /// exception ends in the outer catch as an error message, including a null EditValue in the
        /// combo.
        /// </summary>
        private void GenerateSelectedMonthPlan(object sender, EventArgs e)
        {
            try
            {
                string str = "";
                DbCommand cmd = null;

                // AddMonths(3 - Month) moves dayStart into the third month of its year and keeps
                // its day, clamped to that month's length. The string round trip drops the time of
                // day. For example, a dayStart in month 7 on day 15 gives month 3, day 15 of the
                // same year.
                DateTime firstday = Convert.ToDateTime(dayStart.AddMonths(3 - dayStart.Month).ToString("yyyy-MM-dd"));
                string workGroupText = ((BaseEdit)WorkGroupCombo.ComboBox).EditValue.ToString();
                waitDialog = null;
                waitDialog = new DevExpress.Utils.WaitDialogForm("Processing...", GARRERIAMain.ResourceManager.GetString("Base.GARRERIAMessageBox.StillWorking"), new Size(200, 50));
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();
                // Trimmed combo text of one character or less counts as no month chosen and skips
                // all database work.
                if (workGroupText.Trim().Length > 1)
                {
                    // firstday.Month is always 3 here, so i runs from 0 to 9 and the procedure
                    // runs ten times, once for each month from 3 to 12.
                    for (int i = 0; i <= 12 - firstday.Month; i++)
                    {
                        //Bổ sung những tháng không có để bắt đầu tạo
                        str = "HR_Procedure_PhanQuyen_Ca_Lam_Viec_V3";
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Each range starts at firstday plus i months and ends the day before
                        // firstday plus i+1 months. With day 15 and i = 0, the range runs from
                        // month 3 day 15 to month 4 day 14.
                        GARRERIAMain.DbMain.AddInParameter(cmd, "tungay", DbType.Date, firstday.AddMonths(i));
                        GARRERIAMain.DbMain.AddInParameter(cmd, "denngay", DbType.Date, firstday.AddMonths(i + 1).AddDays(-1));
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Organization_ID", DbType.Int32, GARRERIAMain.UserInfo.OrganizationID);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_States_ID", DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                        // Every call sends position 0. The organization comes from the logged-in
                        // user and the employee status from the shared defaults.
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Position_ID", DbType.Int32, 0);
                        int kq1 = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

                    }


                    //Sau đó cập nhật theo lựa chọn
                    try
                    {
                        // This second call runs only after every month call has succeeded, and it
                        // sends only the tungay parameter, filled with the combo text.
                        str = "HR_Procedure_PhanQuyen_Ca_Lam_Viec_V3";
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                        cmd.CommandType = CommandType.StoredProcedure;
                        GARRERIAMain.DbMain.AddInParameter(cmd, "tungay", DbType.Date, workGroupText);
                        int kq = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                        // Both branches of this inner try close the wait dialog and stop the timer
                        // before showing a message.
                        waitDialog.Hide();
                        waitDialog.Dispose();
                        stopWatch.Stop();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.FrmHr_Phan_Quyen_Ca.ThoiGianChay", "Thời gian chạy") + ": " + stopWatch.Elapsed.ToString(@"m\ \phút\ ss\ \giây\ "));
                        // LoadData refreshes the grid only on success. After an error the grid
                        // keeps showing the old data.
                        LoadData();

                    }
                    catch (Exception ex)
                    {
                        waitDialog.Hide();
                        waitDialog.Dispose();
                        stopWatch.Stop();
                        GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    }



                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("Cần nhập tháng để phân quyền");
                    waitDialog.Hide();
                    waitDialog.Dispose();
                    stopWatch.Stop();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.FrmHr_Phan_Quyen_Ca.ThoiGianChay", "Thời gian chạy") + ": " + stopWatch.Elapsed.ToString(@"m\ \phút\ ss\ \giây\ "));
                }
            }
            catch (Exception ex) { GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message); }

        }
        /// <summary>
        /// Unlike the selected-month handler, this one starts from dayStart itself rather than the
        /// third month and runs only the month-by-month pass.
        /// </summary>
        private void GenerateAllMonthsPlan(object sender, EventArgs e)
        {
            string str = "";
            DbCommand cmd = null;
            DateTime firstday = Convert.ToDateTime(dayStart.ToString("yyyy-MM-dd"));
            waitDialog = null;
            waitDialog = new DevExpress.Utils.WaitDialogForm("Processing...", GARRERIAMain.ResourceManager.GetString("Base.GARRERIAMessageBox.StillWorking"), new Size(200, 50));
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            try
            {
                // The loop runs 13 - firstday.Month times. A dayStart in month 9 gives i = 0 to 3,
                // four ranges covering months 9 through 12, and a dayStart in month 12 gives one
                // range.
                for (int i = 0; i <= 12 - firstday.Month; i++)
                {
                    //Bổ sung những tháng không có để bắt đầu tạo
                    str = "HR_Procedure_PhanQuyen_Ca_Lam_Viec_V3";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                    cmd.CommandType = CommandType.StoredProcedure;
                    GARRERIAMain.DbMain.AddInParameter(cmd, "tungay", DbType.Date, firstday.AddMonths(i));
                    GARRERIAMain.DbMain.AddInParameter(cmd, "denngay", DbType.Date, firstday.AddMonths(i + 1).AddDays(-1));
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Organization_ID", DbType.Int32, GARRERIAMain.UserInfo.OrganizationID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_States_ID", DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Position_ID", DbType.Int32, 0);
                    int kq1 = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

                }
                waitDialog.Hide();
                waitDialog.Dispose();
                stopWatch.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.FrmHr_Phan_Quyen_Ca.ThoiGianChay", "Thời gian chạy") + ": " + stopWatch.Elapsed.ToString(@"m\ \phút\ ss\ \giây\ "));
                // A failing month call jumps straight to the catch, so later months are skipped
                // and earlier calls are not undone here.
                LoadData();
            }
            catch (Exception ex) { GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message); }

        }

        /// <summary>
        /// Context-menu handler that copies one value, picked in FrmAdd_Value_Column, into the
        /// current column of every selected data row.
        /// </summary>
        private void BatchEditGridColumn(object sender, EventArgs e)
        {
            try
            {
                int fromRow = grid.ViewGrid.FocusedRowHandle;
                int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                string editvalue = "";
                string columnnames = grid.CurrentColumnName;
                bool allowEdit = grid.ViewGrid.Columns[columnnames].OptionsColumn.AllowEdit;
                // When no data row is focused the handle is negative, editvalue stays empty, and
                // the handler returns below without doing anything.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    editvalue = grid.ViewGrid.GetFocusedRowCellValue("Employee_ID").ToString();
                }
                if (editvalue.Equals(string.Empty))
                {
                    return;
                }
                // Only the menu item with exactly this name triggers the edit. Any other menu item
                // falls through and the handler does nothing.
                if (((ToolStripMenuItem)sender).Name.Equals("AddValueToAllSelectedRows"))
                {
                    // A read-only column is refused with a message before the dialog opens.
                    if (!allowEdit)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.FrmHr_Shift_Plan_V3.AllowEditColumn", "Cột giá trị độc quyền: *TS_Group_Section_Title_Add_Column* nếu không muốn can thiệp vào giá trị phải sửa chọn ngày giờ\r\n--Giá trị chỉ được update cho 2 cột giờ vào và giờ ra có dữ liệu."));
                        return;
                    }

                    if (selectedRows.Length != 0)
                    {
                        GridColumn column = grid.ViewGrid.Columns[columnnames];
                        FrmAdd_Value_Column dlg = new FrmAdd_Value_Column(GARRERIAMain, column);
                        DialogResult valueResult = dlg.ShowDialog();
                        // Cancelling or closing the dialog leaves every row unchanged.
                        if (dlg.DialogResult == DialogResult.OK)
                        {
                            ArrayList rows = new ArrayList();
                            // Row handles are turned into DataRows before any write. Each write
                            // then hits the intended record even if a changed value re-sorts the
                            // view and shifts the handles. Negative handles, such as group rows,
                            // are skipped.
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (selectedRows[i] >= 0)
                                    rows.Add(grid.ViewGrid.GetDataRow(selectedRows[i]));
                            }

                            try
                            {
                                // BeginUpdate holds repaints during the loop. The finally makes
                                // sure EndUpdate still runs if a write throws, for example when
                                // the column's type rejects the value.
                                grid.ViewGrid.BeginUpdate();
                                for (int i = 0; i < rows.Count; i++)
                                {
                                    DataRow row = (DataRow)rows[i];
                                    row[columnnames] = dlg.value;
                                }
                            }
                            finally
                            {
                                grid.ViewGrid.EndUpdate();
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException)
            {
                // Only GARRERIAException is swallowed here. Any other exception leaves the
                // handler.
                return;
            }
        }

        /// <summary>
        /// Designer components are disposed only when disposing is true, as on an explicit Dispose
        /// call, and the base form then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
