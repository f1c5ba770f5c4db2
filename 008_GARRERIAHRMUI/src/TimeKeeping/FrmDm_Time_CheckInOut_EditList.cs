/*
 * Shows and edits check-in/check-out punch rows from dbo.dm_time_checkinout in a grid. It works
 * either for one employee inside a caller-given time window or, in import mode, for rows brought
 * in from an Excel sheet. The constructor derives the current month from the server date, selects
 * the matching period in cboPeriod, stores the caller's employee, shift and window, then
 * configures the grid and runs Filter, the only method here that queries the table. In import mode
 * a top panel lets the user pick an .xlsx file and a sheet; cmdTakeData_Click then checks the
 * sheet's columns and passes it, with the selected period, to the business object's import. Rows
 * whose ATTFILENAME is APP IMPORT are painted red, dropped from the selection and skipped by
 * delete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Common;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Overrides the data, layout, grid, save, delete and new-row hooks of FrmDataEditList for
    /// punch rows, and adds a period/day filter and an Excel import panel.
    /// </summary>
    public class FrmDm_Time_CheckInOut_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Khai báo biến

        /// <summary>
        /// Enrollment number written into ENROOLNUMBER of every row added by NewRecord.
        /// </summary>
        private int mEnrollnum = 0;
        private OpenFileDialog mOpenFileDialog;
        /// <summary>
        /// Zero-based index of the chosen sheet; reset to 0 when a file is opened and updated
        /// whenever the sheet combo changes.
        /// </summary>
        public int sheetindex = 0;
        /// <summary>
        /// Rows read from the chosen sheet. ChangeSheetTable replaces it and cmdTakeData_Click
        /// replaces it again, then checks it and imports it.
        /// </summary>
        public DataTable tblExcelColumn;
        /// <summary>
        /// Import mode: shows the top panel and DATA_ID, makes ENROOLNUMBER editable, tags new rows
        /// IMPORT instead of MANUAL, and makes Filter load only import rows.
        /// </summary>
        private bool mIsImport;
        /// <summary>
        /// Same instance as DataObject, kept typed so the delete and import calls can reach it; set
        /// in LoadData.
        /// </summary>
        public HRMBusiness.TimeKeeping.Dm_Time_CheckInOut mDm_Time_CheckInOut;
        /// <summary>
        /// Minute offset added to WORKDATE of the next new row; it grows by 100 per row and is not
        /// reset while the form lives.
        /// </summary>
        private int mcounIO = 0;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton grdBrowser;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboSheetname;
        private GARRERIA.Base.Controls.GARRERIAButton cmdBrowser;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlMessage;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txt_MessageImport;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlFilter;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboPeriod;
        private GARRERIA.Base.Controls.GARRERIACheckCom cboFilterImport;
        private GARRERIA.Base.Controls.GARRERIADateCom txtdate_work;
        private GARRERIA.Base.Controls.GARRERIACheckCom Chk_filter_datetime;
        private GARRERIA.Base.Controls.GARRERIAButton cmdFilter;
        /// <summary>
        /// First and last day of the selected period. Filter refuses a filter day outside them and
        /// otherwise uses them as its range, and the import receives them as its bounds.
        /// </summary>
        private DateTime reportOptionTwo = System.DateTime.Today;
        private DateTime reportPeriodDate = System.DateTime.Today;
        /// <summary>
        /// Employee whose punches Filter loads outside import mode, also written into new rows; an
        /// empty value loads no rows there.
        /// </summary>
        private string mEmployee_ID = string.Empty;
        private string mShift_ID = string.Empty;
        /// <summary>
        /// Day written into WORKTIME of new rows and used as the base of their WORKDATE.
        /// </summary>
        private DateTime mDateWork = System.DateTime.Today;
        /// <summary>
        /// Caller's window for the WORKDATE range of the employee query in Filter; unlike the
        /// period, it does not follow cboPeriod.
        /// </summary>
        private DateTime mLimit_Start = System.DateTime.Today;
        private DateTime mLimit_End = System.DateTime.Today;
        /// <summary>
        /// Full path of the Excel file last accepted in the open dialog; while empty,
        /// cmdTakeData_Click refuses to read.
        /// </summary>
        public string mPathFile = string.Empty;
        /// <summary>
        /// Extension taken from the last dot of the path, dot included; only the exact text .xlsx
        /// leads to sheet reading.
        /// </summary>
        private string mFileExt = string.Empty;
        #endregion

        #region Khởi tạo
        public FrmDm_Time_CheckInOut_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Khởi tạo danh sách dữ liệu chấm công
        /// </summary>
        /// <param name="ftsmain"> GARRERIAMain nhận vào</param>
        /// <param name="employee_id">Mã nhân viên truyền vào</param>
        /// <param name="enrollnum">Mã chấm công truyền vào</param>
        /// <param name="shift_id">Ca làm việc truyền vào</param>
        /// <param name="limit_start">Thời gian bắt đầu cho phép</param>
        /// <param name="limit_end">Thời gian kết thúc cho phép</param>
        /// <param name="datework">Ngày chấm công vào</param>
        public FrmDm_Time_CheckInOut_EditList(GARRERIAMain ftsmain, string employee_id, int enrollnum, string shift_id
            , DateTime limit_start, DateTime limit_end, DateTime datework, bool _is_import)
            : base(ftsmain)
        {
            InitializeComponent();
            reportOptionTwo = System.DateTime.Today;
            reportPeriodDate = System.DateTime.Today;
            mEmployee_ID = string.Empty;
            mShift_ID = string.Empty;
            mDateWork = System.DateTime.Today;
            mLimit_Start = System.DateTime.Today;
            mLimit_End = System.DateTime.Today;
            mPathFile = string.Empty;
            mFileExt = string.Empty;
            // The server date, not the local clock, sets the default period. If it is the 15th,
            // AddDays(1 - 15) moves back 14 days to the 1st of that month.
            DateTime t = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(base.GARRERIAMain).Date;
            reportOptionTwo = t.AddDays(1 - t.Day);
            // Adding a month and then subtracting that day of month gives the last day of the
            // current month. The 15th of the next month minus 15 days is this month's last day;
            // from the 31st, AddMonths clamps to, say, the 30th, and minus 30 days again gives the
            // 31st.
            reportPeriodDate = t.AddMonths(1);
            reportPeriodDate = reportPeriodDate.AddDays(-reportPeriodDate.Day);
            // Selects the period entry whose start and end equal these two days, if the list has
            // one.
            buildDate(reportOptionTwo, reportPeriodDate);

            // These are stored before ConfigGrid, LoadLayout and Filter run, because Filter and
            // the LoadLayout override read them.
            mEmployee_ID = employee_id;
            mEnrollnum = enrollnum;
            mShift_ID = shift_id;
            mDateWork = datework;
            mLimit_Start = limit_start;
            mLimit_End = limit_end;
            mIsImport = _is_import;

            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
            // First load: in import mode an empty table, otherwise this employee's punches in the
            // window.
            Filter();
        }

        /// <summary>
        /// Fills cboPeriod from the monthly report periods and selects index 0 as the default. The
        /// loop then moves the selection to the first entry whose DayStart and DayEnd both equal
        /// the given days and stops there. With no match the first entry stays selected; this
        /// method never changes reportOptionTwo or reportPeriodDate.
        /// </summary>
        private void buildDate(DateTime timeStart, DateTime timeEnd)
        {
            System.Collections.ArrayList arrProject = ReportPeriod.LoadReportPeriodByMonth(base.GARRERIAMain);
            cboPeriod.Set(arrProject);
            cboPeriod.ComboBox.SelectedIndex = 0;

            int i = 0;
            while (i < cboPeriod.ComboBox.Properties.Items.Count)
            {
                ReportPeriod p = (ReportPeriod)cboPeriod.ComboBox.Properties.Items[i];
                if (p.DayStart == timeStart)
                {
                    if (p.DayEnd == timeEnd)
                    {
                        cboPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
                i++;
            }
        }
        /// <summary>
        /// Load dữ liệu vào bảng
        /// </summary>
        public override void LoadData()
        {
            // A new business object replaces DataObject on each call, and mDm_Time_CheckInOut must
            // point at that same instance because delete and import go through it. is_import is
            // set false here whatever mIsImport holds.
            DataObject = new HRMBusiness.TimeKeeping.Dm_Time_CheckInOut(base.GARRERIAMain);
            mDm_Time_CheckInOut = (HRMBusiness.TimeKeeping.Dm_Time_CheckInOut)DataObject;
            mDm_Time_CheckInOut.Edit_list = true;
            mDm_Time_CheckInOut.is_import = false;
        }
        /// <summary>
        /// Khởi tạo thông tin cơ bản cho form
        /// </summary>
        /// <param name="ftsmain"> GARRERIAMain nhận vào</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Each column below is looked up by field name, so all of them have to exist in the
            // grid when this runs.
            base.LoadLayout(ftsmain);
            // Copy, edit and save-new are hidden; the listed system columns are read-only, DATA_ID
            // is hidden, WORKDATE_CROSS is shown and the top panel is hidden.
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            grid.ViewGrid.Columns["EMPLOYEE_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["ENROOLNUMBER"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["STATE"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["ATTFILENAME"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["IO"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["SHIFT_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["MODIFYTIME"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["WORKDATE_CROSS"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DATA_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DATA_ID"].Visible = false;
            grid.ViewGrid.Columns["WORKDATE_CROSS"].Visible = true;
            groupTop.Visible = false;
            // Import mode reverses part of that: DATA_ID is shown, WORKDATE_CROSS is hidden, the
            // filter/import panel is shown and ENROOLNUMBER becomes editable.
            if (mIsImport == true)
            {
                grid.ViewGrid.Columns["DATA_ID"].Visible = true;
                grid.ViewGrid.Columns["WORKDATE_CROSS"].Visible = false;
                groupTop.Visible = true;
                grid.ViewGrid.Columns["ENROOLNUMBER"].OptionsColumn.AllowEdit = true;
            }

        }
        public override void BindGrid()
        {
            // Builds the grid on DataObject's table, then sets an editor per field. WORKDATE shows
            // date and time to the minute, MODIFYTIME to the second.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("DATA_ID"), true, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("ENROOLNUMBER"), InputMasks.Decimal);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("WORKDATE"), "dd/MM/yyyy HH:mm");
            grid.SetDateColumn(DataObject.GetFieldInfo("WORKTIME"), "", "");
            // VERIFYCODE shows names from the dmPresentInout table, which must already be in
            // DataObject's DataSet, keyed by CommonHRM.fID; INOUT takes its choices from
            // TypeTimeCheckInOut.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VERIFYCODE"), DataObject.DataSet.Tables[TablesHRM.dmPresentInout]
                , CommonHRM.fID, CommonHRM.fPresentInout, ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("INOUT"), GARRERIA.HRMBusiness.TimeKeeping.TypeTimeCheckInOut.GetTypeTimeCheckInOut(this.GARRERIAMain));
            grid.SetNumberColumn(DataObject.GetFieldInfo("SENSORID"), InputMasks.Number);
            grid.SetTextColumn(DataObject.GetFieldInfo("STATE"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("MODIFYBY"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("WORKSHOP_ID"), true, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("IO"), InputMasks.Decimal);
            grid.SetTextColumn(DataObject.GetFieldInfo("ATTFILENAME"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("MCNAME"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("SHIFT_ID"), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("READED"));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("MODIFYTIME"), "dd/MM/yyyy HH:mm:ss");
            grid.SetTextColumn(DataObject.GetFieldInfo("WORKDATE_CROSS"), true, true);
            grid.BindData();
            // RowCellStyle runs for each painted cell, which is where import rows get their red
            // marking.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
        }
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are not data rows, so they are left unstyled.
                if (e.RowHandle < 0) return;
                switch (e.Column.FieldName)
                {
                    case "ATTFILENAME":
                        if (e.CellValue != null)
                        {
                            // Only the exact text APP IMPORT matches. The cell turns red, its
                            // display text is added to the grid's colour list, and the row is
                            // unselected each time the cell is painted.
                            if (e.CellValue.ToString() == "APP IMPORT")
                            {
                                e.Appearance.BackColor = Color.Red;
                                grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                                grid.ViewGrid.UnselectRow(e.RowHandle);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors go to the exception manager, so painting goes on.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Cập nhật bảng
        /// </summary>
        public override void UpdateRecord()
        {
            // The wait dialog is hidden and disposed in finally whatever base.UpdateRecord does;
            // exceptions other than GARRERIAException still leave the method after that.
            WaitDialogForm dlg = new WaitDialogForm(DefineString.fUpdating, base.GARRERIAMain.ResourceManager.GetLocalizedText(DefineString.fPleaseWait, DefineString.fUpdating), new Size(100, 100));

            try
            {
                base.UpdateRecord();
                // The form returns OK only when the base save does not throw. A GARRERIAException
                // keeps the form open and is reported.
                DialogResult = DialogResult.OK;
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            finally
            {
                dlg.Hide();
                dlg.Dispose();
            }
        }
        #endregion

        #region Function
        /// <summary>
        /// Xóa record dang edit
        /// </summary>
        public override void DeleteRecord()
        {
            try
            {
                // Nothing happens unless delete is allowed and its toolbar button is enabled and
                // always visible; then the delete permission is checked and pending grid edits are
                // ended so the rows hold current values.
                if (!AllowDelete) return;
                if (!ToolBar.DeleteEnable || ToolBar.DeleteVisible != DevExpress.XtraBars.BarItemVisibility.Always) return;
                CheckSecurityBussiess(DataAction.DeleteAction);
                EndEdit();
                // Selected rows are handled as a batch; the focused-row path below runs only when
                // GetSelectedRows returns null.
                if (grid.ViewGrid.GetSelectedRows() != null)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(DefineString.fMsg002, DefineString.fRecord), base.GARRERIAMain.ResourceManager.GetLocalizedText(DefineString.fMsg001, DefineString.fRecord)) == System.Windows.Forms.DialogResult.No) return;
                    // The batch is a one-column table of DATA_ID values typed Guid, the shape
                    // DeleteRowGrid receives; rows tagged APP IMPORT are left out.
                    DataTable tblEmployee_ID = new DataTable();
                    DataColumn col1 = new DataColumn("DATA_ID", Type.GetType("System.Guid"));
                    tblEmployee_ID.Columns.Add(col1);
                    DataRow dr = null;
                    foreach (int row in grid.ViewGrid.GetSelectedRows())
                    {
                        if (grid.ViewGrid.GetDataRow(row)["ATTFILENAME"].ToString() != "APP IMPORT")
                        {
                            dr = tblEmployee_ID.NewRow();
                            dr["DATA_ID"] = grid.ViewGrid.GetDataRow(row)["DATA_ID"].ToString();
                            tblEmployee_ID.Rows.Add(dr);
                        }
                    }

                    // If every selected row was an APP IMPORT row, the table stays empty and
                    // nothing is deleted, although the user was already asked.
                    if (tblEmployee_ID.Rows.Count > 0)
                    {
                        WaitDialogForm dlg = new WaitDialogForm(DefineString.fUpdating, base.GARRERIAMain.ResourceManager.GetLocalizedText(DefineString.fPleaseWait, DefineString.fUpdating), new Size(150, 150));
                        try
                        {
                            // After the delete, Filter reloads the grid from the database rather
                            // than removing rows locally.
                            mDm_Time_CheckInOut.DeleteRowGrid(tblEmployee_ID);
                            dlg.Caption = DefineString.fDataDeleted;
                            Filter();
                            GARRERIAMessageBox.ShowInfoMessage(DefineString.fMsg008);
                        }
                        catch (Exception ex)
                        {
                            // A rethrown error reaches the outer catches and is reported there,
                            // after finally has disposed the dialog.
                            throw ex;
                        }
                        finally
                        {
                            dlg.Hide();
                            dlg.Dispose();
                        }
                    }
                }
                else if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // The single focused row follows the same rule: an APP IMPORT row is skipped
                    // without asking.
                    if (grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["ATTFILENAME"].ToString() != "APP IMPORT")
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(DefineString.fMsg002, DefineString.fRecord), base.GARRERIAMain.ResourceManager.GetLocalizedText(DefineString.fMsg001, DefineString.fRecord)) == System.Windows.Forms.DialogResult.No) return;
                        DataTable tblEmployee_ID = new DataTable();
                        DataColumn col1 = new DataColumn("DATA_ID", Type.GetType("System.Guid"));
                        tblEmployee_ID.Columns.Add(col1);
                        DataRow dr = null;
                        dr = tblEmployee_ID.NewRow();
                        dr["DATA_ID"] = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["DATA_ID"].ToString();
                        tblEmployee_ID.Rows.Add(dr);
                        if (tblEmployee_ID.Rows.Count > 0)
                        {
                            WaitDialogForm dlg = new WaitDialogForm(DefineString.fUpdating, base.GARRERIAMain.ResourceManager.GetLocalizedText(DefineString.fPleaseWait, DefineString.fUpdating), new Size(150, 150));
                            try
                            {
                                mDm_Time_CheckInOut.DeleteRowGrid(tblEmployee_ID);
                                dlg.Caption = DefineString.fDataDeleted;
                                Filter();
                                GARRERIAMessageBox.ShowInfoMessage(DefineString.fMsg008);
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            finally
                            {
                                dlg.Hide();
                                dlg.Dispose();
                            }
                        }
                    }
                }
                // Indicator width and footer info are refreshed after every branch, including when
                // nothing was deleted.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
                UpdateInfo();
            }
            catch (GARRERIAException fe)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Adds a row prefilled from the constructor values. WORKTIME gets mDateWork itself while
        /// WORKDATE gets it plus mcounIO minutes, so three new rows get offsets of 0, 100 and 200
        /// minutes.
        /// </summary>
        public override void NewRecord()
        {
            DataRow dr = this.DataObject.AddNew();
            dr["EMPLOYEE_ID"] = mEmployee_ID;
            dr["IO"] = 0;
            if (mIsImport == true)
            {
                // The source tag is IMPORT in import mode and MANUAL otherwise; neither equals APP
                // IMPORT, so new rows are not marked red and delete does not skip them.
                dr["ATTFILENAME"] = "IMPORT";
            }
            else
            {
                dr["ATTFILENAME"] = "MANUAL";
            }
            dr["MODIFYTIME"] = DateTime.Now;
            dr["WORKTIME"] = mDateWork;
            dr["WORKDATE"] = mDateWork.AddMinutes(mcounIO);
            mcounIO += 100;
            dr["ENROOLNUMBER"] = mEnrollnum;
            dr.EndEdit();
        }
        /// <summary>
        /// Lọc dữ liệu
        /// </summary>
        public void Filter()
        {
            // The bound table is emptied first, so a path that loads nothing, or returns early on
            // an invalid day, leaves the grid empty.
            if (DataObject.DataTable != null) DataObject.DataTable.Clear();
            DateTime fromdate = System.DateTime.Today;
            DateTime todate = System.DateTime.Today;
            // fromdate and todate cover one day when the day filter is ticked and a date is
            // entered, otherwise the whole selected period, always from 00:00:00 to 23:59:59.
            if (Chk_filter_datetime.CheckBox.Checked)
            {
                if (txtdate_work.DateTime.EditValue != null)
                {
                    if (txtdate_work.DateTime.EditValue != string.Empty)
                    {
                        DateTime TimeFilter = Convert.ToDateTime(txtdate_work.DateTime.EditValue);
                        // A day before the period start or after its end is refused with an error
                        // and nothing is loaded.
                        if(TimeFilter.CompareTo(reportOptionTwo) < 0 || TimeFilter.CompareTo(reportPeriodDate) > 0)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(DefineString.fMsg019, DefineString.fMsg020));
                            return;
                        }
                        fromdate = new DateTime(TimeFilter.Year, TimeFilter.Month, TimeFilter.Day, 0, 0, 0);
                        todate = new DateTime(TimeFilter.Year, TimeFilter.Month, TimeFilter.Day, 23, 59, 59);
                    }
                    else
                    {
                        fromdate = new DateTime(reportOptionTwo.Year, reportOptionTwo.Month, reportOptionTwo.Day, 0, 0, 0);
                        todate = new DateTime(reportPeriodDate.Year, reportPeriodDate.Month, reportPeriodDate.Day, 23, 59, 59);
                    }
                }
                else
                {
                    fromdate = new DateTime(reportOptionTwo.Year, reportOptionTwo.Month, reportOptionTwo.Day, 0, 0, 0);
                    todate = new DateTime(reportPeriodDate.Year, reportPeriodDate.Month, reportPeriodDate.Day, 23, 59, 59);
                }
            }
            else
            {
                fromdate = new DateTime(reportOptionTwo.Year, reportOptionTwo.Month, reportOptionTwo.Day, 0, 0, 0);
                todate = new DateTime(reportPeriodDate.Year, reportPeriodDate.Month, reportPeriodDate.Day, 23, 59, 59);

            }
            // In import mode with the import filter ticked, rows tagged APP IMPORT whose
            // MODIFYTIME falls in the range are loaded.
            if (mIsImport == true)
            {
                if (cboFilterImport.CheckBox.Checked)
                {
                    string sql = string.Empty;
                    sql = "SELECT DATA_ID, WORKDATE, ENROOLNUMBER, VERIFYCODE, STATE, EMPLOYEE_ID, WORKCODE, WORKNO, INOUT, SENSORID, SHIFT_ID,[MODIFYTIME], MODIFYBY, READED, MCNAME, [ATTFILENAME], [FORMAT], [WORKSHOP_ID], [WORKTIME],[IO], [WORKDATE_CROSS], [CHECKCROSS] " +
                        " FROM dbo.dm_time_checkinout where MODIFYTIME between @_fromdate and @_todate AND (ATTFILENAME = 'APP IMPORT') ";
                    System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "_fromdate", DbType.DateTime, fromdate);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "_todate", DbType.DateTime, todate);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataObject.DataSet, DataObject.TableName);
                    // After LoadDataSet the table is fetched again by name from the DataSet, and
                    // the footer summaries are recomputed.
                    DataObject.DataTable = (DataObject.DataSet.Tables[DataObject.DataTable.TableName]);
                    grid.ViewGrid.UpdateSummary();
                    return;
                }
            }
            // In import mode without that tick, the 1=2 condition returns no rows but still gives
            // the table its columns, so the grid starts empty.
            if (mIsImport == true)
            {
                string sql = string.Empty;
                sql = "SELECT DATA_ID, WORKDATE, ENROOLNUMBER, VERIFYCODE, STATE, EMPLOYEE_ID, WORKCODE, WORKNO, INOUT, SENSORID, SHIFT_ID,[MODIFYTIME], MODIFYBY, READED, MCNAME, [ATTFILENAME], [FORMAT], [WORKSHOP_ID], [WORKTIME],[IO], [WORKDATE_CROSS], [CHECKCROSS] " +
                    " FROM dbo.dm_time_checkinout where 1=2 ";
                System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "_fromdate", DbType.DateTime, fromdate);
                GARRERIAMain.DbMain.AddInParameter(cmd, "_todate", DbType.DateTime, todate);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataObject.DataSet, DataObject.TableName);
                DataObject.DataTable = (DataObject.DataSet.Tables[DataObject.DataTable.TableName]);
                grid.ViewGrid.UpdateSummary();
                return;
            }
            // Outside import mode the rows are this employee's punches with WORKDATE between
            // mLimit_Start and mLimit_End; the period and day range play no part here.
            if (mEmployee_ID != string.Empty)
            {
                string sql = string.Empty;
                sql = "SELECT DATA_ID, WORKDATE, ENROOLNUMBER, VERIFYCODE, STATE, EMPLOYEE_ID, WORKCODE, WORKNO, INOUT, SENSORID, SHIFT_ID,[MODIFYTIME], MODIFYBY, READED, MCNAME, [ATTFILENAME], [FORMAT], [WORKSHOP_ID], [WORKTIME],[IO], [WORKDATE_CROSS], [CHECKCROSS] " +
                    " FROM dbo.dm_time_checkinout where EMPLOYEE_ID = @EMPLOYEE_ID and WORKDATE BETWEEN @_timestart and @_timeend";
                System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, mEmployee_ID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "_timestart", DbType.DateTime, mLimit_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "_timeend", DbType.DateTime, mLimit_End);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataObject.DataSet, DataObject.TableName);
                DataObject.DataTable = (DataObject.DataSet.Tables[DataObject.DataTable.TableName]);
                grid.ViewGrid.UpdateSummary();
            }
        }
        /// <summary>
        /// Qạp kiểu dữ lieu hiển thị
        /// </summary>
        /// <param name="tablename">tablename</param>
        /// <returns>Kiểu dữ liệu FrmDicList</returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Form types for list lookups come from the shared dictionary map.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Qạp kiểu dữ liệu detail
        /// </summary>
        /// <param name="tablename">tablename</param>
        /// <returns>Kiểu dữ liệu detail</returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Detail editor types come from the HRM dictionary map.
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Import Excel
        /// </summary>
        protected override void ImportExcel()
        {
            base.ImportExcel();
        }
        private void cmdBrowser_Click(object sender, EventArgs e)
        {
            try
            {
                // A new dialog is made on each click, and its FileOk handler does the file work.
                // The sheet combo and take-data button are enabled once the dialog closes, whether
                // or not a file was chosen.
                mOpenFileDialog = new OpenFileDialog();
                mOpenFileDialog.Filter = DefineStringBase.fExcelFilter;
                mOpenFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(mOpenFileDialog_FileOk);
                mOpenFileDialog.Title = base.GARRERIAMain.ResourceManager.GetLocalizedText(DefineString.fSelectExcelFile, DefineString.fExcelOpenFile);
                DialogResult mRes = mOpenFileDialog.ShowDialog();
                cboSheetname.ComboBox.Enabled = true;
                grdBrowser.Enabled = true;
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void mOpenFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // A missing file leaves the stored path and the sheet list as they were.
                if (!System.IO.File.Exists(mOpenFileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize(DefineStringBase.fCannotFindFile));
                    return;
                }

                this.mPathFile = mOpenFileDialog.FileName;
                // For C:\data\in.xlsx the last dot is at index 10, so Substring(10, 5) gives
                // .xlsx, dot included, and the comparison below is case-sensitive.
                int row = mOpenFileDialog.FileName.LastIndexOf('.');
                this.mFileExt = mOpenFileDialog.FileName.Substring(row, mOpenFileDialog.FileName.Length - row);

                DataTable dtSheetNames = new DataTable();
                // Only .xlsx files get sheet names; any other extension binds an empty list named
                // listsheetname.
                if (mFileExt == ".xlsx")
                {
                    dtSheetNames = ImportBase.GetExcelSheetNames2007(this.mPathFile);
                }
                dtSheetNames.TableName = "listsheetname";
                cboSheetname.Set(base.GARRERIAMain, dtSheetNames, "TableName", "TableName", ComboComType.NameOnly, false);
                // The first sheet is selected by default and sheetindex is reset to match.
                cboSheetname.ComboBox.ItemIndex = 0;
                this.sheetindex = 0;
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        private void ChangeSheetTable(object sender, EventArgs e)
        {
            try
            {
                // Runs when the sheet combo changes: the sheet at that zero-based index is read
                // into tblExcelColumn, and for a non-.xlsx file the table becomes an empty one.
                // Errors only show their message.
                this.sheetindex = cboSheetname.ComboBox.ItemIndex;
                DataTable tblExcel = new DataTable();
                if (mFileExt == ".xlsx")
                {
                    tblExcel = ImportBase.GetSheetData2007(mOpenFileDialog.FileName, this.sheetindex);
                }
                if (this.tblExcelColumn != null)
                {
                    this.tblExcelColumn = null;
                }
                this.tblExcelColumn = tblExcel;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }
        private void cmdTakeData_Click(object sender, EventArgs e)
        {
            WaitDialogForm dlg = new WaitDialogForm(DefineString.fUpdating, base.GARRERIAMain.ResourceManager.GetLocalizedText(DefineString.fPleaseWaitTakeData, DefineString.fReading), new Size(100, 100));

            try
            {
                // Without a file path, the dialog is closed and an error shown before anything is
                // read.
                if (mPathFile.Length == 0)
                {
                    dlg.Hide();
                    dlg.Dispose();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize(DefineStringBase.fCannotFindFile));
                    return;
                }

                // With a sheet selected, the sheet is read again through ExcelToDataTable, whose
                // sheet number is one-based, so ItemIndex 0 becomes sheet 1.
                if (cboSheetname.ComboBox.ItemIndex >= 0)
                {
                    DataTable tbl = new DataTable();
                    if (this.mFileExt == ".xlsx")
                    {
                        dlg.Caption = DefineString.fReadFile + mPathFile;
                        this.sheetindex = this.cboSheetname.ComboBox.ItemIndex;
                        List<string> lsColumn = new List<string>();
                        Hashtable htConvertType = new Hashtable();
                        string strSheetname = string.Empty;
                        tbl = ImportBase.ExcelToDataTable(mOpenFileDialog.FileName, this.cboSheetname.ComboBox.ItemIndex + 1, true, out strSheetname, htConvertType, lsColumn);
                    }
                    if (tblExcelColumn != null)
                    {
                        this.tblExcelColumn = null;
                    }
                    this.tblExcelColumn = tbl;
                    this.tblExcelColumn.TableName = tbl.TableName;
                }

                // The sheet must have at least one row and the columns ENROOLNUMBER, WORKNO,
                // INOUT, SENSORID and MODIFYTIME. Any failed check falls through to the
                // wrong-format message that lists the required columns.
                if (this.tblExcelColumn != null)
                {
                    if (this.tblExcelColumn.Rows.Count > 0)
                    {
                        if (this.tblExcelColumn.Columns.Contains("ENROOLNUMBER"))
                        {
                            if (this.tblExcelColumn.Columns.Contains("WORKNO"))
                            {
                                if (this.tblExcelColumn.Columns.Contains("INOUT"))
                                {
                                    if (this.tblExcelColumn.Columns.Contains("SENSORID"))
                                    {
                                        if (this.tblExcelColumn.Columns.Contains("ENROOLNUMBER"))
                                        {
                                            if (this.tblExcelColumn.Columns.Contains("MODIFYTIME"))
                                            {
                                                try
                                                {

                                                    dlg.SetCaption(DefineString.fMsgImportData);
                                                    // Ticking the import filter and calling Filter loads
                                                    // the APP IMPORT rows of the range before the import
                                                    // call; the grid is not reloaded after the import.
                                                    cboFilterImport.CheckBox.Checked = true;
                                                    Filter();
                                                    // The caption shows the file name without folder or
                                                    // extension. For C:\data\in.xlsx the last backslash
                                                    // is at 7, so Substring(8, 15 - 5 - 7 - 1) gives in.
                                                    int row = mPathFile.LastIndexOf('\\');
                                                    string title = DefineString.fCapSheetSelec + mPathFile.Substring(row + 1, mPathFile.Length - mFileExt.Length - row - 1);
                                                    dlg.SetCaption(title);
                                                    try
                                                    {
                                                        string importFile = string.Empty;
                                                        // The import receives the sheet table and the period
                                                        // bounds. On true, the text it returns in importFile
                                                        // goes into the message memo; false is reported as a
                                                        // wrong format.
                                                        if (mDm_Time_CheckInOut.Import_Time_CheckInOut(tblExcelColumn, reportOptionTwo, reportPeriodDate, ref importFile))
                                                        {
                                                            dlg.Hide();
                                                            dlg.Dispose();
                                                            this.Cursor = System.Windows.Forms.Cursors.Default;
                                                            txt_MessageImport.Memo.EditValue = importFile;
                                                            GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(DefineStringBase.fCompleteImport));
                                                        }
                                                        else
                                                        {
                                                            dlg.Hide();
                                                            dlg.Dispose();
                                                            this.Cursor = System.Windows.Forms.Cursors.Default;
                                                            GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize(DefineStringBase.fExcelWrongFormat));
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        dlg.Hide();
                                                        dlg.Dispose();
                                                        this.Cursor = System.Windows.Forms.Cursors.Default;
                                                        // An exception from the import is shown with the
                                                        // file title and the full exception text.
                                                        string[] message = new string[] { base.GARRERIAMain.MsgManager.Localize(DefineStringBase.fExcelWrongFormat), ": ", title, "\nError:", ex.ToString()};
                                                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(message));
                                                    }
                                                    return;
                                                }
                                                catch (Exception ex)
                                                {
                                                    dlg.Hide();
                                                    dlg.Dispose();
                                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                                                    return;
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }

                }
                dlg.Hide();
                dlg.Dispose();
                GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize(DefineStringBase.fExcelWrongFormat) + DefineString.fExcelRequire);
                return;
            }
            catch (Exception ex)
            {
                dlg.Hide();
                dlg.Dispose();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                return;
            }
        }
        #endregion

        private void cboPeriod_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                // The period fields follow the combo, and the grid is reloaded. Only
                // GARRERIAException is caught here, so any other exception goes to the caller.
                ReportPeriod item = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                // These two fields bound both the day check in Filter and the import in
                // cmdTakeData_Click.
                reportOptionTwo = item.DayStart;
                reportPeriodDate = item.DayEnd;
                Filter();
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

        /// <summary>
        /// Changing the tick reloads nothing here; Filter reads the box the next time it runs.
        /// </summary>
        private void cboFilterImport_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chk_filter_enroolnum_CheckedChanged(object sender, EventArgs e)
        {
            // The day editor can be used only while the day filter is ticked.
            if (Chk_filter_datetime.CheckBox.Checked)
            {
                txtdate_work.Enabled = true;
            }
            else
            {
                txtdate_work.Enabled = false;
            }
        }

        private void cmdFilter_Click(object sender, EventArgs e)
        {
            if (Chk_filter_datetime.CheckBox.Checked)
            {
                // With the day filter ticked a date is required; without one the editor gets focus
                // and no reload happens. Unticked, Filter uses the whole period.
                if (txtdate_work.DateTime.EditValue == null || txtdate_work.DateTime.EditValue == string.Empty)
                {
                    GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(DefineString.fMsg044, DefineString.fMsg045));
                    bool falg = txtdate_work.Focus();
                    return;
                }
                Filter();
            }
            else
            {
                Filter();
                return;
            }

        }

        /// <summary>
        /// Disposes the designer's component container, then the base form.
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

        /// <summary>
        /// Designer layout of the top panel: period, day, day-filter and import-filter boxes with
        /// the file, sheet, filter and take-data controls on the left, and the import message memo
        /// filling the right. It also wires the handlers: grdBrowser runs cmdTakeData_Click, the
        /// sheet combo runs ChangeSheetTable, and cboPeriod runs cboPeriod_ComboChange.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Time_CheckInOut_EditList));
            this.grdBrowser = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboSheetname = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdBrowser = new GARRERIA.Base.Controls.GARRERIAButton();
            this.pnlFilter = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtdate_work = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.Chk_filter_datetime = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboFilterImport = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cmdFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            this.pnlMessage = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txt_MessageImport = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFilter)).BeginInit();
            this.pnlFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMessage)).BeginInit();
            this.pnlMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 120);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1100, 420);
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1100, 60);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1100, 540);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.pnlMessage);
            this.groupTop.Controls.Add(this.pnlFilter);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1100, 120);
            // 
            // grdBrowser
            // 
            this.grdBrowser.HelpText = "";
            this.grdBrowser.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("grdBrowser.ImageOptions.Image")));
            this.grdBrowser.Location = new System.Drawing.Point(560, 40);
            this.grdBrowser.Margin = new System.Windows.Forms.Padding(4);
            this.grdBrowser.Name = "grdBrowser";
            this.grdBrowser.Size = new System.Drawing.Size(100, 28);
            this.grdBrowser.TabIndex = 7;
            this.grdBrowser.Text = "Lấy dữ liệu";
            this.grdBrowser.ToolTip = "Lấy dữ liệu từ file Excel";
            this.grdBrowser.Click += new System.EventHandler(this.cmdTakeData_Click);
            // 
            // cboSheetname
            // 
            this.cboSheetname.BackColor = System.Drawing.Color.Transparent;
            this.cboSheetname.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboSheetname.HelpText = "";
            this.cboSheetname.IsChanged = false;
            this.cboSheetname.LabelLength = 80;
            this.cboSheetname.LabelText = "Sheet";
            this.cboSheetname.Location = new System.Drawing.Point(290, 40);
            this.cboSheetname.Margin = new System.Windows.Forms.Padding(4);
            this.cboSheetname.Name = "cboSheetname";
            this.cboSheetname.Size = new System.Drawing.Size(260, 24);
            this.cboSheetname.TabIndex = 6;
            this.cboSheetname.Text = "Sheet";
            this.cboSheetname.ComboChange += new System.EventHandler(this.ChangeSheetTable);
            // 
            // cmdBrowser
            // 
            this.cmdBrowser.HelpText = "";
            this.cmdBrowser.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdBrowser.ImageOptions.Image")));
            this.cmdBrowser.Location = new System.Drawing.Point(180, 40);
            this.cmdBrowser.Margin = new System.Windows.Forms.Padding(4);
            this.cmdBrowser.Name = "cmdBrowser";
            this.cmdBrowser.Size = new System.Drawing.Size(100, 28);
            this.cmdBrowser.TabIndex = 5;
            this.cmdBrowser.Text = "Chọn file";
            this.cmdBrowser.Click += new System.EventHandler(this.cmdBrowser_Click);
            // 
            // pnlFilter
            // 
            this.pnlFilter.BorderColor = System.Drawing.Color.Empty;
            this.pnlFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlFilter.Controls.Add(this.txtdate_work);
            this.pnlFilter.Controls.Add(this.Chk_filter_datetime);
            this.pnlFilter.Controls.Add(this.cboFilterImport);
            this.pnlFilter.Controls.Add(this.cboPeriod);
            this.pnlFilter.Controls.Add(this.cmdBrowser);
            this.pnlFilter.Controls.Add(this.cboSheetname);
            this.pnlFilter.Controls.Add(this.cmdFilter);
            this.pnlFilter.Controls.Add(this.grdBrowser);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFilter.Location = new System.Drawing.Point(2, 2);
            this.pnlFilter.Margin = new System.Windows.Forms.Padding(4);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.NoBorderColor = true;
            this.pnlFilter.ShowCaption = false;
            this.pnlFilter.Size = new System.Drawing.Size(680, 116);
            this.pnlFilter.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlFilter.TabIndex = 0;
            // 
            // txtdate_work
            // 
            this.txtdate_work.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtdate_work.HelpText = "";
            this.txtdate_work.IsChanged = false;
            this.txtdate_work.LabelText = "Ngày";
            this.txtdate_work.Location = new System.Drawing.Point(290, 8);
            this.txtdate_work.Margin = new System.Windows.Forms.Padding(4);
            this.txtdate_work.Name = "txtdate_work";
            this.txtdate_work.Size = new System.Drawing.Size(260, 24);
            this.txtdate_work.TabIndex = 2;
            this.txtdate_work.Text = "Ngày";
            // 
            // Chk_filter_datetime
            // 
            this.Chk_filter_datetime.BackColor = System.Drawing.Color.Transparent;
            this.Chk_filter_datetime.HelpText = "";
            this.Chk_filter_datetime.LabelLenght = 110;
            this.Chk_filter_datetime.LabelText = "Lọc theo ngày";
            this.Chk_filter_datetime.Location = new System.Drawing.Point(560, 8);
            this.Chk_filter_datetime.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_filter_datetime.Name = "Chk_filter_datetime";
            this.Chk_filter_datetime.Size = new System.Drawing.Size(115, 24);
            this.Chk_filter_datetime.TabIndex = 3;
            this.Chk_filter_datetime.Text = "Lọc theo ngày";
            this.Chk_filter_datetime.CheckedChanged += new System.EventHandler(this.chk_filter_enroolnum_CheckedChanged);
            // 
            // cboFilterImport
            // 
            this.cboFilterImport.BackColor = System.Drawing.Color.Transparent;
            this.cboFilterImport.HelpText = "";
            this.cboFilterImport.LabelLenght = 150;
            this.cboFilterImport.LabelText = "Lọc dữ liệu đã import";
            this.cboFilterImport.Location = new System.Drawing.Point(10, 76);
            this.cboFilterImport.Margin = new System.Windows.Forms.Padding(4);
            this.cboFilterImport.Name = "cboFilterImport";
            this.cboFilterImport.Size = new System.Drawing.Size(160, 24);
            this.cboFilterImport.TabIndex = 8;
            this.cboFilterImport.Text = "Lọc dữ liệu đã import";
            this.cboFilterImport.CheckedChanged += new System.EventHandler(this.cboFilterImport_CheckedChanged);
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Kỳ";
            this.cboPeriod.Location = new System.Drawing.Point(10, 8);
            this.cboPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(270, 24);
            this.cboPeriod.TabIndex = 1;
            this.cboPeriod.Text = "Kỳ";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // cmdFilter
            // 
            this.cmdFilter.HelpText = "";
            this.cmdFilter.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdFilter.ImageOptions.Image")));
            this.cmdFilter.Location = new System.Drawing.Point(10, 40);
            this.cmdFilter.Margin = new System.Windows.Forms.Padding(4);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(100, 28);
            this.cmdFilter.TabIndex = 4;
            this.cmdFilter.Text = "Lọc";
            this.cmdFilter.ToolTip = "Lọc";
            this.cmdFilter.Click += new System.EventHandler(this.cmdFilter_Click);
            // 
            // pnlMessage
            // 
            this.pnlMessage.BorderColor = System.Drawing.Color.Empty;
            this.pnlMessage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMessage.Controls.Add(this.txt_MessageImport);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessage.Location = new System.Drawing.Point(682, 2);
            this.pnlMessage.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.NoBorderColor = true;
            this.pnlMessage.ShowCaption = false;
            this.pnlMessage.Size = new System.Drawing.Size(416, 116);
            this.pnlMessage.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlMessage.TabIndex = 1;
            // 
            // txt_MessageImport
            // 
            this.txt_MessageImport.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_MessageImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_MessageImport.HelpText = "";
            this.txt_MessageImport.IsEnterBreakLine = true;
            this.txt_MessageImport.LabelLength = 80;
            this.txt_MessageImport.LabelText = "Thông báo";
            this.txt_MessageImport.Location = new System.Drawing.Point(0, 0);
            this.txt_MessageImport.Margin = new System.Windows.Forms.Padding(4);
            this.txt_MessageImport.Name = "txt_MessageImport";
            this.txt_MessageImport.Size = new System.Drawing.Size(416, 116);
            this.txt_MessageImport.TabIndex = 0;
            this.txt_MessageImport.Text = "Thông báo";
            // 
            // FrmDm_Time_CheckInOut_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "FrmDm_Time_CheckInOut_EditList";
            this.Text = "FrmDm_Time_CheckInOut_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFilter)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMessage)).EndInit();
            this.pnlMessage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
