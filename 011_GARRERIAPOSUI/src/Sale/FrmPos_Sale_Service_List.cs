/*
 * Lists service records held in a Pos_Sale_Service data object, filtered by a start and end date
 * that come from a report-period combo or from the two date editors, and reloads them when the
 * filter button is clicked. The full constructors all run the same setup chain, which ends in
 * SetControls. When the main form's IsTongDai flag is set, SetControls can start a polling timer.
 * Each timer tick snapshots the table, reloads it and raises a desktop alert for rows whose PR_KEY
 * was not in the snapshot. The alert's key and text pass through the shared alert_noi_dung field
 * into BeforeFormShow, which packs the key into button names that ButtonClick later splits to open
 * the record editor or raise the main window.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;

using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.POSBusiness;
using GARRERIA.POSUI.Systems;
using DevExpress.XtraEditors;

namespace GARRERIA.POSUI.Sale
{
    public partial class FrmPos_Sale_Service_List : FrmDataList
    {
        /// <summary>
        /// Win32 imports used only by the alert's open button to maximize the process main window
        /// and bring it to the front.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        #region Members
        /// <summary>
        /// Typed handle to the same object stored in DataObject, so LoadData and the timer can
        /// reach its date range and table without casting.
        /// </summary>
        private Pos_Sale_Service mPos_Sale_Service;
        /// <summary>
        /// Created only when IsTongDai holds and a positive interval in seconds is known, so it can
        /// be null; the Validated handler checks for null before reusing it.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdateServer;

        /// <summary>
        /// Start and end of the current filter range; both start at today and are overwritten when
        /// a period is chosen in cboPeriod_ComboChange.
        /// </summary>
        DateTime mDay_Start = DateTime.Today;

        DateTime mDay_End = DateTime.Today;
        private GARRERIAButton btnView;
        private GARRERIADateCom txtDayEnd;
        private GARRERIADateCom txtDayStart;
        private GARRERIASingleComboCom cboPeriod;
        private GARRERIALabel lbGiay;
        private GARRERIANumericCom txtTimeUpdateServer;
        /// <summary>
        /// Shared by every alert this form raises; its buttons are cleared and rebuilt before each
        /// alert form is shown.
        /// </summary>
        private AlertControl alertControl1;
        /// <summary>
        /// Message for the next alert, built as the record key, a semicolon, then the display text;
        /// it must be set before alertControl1.Show because BeforeFormShow reads it.
        /// </summary>
        private string alert_noi_dung = string.Empty;
        #endregion
        /// <summary>
        /// Builds only the controls, with no grid binding, data load or timer.
        /// </summary>
        public FrmPos_Sale_Service_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LoadComboPeriod writes the date editors and calls LoadData, so it runs after
        /// InitializeComponent; SetControls runs last and may start polling over the loaded data.
        /// </summary>
        public FrmPos_Sale_Service_List(GARRERIAMain ftsmain)
            : base(ftsmain, "POS_SALE_SERVICE")
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            this.LoadComboPeriod(mDay_Start, mDay_End);
            this.SetControls();
        }

        /// <summary>
        /// Same setup chain as the list constructor, but the base form receives a caller-supplied
        /// DataSet, table name, condition and value.
        /// </summary>
        public FrmPos_Sale_Service_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            this.LoadComboPeriod(mDay_Start, mDay_End);
            this.SetControls();
        }

        #region FrmDataList Members

        /// <summary>
        /// In LIST mode a new Pos_Sale_Service is built on the form's DataSet on every call. In
        /// other modes the first call only creates one with the true flag. Later calls reuse that
        /// object, push the current Condition and both date editors into it, and reload it.
        /// </summary>
        public override void LoadData()
        {
            if (this.Mode == ListMode.LIST)
            {
                this.DataObject = new Pos_Sale_Service(this.GARRERIAMain, this.DataSet);
                mPos_Sale_Service = (Pos_Sale_Service)this.DataObject;
            }
            else
            {
                if (mPos_Sale_Service == null)
                {

                    this.DataObject = new Pos_Sale_Service(this.GARRERIAMain, true);
                    mPos_Sale_Service = (Pos_Sale_Service)this.DataObject;
                }
                else
                {
                    mPos_Sale_Service.Condittion = this.Condition;

                    // Convert.ToDateTime turns a null EditValue into DateTime.MinValue rather than
                    // throwing.
                    mPos_Sale_Service.Start_day = Convert.ToDateTime(txtDayStart.DateTime.EditValue);
                    mPos_Sale_Service.End_day = Convert.ToDateTime(txtDayEnd.DateTime.EditValue);

                    mPos_Sale_Service.LoadData();
                }
            }


        }

        public override void BindGrid()
        {
            // Columns are then declared one field at a time from the data object's field info, and
            // BindData runs after all of them are set.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), true);

            // The lookup for TYPE_SERVICE comes from the POS_SALE_SERVICE_TYPE table in the same
            // DataSet, so that table must be loaded with the main one.
            this.grid.SetComboCheckList(this.DataObject.GetFieldInfo("TYPE_SERVICE"), this.DataObject.DataSet.Tables["POS_SALE_SERVICE_TYPE"], "SERVICE_TYPE_NAME", "SERVICE_TYPE_ID", ComboComType.NameOnly, false);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COMMENTS"), false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("RECEIVED_DATE"));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("SUCCESS_DATE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("RESULTS"), false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("STATUS_SERVICE"), Pos_Sale_Service_Status.GetPos_Sale_Service_StatusList(this.GARRERIAMain, false));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTE"), false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("ACTIVE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("USER_ID"), false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY_PHONE"), true);
            this.grid.BindData();
            // The style handler is attached after binding, so the status colours apply to every
            // row the grid draws.
            this.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle_Grid);

        }
        /// <summary>
        /// Colours STATUS_SERVICE cells by value: APPROVED violet, PENDING orange, CANCEL red, and
        /// any other value keeps the default look. Negative row handles are skipped. Any exception
        /// goes to BackgroundProcessException, so painting carries on without an error dialog.
        /// </summary>
        private void ViewGrid_RowCellStyle_Grid(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == "STATUS_SERVICE")
                    {
                        if (e.CellValue.ToString() == Pos_Sale_Service_Status.APPROVED)
                        {
                            e.Appearance.BackColor = Functions.String2Color("Violet");
                        }
                        if (e.CellValue.ToString() == Pos_Sale_Service_Status.PENDING)
                        {
                            e.Appearance.BackColor = Functions.String2Color("orange");
                        }
                        if (e.CellValue.ToString() == Pos_Sale_Service_Status.CANCEL)
                        {
                            e.Appearance.BackColor = Functions.String2Color("RED");
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The editor opened from the list receives this form, the new-record flag, the id and
            // the current Condition.
            this.frmDataEditDetail = new FrmPos_Sale_Service_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDicPos.GetTypeEditList(tablename);
        }

        #endregion
        /// <summary>
        /// Fills the combo with the report periods and selects the first one. It then copies the
        /// current range fields, both today at construction, into the date editors and loads data
        /// with that range.
        /// </summary>
        private void LoadComboPeriod(DateTime day_start, DateTime day_end)
        {
            ArrayList perlist = ReportPeriod.LoadReportPeriod(this.GARRERIAMain);
            cboPeriod.Set(perlist);

            cboPeriod.ComboBox.SelectedIndex = 0;

            txtDayStart.DateTime.EditValue = mDay_Start;
            txtDayEnd.DateTime.EditValue = mDay_End;

            this.LoadData();
        }

        /// <summary>
        /// Copies the chosen period's start and end into both the fields and the editors; nothing
        /// reloads until btnView is clicked.
        /// </summary>
        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {

                ReportPeriod pr = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                mDay_Start = pr.DayStart;
                mDay_End = pr.DayEnd;
                txtDayStart.DateTime.EditValue = mDay_Start;
                txtDayEnd.DateTime.EditValue = mDay_End;

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void btnView_Click(object sender, EventArgs e)
        {
            this.LoadData();
        }
        /// <summary>
        /// The interval setting is in seconds and Timer.Interval is in milliseconds, so a stored
        /// value of 30 gives 30000. Alert appearance is set up only in the IsTongDai branch because
        /// only that branch polls.
        /// </summary>
        public void SetControls()
        {
            if ((this.GARRERIAMain as GARRERIAMain).IsTongDai)
            {
                this.txtTimeUpdateServer.Visible = true;
                lbGiay.Visible = true;
                if ((this.GARRERIAMain as GARRERIAMain).TimeUpdateTongDai > 0)//đã có dữ liệu
                {
                    this.txtTimeUpdateServer.NumericTextBox.EditValue = (this.GARRERIAMain as  GARRERIAMain).TimeUpdateTongDai;
                    timerUpdateServer = new System.Windows.Forms.Timer();
                    this.timerUpdateServer.Tick += new System.EventHandler(this.timerUpdateServer_Tick);
                    this.timerUpdateServer.Interval = (this.GARRERIAMain as GARRERIAMain).TimeUpdateTongDai * 1000;
                    this.timerUpdateServer.Start();
                }

                this.Load_From_Alert();
            }
            else
            {
                this.txtTimeUpdateServer.Visible = false;
                lbGiay.Visible = false;
            }
        }

        /// <summary>
        /// Looks up PR_DETAIL_NAME in DM_PR_DETAIL by the given PR_DETAIL_ID, for the alert text.
        /// </summary>
        private string GetPr_Detail_Name(string pr_detail_id)
        {
            return this.GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", pr_detail_id);
        }

        /// <summary>
        /// Hàm thay đổi thời gian điền tổng đài
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTimeUpdateServer_Validated(object sender, EventArgs e)
        {
            try
            {
                int Timer = 0;
                // A failed parse leaves Timer at 0, which is handled the same as a blank or zero
                // entry and stops polling.
                int.TryParse(txtTimeUpdateServer.NumericTextBox.EditValue.ToString(), out Timer);
                if ((this.GARRERIAMain as GARRERIAMain).IsTongDai)
                {
                    if (Timer > 0)//có nhập thời gian
                    {
                        // The value is saved to the TIME_UPDATE_TONGDAI app setting and copied
                        // into the main form, which SetControls reads when deciding whether to
                        // start polling.
                        this.GARRERIAMain.Config.AppSettings.Settings["TIME_UPDATE_TONGDAI"].Value = Timer.ToString();
                        this.GARRERIAMain.Config.Save();
                        (this.GARRERIAMain as GARRERIAMain).TimeUpdateTongDai = Timer;

                        // auto load update server
                        if (timerUpdateServer == null)
                        {
                            // Covers the case where the form opened without a positive interval,
                            // so SetControls never created the timer.
                            timerUpdateServer = new System.Windows.Forms.Timer();
                            this.timerUpdateServer.Tick += new System.EventHandler(this.timerUpdateServer_Tick);
                            this.timerUpdateServer.Interval = (this.GARRERIAMain as GARRERIAMain).TimeUpdateTongDai * 1000;
                            this.timerUpdateServer.Start();
                        }
                        else
                        {
                            // Reuses the existing timer with the new interval; Start also resumes
                            // a timer stopped by an earlier zero entry.
                            this.timerUpdateServer.Interval = (this.GARRERIAMain as GARRERIAMain).TimeUpdateTongDai * 1000;
                            this.timerUpdateServer.Start();
                        }

                    }
                    else//Không nhập thời gian
                    {
                        // kiểm tra xem có thời gian ko?
                        if (timerUpdateServer != null)// Nếu biến timer đang sử dụng
                        {
                            // Only stopped, not disposed, so a later positive value restarts the
                            // same instance.
                            timerUpdateServer.Stop();
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void timerUpdateServer_Tick(object sender, EventArgs e)
        {
            alert_noi_dung = string.Empty; 
            // The copy is taken before LoadData changes the table. Its primary key is set to
            // PR_KEY so Rows.Find can look up each reloaded row.
            DataTable dataTableOld = this.mPos_Sale_Service.DataTable.Copy();
            dataTableOld.PrimaryKey = new DataColumn[]{dataTableOld.Columns["PR_KEY"]};

            LoadData();

            if ((this.GARRERIAMain as GARRERIAMain).IsTongDai)
            {
                // Every reload is compared with the snapshot, so a new order is found even when
                // another row leaves the list and the count stays the same.
                if (this.mPos_Sale_Service.DataTable.Rows.Count > 0)
                { // có dữ liệu mới
                    // Keyed by PR_DETAIL_ID, so only the first new row per customer in one tick
                    // raises an alert. For example, three new rows for two customers give two
                    // alerts.
                    Hashtable hash = new Hashtable();
                    foreach (DataRow r in this.mPos_Sale_Service.DataTable.Rows)
                    {
                        if (dataTableOld.Rows.Find(r["PR_KEY"].ToString()) == null)//chỉ lấy dữ liệu mới
                        {
                            string pr_name = GetPr_Detail_Name(r["PR_DETAIL_ID"].ToString());
                            if (!hash.ContainsKey(r["PR_DETAIL_ID"]))
                            {
                                hash.Add(r["PR_DETAIL_ID"], pr_name);
                                // gán thông tin cho alert
                                alert_noi_dung = r["PR_KEY"].ToString() + ";Khách hàng: "+r["PR_DETAIL_ID"].ToString()+"-"+pr_name;
                                if (alert_noi_dung != string.Empty)//nếu rỗng thì ko hiện lên msg
                                {
                                    // Show raises BeforeFormShow, which reads alert_noi_dung, so
                                    // each alert carries the message set just above.
                                    alertControl1.Show(this);
                                }
                            }
 
                        }

                    }

                }
            }

        }

        #region Alert
        /// <summary>
        /// Disposes the polling timer; any exception, such as a null timer when polling never
        /// started, is ignored.
        /// </summary>
        private void FrmPos_Sale_Order_Listing_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                timerUpdateServer.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Sets which buttons the alerts show and lets their height fit the text; pinning is done
        /// per form in AlertForm_Shown.
        /// </summary>
        private void Load_From_Alert()
        {
            alertControl1.ShowCloseButton = true;
            alertControl1.ShowPinButton = true;
            alertControl1.ShowToolTips = true;

            // Gan thong tin cau hinh hien thi
            alertControl1.AutoHeight = true;
            alertControl1.AutoFormDelay = 0;
        }

        private void alertControl1_BeforeFormShow(object sender, AlertFormEventArgs e)
        {
            alertControl1.Buttons.Clear();
            // Part 0 becomes the key and the remaining parts are joined back with semicolons, so
            // text that contains ';' still arrives whole. For example, "k;A;B" gives key "k" and
            // text "A;B".
            string[] arrString = alert_noi_dung.Split(';');
            string alert_noi_dung_new = string.Empty;
            string key_values = string.Empty;
            for (int i = 0; i < arrString.Length; i++)
            {
                if (i == 0)
                {
                    key_values = arrString[i];
                }
                else
                {
                    if (alert_noi_dung_new == string.Empty)
                    {
                        alert_noi_dung_new = arrString[i];
                    }
                    else
                    {
                        alert_noi_dung_new += ";" + arrString[i];
                    }
                }
            }
            AlertButton btnSearch = new AlertButton(global::GARRERIA.POSUI.Properties.Resources.iconDatHang);            
            btnSearch.Hint = "Chi tiết lệnh dịch vụ";
            // The name splits on ':' into three parts (tag, open alert count, key), which
            // ButtonClick dispatches by length; a Guid string has no colons, so the count stays at
            // three.
            btnSearch.Name = "btnService:" + this.alertControl1.AlertFormList.Count + ":" + key_values;
            this.alertControl1.Buttons.Add(btnSearch);
            // Nút đóng form hiển thị alert và mở màn hình
            AlertButton btnDong = new AlertButton(global::GARRERIA.POSUI.Properties.Resources.find);
            btnDong.Hint = "Mở màn hình";
            // This name splits into two parts, which routes it to the length-2 branch in
            // ButtonClick.
            btnDong.Name = "buttonOpen:" + this.alertControl1.AlertFormList.Count;
            this.alertControl1.Buttons.Add(btnDong);
            // Config tùy biến Alert
            e.AlertForm.OpacityLevel = 1;
            e.AlertForm.Info.Caption = "Có dữ liệu mới từ danh sách đặt lệnh";
            e.AlertForm.Info.Text = alert_noi_dung_new;
            e.AlertForm.AllowHtmlText = true;
            ((Form)e.AlertForm).Shown += AlertForm_Shown;
        }

        // Ghim cửa sổ thông báo
        private void AlertForm_Shown(object sender, EventArgs e)
        {
            // Pins each alert as soon as it appears, so alertControl1_FormClosing cancels closes
            // the user did not ask for.
            try
            {
                AlertForm form = sender as AlertForm;
                form.Buttons.PinButton.Down = true;
                AlertViewInfo viewInfo = form.ViewInfo;
            }
            catch (Exception message)
            {
                GARRERIAMessageBox.ShowErrorMessage(message.Message);
            }
        }

        private void alertControl1_FormClosing(object sender, AlertFormClosingEventArgs e)
        {
            // Khi nhấn PinButton thì chỉ đóng khi người dùng đóng
            if (e.AlertForm.Buttons.PinButton.Down)
            {
                // While pinned, only a UserClosing reason is allowed through; every other close
                // reason is cancelled.
                e.Cancel = (e.CloseReason == AlertFormCloseReason.UserClosing) ? false : true;
            }
        }
        /// <summary>
        /// hàm sử lý alert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void alertControl1_ButtonClick(object sender, AlertButtonClickEventArgs e)
        {
            // Buttons are told apart first by how many ':' parts the name has, then by the tag in
            // part 0.
            string[] buttonName = e.ButtonName.Split(':');
            // Xử lý sự kiện cuar két button btnSearch và button Open
            if (buttonName.Length == 2)
            {
                switch (buttonName[0])
                {
                    // Khi click Mở giao diện thì Đóng form Alert
                    case "buttonOpen":
                        // The alert form that owns the clicked button is closed.
                        e.AlertForm.Close();

                        try
                        {
                            // Any failure while raising the window is ignored, so a click cannot
                            // end in an error dialog.
                            IntPtr hWnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                            ShowWindow(hWnd, 3); //SW_MAXIMIZE = 3, will set it to the top
                            SetForegroundWindow(hWnd);
                            this.Focus();
                        }
                        catch (Exception)
                        {
                        }
                        break;
                }
            }
            else if (buttonName.Length == 3)
            {
                switch (buttonName[0])
                {

                    case "btnService":
                        e.AlertForm.Close();
                        // The key from the button name is parsed back into a Guid. The editor
                        // opens modally in edit mode and is then closed and cleared, so
                        // frmDataEditDetail does not keep it.
                        Guid pr_key = new Guid(buttonName[2]);
                        this.frmDataEditDetail = new FrmPos_Sale_Service_EditDetail(this.GARRERIAMain, this, false, true, pr_key, this.Condition);
                        this.frmDataEditDetail.ShowDialog();
                        this.frmDataEditDetail.Close();
                        this.frmDataEditDetail = null;
                        break;
                   
                }

            }
        }
        #endregion

    }
}
