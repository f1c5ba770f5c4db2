/*
 * Lists job production detail rows in a grid over a date range and can also hold a TCP connection
 * to a time-attendance device through the zkemkeeper COM interop. The constructor sets up the
 * report-period combo, grid columns and device combo, then the base layout, and hooks FormClosing
 * so any open device connection is dropped. The range lives in mDay_Start and mDay_End, which the
 * period combo, the autoload button and NewATTLog write and LoadData reads. The device button
 * toggles on bTCPConnected between ConnnectDevice and DisConnectToDevice. NewATTLog takes an
 * attendance event, limited to one every 10 seconds, finds the employee's open job for that
 * minute, opens its edit form, then reloads the list for that day.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Design;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using GARRERIA.HRMBusiness.Hr;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using System.ComponentModel;
using Interop.zkemkeeper;
using System.Linq;
using GARRERIA.HRMBusiness.TimeKeeping;
using Resources;

namespace GARRERIA.HRMUI.JobOfferManagement
{
    public partial class FrmJob_Production_Detail_List : GARRERIA.Base.Forms.FrmDataList
    {
        #region TimeKeeping Declaration

        /// <summary>
        /// One COM device object per form, reused for every connect and disconnect.
        /// </summary>
        public  CZKEMClass Device = new CZKEMClass();
        /// <summary>
        /// Set to true only after Connect_Net succeeds and cleared by DisConnectToDevice; it
        /// decides whether the device button connects or disconnects.
        /// </summary>
        private bool bTCPConnected = false;

        /// <summary>
        /// Set to the row's device_id only after a successful connection, so the wait message on
        /// the first attempt shows 0 before the dash.
        /// </summary>
        private int iMachineNo = 0;

        /// <summary>
        /// comm_key of the last device row tried; ConnectToDevice sends it to the device again just
        /// before connecting.
        /// </summary>
        private int iCommKey = 0;

        #endregion
        /// <summary>
        /// Business object whose day_start, day_end and LoadData drive the grid outside Search
        /// mode; the first non-Search LoadData creates it.
        /// </summary>
        public GARRERIA.HRMBusiness.Hr.Job_Production_Detail mJob_Production_Detail;

        /// <summary>
        /// Both start as today; the grid range is taken from these whenever LoadData reloads an
        /// existing object.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today, mDay_End = DateTime.Today;

        /// <summary>
        /// Builds only the controls; no data, grid columns or device list are loaded here.
        /// </summary>
        public FrmJob_Production_Detail_List()
        {
            InitializeComponent();

        }


        public FrmJob_Production_Detail_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "job_production_detail")
        {
            InitializeComponent();
            LoadComboReportPeriod(mDay_Start, mDay_End);
            // BindGrid and LoadComboDevice both read DataObject and its DataSet, so DataObject
            // must already exist at this point.
            BindGrid();
            ConfigGrid();
            LayoutGrid();
            LoadComboDevice();

            base.LoadLayout();

            // Releases the device connection on any close, not only through CloseForm.
            this.FormClosing += new FormClosingEventHandler(frmJob_Production_Detail_List_FormClosing);
        }

        /// <summary>
        /// Search mode builds a new object from the current DataSet and table name. Otherwise the
        /// first call creates the object with two false flags and keeps it without a range load;
        /// later calls push the stored range into the date editors and the object, then reload.
        /// </summary>
        public override void LoadData()
        {

            if (base.Mode == GARRERIAFormMode.Search)
            {
                base.DataObject = new GARRERIA.HRMBusiness.Hr.Job_Production_Detail(base.GARRERIAMain, base.DataSet, base.TableName);
            }

            else
            {
                if (this.mJob_Production_Detail == null)
                {
                    base.DataObject = new GARRERIA.HRMBusiness.Hr.Job_Production_Detail(base.GARRERIAMain, false, false);
                    mJob_Production_Detail = ((GARRERIA.HRMBusiness.Hr.Job_Production_Detail)base.DataObject);
                }

                else
                {
                    // dateTextbox2 is the control labelled as the start date and dateTextbox1 the
                    // end date.
                    dateTextbox2.DateTime.EditValue = this.mDay_Start;
                    dateTextbox1.DateTime.EditValue = this.mDay_End;
                    mJob_Production_Detail.day_start = mDay_Start;
                    mJob_Production_Detail.day_end = mDay_End;
                    mJob_Production_Detail.LoadData();
                }
            }
        }

        /// <summary>
        /// Creates the grid from DataObject's DataSet and table, declares one column per field with
        /// a type-specific setter, and calls BindData once after all columns are declared.
        /// </summary>
        public override void BindGrid()
        {
            //Cac truong thong tin chung cua 1 bang
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
           grid.SetTextColumn(base.DataObject.GetFieldInfo("job_production_id"), true, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("job_production_detail_id"), true, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("metight_emp_name"), true, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("product_id"), true, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("product_name"), true, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("qc_test_emp_name"), true, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("emp_name"), true, false);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("hour_standards"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("job_progress_rate"));
            grid.SetTextColumn(base.DataObject.GetFieldInfo("job_status"), true, false);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("num_qty_error"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("pct_error_rate"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("num_acceptance_qty"));
            // Date columns show day/month/year; value_date uses SetDateColumn with empty format
            // arguments instead.
            grid.SetDateTimeColumn(base.DataObject.GetFieldInfo("test_date"), "dd/MM/yyyy");
            grid.SetDateTimeColumn(base.DataObject.GetFieldInfo("delivery_date"), "dd/MM/yyyy");
            grid.SetTextColumn(base.DataObject.GetFieldInfo("note"), true, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("approve_status"), true, false);
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("is_qc_test"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("qty_minus_by_person"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("qty_add_by_person"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("num_total_qty_error"));
            grid.SetDateColumn(base.DataObject.GetFieldInfo("value_date"), "", "");
            // The audit fields pass false, false to SetTextColumn, while the business text fields
            // above pass true, false.
            grid.SetTextColumn(base.DataObject.GetFieldInfo("create_user"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("create_date"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("create_time"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("update_user"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("update_date"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("update_time"), false, false);

            grid.SetTextColumn(base.DataObject.GetFieldInfo("approve_note"), false, false);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("qty_finish"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("qty_delay"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("per_progress_finish"));

            grid.SetTextColumn(base.DataObject.GetFieldInfo("cancel_note"), false, false);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("num_qty_start"));
        
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("num_product_hour_standards"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("num_product_hour_actual"));
            grid.BindData();

        }

        /// <summary>
        /// Fills the device combo with device_name shown and device_id as value; any failure is
        /// reported with the full exception text instead of stopping the constructor.
        /// </summary>
        private void LoadComboDevice()
        {
            try
            {

                // The "device" table this loads is what btnDevice_Click searches with Rows.Find,
                // which needs that table to have a primary key.
                this.cboDevice.Set(GARRERIAMain, "device", base.DataObject.DataSet, "device_name", "device_id", ComboComType.NameOnly, false);
              
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
        /// <summary>
        /// Lay doi tuong Edit List cho tuong tuong bang
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            // Delegates the table-to-edit-form lookup to GetTypeHRMDic.
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Resets the device button text, applies the base layout, then hides New, Edit, EditList
        /// and Delete and keeps Close, so only these are the last values set here.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            btnDevice.Text = "Kết nối thiết bị";
            base.LoadLayout(ftsmain);

            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
        }


        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Opens the edit form for the focused grid row's primary key, trimmed, so a row must
            // be focused.
            this.frmDataEditDetail = new FrmJob_Production_Detail_EditDetail(base.GARRERIAMain, this, isnew, false, this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)[TableServices.PrimaryKey].ToString().Trim(), "");
        }

        #region Private Member Procedures/Functions
        /// <summary>
        /// Needs a non-null, non-empty device selection; a matching device row goes to
        /// ConnnectDevice.
        /// </summary>
        private void btnDevice_Click(object sender, EventArgs e)
        {
            if (cboDevice.ComboBox.EditValue != null)
            {
                if (!string.Equals(cboDevice.ComboBox.EditValue.ToString(), string.Empty))
                {

                    DataRow row = this.DataObject.DataSet.Tables["device"].Rows.Find(this.cboDevice.ComboBox.EditValue);
                    if (row != null)
                    {
                        ConnnectDevice(row);
                    }
                    // This return is reached for any non-empty selection, found or not, so the
                    // please-choose message covers only a null or empty selection.
                    return;
                }
            }
            GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("msg_please_choose", "-"));
        }


        /// <summary>
        /// Toggles the connection: when connected it disconnects; otherwise only TCP devices are
        /// tried and other connect types get the offline error. Any exception, such as a DBNull in
        /// a converted column, ends in the catch as a message.
        /// </summary>
        private void ConnnectDevice(DataRow drow)
        {
            try
            {
                if (bTCPConnected)
                {
                    DisConnectToDevice();
                    btnDevice.Text = "Kết nối thiết bị";
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("msg_disconnect_successful", "-"));
                }
                else
                {
                    if (drow != null)
                    {
                        if (drow["connect_type"].ToString() == Dm_Connect_Type_List.TCP)
                        {
                            string strIP = drow["ip"].ToString();
                            // dynamic_ip_url replaces the stored ip only when the flag is set and
                            // the URL is longer than 4 characters; a 3-character URL keeps the
                            // stored ip.
                            if (Convert.ToBoolean(drow["dynamic_ip"]))
                            {
                                if (!string.Equals(drow["dynamic_ip_url"].ToString(), string.Empty))
                                {
                                    if (drow["dynamic_ip_url"].ToString().Length > 4)
                                    {
                                        strIP = drow["dynamic_ip_url"].ToString() ;
                                    }
                                }
                            }
                            // A nonzero key is sent here, and ConnectToDevice sends the stored key
                            // again, including 0.
                            int iKey = Convert.ToInt32(drow["comm_key"]);
                            this.iCommKey = iKey;
                            if (iKey != 0)
                            {
                                bool bComKey = Device.SetCommPassword(iKey);
                            }

                            string strMessage = string.Concat(new string[] { "Đang kết nối thiết bị ", this.iMachineNo.ToString(), "-", drow["device_name"].ToString(), "..." });
                            this.GARRERIAMain.WaitDialogShow(strMessage, "Vui lòng chờ", 0x2d, 0x11);
                            // Lets the wait dialog paint before the Connect_Net call blocks the UI
                            // thread.
                            Application.DoEvents();
                            if (ConnectToDevice(strIP, Convert.ToInt32(drow["port"])))
                            {
                                // Machine number, connected flag and button caption change only on
                                // success; the wait dialog is hidden on both outcomes.
                                this.iMachineNo = Convert.ToInt32(drow["device_id"]);
                                this.bTCPConnected = true;
                                this.GARRERIAMain.WaitDialogHide();
                                btnDevice.Text = "Ngắt kết nối thiết bị";
                                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("msg_device_connected", "-"));
                            }
                            else
                            {
                                this.GARRERIAMain.WaitDialogHide();
                                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("msg_cannot_connecting_to_device", "-"));
                            }
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("err_device_offline", "-"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }


        /// <summary>
        /// DisConnectToDevice calls Disconnect only when the flag is set, so calling it unconnected
        /// just clears the flag.
        /// </summary>
        public override void CloseForm()
        {
            DisConnectToDevice();
            base.CloseForm();
        }
        /// <summary>
        /// Handles one attendance event: looks up the employee's PENDING or ACCEPTED job whose
        /// detail plan_finish_time equals the event minute, requires exactly one row, opens its
        /// edit form, then reloads the list for that day.
        /// </summary>
        private void NewATTLog(string UserID, int IsInValid, int AttState, int Verified, int Year, int Month, int Day, int Hour, int Minute, int Second, int Workcode)
        {
            // With a 10-second window, an event at 08:00:05 after one accepted at 08:00:00 is
            // ignored; the timestamp moves only for accepted events, so ignored ones do not extend
            // the window.
            if (DateTime.Now.Subtract(this.last_ndatas_get_time_up) < this.last_ndatas_get_time_conf)
            {
                return;
            }
            last_ndatas_get_time_up = DateTime.Now;
            try
            {
                // Seconds are dropped, so a scan at 08:30:45 matches plan_finish_time 08:30:00
                // only.
                DateTime newstime = new DateTime(Year, Month, Day, Hour, Minute, 0);
                string[] sql = new string[5];
                sql[0] = "select A.job_production_id,B.job_production_detail_id,A.id,A.emp_id,A.emp_name,B.plan_production_detail_id,B.reason_id,C.reason_name,A.progress_rate  from job_production A inner join job_production_detail B on A.job_production_id = B.job_production_id left join dm_reason C on B.reason_id = C.reason_id  where A.emp_id = @id and (A.status = '";
                // The status values are concatenated in from constants, while the employee id and
                // time go in as parameters.
                sql[1] = GARRERIA.HRMBusiness.Hr_Job_Status.PENDING;
                sql[2] = "' or A.status = '";
                sql[3] = GARRERIA.HRMBusiness.Hr_Job_Status.ACCEPTED;
                sql[4] = "') and B.plan_finish_time  = @day";
                string strSqlSelect = string.Concat(sql);
                System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlSelect);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@id", DbType.String, UserID);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@day", DbType.DateTime, newstime);
                DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "job_production");
                if (dt == null)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GetString("err_cannot", "", "load emp_plan") + ":" + UserID);
                    return;
                }

                // No match and several matches give the same error, with the user id appended.
                if (dt.Rows.Count != 1)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GetString("err_cannot", "", "load emp_plan") + ":" + UserID);
                    return;
                }
                DataRow row = dt.Rows[0];
                bool hasDetail = true;
                // hasDetail tells the edit form whether the job row came with a detail id.
                if (row["job_production_detail_id"] == null || row["job_production_detail_id"] == DBNull.Value)
                {
                    hasDetail = false;
                }

                // The edit form gets the job id, hasDetail and progress_rate as text, and is shown
                // as a non-top-level child of the main MDI form.
                DialogResult dialog = new FrmJob_Production_Detail_EditDetail(base.GARRERIAMain, row["job_production_id"].ToString(),
                    hasDetail, row["progress_rate"].ToString())
                {
                    TopLevel = false,
                    MdiParent = MainFormHolder.MainForm
                }.ShowDialog();
                // Collapses the range to the scan day; LoadData then writes it into the date
                // editors and reloads when the business object exists.
                this.mDay_Start = newstime.Date;
                this.mDay_End = newstime.Date;
                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Loads the shared report-period list and selects the ninth entry by position.
        /// </summary>
        private void LoadComboReportPeriod(DateTime fromDate, DateTime toDate)
        {
            //Hien thi kieu bao cao
            ArrayList listPeriod = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(GARRERIAMain);
            this.cboReportPeriod.Set(listPeriod);
            this.cboReportPeriod.ComboBox.SelectedIndex = 8;
        }
        #endregion Private Member Procedures/Functions

        #region Control Events

        /// <summary>
        /// Copies the editors into the stored range, then AutoLoad reads the editors again for the
        /// reload.
        /// </summary>
        private void btnAutoLoad_Click(object sender, EventArgs e)
        {
            this.mDay_Start = Convert.ToDateTime(dateTextbox2.DateTime.EditValue);
            this.mDay_End = Convert.ToDateTime(dateTextbox1.DateTime.EditValue);
            AutoLoad();
        }

        /// <summary>
        /// Copies the selected period's start and end into the stored range and the date editors;
        /// it does not reload the grid.
        /// </summary>
        private void cboReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Only GARRERIAException is caught. Any other exception, such as from a null
                // SelectedItem, passes to the caller.
                try
                {
                    ReportPeriod reportperiod = this.cboReportPeriod.ComboBox.SelectedItem as ReportPeriod;
                    this.mDay_Start = reportperiod.DayStart;
                    this.mDay_End = reportperiod.DayEnd;
                    this.dateTextbox2.DateTime.EditValue = mDay_Start;
                    this.dateTextbox1.DateTime.EditValue = mDay_End;
                }
                catch (GARRERIAException ex)
                {
                    base.GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Pushes the editor dates into the business object and reloads. An empty editor converts
        /// to DateTime.MinValue. Before LoadData has created mJob_Production_Detail, the null
        /// dereference lands in this catch and goes to background exception handling.
        /// </summary>
        private void AutoLoad()
        {
            try
            {
                this.mJob_Production_Detail.day_start = Convert.ToDateTime(dateTextbox2.DateTime.EditValue);
                this.mJob_Production_Detail.day_end = Convert.ToDateTime(dateTextbox1.DateTime.EditValue);
                this.mJob_Production_Detail.LoadData();
            }

            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        #endregion
        #region timekeeping
        /// <summary>
        /// Disconnects only when a connection is open.
        /// </summary>
        private void frmJob_Production_Detail_List_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.bTCPConnected)
            {
                this.DisConnectToDevice();
            }
        }

        /// <summary>
        /// If Disconnect throws, the flag stays true because its reset comes after the call; the
        /// error is shown in a plain message box.
        /// </summary>
        private void DisConnectToDevice()
        {
            try
            {
                if (this.bTCPConnected)
                {
                    this.Device.Disconnect();
                }
                this.bTCPConnected = false;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// The stored comm key of the selected device, 0 when it has none, is set just before
        /// Connect_Net.
        /// </summary>
        private bool ConnectToDevice(string DeviceIP, int Port)
        {
            this.Device.SetCommPassword(this.iCommKey);
            // The caller sets bTCPConnected and iMachineNo only when this returns true.
            return this.Device.Connect_Net(DeviceIP, Port);
        }
        #endregion

        #region Private Member Variant
        //Thoi gian cho cua lan lay log cu
        private DateTime last_ndatas_get_time_up = DateTime.MinValue;
        /// <summary>
        /// Minimum gap between accepted NewATTLog events; since the last time starts at
        /// DateTime.MinValue, the first event always passes.
        /// </summary>
        private readonly TimeSpan last_ndatas_get_time_conf = TimeSpan.FromSeconds(10.0);
        #endregion
    }
}
