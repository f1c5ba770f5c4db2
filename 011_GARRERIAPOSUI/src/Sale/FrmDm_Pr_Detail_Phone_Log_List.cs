/*
 * Lists call-log rows for a chosen date range in a grid. When built in calling mode, it also
 * listens for UDP datagrams on port 1691, shows a pinned alert popup about each incoming caller,
 * and writes a log row when a call ends or is missed. UDP_Recive buffers one call's messages in
 * lb_List_Phone. Show_Form_Phone fills the alert_* and pr_* fields that AlertForm_Shown, btn_Click
 * and AddNewData read later, and AddNewData clears them once a row is written. In offline mode a
 * local cache database answers caller lookups and holds new log rows until
 * Load_Dm_Pr_Detail_SysCacheVista uploads them. Buttons replay recordings, show sent messages,
 * open linked orders and import calls from an HTTP call-list API.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base;
using GARRERIA.Base.Business;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Alerter;
using System.Net;
using System.Net.Sockets;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Threading;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using DevExpress.XtraGrid;
using System.Net.Http;
using System.Net.Http.Headers;
using GARRERIA.Base.Systems;
using System.Net.NetworkInformation;
using Newtonsoft.Json;

namespace GARRERIA.POSUI.Sale
{
    public class FrmDm_Pr_Detail_Phone_Log_List : FrmDataList
    {
        /// <summary>
        /// Designer container; Dispose releases it together with the alert control and the context
        /// menu created against it.
        /// </summary>
        private IContainer components;
        private AlertControl alertControl1;
        private GARRERIAButton btnView;
        private GARRERIASingleComboCom cboDataPeriod;
        private GARRERIADateCom txtDay_Start;
        private GARRERIADateCom txtDay_End;
        /// <summary>
        /// Typed view of DataObject; it stays null until the first LoadData call creates it, and
        /// that null is what tells LoadData to create rather than query.
        /// </summary>
        private Dm_Pr_Detail_Phone_Log mDm_Pr_Detail_Phone_Log;
        /// <summary>
        /// Prefix that UDP_Recive replaces with a leading 0 on incoming numbers; an empty value
        /// turns the replacement off.
        /// </summary>
        private String replace_phone = String.Empty;
        
        /// <summary>
        /// VNPT filter flag passed to the data object as Check; btnView_Click and
        /// chkIs_Vnpt_CheckedChanged set it from the check box, and cmdGetVNPT_Click forces it to 1
        /// after an import.
        /// </summary>
        private short check;
        private GARRERIAButton btnRunRecord;
        private GARRERIAButton btnViewSMS;
        private GARRERIACheckCom chkCheckOffline;
        private GARRERIACheckCom chkTongDai;
        private GARRERIAButton btnDonHang;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem mnuAddNote;
        private ToolStripMenuItem btnCallOutType;
        private GARRERIAButton cmdGetVNPT;
        private GARRERIACheckCom chkIs_Vnpt;
        #region Construction
        /// <summary>
        /// Plain list constructor: it builds the grid and layout but does not load data, open the
        /// UDP listener or start the helper process.
        /// </summary>
        public FrmDm_Pr_Detail_Phone_Log_List(GARRERIAMain ftsmain) : base(ftsmain, "DM_PR_DETAIL_PHONE_LOG")
        {
            try
            {
                // A missing REPLACE_PHONE key makes the indexer return null, so .Value throws and
                // the catch falls back to an empty prefix instead of failing construction.
                replace_phone = ftsmain.Config.AppSettings.Settings["REPLACE_PHONE"].Value.ToString();
            }
            catch
            {
                replace_phone = String.Empty;
            }
            InitializeComponent();
            SetUserOrganization();
            // Runs before BindGrid so that, in offline mode, the local cache is open and
            // synchronised before any call can arrive.
            LoadCacheCallPhone();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        private bool isCalling;
        /// <summary>
        /// Main constructor. With isCalling true it becomes the live call monitor. With false it
        /// only lists rows grouped by transaction number, under a form name ending in _TRAN.
        /// </summary>
        public FrmDm_Pr_Detail_Phone_Log_List(GARRERIAMain ftsmain, DateTime _start_date, DateTime _end_date, bool isCalling = true) : base(ftsmain, "DM_PR_DETAIL_PHONE_LOG", false)
        {
            try
            {
                replace_phone = ftsmain.Config.AppSettings.Settings["REPLACE_PHONE"].Value.ToString();
            }
            catch
            {
                replace_phone = String.Empty;
            }
            // Stored before InitializeComponent, because the steps that follow branch on it.
            this.isCalling = isCalling;
            InitializeComponent();
            if (!this.isCalling)
            {
                // The suffix is applied before LoadLayout runs, so the layout step sees the
                // suffixed name rather than the designer name.
                this.Name = Name.ToUpper() + "_TRAN";
            }
            SetUserOrganization();
            LoadCacheCallPhone();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            // mDm_Pr_Detail_Phone_Log is still null here, so this call only creates the data
            // object and assigns it to DataObject; no date range is applied and no query runs yet.
            LoadData();
            LoadPeriod();
            if (this.isCalling)
            {
                // MyUDP must be set before UDP_Thread starts, because the receive loop runs only
                // while MyUDP is non-null. Binding port 1691 throws if another socket already
                // holds it.
                MyUDP = new UdpClient(1691);
                UDPthread = null;
                UDP_Thread();
                Load_From_Alert();
                // Starts the external helper process unless one named USB is already running.
                RunUsbTansonic();
            }
            else
            {
                grid.ViewGrid.OptionsView.ShowGroupPanel = true;
                // Requires a TRAN_NO column in the bound table; grouping on it with
                // AutoExpandAllGroups shows every transaction's calls expanded.
                grid.ViewGrid.Columns["TRAN_NO"].GroupIndex = 0;
                grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = true;
            }
            // Recomputes footer and group summaries after the grouping or layout changes above.
            grid.ViewGrid.UpdateSummary();
        }
        /// <summary>
        /// Constructor for use against a caller-supplied DataSet, table name and filter condition;
        /// it neither loads data nor starts call monitoring.
        /// </summary>
        public FrmDm_Pr_Detail_Phone_Log_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            try
            {
                replace_phone = ftsmain.Config.AppSettings.Settings["REPLACE_PHONE"].Value.ToString();
            }
            catch
            {
                replace_phone = String.Empty;
            }
            InitializeComponent();
            SetUserOrganization();
            LoadCacheCallPhone();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-generated layout. Both context menu items route to contextMenus_Click, and the
        /// alert control's four events are wired to the handlers in the call-processing region.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Pr_Detail_Phone_Log_List));
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.cboDataPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnView = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnRunRecord = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnViewSMS = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkCheckOffline = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkTongDai = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.btnDonHang = new GARRERIA.Base.Controls.GARRERIAButton();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddNote = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCallOutType = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdGetVNPT = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkIs_Vnpt = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(24, 22, 24, 22);
            this.toolbar.Size = new System.Drawing.Size(1953, 50);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 169);
            this.palMain.Margin = new System.Windows.Forms.Padding(12);
            this.palMain.Size = new System.Drawing.Size(1953, 731);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(12);
            this.split.Size = new System.Drawing.Size(5, 731);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.chkIs_Vnpt);
            this.palBottom.Controls.Add(this.cmdGetVNPT);
            this.palBottom.Controls.Add(this.chkTongDai);
            this.palBottom.Controls.Add(this.chkCheckOffline);
            this.palBottom.Controls.Add(this.btnViewSMS);
            this.palBottom.Controls.Add(this.btnDonHang);
            this.palBottom.Controls.Add(this.btnRunRecord);
            this.palBottom.Controls.Add(this.btnView);
            this.palBottom.Controls.Add(this.cboDataPeriod);
            this.palBottom.Controls.Add(this.txtDay_Start);
            this.palBottom.Controls.Add(this.txtDay_End);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 50);
            this.palBottom.Margin = new System.Windows.Forms.Padding(12);
            this.palBottom.Size = new System.Drawing.Size(1953, 119);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1620, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(12);
            this.palRight.Size = new System.Drawing.Size(333, 731);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1615, 0);
            this.splitRight.Margin = new System.Windows.Forms.Padding(12);
            this.splitRight.Size = new System.Drawing.Size(5, 731);
            // 
            // alertControl1
            // 
            this.alertControl1.ButtonClick += new DevExpress.XtraBars.Alerter.AlertButtonClickEventHandler(this.alertControl1_ButtonClick);
            this.alertControl1.ButtonDownChanged += new DevExpress.XtraBars.Alerter.AlertButtonDownChangedEventHandler(this.alertControl1_ButtonDownChanged);
            this.alertControl1.BeforeFormShow += new DevExpress.XtraBars.Alerter.AlertFormEventHandler(this.alertControl1_BeforeFormShow);
            this.alertControl1.FormClosing += new DevExpress.XtraBars.Alerter.AlertFormClosingEventHandler(this.alertControl1_FormClosing);
            // 
            // cboDataPeriod
            // 
            this.cboDataPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboDataPeriod.HelpText = "";
            this.cboDataPeriod.LabelLength = 140;
            this.cboDataPeriod.LabelText = "Kỳ số liệu:";
            this.cboDataPeriod.Location = new System.Drawing.Point(5, 12);
            this.cboDataPeriod.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cboDataPeriod.Name = "cboDataPeriod";
            this.cboDataPeriod.Size = new System.Drawing.Size(469, 38);
            this.cboDataPeriod.TabIndex = 9;
            this.cboDataPeriod.Text = "Kỳ số liệu:";
            this.cboDataPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboDataPeriod_ComboChange);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 140;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(488, 12);
            this.txtDay_Start.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(292, 38);
            this.txtDay_Start.TabIndex = 10;
            this.txtDay_Start.Text = "Từ ngày:";
            // 
            // txtDay_End
            // 
            this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 140;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(792, 12);
            this.txtDay_End.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(292, 38);
            this.txtDay_End.TabIndex = 11;
            this.txtDay_End.Text = "Đến ngày:";
            // 
            // btnView
            // 
            this.btnView.HelpText = "";
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.Location = new System.Drawing.Point(1096, 10);
            this.btnView.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(149, 44);
            this.btnView.TabIndex = 12;
            this.btnView.Text = "Xem";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnRunRecord
            // 
            this.btnRunRecord.HelpText = "";
            this.btnRunRecord.Image = ((System.Drawing.Image)(resources.GetObject("btnRunRecord.Image")));
            this.btnRunRecord.Location = new System.Drawing.Point(1259, 10);
            this.btnRunRecord.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.btnRunRecord.Name = "btnRunRecord";
            this.btnRunRecord.Size = new System.Drawing.Size(219, 44);
            this.btnRunRecord.TabIndex = 12;
            this.btnRunRecord.Text = "Nghe file ghi âm";
            this.btnRunRecord.Click += new System.EventHandler(this.btnRunRecord_Click);
            // 
            // btnViewSMS
            // 
            this.btnViewSMS.HelpText = "";
            this.btnViewSMS.Image = ((System.Drawing.Image)(resources.GetObject("btnViewSMS.Image")));
            this.btnViewSMS.Location = new System.Drawing.Point(1488, 10);
            this.btnViewSMS.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.btnViewSMS.Name = "btnViewSMS";
            this.btnViewSMS.Size = new System.Drawing.Size(356, 44);
            this.btnViewSMS.TabIndex = 12;
            this.btnViewSMS.Text = "Xem nội dung tin nhắn và mail";
            this.btnViewSMS.Click += new System.EventHandler(this.btnViewSMS_Click);
            // 
            // chkCheckOffline
            // 
            this.chkCheckOffline.BackColor = System.Drawing.Color.Transparent;
            this.chkCheckOffline.HelpText = "";
            this.chkCheckOffline.LabelLenght = 368;
            this.chkCheckOffline.LabelText = "Cho phép chương trình chạy offline";
            this.chkCheckOffline.Location = new System.Drawing.Point(2267, 12);
            this.chkCheckOffline.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.chkCheckOffline.Name = "chkCheckOffline";
            this.chkCheckOffline.Size = new System.Drawing.Size(388, 38);
            this.chkCheckOffline.TabIndex = 13;
            this.chkCheckOffline.Text = "Cho phép chương trình chạy offline";
            this.chkCheckOffline.CheckedChanged += new System.EventHandler(this.chkCheckOffline_CheckedChanged);
            // 
            // chkTongDai
            // 
            this.chkTongDai.BackColor = System.Drawing.Color.Transparent;
            this.chkTongDai.HelpText = "";
            this.chkTongDai.LabelLenght = 175;
            this.chkTongDai.LabelText = "Chế độ tổng đài";
            this.chkTongDai.Location = new System.Drawing.Point(2060, 12);
            this.chkTongDai.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.chkTongDai.Name = "chkTongDai";
            this.chkTongDai.Size = new System.Drawing.Size(195, 38);
            this.chkTongDai.TabIndex = 13;
            this.chkTongDai.Text = "Chế độ tổng đài";
            this.chkTongDai.CheckedChanged += new System.EventHandler(this.chkTongDai_CheckedChanged);
            // 
            // btnDonHang
            // 
            this.btnDonHang.HelpText = "";
            this.btnDonHang.Image = ((System.Drawing.Image)(resources.GetObject("btnDonHang.Image")));
            this.btnDonHang.Location = new System.Drawing.Point(1856, 10);
            this.btnDonHang.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.btnDonHang.Name = "btnDonHang";
            this.btnDonHang.Size = new System.Drawing.Size(192, 44);
            this.btnDonHang.TabIndex = 12;
            this.btnDonHang.Text = "Theo dõi lệnh";
            this.btnDonHang.Click += new System.EventHandler(this.btnDonHang_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddNote,
            this.btnCallOutType});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(350, 128);
            // 
            // mnuAddNote
            // 
            this.mnuAddNote.Image = ((System.Drawing.Image)(resources.GetObject("mnuAddNote.Image")));
            this.mnuAddNote.Name = "mnuAddNote";
            this.mnuAddNote.Size = new System.Drawing.Size(349, 40);
            this.mnuAddNote.Text = "Nhập ghi chú cuộc gọi";
            this.mnuAddNote.Click += new System.EventHandler(this.contextMenus_Click);
            // 
            // btnCallOutType
            // 
            this.btnCallOutType.Image = global::GARRERIA.POSUI.Properties.Resources.icon_phone;
            this.btnCallOutType.Name = "btnCallOutType";
            this.btnCallOutType.Size = new System.Drawing.Size(349, 40);
            this.btnCallOutType.Text = "Phân loại cuộc gọi đi";
            this.btnCallOutType.Visible = false;
            this.btnCallOutType.Click += new System.EventHandler(this.contextMenus_Click);
            // 
            // cmdGetVNPT
            // 
            this.cmdGetVNPT.HelpText = "";
            this.cmdGetVNPT.Location = new System.Drawing.Point(5, 60);
            this.cmdGetVNPT.Margin = new System.Windows.Forms.Padding(4);
            this.cmdGetVNPT.Name = "cmdGetVNPT";
            this.cmdGetVNPT.Size = new System.Drawing.Size(213, 49);
            this.cmdGetVNPT.TabIndex = 14;
            this.cmdGetVNPT.Text = "Lấy dữ liệu VNPT";
            this.cmdGetVNPT.Click += new System.EventHandler(this.cmdGetVNPT_Click);
            // 
            // chkIs_Vnpt
            // 
            this.chkIs_Vnpt.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Vnpt.HelpText = "";
            this.chkIs_Vnpt.LabelLenght = 227;
            this.chkIs_Vnpt.LabelText = "Hiển thị tổng đài VNPT";
            this.chkIs_Vnpt.Location = new System.Drawing.Point(252, 76);
            this.chkIs_Vnpt.Margin = new System.Windows.Forms.Padding(4);
            this.chkIs_Vnpt.Name = "chkIs_Vnpt";
            this.chkIs_Vnpt.Size = new System.Drawing.Size(247, 25);
            this.chkIs_Vnpt.TabIndex = 15;
            this.chkIs_Vnpt.Text = "Hiển thị tổng đài VNPT";
            this.chkIs_Vnpt.CheckedChanged += new System.EventHandler(this.chkIs_Vnpt_CheckedChanged);
            // 
            // FrmDm_Pr_Detail_Phone_Log_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.ClientSize = new System.Drawing.Size(1953, 900);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(24, 22, 24, 22);
            this.Name = "FrmDm_Pr_Detail_Phone_Log_List";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmDm_Pr_Detail_Phone_Log_List";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDm_Pr_Detail_Phone_Log_List_FormClosing);
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Load Data
        /// <summary>
        /// Two-phase loader: the first call only creates the data object; later calls copy the
        /// current date range and VNPT flag into it and reload inside a wait dialog.
        /// </summary>
        public override void LoadData()
        {
            if (mDm_Pr_Detail_Phone_Log == null)
            {
                // The true argument is passed through to the data object's constructor unchanged;
                // the same form is used by Load_Dm_Pr_Detail_SysCacheVista when it uploads cached
                // rows.
                DataObject = new Dm_Pr_Detail_Phone_Log(GARRERIAMain, true);
                mDm_Pr_Detail_Phone_Log = (Dm_Pr_Detail_Phone_Log)DataObject;
                // Returning here means the very first LoadData shows no rows for the chosen range;
                // a later btnView_Click or LoadData call does the actual query.
                return;
            }
            else
            {
                // start_date, end_date and check are held on the form so the range survives across
                // reloads, for example after a note is edited in contextMenus_Click.
                mDm_Pr_Detail_Phone_Log.Start_date = start_date;
                mDm_Pr_Detail_Phone_Log.End_date = end_date;
                mDm_Pr_Detail_Phone_Log.Check = check;
            }

            DevExpress.Utils.WaitDialogForm frm = new DevExpress.Utils.WaitDialogForm("Bạn vui lòng chờ...", "Tải dữ liệu");
            try
            {
                // Any load error is swallowed, so the grid keeps whatever rows it had; finally
                // still closes the wait dialog either way.
                mDm_Pr_Detail_Phone_Log.LoadData();
            }
            catch { }
            finally
            {
                frm.Close();
            }

        }
        #endregion
        #region BindGrid
        /// <summary>
        /// Declares every grid column from the data object's field info, binds the data, then hooks
        /// the filter, cell-colour and context-menu behaviour.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(this.DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY_ORDER"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY_SERVICE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY_POS_SALE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_NO"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), false);
            // STATUS, TYPE_CALL, CLASS_CALL_ID and the two order/service status columns are combo
            // columns, so the grid shows the list's text for the stored code;
            // ViewGrid_ColumnFilterChanged relies on these lists containing an ALL-style entry.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("STATUS"), Log_Status_Type.GetLog_Status_TypeList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTES"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_NAME"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
            // Shows time before date, for example 14:07:09   01/02/2023 style ordering, so rows
            // from the same day read by time first.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TIME_START"), "HH:mm:ss   dd/MM/yyyy");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TIME_END"), "HH:mm:ss   dd/MM/yyyy");
            grid.SetTextColumn(DataObject.GetFieldInfo("TIME_CALLING"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LINK_RECORD"), false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TYPE_CALL"), Type_Call.GetType_CallList(GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CLASS_CALL_ID"), Class_Call.GetClassCallList(GARRERIAMain));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_SMS"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_TONGDAI"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("NUM_SMS_SC"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NUM_MAIL_SC"), 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("STATUS_ORDER"), Pos_Sale_Order_Status.GetPos_Sale_Order_StatusList(GARRERIAMain, true));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("STATUS_SERVICE"), Pos_Sale_Service_Status.GetPos_Sale_Service_StatusList(GARRERIAMain, true));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_POS_SALE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PSO_PENDING_DATE_TIME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PSO_APPROVED_DATE_TIME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PSO_CANCEL_DATE_TIME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PSO_INVOICE_DATE_TIME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PSS_PENDING_DATE_TIME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PSS_APPROVED_DATE_TIME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PSS_CANCEL_DATE_TIME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PCS_DELIVERY_DATE_TIME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PCS_SERVICE_DATE_TIME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PCS_OTHER_DATE_TIME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_VNPT"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            // Must follow all Set*Column calls, since the column setup is what BindData applies to
            // the view.
            grid.BindData();
            // Picking the "all" entry in a combo filter would otherwise filter on that literal
            // value; this handler turns it back into no filter.
            grid.ViewGrid.ColumnFilterChanged += new EventHandler(ViewGrid_ColumnFilterChanged);
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle_Grid);
            grid.ViewGrid.ShowGridMenu += ViewGrid_ShowGridMenu;
            // Right-click on a row offers the note entry handled by contextMenus_Click.
            grid.ContextMenuStrip = contextMenu;
        }

        private void ViewGrid_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
        }
        /// <summary>
        /// Offline support. Only when IsShowNoInternet is set does it open the SysCacheCallPhone
        /// database from the application folder and synchronise it. A missing file only shows an
        /// error, leaving SysCacheCallPhone null.
        /// </summary>
        private void LoadCacheCallPhone()
        {
            if (GARRERIAMain.IsShowNoInternet)
            {
                if(!Functions.FileExists(Functions.GetPathName() + "SysCacheCallPhone.vdb3"))
                {
                    GARRERIAMessageBox.ShowErrorMessage("Không tồn tại file SysCacheCallPhone. Máy không chạy được offline.");

                }
                else
                {
                    // Creates the database from the connection entry named SysCacheCallPhone in
                    // the application configuration, read by the Enterprise Library
                    // DatabaseFactory.
                    SysCacheCallPhone = DatabaseFactory.CreateDatabase("SysCacheCallPhone");
                    Load_Dm_Pr_Detail_SysCacheVista(GARRERIAMain, SysCacheCallPhone, false);
                }
                
            }
        }
        /// <summary>
        /// Static so other forms can call it with their own main form and cache. It has two jobs:
        /// refresh the cache's phone table from the server when the row counts differ or is_update
        /// is true, then upload any cached log rows to the server and empty the cache log. Any
        /// failure is only logged by message.
        /// </summary>
        public static void Load_Dm_Pr_Detail_SysCacheVista(GARRERIAMain frmMain, Database SysCacheCallPhone, bool is_update)
        {
            try
            {// Nếu bảng Dm_Pr_Detail_Phone ở máy con chưa = ở máy chủ thì xóa bảng máy con và copy toàn bộ số điện thoại từ máy chủ
                // Organisation-specific WHERE clause from the id manager. PR_DETAIL_ID is
                // qualified with the TBL_PHONE alias because the server query joins DM_PR_DETAIL,
                // which has a column of the same name.
                string _filter = frmMain.IdManager.GetStringValue("DM_PR_DETAIL", frmMain.UserInfo.OrganizationID);
                _filter = _filter.Replace("PR_DETAIL_ID", "TBL_PHONE.PR_DETAIL_ID");
                string _sql = "select count(TBL_PHONE.PR_DETAIL_ID) from DM_PR_DETAIL_PHONE TBL_PHONE\r\n" +
                              "                               LEFT JOIN DM_PR_DETAIL ON TBL_PHONE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID WHERE " + _filter;
                DbCommand cmd = frmMain.DbMain.GetSqlStringCommand(_sql);
                object ketqua = frmMain.DbMain.ExecuteScalar(cmd);
                // The same filter is reused against the cache, which is why the cache query also
                // aliases its table as TBL_PHONE.
                _sql = "select count(PR_DETAIL_ID) from DM_PR_DETAIL_PHONE TBL_PHONE WHERE " + _filter;
                cmd = SysCacheCallPhone.GetSqlStringCommand(_sql);
                object ketqua1 = SysCacheCallPhone.ExecuteScalar(cmd);
                // Compares row counts only. For example, 120 on the server against 118 in the
                // cache triggers a full reload, while equal counts with different numbers do not
                // unless is_update is true. The single | evaluates both sides, which has no side
                // effect here.
                if (Convert.ToDecimal(ketqua) != Convert.ToDecimal(ketqua1) | is_update)
                {
                    // LIST_ITEM joins the customer's item names with commas through FOR XML PATH,
                    // and SUBSTRING from position 2 drops the leading comma. For example, items A
                    // and B give ",A,B" and then "A,B", capped at 1000 characters. COMMENTS2 is
                    // aliased NOTES, the column Show_Form_Phone reads when offline.
                    _sql = "select TBL_PHONE.PHONE,TBL_PHONE.PR_DETAIL_ID,DM_PR_DETAIL.PR_DETAIL_NAME,DM_PR_DETAIL.COMMENTS2 NOTES,DATE_ADD,IS_MOBILE,DM_PR_DETAIL.ADDRESS, \r\n" +
                                   "                        SUBSTRING((\r\n" +
                                   "                        SELECT ',' + TBL_ITEM.ITEM_NAME\r\n" +
                                   "                        FROM PR_DETAIL_ITEM TBL_ITEM \r\n" +
                                   "                        WHERE TBL_ITEM.PR_DETAIL_ID = TBL_PHONE.PR_DETAIL_ID\r\n" +
                                   "                        ORDER BY TBL_ITEM.PR_DETAIL_ID\r\n" +
                                   "                        FOR XML PATH ('')\r\n" +
                                   "                        ),2,1000) LIST_ITEM\r\n" +
                                   "                        from DM_PR_DETAIL_PHONE TBL_PHONE\r\n" +
                                   "                        LEFT JOIN DM_PR_DETAIL ON TBL_PHONE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID WHERE " + _filter;
                    cmd = frmMain.DbMain.GetSqlStringCommand(_sql);
                    DataTable _dtb1 = frmMain.DbMain.LoadDataTable(cmd, "DM_PR_DETAIL_PHONE");
                    //Clear bảng Dm_Pr_Detail_Phone
                    cmd = SysCacheCallPhone.GetSqlStringCommand("delete from DM_PR_DETAIL_PHONE");
                    // The cache phone table is emptied before refilling, so the result is a full
                    // copy rather than a merge.
                    SysCacheCallPhone.ExecuteNonQuery(cmd);
                    //Update bảng sys_Cache_Vista
                    DataTable _dtb2 = SysCacheCallPhone.LoadDataTable(SysCacheCallPhone.GetSqlStringCommand("SELECT * FROM DM_PR_DETAIL_PHONE"), "DM_PR_DETAIL_PHONE");
                    foreach (DataRow dr in _dtb1.Rows)
                    {
                        _dtb2.Rows.Add(dr.ItemArray);
                    }
                    // Writes every added row with an insert command built from _dtb2's columns.
                    SysCacheCallPhone.UpdateTable(_dtb2, frmMain.SysCacheVista.CreateInsertCommand("DM_PR_DETAIL_PHONE", _dtb2));
                }
                //Đẩy bản ghi vào máy chủ
                DataTable data = SysCacheCallPhone.LoadDataTable(SysCacheCallPhone.GetSqlStringCommand("select * from DM_PR_DETAIL_PHONE_LOG"), "DM_PR_DETAIL_PHONE_LOG");
                if (data.Rows.Count > 0)
                {
                    Dm_Pr_Detail_Phone_Log objDm_Pr_Detail_Phone_Log = new Dm_Pr_Detail_Phone_Log(frmMain, true);
                    foreach (DataRow dr in data.Rows)
                    {
                        DataRow newRow = objDm_Pr_Detail_Phone_Log.AddNew();
                        foreach (DataColumn column in objDm_Pr_Detail_Phone_Log.DataTable.Columns)
                        {
                            // These four columns are skipped. Every other column of the
                            // server-side table must exist in the cache table; otherwise the
                            // indexer throws, the catch logs the message, and the cached rows stay
                            // for the next attempt.
                            if (column.ColumnName != "PR_DETAIL_ID" && column.ColumnName != "PR_DETAIL_NAME" && column.ColumnName != "TRAN_DAY" && column.ColumnName != "ORGANIZATION_NAME")
                            {
                                newRow[column.ColumnName] = dr[column.ColumnName];
                            }
                        }
                        newRow.EndEdit();
                    }
                    // Rows are deleted from the cache only after UpdateData returns, so a failed
                    // upload leaves them in place to be sent again.
                    objDm_Pr_Detail_Phone_Log.UpdateData();
                    cmd = SysCacheCallPhone.GetSqlStringCommand("delete from DM_PR_DETAIL_PHONE_LOG");
                    SysCacheCallPhone.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception ex)
            {
                frmMain.ExceptionManager.LogError(ex.Message);
            }
        }
        /// <summary>
        /// Resets a column filter when the chosen value is the combo's "all" entry: "ALL" for the
        /// status and class columns, Type_Call._0 for TYPE_CALL. Which column is checked depends on
        /// the focused column's name.
        /// </summary>
        void ViewGrid_ColumnFilterChanged(object sender, EventArgs e)
        {
            GridView _View = sender as GridView;
            if (_View.FocusedColumn != null)
            {
                if (_View.FocusedColumn.Name == "STATUS")
                {
                    if (grid.ViewGrid.Columns["STATUS"].FilterInfo.Value != null && grid.ViewGrid.Columns["STATUS"].FilterInfo.Value.ToString() == "ALL")
                    {
                        grid.ViewGrid.Columns["STATUS"].ClearFilter();
                    }
                }
                else if (_View.FocusedColumn.Name == "TYPE_CALL")
                {
                    if (grid.ViewGrid.Columns["TYPE_CALL"].FilterInfo.Value != null && grid.ViewGrid.Columns["TYPE_CALL"].FilterInfo.Value.ToString() == Type_Call._0)
                    {
                        grid.ViewGrid.Columns["TYPE_CALL"].ClearFilter();
                    }
                }
                else if (_View.FocusedColumn.Name == "CLASS_CALL_ID")
                {
                    if (grid.ViewGrid.Columns["CLASS_CALL_ID"].FilterInfo.Value != null && grid.ViewGrid.Columns["CLASS_CALL_ID"].FilterInfo.Value.ToString() == "ALL")
                    {
                        grid.ViewGrid.Columns["CLASS_CALL_ID"].ClearFilter();
                    }
                }
                else if (_View.FocusedColumn.Name == "STATUS_ORDER")
                {
                    if (grid.ViewGrid.Columns["STATUS_ORDER"].FilterInfo.Value != null && grid.ViewGrid.Columns["STATUS_ORDER"].FilterInfo.Value.ToString() == "ALL")
                    {
                        grid.ViewGrid.Columns["STATUS_ORDER"].ClearFilter();
                    }
                }
                else if (_View.FocusedColumn.Name == "STATUS_SERVICE")
                {
                    if (grid.ViewGrid.Columns["STATUS_SERVICE"].FilterInfo.Value != null && grid.ViewGrid.Columns["STATUS_SERVICE"].FilterInfo.Value.ToString() == "ALL")
                    {
                        grid.ViewGrid.Columns["STATUS_SERVICE"].ClearFilter();
                    }
                }
            }
        }
        /// <summary>
        /// Colours status cells per row. Each column is tested against its own codes, so a cell
        /// matches at most one colour. Any exception, for instance from a null cell value, goes to
        /// BackgroundProcessException so painting continues.
        /// </summary>
        void ViewGrid_RowCellStyle_Grid(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == "STATUS")
                    {
                        // A NEW status marks a missed call not yet opened; ShowFormEditor switches
                        // it to DONE, which clears the red.
                        if (e.CellValue.ToString() == Log_Status_Type.NEW)
                        {
                            e.Appearance.BackColor = Base.Utilities.Functions.String2Color("RED");
                        }
                    }
                    else if (e.Column.FieldName == "STATUS_ORDER")
                    {
                        if (e.CellValue.ToString() == Pos_Sale_Order_Status.APPROVED)
                        {
                            e.Appearance.BackColor = Base.Utilities.Functions.String2Color("Violet");
                        }
                        if (e.CellValue.ToString() == Pos_Sale_Order_Status.PENDING)
                        {
                            e.Appearance.BackColor = Base.Utilities.Functions.String2Color("orange");
                        }
                        if (e.CellValue.ToString() == Pos_Sale_Order_Status.CANCEL)
                        {
                            e.Appearance.BackColor = Base.Utilities.Functions.String2Color("RED");
                        }
                    }
                    else if (e.Column.FieldName == "STATUS_SERVICE")
                    {
                        if (e.CellValue.ToString() == Pos_Sale_Service_Status.APPROVED)
                        {
                            e.Appearance.BackColor = Base.Utilities.Functions.String2Color("Violet");
                        }
                        if (e.CellValue.ToString() == Pos_Sale_Service_Status.PENDING)
                        {
                            e.Appearance.BackColor = Base.Utilities.Functions.String2Color("orange");
                        }
                        if (e.CellValue.ToString() == Pos_Sale_Service_Status.CANCEL)
                        {
                            e.Appearance.BackColor = Base.Utilities.Functions.String2Color("RED");
                        }
                    }
                    else if (e.Column.FieldName == "TYPE_CALL")
                    {
                        if (e.CellValue.ToString() == Type_Call._1)
                        {
                            e.Appearance.BackColor = Base.Utilities.Functions.String2Color("Violet");
                        }
                        if (e.CellValue.ToString() == Type_Call._3)
                        {
                            e.Appearance.BackColor = Base.Utilities.Functions.String2Color("RED");
                        }
                    }
                    else if (e.Column.FieldName.ToUpper() == "NOTES")
                    {
                        // A non-empty note is violet when the call type is Type_Call._1 and red
                        // for any other type.
                        if (e.CellValue.ToString() != String.Empty)
                        {
                            if (view.GetRowCellValue(e.RowHandle, "TYPE_CALL").ToString() == Type_Call._1)
                            {
                                e.Appearance.BackColor = Base.Utilities.Functions.String2Color("Violet");
                            }
                            else
                            {
                                e.Appearance.BackColor = Base.Utilities.Functions.String2Color("RED");
                            }
                        }
                    }
                    else if (e.Column.FieldName == "IS_POS_SALE")
                    {
                        if (Convert.ToBoolean(e.CellValue))
                        {
                            e.Appearance.BackColor = Base.Utilities.Functions.String2Color("RED");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        #endregion
        #region ShowEditor
        /// <summary>
        /// Editing a row opens the phone detail editor with this list's Condition, so the editor
        /// works within the same filter.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Pr_Detail_Phone_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        /// <summary>
        /// The user's organisation is read from SEC_USER. It falls back to the logged-in
        /// organisation when the value is null or DBNull, or when the query throws. The result
        /// stamps ORGANIZATION_ID on every log row this form writes.
        /// </summary>
        private void SetUserOrganization()
        {
            try
            {
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT ORGANIZATION_ID FROM SEC_USER WHERE USER_ID=@USER_ID");
                GARRERIAMain.DbMain.AddInParameter(cmd, "@USER_ID", DbType.String, GARRERIAMain.UserInfo.UserID);
                object _org = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (_org != null && _org != DBNull.Value)
                {
                    userOrganization = _org.ToString();
                }
                else
                {
                    userOrganization = GARRERIAMain.UserInfo.OrganizationID;
                }
            }
            catch { userOrganization = GARRERIAMain.UserInfo.OrganizationID; }
        }
        #endregion
        #region Process Cuộc gọi

        /// <summary>
        /// Closing this client in the FormClosing handler makes the blocking Receive throw, which
        /// ends the receive loop through its outer catch.
        /// </summary>
        private UdpClient MyUDP;
        private Thread UDPthread;
        /// <summary>
        /// Starts the listener thread. As a background thread it does not keep the process alive
        /// after the form's owner exits.
        /// </summary>
        private void UDP_Thread()
        {
            UDPthread = new Thread(UDP_Recive);
            UDPthread.Start();
            UDPthread.IsBackground = true;
        }

        /// <summary>
        /// Receive loop for the call-monitor datagrams. Each message is ASCII text with
        /// comma-separated fields. Field 4 is the message type and field 1 is a phone number or a
        /// record link. Server date and time are appended as two extra fields.
        /// </summary>
        private void UDP_Recive()
        {

            // Holds the number of an incoming call only while that message is handled; it is reset
            // to empty after each type-1 message.
            String num_phone = String.Empty; //biến lưu trữ số điện thoại khách gọi.
            string data = null;
            IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);

            try
            {
                while (MyUDP != null)
                {
                    // Blocks until a datagram arrives; remote is overwritten with the sender's
                    // endpoint, which is not used afterwards.
                    byte[] rcv = MyUDP.Receive(ref remote);
                    try
                    {
                        data = Encoding.ASCII.GetString(rcv, 0, rcv.Length);
                        // Timestamps come from the server clock rather than the local clock, so
                        // start and end times of calls logged from different machines are
                        // comparable.
                        var now = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                        var _date = now.ToShortDateString();
                        var _time = now.ToLongTimeString();
                        // For a six-field datagram f0..f5 this gives eight fields, so the date
                        // lands at index 6 and the time at index 7, the indices the end-of-call
                        // branches read.
                        data += "," + _date + "," + _time;
                        string[] temp2 = data.Split(',');
                        int TypeOfMessenger = 0;
                        // Messages with fewer than five fields, or a non-numeric type, are skipped
                        // before buffering, so they never become the start of a call.
                        if (temp2.Length < 5 || !int.TryParse(temp2[4], out TypeOfMessenger))
                        {
                            continue;
                        }
                        // Every accepted message is buffered. Item 0 is the first message since
                        // the last clear, and the last item is the newest.
                        lb_List_Phone.Items.Add(data);
                        #region Tracking log call
                        if (TypeOfMessenger == 1) //Messenger incoming call
                        {
                            num_phone = temp2[1];
                            // Example with prefix 99: "99123456" becomes "0" + "123456" =
                            // "0123456".
                            if (replace_phone != string.Empty && num_phone.StartsWith(replace_phone))
                            {
                                num_phone = "0" + num_phone.Substring(replace_phone.Length, num_phone.Length - replace_phone.Length);
                            }
                            // Convert_Phone strips everything but digits in place; only numbers
                            // that then pass Is_Phone raise a popup.
                            if(Convert_Phone(ref num_phone))
                            {
                                if (num_phone != String.Empty)
                                {
                                    // Clearing and re-adding makes this incoming message item 0,
                                    // so the later end-of-call message measures from this call's
                                    // start.
                                    lb_List_Phone.Items.Clear();
                                    lb_List_Phone.Items.Add(data);
                                    // Runs the lookup and shows the alert; it also sets
                                    // pr_detail_id, pr_detail_name, pr_key_phone and no_internet,
                                    // which the end-of-call branches below reuse.
                                    Show_Form_Phone(num_phone);
                                }
                            }
                            num_phone = String.Empty;
                        }
                        else
                        {
                            // no_internet was set by the lookup for this call's incoming message,
                            // so the whole call is logged to the same place where it was looked
                            // up.
                            if(!no_internet)
                            {
                                // End-of-call message. The type stored in item 0 decides how the
                                // call is logged; any type other than 1 or 2 logs nothing, but the
                                // buffer is still cleared.
                                if (TypeOfMessenger == 6 && lb_List_Phone.Items.Count > 0)//Messenger end call
                                {
                                    int _typecall = 0;
                                    _typecall = int.Parse(lb_List_Phone.Items[0].ToString().Split(',')[4]);
                                    if (_typecall == 1)//Messenger trả lời
                                    {
                                        string number = lb_List_Phone.Items[0].ToString().Split(',')[1];

                                        if(Convert_Phone(ref number))
                                        {
                                            // The newest buffered message carries the record link
                                            // in field 1.
                                            string link = lb_List_Phone.Items[lb_List_Phone.Items.Count - 1].ToString().Split(',')[1];
                                            DateTime _date_ = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[6]);
                                            DateTime time_start = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[7]);
                                            DateTime time_end = Convert.ToDateTime(lb_List_Phone.Items[lb_List_Phone.Items.Count - 1].ToString().Split(',')[7]);
                                            TimeSpan TimeCalling = time_end - time_start;
                                            // Hours, minutes and seconds are each zero-padded to
                                            // two digits, for example start 10:00:05 and end
                                            // 10:02:47 give "00:02:42". TimeSpan.Hours excludes
                                            // whole days, so a 25-hour span prints as "01".
                                            string Time_Calling = TimeCalling.Hours.ToString("d2") + ":" + TimeCalling.Minutes.ToString("d2") + ":" + TimeCalling.Seconds.ToString("d2");
                                            // Uses the customer fields that Show_Form_Phone filled
                                            // for this caller.
                                            AddNewData(number, pr_detail_id, pr_detail_name, _date_, time_start, time_end, Time_Calling, link, Type_Call._1);
                                        }

                                    }
                                    if (_typecall == 2)//Tự động nhảy để nói chuyện với ng khác (chuyển cuộc gọi)
                                    {
                                        string number = lb_List_Phone.Items[0].ToString().Split(',')[1];
                                        if (Convert_Phone(ref number))
                                        {
                                            string link = lb_List_Phone.Items[lb_List_Phone.Items.Count - 1].ToString().Split(',')[1];
                                            DateTime _date_ = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[6]);
                                            DateTime time_start = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[7]);
                                            DateTime time_end = Convert.ToDateTime(lb_List_Phone.Items[lb_List_Phone.Items.Count - 1].ToString().Split(',')[7]);
                                            TimeSpan TimeCalling = time_end - time_start;
                                            string Time_Calling = TimeCalling.Hours.ToString("d2") + ":" + TimeCalling.Minutes.ToString("d2") + ":" + TimeCalling.Seconds.ToString("d2");
                                            DataTable ketQua = null;
                                            string _pr_detail_id = String.Empty;
                                            string _pr_detail_name = String.Empty;
                                            // The lookup runs afresh for this number instead of
                                            // reusing the shared fields; it passes no_internet by
                                            // ref, so the lookup can change it.
                                            Dm_Pr_Detail_Phone.Check_Pr_Detail_Phone(GARRERIAMain, number, ref _pr_detail_id, ref _pr_detail_name, ref ketQua, ref no_internet, SysCacheCallPhone);
                                            AddNewData(number, _pr_detail_id, _pr_detail_name, _date_, time_start, time_end, Time_Calling, link, Type_Call._2);
                                        }

                                    }
                                    // Emptying the buffer ends this call; the next incoming
                                    // message starts a new one.
                                    lb_List_Phone.Items.Clear();
                                }
                                else if (TypeOfMessenger == 5 && lb_List_Phone.Items.Count > 0)//Messenger stop calling
                                {
                                    string number = lb_List_Phone.Items[0].ToString().Split(',')[1];
                                    if (Convert_Phone(ref number))
                                    {
                                        DateTime _date_ = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[6]);
                                        DateTime time_start = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[7]);
                                        DateTime time_end = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                                        AddNewData(number, pr_detail_id, pr_detail_name, _date_, time_start, time_end, String.Empty, String.Empty, Type_Call._3);
                                        lb_List_Phone.Items.Clear();
                                        // Cleared here as well as in AddNewData, so a later call
                                        // cannot inherit this caller's customer.
                                        pr_detail_id = String.Empty;
                                        pr_detail_name = String.Empty;
                                    }

                                }
                            }
                            else
                            {
                                // Offline branch: numbers are not validated by Convert_Phone, and
                                // rows go to the local cache through the Database overload of
                                // AddNewData.
                                if (TypeOfMessenger == 6 && lb_List_Phone.Items.Count > 0)//Messenger end call
                                {
                                    int _typecall = 0;
                                    _typecall = int.Parse(lb_List_Phone.Items[0].ToString().Split(',')[4]);
                                    if (_typecall == 1)//Messenger trả lời
                                    {
                                        string number = lb_List_Phone.Items[0].ToString().Split(',')[1];
                                        string link = lb_List_Phone.Items[lb_List_Phone.Items.Count - 1].ToString().Split(',')[1];
                                        DateTime _date_ = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[6]);
                                        DateTime time_start = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[7]);
                                        DateTime time_end = Convert.ToDateTime(lb_List_Phone.Items[lb_List_Phone.Items.Count - 1].ToString().Split(',')[7]);
                                        TimeSpan TimeCalling = time_end - time_start;
                                        string Time_Calling = TimeCalling.Hours.ToString("d2") + ":" + TimeCalling.Minutes.ToString("d2") + ":" + TimeCalling.Seconds.ToString("d2");
                                        AddNewData(SysCacheCallPhone, number, pr_detail_id, pr_detail_name, _date_, time_start, time_end, Time_Calling, link, Type_Call._1);
                                    }
                                    if (_typecall == 2)//Tự động nhảy để nói chuyện với ng khác (chuyển cuộc gọi)
                                    {
                                        string number = lb_List_Phone.Items[0].ToString().Split(',')[1];
                                        string link = lb_List_Phone.Items[lb_List_Phone.Items.Count - 1].ToString().Split(',')[1];
                                        DateTime _date_ = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[6]);
                                        DateTime time_start = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[7]);
                                        DateTime time_end = Convert.ToDateTime(lb_List_Phone.Items[lb_List_Phone.Items.Count - 1].ToString().Split(',')[7]);
                                        TimeSpan TimeCalling = time_end - time_start;
                                        string Time_Calling = TimeCalling.Hours.ToString("d2") + ":" + TimeCalling.Minutes.ToString("d2") + ":" + TimeCalling.Seconds.ToString("d2");
                                        AddNewData(SysCacheCallPhone, number, pr_detail_id, pr_detail_name, _date_, time_start, time_end, Time_Calling, link, Type_Call._2);
                                    }
                                    lb_List_Phone.Items.Clear();
                                }
                                else if (TypeOfMessenger == 5 && lb_List_Phone.Items.Count > 0)//Messenger stop calling
                                {
                                    string number = lb_List_Phone.Items[0].ToString().Split(',')[1];
                                    DateTime _date_ = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[6]);
                                    DateTime time_start = Convert.ToDateTime(lb_List_Phone.Items[0].ToString().Split(',')[7]);
                                    // Uses the local clock for the end time, since the server
                                    // clock may be unreachable offline.
                                    AddNewData(SysCacheCallPhone, number, pr_detail_id, pr_detail_name, _date_, time_start, DateTime.Now, String.Empty, String.Empty, Type_Call._3);
                                    lb_List_Phone.Items.Clear();
                                }
                            }
                            #endregion
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps only digit characters and writes them back through ref. For example, "(090)
        /// 123-4567" becomes "0901234567". The return value is Functions.Is_Phone's verdict on the
        /// cleaned string.
        /// </summary>
        public static bool Convert_Phone(ref string num_phone)
        {
            String _code = String.Empty;
            Regex r = new Regex("([0-9])", RegexOptions.IgnorePatternWhitespace);
            Match m = r.Match(num_phone);
            while (m.Success)
            {
                Group g = m.Groups[1];
                m = m.NextMatch();
                _code += g;
            }
            num_phone = _code;
            return Functions.Is_Phone(num_phone);
        }

        private delegate void _Show_Form_Phone(string phone);
        /// <summary>
        /// Runs on the UI thread. Called from the receive thread, it re-invokes itself through
        /// Invoke, which blocks the receive loop until the popup has been prepared.
        /// </summary>
        private void Show_Form_Phone(string phone)
        {
            if (this.InvokeRequired)
            {
                _Show_Form_Phone phonecall = new _Show_Form_Phone(Show_Form_Phone);
                this.Invoke(phonecall, new object[] { phone });
            }
            else
            {
                //Hiện form thông báo mặc định
                alert_phone = String.Empty;
                // Every alert and customer field is cleared first, so nothing from the previous
                // caller shows on this popup.
                alert_caption = String.Empty;
                alert_ten_KH = String.Empty;
                alert_dia_chi = String.Empty;
                alert_ghi_chu = String.Empty;
                alert_loai_hang = String.Empty;
                alert_list_org = String.Empty;
                alert_is_new = false;
                pr_detail_id = String.Empty;
                ch_pr_detail_id = String.Empty;
                pr_detail_name = String.Empty;
                alert_phone = phone;
                // A new key per incoming call. AddNewData uses it as the log row's PR_KEY, and the
                // popup buttons pass it on so orders can link back to the call.
                pr_key_phone = Guid.NewGuid().ToString();

                DataTable ketQua = null;
                // True when the number belongs to a known customer. ketQua holds the matched row,
                // whose columns differ online and offline, which is why the two branches below
                // read different names.
                if (Dm_Pr_Detail_Phone.Check_Pr_Detail_Phone(GARRERIAMain, phone, ref pr_detail_id, ref pr_detail_name, ref ketQua, ref no_internet, SysCacheCallPhone))
                {
                    if (ketQua.Rows.Count > 0)
                    {
                        if (!no_internet)
                        {
                            alert_dia_chi = ketQua.Rows[0]["ADDRESS"].ToString();
                            if (GARRERIAMain.IsTongDai)
                            {
                                // In switchboard mode the notes start with the owning
                                // organisation's name and id, since calls may belong to customers
                                // of other organisations.
                                alert_ghi_chu = "- Khách hàng của: " + ketQua.Rows[0]["ORGANIZATION_NAME"].ToString() + " - " + ketQua.Rows[0]["ORGANIZATION_ID"].ToString() + Environment.NewLine +
                                                "- " + ketQua.Rows[0]["COMMENTS2"].ToString();
                            }
                            else
                            {
                                alert_ghi_chu = ketQua.Rows[0]["COMMENTS2"].ToString();
                            }
                            
                            this.ch_pr_detail_id = ketQua.Rows[0]["CH_PR_DETAIL_ID"].ToString().Trim();
                            alert_loai_hang = ketQua.Rows[0]["LIST_ITEM"].ToString();
                        }
                        else
                        {
                            alert_dia_chi = ketQua.Rows[0]["ADDRESS"].ToString();
                            alert_ghi_chu = ketQua.Rows[0]["NOTES"].ToString();
                            alert_loai_hang = ketQua.Rows[0]["LIST_ITEM"].ToString();
                        }
                    }
                    // The caption is HTML-style markup; BeforeFormShow turns on AllowHtmlText so
                    // it renders.
                    alert_caption = "<size=16><color=Green> " + phone + "</b></color> </size>";
                    // A match with a name but no customer id shows the name in the address slot;
                    // otherwise the name is the customer name label.
                    if (pr_detail_id == string.Empty && pr_detail_name != String.Empty)
                    {
                        alert_dia_chi = pr_detail_name;
                    }
                    else
                    {
                        alert_ten_KH = pr_detail_name;
                    }
                    alert_is_new = false;
                    alertControl1.Show(this);
                }
                else
                {
                    // Unknown number while online: Check_Phone_In_Org may fill alert_list_org with
                    // matching organisations, and on false the list is emptied. Offline this check
                    // is skipped.
                    if (!no_internet && !Dm_Pr_Detail_Phone.Check_Phone_In_Org(GARRERIAMain, phone, ref alert_list_org))
                    {
                        alert_list_org = string.Empty;
                    }
                    alert_caption = "<size=16><color=255, 0, 0>" + phone + "</color></size>";
                    
                    // alert_is_new selects the popup size in BeforeFormShow and the search button
                    // in AlertForm_Shown.
                    alert_is_new = true;
                    alertControl1.Show(this);
                }
            }
        }
        private delegate void Add_New_Log(string phone, string pr_detail_idstring, string pr_detail_name, DateTime tran_date,
            DateTime time_start, DateTime time_end, string time_calling, string link_record, string type_call);
        /// <summary>
        /// Writes one call to the server log. It marshals to the UI thread, fills a new row from
        /// the arguments and shared fields, saves it, optionally starts an SMS send, and then
        /// clears the per-call fields.
        /// </summary>
        private void AddNewData(string phone, string pr_detail_id, string pr_detail_name, DateTime tran_date,
            DateTime time_start, DateTime time_end, string time_calling, string link_record, string type_call)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Add_New_Log addNew = new Add_New_Log(AddNewData);
                    this.Invoke(addNew, new object[] { phone, pr_detail_id, pr_detail_name, tran_date, time_start, time_end, time_calling, link_record, type_call });

                }
                else
                {
                    string NotificationType = string.Empty;
                    DataRow newRow = mDm_Pr_Detail_Phone_Log.AddNew();
                    // An empty pr_key_phone, for example after a call was logged without a
                    // preceding popup, leaves PR_KEY to whatever AddNew assigns.
                    if (pr_key_phone != string.Empty)
                    {
                        newRow["PR_KEY"] = pr_key_phone;
                    }
                    newRow["PHONE"] = phone;
                    newRow["PR_DETAIL_ID"] = pr_detail_id;
                    newRow["PR_DETAIL_NAME"] = pr_detail_name;
                    newRow["TRAN_DATE"] = tran_date;
                    newRow["TIME_START"] = time_start;
                    newRow["TIME_END"] = time_end;
                    newRow["TIME_CALLING"] = time_calling;
                    newRow["LINK_RECORD"] = link_record;
                    newRow["TYPE_CALL"] = type_call;
                    newRow["IS_TONGDAI"] = GARRERIAMain.IsTongDai;
                    newRow["ORGANIZATION_ID"] = userOrganization;
                    // Missed calls (Type_Call._3) start as NEW and pick one of two notification
                    // types by whether the customer id is empty. Answered calls (Type_Call._1)
                    // pick between two other types the same way. Type_Call._2 leaves
                    // NotificationType empty.
                    if (type_call == Type_Call._3)
                    {
                        newRow["STATUS"] = Log_Status_Type.NEW;
                        if (pr_detail_id == string.Empty)
                        {
                            NotificationType = Pos_Notifications_Type.TDV_NHO_KM;
                        }
                        else
                        {
                            NotificationType = Pos_Notifications_Type.TDV_NHO_KH;
                        }
                    }
                    else
                    {
                        if (type_call == Type_Call._1)
                        {
                            if (pr_detail_id == string.Empty)
                            {
                                NotificationType = Pos_Notifications_Type.TDV_TL_KM;
                            }
                            else
                            {
                                NotificationType = Pos_Notifications_Type.TDV_TL_KH;
                            }
                            
                            
                        }
                        newRow["STATUS"] = Log_Status_Type.DONE;
                    }
                    newRow.EndEdit();
                    // Saved immediately, so each call is stored even if the form is closed right
                    // after.
                    mDm_Pr_Detail_Phone_Log.UpdateData();
                    if(GARRERIAMain.IsGas)
                    {
                        // SMS sending is limited to missed and answered calls on gas-mode
                        // installations.
                        if (type_call == Type_Call._3 || type_call == Type_Call._1)
                        {
                            ParametersSms para = new ParametersSms(GARRERIAMain, newRow["PR_KEY"].ToString(), newRow["ORGANIZATION_ID"].ToString(), NotificationType, String.Empty);
                            Thread t = new Thread(new ParameterizedThreadStart(SendSms));
                            // A foreground thread keeps the process running until the send
                            // returns, so closing the application does not cut it off.
                            t.IsBackground = false;
                            t.Start(para);

                        }
                    }
                    
                    // Reset so the next end-of-call message cannot reuse this caller's id, name or
                    // key.
                    this.pr_detail_id = String.Empty;
                    ch_pr_detail_id = String.Empty;
                    this.pr_detail_name = String.Empty;
                    this.alert_phone = String.Empty;
                    this.pr_key_phone = String.Empty;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private delegate void Add_New_Log_NoInternet(Database _sysCacheVista, string phone, string pr_detail_idstring, string pr_detail_name, DateTime tran_date,
            DateTime time_start, DateTime time_end, string time_calling, string link_record, string type_call);
        /// <summary>
        /// Offline counterpart. It saves the call into the cache's DM_PR_DETAIL_PHONE_LOG table and
        /// adds an unsaved copy to the grid. Load_Dm_Pr_Detail_SysCacheVista uploads the cached
        /// rows later.
        /// </summary>
        private void AddNewData(Database _sysCacheVista, string phone, string pr_detail_id, string pr_detail_name, DateTime tran_date,
            DateTime time_start, DateTime time_end, string time_calling, string link_record, string type_call)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Add_New_Log_NoInternet addNew = new Add_New_Log_NoInternet(AddNewData);
                    this.Invoke(addNew, new object[] { _sysCacheVista, phone, pr_detail_id, pr_detail_name, tran_date, time_start, time_end, time_calling, link_record, type_call });

                }
                else
                {
                    // Loads the whole cached log, joined to the cached phones, only to get a table
                    // with the right columns to add to; the update below writes only the new row.
                    string _sql = "SELECT DM_PR_DETAIL_PHONE_LOG.*,DM_PR_DETAIL_PHONE.PR_DETAIL_ID,DM_PR_DETAIL_PHONE.PR_DETAIL_NAME FROM DM_PR_DETAIL_PHONE_LOG LEFT JOIN DM_PR_DETAIL_PHONE ON DM_PR_DETAIL_PHONE_LOG.PHONE = DM_PR_DETAIL_PHONE.PHONE AND DM_PR_DETAIL_PHONE_LOG.PR_DETAIL_ID = DM_PR_DETAIL_PHONE.PR_DETAIL_ID  ORDER BY TIME_START DESC";
                    DbCommand cmd = _sysCacheVista.GetSqlStringCommand(_sql);
                    DataTable content = _sysCacheVista.LoadDataTable(cmd, "DM_PR_DETAIL_PHONE_LOG");
                    DataRow dr = content.NewRow();
                    // A new GUID by default, replaced by the popup's key when there is one, so the
                    // cached row keeps the same PR_KEY the alert buttons used.
                    dr["PR_KEY"] = Guid.NewGuid();
                    if(pr_key_phone != string.Empty)
                    {
                        dr["PR_KEY"] = pr_key_phone;
                    }
                    dr["ORGANIZATION_ID"] = userOrganization;
                    dr["NOTES"] = String.Empty;
                    dr["PHONE"] = phone;
                    dr["PR_DETAIL_ID"] = pr_detail_id;
                    dr["PR_DETAIL_NAME"] = pr_detail_name;
                    dr["TRAN_DATE"] = tran_date;
                    dr["TIME_START"] = time_start;
                    dr["TIME_END"] = time_end;
                    dr["TIME_CALLING"] = time_calling;
                    dr["LINK_RECORD"] = link_record;
                    dr["TYPE_CALL"] = type_call;
                    if (type_call == Type_Call._3)
                        dr["STATUS"] = Log_Status_Type.NEW;
                    else
                        dr["STATUS"] = Log_Status_Type.DONE;
                    dr.EndEdit();
                    content.Rows.Add(dr);
                    // PR_DETAIL_ID and PR_DETAIL_NAME are the columns named in the third argument,
                    // which are left out of the generated insert and update commands.
                    _sysCacheVista.UpdateTable(content, _sysCacheVista.CreateInsertCommand("DM_PR_DETAIL_PHONE_LOG", content, "PR_DETAIL_ID,PR_DETAIL_NAME"), 
                        _sysCacheVista.CreateUpdateCommand("DM_PR_DETAIL_PHONE_LOG", content, "PR_KEY", "PR_DETAIL_ID,PR_DETAIL_NAME"));

                    // The grid copy is added without UpdateData, so this method stores the call
                    // only in the cache.
                    DataRow newRow = mDm_Pr_Detail_Phone_Log.AddNew();
                    
                    newRow["PHONE"] = phone;
                    newRow["PR_DETAIL_ID"] = pr_detail_id;
                    newRow["PR_DETAIL_NAME"] = pr_detail_name;
                    newRow["TRAN_DATE"] = tran_date;
                    newRow["TIME_START"] = time_start;
                    newRow["TIME_END"] = time_end;
                    newRow["TIME_CALLING"] = time_calling;
                    newRow["LINK_RECORD"] = link_record;
                    newRow["TYPE_CALL"] = type_call;
                    if (type_call == Type_Call._3)
                        newRow["STATUS"] = Log_Status_Type.NEW;
                    else
                        newRow["STATUS"] = Log_Status_Type.DONE;
                    newRow.EndEdit();

                    //Reset Các biến
                    this.pr_detail_id = string.Empty;
                    ch_pr_detail_id = String.Empty;
                    this.pr_detail_name = string.Empty;
                    this.alert_phone = String.Empty;
                    // Clearing no_internet makes the next call try the server first instead of
                    // staying offline.
                    this.no_internet = false;
                    this.pr_key_phone = String.Empty;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Thread entry for the SMS send; the message filled through mess is not used.
        /// </summary>
        private void SendSms(object frm)
        {
            string mess = string.Empty;
            ParametersSms fr = frm as ParametersSms;
            Pos_SaleManager.ConnectApiSendSmsCht(fr.mGARRERIAMain, fr.pr_key, fr.organization_id, fr.notifications_type, ref mess);
        }
        /// <summary>
        /// Opens the focused existing row. Users whose group ID is "32" are refused. After the
        /// editor closes, a NEW row is switched to DONE and saved.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0 && !flgnew)
            {
                if (GARRERIAMain.UserInfo.UserGroupID == "32")
                {
                    Base.Utilities.GARRERIAMessageBox.ShowErrorMessage("Bạn không có quyền thực hiện");
                    return;
                }
                string num_phone = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["PHONE"].ToString();
                string _pr_key_phone = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["PR_KEY"].ToString();

                // clickGrid true skips the customer lookup in ShowEditor and takes the id and name
                // from the focused row.
                ShowEditor(num_phone, true, true, _pr_key_phone);
                if (grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, "STATUS").ToString() == Log_Status_Type.NEW)
                {
                    grid.ViewGrid.SetRowCellValue(grid.ViewGrid.FocusedRowHandle, "STATUS", Log_Status_Type.DONE);
                    mDm_Pr_Detail_Phone_Log.UpdateData();
                }
            }
        }
        /// <summary>
        /// Central dispatcher for grid rows and popup buttons. In switchboard mode, when not called
        /// from the grid, it opens an order or service form. Otherwise it opens either the customer
        /// history or a sale form, with a previous sale copied when one exists. An unknown number
        /// goes to history with no customer, for search or creation.
        /// </summary>
        private void ShowEditor(string phone, bool is_show_histor, bool clickGrid, string pr_key_phone)
        {
            try
            {
                if (GARRERIAMain.UserInfo.UserGroupID == "32")
                {
                    Base.Utilities.GARRERIAMessageBox.ShowErrorMessage("Bạn không có quyền thực hiện");
                    return;
                }
                string _prdetail_id = string.Empty;
                string _prdetail_name = string.Empty;
                DataTable ketqua = null;
                if (clickGrid || Dm_Pr_Detail_Phone.Check_Pr_Detail_Phone(GARRERIAMain, phone, ref _prdetail_id, ref _prdetail_name, ref ketqua, ref no_internet, SysCacheCallPhone))
                {
                    if (GARRERIAMain.IsTongDai && !clickGrid)
                    {
                        // Tran_Id_Detail is set by btn_Click just before this call:
                        // "POS_SALE_ORDER" for the delivery-order button and empty for the service
                        // button.
                        if (Tran_Id_Detail == "POS_SALE_ORDER")
                        {
                            // With a previous order on this number, that order (FR_KEY) is copied
                            // into a new one; otherwise a blank order is started for the customer.
                            if (Dm_Pr_Detail_Phone.Check_Order_Log(GARRERIAMain, phone, ref _prdetail_id, ref ketqua))
                            {
                                object _fr_key = ketqua.Rows[0]["FR_KEY"];
                                FrmPos_Sale_Order frm = new FrmPos_Sale_Order(GARRERIAMain, Tran_Id_Detail, _fr_key, pr_key_phone);
                                frm.mPos_Sale_OrderManager.Pr_Detail_id = _prdetail_id;
                                frm.MdiParent = null;
                                frm.CopyRecord();
                                // The call key is written into the order so btnDonHang_Click can
                                // later find it from the log row.
                                frm.mPos_Sale_OrderManager.Pos_Sale_Order.SetValue(0, "PR_KEY_PHONE", pr_key_phone);
                                frm.ShowDialog();
                            }
                            else
                            {
                                FrmPos_Sale_Order frm = new FrmPos_Sale_Order(GARRERIAMain, Tran_Id_Detail, pr_key_phone);
                                frm.mPos_Sale_OrderManager.Pr_Detail_id = _prdetail_id;
                                frm.MdiParent = null;
                                frm.NewRecord();
                                frm.PrDetailChanged(_prdetail_id);
                                frm.mPos_Sale_OrderManager.Pos_Sale_Order.SetValue(0, "PR_KEY_PHONE", pr_key_phone);
                                frm.ShowDialog();
                            }
                        }
                        else
                        {
                            // Service orders start as a new record with the customer, PENDING
                            // status and the call key filled in before the dialog opens.
                            FrmPos_Sale_Service_EditDetail frmDetail = new FrmPos_Sale_Service_EditDetail(GARRERIAMain, null, true, true, String.Empty, String.Empty);
                            frmDetail.DataObject.DataTable.Rows[0]["PR_DETAIL_ID"] = _prdetail_id;
                            frmDetail.DataObject.DataTable.Rows[0]["STATUS_SERVICE"] = Pos_Sale_Service_Status.PENDING;
                            frmDetail.DataObject.DataTable.Rows[0]["PR_KEY_PHONE"] = pr_key_phone;
                            frmDetail.PrDetailChanged();
                            frmDetail.ChangeStatus(Pos_Sale_Service_Status.PENDING);
                            frmDetail.DataObject.DataTable.Rows[0].EndEdit();
                            frmDetail.ShowDialog();
                        }
                    }
                    else
                    {
                        if (is_show_histor)
                        {
                            // From the grid, the history uses the focused row's customer instead
                            // of the lookup result.
                            if (grid.ViewGrid.FocusedRowHandle >= 0 & clickGrid)
                            {
                                _prdetail_id = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["PR_DETAIL_ID"].ToString();
                                _prdetail_name = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["PR_DETAIL_NAME"].ToString();
                            }
                            FrmDm_Pr_Detail_ListGAS frmShowHistory = new FrmDm_Pr_Detail_ListGAS(GARRERIAMain, "", phone, _prdetail_id, _prdetail_name, pr_key_phone);
                            frmShowHistory.ShowDialog();
                        }
                        else
                        {
                            if (Dm_Pr_Detail_Phone.Check_Detail_Log(GARRERIAMain, phone, ref _prdetail_id, ref ketqua))
                            {
                                object _fr_key = ketqua.Rows[0]["FR_KEY"];
                                FrmPos_Sale frm = new FrmPos_Sale(GARRERIAMain, Tran_Id_Detail, _fr_key);
                                frm.mPos_SaleManager.Pr_Detail_id = _prdetail_id;
                                frm.MdiParent = null;
                                frm.CopyRecord();
                                // The notes shown on the popup are copied into the sale's
                                // COMMENTS.
                                frm.mPos_SaleManager.Pos_Sale.SetValue(0, "COMMENTS", alert_ghi_chu);
                                frm.mPos_SaleManager.Pos_Sale.SetValue(0, "PR_KEY_PHONE", pr_key_phone);
                                frm.ShowDialog();
                            }
                            else
                            {
                                FrmPos_Sale frm = new FrmPos_Sale(GARRERIAMain, Tran_Id_Detail);
                                frm.mPos_SaleManager.Pr_Detail_id = _prdetail_id;
                                frm.MdiParent = null;
                                frm.NewRecord();
                                frm.PrDetailChanged(_prdetail_id);
                                frm.mPos_SaleManager.Pos_Sale.SetValue(0, "COMMENTS", alert_ghi_chu);
                                frm.mPos_SaleManager.Pos_Sale.SetValue(0, "PR_KEY_PHONE", pr_key_phone);
                                frm.ShowDialog();
                            }
                        }
                    }
                }
                else
                {
                    FrmDm_Pr_Detail_ListGAS frmShowHistory = new FrmDm_Pr_Detail_ListGAS(GARRERIAMain, "", phone, string.Empty, string.Empty, pr_key_phone);
                    frmShowHistory.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged by message and shown to the user as the permission
                // message.
                GARRERIAMain.ExceptionManager.LogError(ex.Message);
                GARRERIAMessageBox.ShowErrorMessage("Bạn không có quyền thực hiện.");
            }
        }

        /// <summary>
        /// Alert popups get close and pin buttons and a fixed height; being pinned is what keeps a
        /// popup open in alertControl1_FormClosing.
        /// </summary>
        private void Load_From_Alert()
        {
            #region Pinned form alert
            alertControl1.ShowCloseButton = true; // show close buttons
            alertControl1.ShowPinButton = true;  // show pin button
            alertControl1.ShowToolTips = true; // show tool tips
            alertControl1.AutoHeight = false;
            alertControl1.AutoFormDelay = 0;
            #endregion
        }
        private void alertControl1_ButtonClick(object sender, AlertButtonClickEventArgs e)
        {
        }

        /// <summary>
        /// Sizes each popup for its content: a new number with an organisation list gets 300×250, a
        /// new number without one 300×120, and a known customer 540×300. Then it sets the caption
        /// and hooks Shown, where the controls are added.
        /// </summary>
        private void alertControl1_BeforeFormShow(object sender, DevExpress.XtraBars.Alerter.AlertFormEventArgs e)
        {

            e.AlertForm.OpacityLevel = 1f;
            if (alert_is_new && alert_list_org != string.Empty)
            {
                e.AlertForm.Size = new Size(300, 250);
            }
            else if (alert_is_new && alert_list_org == string.Empty)
            {
                e.AlertForm.Size = new Size(300, 120);
            }
            else
            {
                e.AlertForm.Size = new Size(540, 300);
            }
            
            e.AlertForm.Info.Caption = alert_caption;
            e.AlertForm.AllowHtmlText = true;
            e.AlertForm.Shown += new EventHandler(AlertForm_Shown);
        }
        /// <summary>
        /// Pins the popup and fills it with controls built from the shared alert fields. Each
        /// button's Name carries "kind:phone:index:key". Digits-only phones and GUID keys hold no
        /// colon, so btn_Click can split the name back into exactly four parts.
        /// </summary>
        private void AlertForm_Shown(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraBars.Alerter.AlertForm form = sender as DevExpress.XtraBars.Alerter.AlertForm;
                form.Buttons.PinButton.Down = true;
                var vInfo = form.ViewInfo;
                // The popup being shown is taken to be the last in AlertFormList, and its position
                // is embedded in the button names.
                int index = alertControl1.AlertFormList.Count - 1;
                if (alert_is_new && alert_list_org != string.Empty && !no_internet)
                {
                    var button3 = new GARRERIAButton();
                    button3.Name = "btnSearch:" + alert_phone + ":" + index + ":" + pr_key_phone;
                    button3.Text = "Tìm kiếm - Thêm mới";
                    button3.Bounds = new Rectangle(vInfo.CaptionRectangle.X, vInfo.CaptionRectangle.Y + vInfo.CaptionRectangle.Height + 5, 225, 225);
                    button3.Appearance.Options.UseTextOptions = true;
                    button3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                    button3.ToolTip = "Số điện thoại chưa có trong hệ thống. Tìm kiếm hoặc thêm mới khách hàng";
                    button3.Image = global::GARRERIA.POSUI.Properties.Resources.Search;
                    button3.Size = new Size(150, 35);
                    button3.Click += new EventHandler(btn_Click);
                    form.Controls.Add(button3);


                    MemoEdit memoEdit1 = new MemoEdit();
                    memoEdit1.Bounds = new Rectangle(button3.Location.X, button3.Location.Y + button3.Height + 5, 280, 150);
                    memoEdit1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 14, FontStyle.Regular);
                    memoEdit1.EditValue = alert_list_org;
                    memoEdit1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14, FontStyle.Regular);
                    memoEdit1.EnterMoveNextControl = false;
                    form.Controls.Add(memoEdit1);
                    // Cleared after use so the next popup for a known caller does not show this
                    // list.
                    alert_list_org = string.Empty;
                }
                else if (alert_is_new && !no_internet)
                {
                    var button3 = new GARRERIAButton();
                    button3.Name = "btnSearch:" + alert_phone + ":" + index + ":" + pr_key_phone;
                    button3.Text = "Tìm kiếm - Thêm mới";
                    button3.Bounds = new Rectangle(vInfo.CaptionRectangle.X, vInfo.CaptionRectangle.Y + vInfo.CaptionRectangle.Height + 5, 225, 225);
                    button3.Appearance.Options.UseTextOptions = true;
                    button3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                    button3.ToolTip = "Số điện thoại chưa có trong hệ thống. Tìm kiếm hoặc thêm mới khách hàng";
                    button3.Image = global::GARRERIA.POSUI.Properties.Resources.Search;
                    button3.Size = new Size(150, 35);
                    button3.Click += new EventHandler(btn_Click);
                    form.Controls.Add(button3);
                }
                else if(alert_is_new && no_internet)
                {
                    GARRERIALabel _lbl2 = new GARRERIALabel();
                    _lbl2.Bounds = new Rectangle(vInfo.CaptionRectangle.X, vInfo.CaptionRectangle.Y + vInfo.CaptionRectangle.Height + 5, 270, 25);
                    _lbl2.Text = "Không kết nối được máy chủ";
                    _lbl2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14, FontStyle.Bold);
                    form.Controls.Add(_lbl2);
                }
                else
                {
                    // Action buttons appear only online and only when both customer id and name
                    // are known. The detail labels below are added in every case.
                    if (!no_internet && pr_detail_id != string.Empty && pr_detail_name != string.Empty)
                    {
                        // Switchboard mode offers delivery order, service order and history;
                        // otherwise it offers two invoice buttons and history.
                        if(GARRERIAMain.IsTongDai)
                        {
                            var button3 = new GARRERIAButton();
                            button3.Name = "btnLenhGiaoHang:" + alert_phone + ":" + index + ":" + pr_key_phone;
                            button3.Text = "Lập lệnh xuất hàng";
                            button3.Bounds = new Rectangle(vInfo.CaptionRectangle.X + 210, vInfo.CaptionRectangle.Y, 225, 225);
                            button3.Appearance.Options.UseTextOptions = true;
                            button3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                            button3.ToolTip = "Lập lệnh xuất hàng cho khách";
                            button3.Image = global::GARRERIA.POSUI.Properties.Resources.Properties;
                            button3.Size = new Size(99, 35);
                            button3.Click += new EventHandler(btn_Click);
                            form.Controls.Add(button3);
                            #region Lệnh dịch vụ
                            var button4 = new GARRERIAButton();
                            button4.Name = "btnLenhDichVu:" + alert_phone + ":" + index + ":" + pr_key_phone;
                            button4.Text = "Lập lệnh dịch vụ";
                            button4.Bounds = new Rectangle(button3.Location.X + button3.Width + 5, vInfo.CaptionRectangle.Y, 225, 225);
                            button4.Appearance.Options.UseTextOptions = true;
                            button4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                            button4.ToolTip = "Lập lệnh dịch vụ cho khách hàng";
                            button4.Image = global::GARRERIA.POSUI.Properties.Resources.Properties;
                            button4.Size = new Size(99, 35);
                            button4.Click += new EventHandler(btn_Click);
                            form.Controls.Add(button4);
                            #endregion
                            var button5 = new GARRERIAButton();
                            button5.Name = "btnSearch:" + alert_phone + ":" + index + ":" + pr_key_phone;
                            button5.Text = "Lịch sử";
                            button5.Bounds = new Rectangle(button4.Location.X + button4.Width + 5, vInfo.CaptionRectangle.Y, 225, 225);
                            button5.Appearance.Options.UseTextOptions = true;
                            button5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                            button5.ToolTip = "Xem lịch sử";
                            button5.Image = global::GARRERIA.POSUI.Properties.Resources.history;
                            button5.Size = new Size(99, 35);
                            button5.Click += new EventHandler(btn_Click);
                            form.Controls.Add(button5);
                        }
                        else
                        {
                            #region Đặt hàng
                            var button3 = new GARRERIAButton();
                            button3.Name = "btnDatHang:" + alert_phone + ":" + index + ":" + pr_key_phone;
                            button3.Text = "Hóa đơn tự in";
                            button3.Bounds = new Rectangle(vInfo.CaptionRectangle.X + 210, vInfo.CaptionRectangle.Y, 225, 225);
                            button3.Appearance.Options.UseTextOptions = true;
                            button3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                            button3.ToolTip = "Đặt hàng nhanh cho khách bán lẻ";
                            button3.Image = global::GARRERIA.POSUI.Properties.Resources.Properties;
                            button3.Size = new Size(99, 35);
                            button3.Click += new EventHandler(btn_Click);
                            form.Controls.Add(button3);
                            #endregion
                            #region Đặt hàng cho cửa hàng
                            var button6 = new GARRERIAButton();
                            button6.Name = "btnDatHang_CH:" + alert_phone + ":" + index + ":" + pr_key_phone;
                            button6.Text = "Hóa đơn đặt in";
                            button6.Bounds = new Rectangle(button3.Location.X + button3.Width + 5, vInfo.CaptionRectangle.Y, 225, 225);
                            button6.Appearance.Options.UseTextOptions = true;
                            button6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                            button6.ToolTip = "Đặt hàng nhanh cho khách là cửa hàng";
                            button6.Image = global::GARRERIA.POSUI.Properties.Resources.Properties;
                            button6.Size = new Size(99, 35);
                            button6.Click += new EventHandler(btn_Click);
                            form.Controls.Add(button6);
                            #region Kiểm tra phân quyền

                            // The button's Tag holds the transaction id btn_Click will use. When
                            // the security check for TRAN_POS_SALE_XB throws, the first invoice
                            // button is hidden and the second falls back to POS_SALE_BT.
                            try
                            {
                                button6.Tag = "POS_SALE_XB";
                                GARRERIAFunction accFunction = new GARRERIAFunction("TRAN_POS_SALE_XB", "ACC", true, true, true, true, false);
                                GARRERIAMain.SecurityManager.CheckSecurity(accFunction, DataAction.ViewAction, string.Empty);
                            }
                            catch
                            {
                                button3.Visible = false;
                                button6.Tag = "POS_SALE_BT";
                            }
                            #endregion

                            #endregion
                            var button7 = new GARRERIAButton();
                            button7.Name = "btnSearch:" + alert_phone + ":" + index + ":" + pr_key_phone;
                            button7.Text = "Lịch sử";
                            button7.Bounds = new Rectangle(button6.Location.X + button6.Width + 5, vInfo.CaptionRectangle.Y, 225, 225);
                            button7.Appearance.Options.UseTextOptions = true;
                            button7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                            button7.ToolTip = "Xem lịch sử";
                            button7.Image = global::GARRERIA.POSUI.Properties.Resources.history;
                            button7.Size = new Size(99, 35);
                            button7.Click += new EventHandler(btn_Click);
                            form.Controls.Add(button7);
                        }
                        
                    }
                    // The time label uses the local clock; offline it drops the date and adds a
                    // no-server notice.
                    GARRERIALabel _lbl = new GARRERIALabel();
                    _lbl.Bounds = new Rectangle(vInfo.CaptionRectangle.X, vInfo.CaptionRectangle.Y + vInfo.CaptionRectangle.Bottom, 413, 25);
                    _lbl.Text = "Thời gian: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                    if (no_internet) _lbl.Text = "Thời gian: " + DateTime.Now.ToString("HH:mm") + ". Không kết nối được máy chủ";
                    _lbl.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14, FontStyle.Bold);
                    form.Controls.Add(_lbl);

                    GARRERIALabel _lbl2 = new GARRERIALabel();
                    _lbl2.Bounds = new Rectangle(_lbl.Right + 5, _lbl.Top, 100, 25);
                    // Shows the book code from the lookup, or a fixed placeholder when there is
                    // none.
                    if (ch_pr_detail_id != string.Empty)
                    {
                        _lbl2.Text = ch_pr_detail_id;
                    }
                    else
                    {
                        _lbl2.Text = "Mã sổ";
                    }
                    
                    _lbl2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14, FontStyle.Bold);
                    _lbl2.ForeColor = Color.Red;
                    _lbl2.TextAlign = ContentAlignment.MiddleCenter;
                    form.Controls.Add(_lbl2);


                    // Left column: the item list. The right column, placed relative to it, holds
                    // customer name, address and notes.
                    MemoEdit memoEdit3 = new MemoEdit();
                    memoEdit3.Bounds = new Rectangle(_lbl.Location.X, _lbl.Location.Y + _lbl.Height + 5, 150, 190);
                    memoEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;

                    memoEdit3.EditValue = alert_loai_hang;
                    memoEdit3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10, FontStyle.Regular);
                    memoEdit3.EnterMoveNextControl = false;
                    form.Controls.Add(memoEdit3);

                    GARRERIALabel _lbl3 = new GARRERIALabel();
                    _lbl3.Bounds = new Rectangle(memoEdit3.Location.X + memoEdit3.Width + 5, memoEdit3.Location.Y, 358, 25);
                    _lbl3.Text = alert_ten_KH;
                    _lbl3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14, FontStyle.Bold);
                    form.Controls.Add(_lbl3);

                    GARRERIALabel _lbl4 = new GARRERIALabel();
                    _lbl4.Bounds = new Rectangle(memoEdit3.Location.X + memoEdit3.Width + 5, _lbl3.Location.Y + _lbl3.Height + 5, _lbl3.Width, 25);
                    _lbl4.Text = "Địa chỉ:";
                    _lbl4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                    form.Controls.Add(_lbl4);


                    MemoEdit memoEdit2 = new MemoEdit();
                    memoEdit2.Bounds = new Rectangle(memoEdit3.Location.X + memoEdit3.Width + 5, _lbl4.Location.Y + _lbl4.Height, _lbl3.Width, 55);
                    memoEdit2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 14, FontStyle.Regular);
                    memoEdit2.EditValue = alert_dia_chi;
                    memoEdit2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14, FontStyle.Regular);
                    memoEdit2.EnterMoveNextControl = false;
                    form.Controls.Add(memoEdit2);

                    GARRERIALabel _lbl5 = new GARRERIALabel();
                    _lbl5.Bounds = new Rectangle(memoEdit3.Location.X + memoEdit3.Width + 5, memoEdit2.Location.Y + memoEdit2.Height + 5, _lbl3.Width, 25);
                    _lbl5.Text = "Ghi chú:";
                    _lbl5.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                    form.Controls.Add(_lbl5);

                    
                    MemoEdit memoEdit = new MemoEdit();
                    memoEdit.Bounds = new Rectangle(memoEdit3.Location.X + memoEdit3.Width + 5, _lbl5.Location.Y + _lbl5.Height, _lbl3.Width, 55);
                    memoEdit.EditValue = alert_ghi_chu;
                    memoEdit.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14, FontStyle.Regular);
                    memoEdit.EnterMoveNextControl = false;
                    form.Controls.Add(memoEdit);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Handles every popup button by parsing its Name. It hides the alert, sets Tran_Id_Detail
        /// by button kind and opens ShowEditor modally. Only after that does it unpin and close the
        /// alert. Names without exactly four parts are ignored.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            GARRERIAButton button = sender as GARRERIAButton;
            string[] _info = button.Name.Split(':');
            if (_info.Length == 4)
            {
                // The button's top-level form is the alert that AlertForm_Shown added it to.
                AlertForm _alertForm = (AlertForm)button.FindForm();
                _alertForm.Hide();
                if (GARRERIAMain.IsTongDai)
                {
                    if (_info[0] == "btnLenhGiaoHang")
                    {
                        Tran_Id_Detail = "POS_SALE_ORDER";
                        string phone = _info[1];
                        ShowEditor(phone, false, false, _info[3]);
                    }
                    else if (_info[0] == "btnLenhDichVu")
                    {
                        Tran_Id_Detail = "";
                        string phone = _info[1];
                        ShowEditor(phone, false, false, _info[3]);
                    }
                    else if (_info[0] == "btnSearch")
                    {
                        string phone = _info[1];
                        ShowEditor(phone, true, false, _info[3]);
                    }
                }
                else
                {
                    if (_info[0] == "btnDatHang")
                    {
                        // Retail invoice button; the shop invoice button below uses the Tag chosen
                        // during the security check instead.
                        Tran_Id_Detail = "POS_SALE_XBL";
                        string phone = _info[1];
                        ShowEditor(phone, false, false, _info[3]);
                    }
                    else if (_info[0] == "btnDatHang_CH")
                    {
                        Tran_Id_Detail = Convert.ToString(button.Tag);
                        string phone = _info[1];
                        ShowEditor(phone, false, false, _info[3]);
                    }
                    else if (_info[0] == "btnSearch")
                    {
                        string phone = _info[1];
                        ShowEditor(phone, true, false, _info[3]);
                    }
                }
                // The form is unpinned before Close so alertControl1_FormClosing does not cancel
                // the close.
                _alertForm.Buttons.PinButton.Down = false;
                _alertForm.Close();
                
            }
        }
        private void alertControl1_ButtonDownChanged(object sender, AlertButtonDownChangedEventArgs e)
        {

        }
        /// <summary>
        /// A pinned alert refuses every close except a programmatic one, so the user's close button
        /// and the automatic timeout cannot dismiss it while pinned.
        /// </summary>
        private void alertControl1_FormClosing(object sender, DevExpress.XtraBars.Alerter.AlertFormClosingEventArgs e)
        {
            if (e.AlertForm.Buttons.PinButton.Down == true)
            {
                e.Cancel = (e.CloseReason == AlertFormCloseReason.Programmatic) ? false : true;
            }

        }
        #endregion
        #region Definition
        /// <summary>
        /// Date range applied by LoadData; set from the date boxes by btnView_Click and by
        /// cmdGetVNPT_Click.
        /// </summary>
        private DateTime start_date = DateTime.Today;
        private DateTime end_date = DateTime.Today;
        /// <summary>
        /// Transaction id chosen by the popup button; ShowEditor reads it to decide which order or
        /// sale form to open.
        /// </summary>
        private string Tran_Id_Detail = string.Empty;

        private string userOrganization = string.Empty;
        /// <summary>
        /// Message buffer for the current call, used by UDP_Recive only. Item 0 is the call's first
        /// message and the last item its newest.
        /// </summary>
        private ListBox lb_List_Phone = new ListBox();
        private string alert_phone = string.Empty;
        private string alert_caption = string.Empty;
        private string alert_ten_KH = string.Empty;
        private string alert_dia_chi = string.Empty;
        private string alert_ghi_chu = string.Empty;
        private string alert_loai_hang = string.Empty;
        /// <summary>
        /// Organisations that know an otherwise unknown number; filled by Show_Form_Phone and
        /// emptied once shown.
        /// </summary>
        private string alert_list_org = string.Empty;
        private string pr_detail_id = string.Empty;
        private string ch_pr_detail_id = string.Empty;
        private string pr_detail_name = string.Empty;
        /// <summary>
        /// Key of the current call; see Show_Form_Phone. It is emptied after each log row is
        /// written.
        /// </summary>
        private string pr_key_phone = string.Empty;
        private bool alert_is_new = false;
        /// <summary>
        /// Set through the lookups' ref parameter. It chooses between server and cache logging and
        /// changes the popup content.
        /// </summary>
        public bool no_internet = false;

        /// <summary>
        /// Local cache database; it stays null unless offline mode is on and the cache file exists.
        /// </summary>
        private Database SysCacheCallPhone = null;
        private FrmProgressBar ProgressBar;
        #endregion

        /// <summary>
        /// Fills the period combo and selects its first entry. When DISPLAY_DATA_BY_YEAR is true,
        /// the date boxes are then set to the current year's bounds.
        /// </summary>
        private void LoadPeriod()
        {
            ArrayList _dtb = Base.Systems.ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cboDataPeriod.Set(_dtb);
            cboDataPeriod.ComboBox.SelectedIndex = 0;
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("DISPLAY_DATA_BY_YEAR")) == true)
            {
                txtDay_Start.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
                txtDay_End.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
            }
        }
        /// <summary>
        /// Copies the date boxes and the VNPT check box into the fields that LoadData passes to the
        /// data object, then reloads.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            start_date = Convert.ToDateTime(txtDay_Start.DateTime.EditValue);
            end_date = Convert.ToDateTime(txtDay_End.DateTime.EditValue);
            check = Convert.ToInt16(chkIs_Vnpt.CheckBox.EditValue);
            LoadData();
        }
        /// <summary>
        /// Choosing a period only fills the date boxes; data reloads when View is pressed.
        /// </summary>
        private void cboDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if ((cboDataPeriod != null) && (cboDataPeriod.ComboBox.SelectedIndex >= 0))
                {
                    ReportPeriod _period = (ReportPeriod)cboDataPeriod.ComboBox.SelectedItem;
                    txtDay_Start.DateTime.EditValue = _period.DayStart;
                    txtDay_End.DateTime.EditValue = _period.DayEnd;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Hides the toolbar's new, edit, choose, edit-list and delete actions. It restores the
        /// offline and switchboard check boxes from the settings IS_SHOW_NO_INTERNET and
        /// IS_TONG_DAI, stored as "0" or "1". A missing or non-numeric value leaves the box
        /// unchecked.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            //check sử dụng chế độ offline
            try
            {
                chkCheckOffline.CheckBox.EditValue = Convert.ToBoolean(Convert.ToInt16(GARRERIAMain.Config.AppSettings.Settings["IS_SHOW_NO_INTERNET"].Value));
                chkCheckOffline.CheckBox.Checked = Convert.ToBoolean(Convert.ToInt16(GARRERIAMain.Config.AppSettings.Settings["IS_SHOW_NO_INTERNET"].Value));
            }
            catch
            {
                chkCheckOffline.CheckBox.EditValue = false;
                chkCheckOffline.CheckBox.Checked = false;
            }

            //check chế độ tổng đài
            try
            {
                chkTongDai.CheckBox.EditValue = Convert.ToBoolean(Convert.ToInt16(GARRERIAMain.Config.AppSettings.Settings["IS_TONG_DAI"].Value));
                chkTongDai.CheckBox.Checked = Convert.ToBoolean(Convert.ToInt16(GARRERIAMain.Config.AppSettings.Settings["IS_TONG_DAI"].Value));
            }
            catch
            {
                chkTongDai.CheckBox.EditValue = false;
                chkTongDai.CheckBox.Checked = false;
            }
        }
        /// <summary>
        /// Asks before closing, because closing stops call monitoring. On confirmation the UDP
        /// client is closed, which ends the receive thread.
        /// </summary>
        private void FrmDm_Pr_Detail_Phone_Log_List_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage("Bạn có chắc chắn muốn đóng form? Chương trình sẽ không hiển thị được cuộc gọi.") == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                if (MyUDP != null)
                {
                    MyUDP.Close();
                }
            }
        }
        /// <summary>
        /// Plays the focused row's LINK_RECORD as a local file path. An empty or missing path shows
        /// "not found" with the path.
        /// </summary>
        private void btnRunRecord_Click(object sender, EventArgs e)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                string linkRecord = grid.ViewGrid.GetFocusedRowCellValue("LINK_RECORD").ToString();
                if (File.Exists(linkRecord))
                {
                    FrmRunRecord frm = new FrmRunRecord(linkRecord);
                    frm.ShowDialog();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_NOT_FOUND", "Không tìm thấy file ") + linkRecord);
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage("Bạn phải chọn dòng muốn nghe");
            }
        }

        /// <summary>
        /// Starts the program at LinkUsbTansonic unless a process named exactly USB is running. If
        /// starting fails, it offers a dialog to choose a new path.
        /// </summary>
        private void RunUsbTansonic()
        {
            Process[] proList = Process.GetProcesses();
            bool run = true;
            foreach (var item in proList)
            {
                if (item.ProcessName.ToString() == "USB")
                {
                    run = false;
                    return;
                }
            }
            if (run)
                try
                {
                    Process.Start(GARRERIAMain.LinkUsbTansonic);
                }
                catch (Exception)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage("Đường dẫn chạy USB TANSONIC " + GARRERIAMain.LinkUsbTansonic + " không đúng. Bạn có muốn cập nhật đường dẫn?") == DialogResult.Yes)
                    {
                        FrmSelectLinkTansonic frmSelectLinkTansonic = new FrmSelectLinkTansonic(GARRERIAMain);
                        frmSelectLinkTansonic.ShowDialog();
                    }

                }
        }

        /// <summary>
        /// Opens the notification log filtered on FR_KEY equal to the call's PR_KEY, but only when
        /// the row's IS_SMS is true.
        /// </summary>
        private void btnViewSMS_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    String PR_KEY = grid.ViewGrid.GetFocusedRowCellValue("PR_KEY").ToString();
                    if (Convert.ToBoolean(grid.ViewGrid.GetFocusedRowCellValue("IS_SMS")) == true)
                    {
                        Form frm = new FrmPos_Notifications_Log_List(GARRERIAMain, "POS_NOTIFICATIONS_LOG.FR_KEY = '" + PR_KEY + "'");
                        frm.MdiParent = null;
                        frm.ShowDialog();
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage("Cuộc gọi không có tin nhắn");
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("Bạn phải chọn dòng muốn xem tin nhắn");
                }
            }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        /// <summary>
        /// Saves the offline flag and the current organisation to the configuration, updates the
        /// main form's flag, and opens the cache database if needed. The cache sync itself runs
        /// only from LoadCacheCallPhone.
        /// </summary>
        private void chkCheckOffline_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.Config.AppSettings.Settings["IS_SHOW_NO_INTERNET"].Value = Convert.ToInt16(chkCheckOffline.CheckBox.Checked).ToString();
                GARRERIAMain.Config.AppSettings.Settings["ORG_NO_INTERNET"].Value = GARRERIAMain.UserInfo.OrganizationID;
                GARRERIAMain.Config.Save();
                GARRERIAMain.IsShowNoInternet = Convert.ToBoolean(Convert.ToInt16(chkCheckOffline.CheckBox.Checked));
                if (GARRERIAMain.IsShowNoInternet && SysCacheCallPhone == null)
                {
                    if (!Functions.FileExists(Functions.GetPathName() + "SysCacheCallPhone.vdb3"))
                    {
                        GARRERIAMessageBox.ShowErrorMessage("Không tồn tại file SysCacheCallPhone. Máy không chạy được offline.");
                    }
                    else
                    {
                        SysCacheCallPhone = DatabaseFactory.CreateDatabase("SysCacheCallPhone");
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Saves switchboard mode and updates IsTongDai. That flag changes the popup buttons,
        /// ShowEditor's branch, btnDonHang_Click's behaviour and the IS_TONGDAI value on new log
        /// rows. The button caption and tooltip follow the mode.
        /// </summary>
        private void chkTongDai_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.Config.AppSettings.Settings["IS_TONG_DAI"].Value = Convert.ToInt16(chkTongDai.CheckBox.Checked).ToString();
                GARRERIAMain.Config.Save();
                GARRERIAMain.IsTongDai = Convert.ToBoolean(Convert.ToInt16(chkTongDai.CheckBox.Checked));
                if (chkTongDai.CheckBox.Checked)
                {
                    btnDonHang.Text = GARRERIAMain.ResourceManager.GetLocalizedText("MSG_btnDonHang_LENH", "Theo dõi lệnh");
                    btnDonHang.ToolTip = "Xem lệnh xuất đơn hàng của cuộc gọi(Nếu có)";
                }
                else
                {
                    btnDonHang.Text = GARRERIAMain.ResourceManager.GetLocalizedText("MSG_btnDonHang_DH", "Đơn hàng");
                    btnDonHang.ToolTip = "Xem thông tin đơn hàng của của cuộc gọi(Nếu có)";
                }
                    
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the order linked to the focused call. In switchboard mode it uses the row's
        /// PR_KEY_ORDER and PR_KEY_SERVICE keys. Otherwise CheckPosSalePhone returns [transaction
        /// id, sale key] for the call's PR_KEY, or null when there is none.
        /// </summary>
        private void btnDonHang_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    if(GARRERIAMain.IsTongDai)
                    {
                        string _harc_key = grid.ViewGrid.GetFocusedRowCellValue("PR_KEY_ORDER").ToString();
                        string _harc_key_srv = grid.ViewGrid.GetFocusedRowCellValue("PR_KEY_SERVICE").ToString();
                        string _tran_id = "POS_SALE_ORDER";
                        // With both keys present the user picks one: Yes opens the delivery order,
                        // No the service order, Cancel nothing.
                        if (_harc_key != String.Empty && _harc_key_srv != String.Empty)
                        {
                            DialogResult rs = GARRERIAMessageBox.ShowYesNoCancelMessage("Cuộc gọi vừa có Lệnh xuất hàng, vừa có Lệnh dịch vụ.Mặc định Lệnh xuất hàng được ưu tiên. Nhấn Yes để bật Lệnh xuất hàng, nhấn No để bật Lệnh dịch vụ, nhấn Cancel để huỷ bỏ.");

                            if (rs == DialogResult.Yes)
                            {
                                // new Guid throws on a non-GUID value, and the outer catch reports
                                // it through ProcessException.
                                Guid _fr_key = new Guid(_harc_key);
                                FrmPos_Sale_Order frmPos_Order = new FrmPos_Sale_Order(GARRERIAMain, _tran_id, _fr_key, grid.ViewGrid.GetFocusedRowCellValue("PR_KEY").ToString());
                                frmPos_Order.MdiParent = null;
                                frmPos_Order.UpdateInfo();
                                frmPos_Order.ShowDialog();
                            }
                            else if (rs == DialogResult.No)
                            {
                                Guid _pr_key_srv = new Guid(_harc_key_srv);
                                FrmPos_Sale_Service_EditDetail frmDetail = new FrmPos_Sale_Service_EditDetail(GARRERIAMain, null, false, false, _pr_key_srv, String.Empty);
                                frmDetail.ShowDialog();
                            }
                            else
                            {
                                return;
                            }
                        }
                        else if (_harc_key != String.Empty)
                        {
                            Guid _fr_key = new Guid(_harc_key);
                            FrmPos_Sale_Order frmPos_Order = new FrmPos_Sale_Order(GARRERIAMain, _tran_id, _fr_key, grid.ViewGrid.GetFocusedRowCellValue("PR_KEY").ToString());
                            frmPos_Order.MdiParent = null;
                            frmPos_Order.UpdateInfo();
                            frmPos_Order.ShowDialog();
                        }
                        else if (_harc_key_srv != String.Empty)
                        {
                            Guid _pr_key_srv = new Guid(_harc_key_srv);
                            FrmPos_Sale_Service_EditDetail frmDetail = new FrmPos_Sale_Service_EditDetail(GARRERIAMain, null, false, false, _pr_key_srv, String.Empty);
                            frmDetail.ShowDialog();
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage("Cuộc gọi không có thông tin lệnh xuất hàng và lệnh dịch vụ.");
                        }
                    }
                    else
                    {
                        object[] _check = Pos_Sale_OrderManager.CheckPosSalePhone(GARRERIAMain, grid.ViewGrid.GetFocusedRowCellValue("PR_KEY").ToString());
                        if (_check != null)
                        {
                            Guid _fr_key = (Guid)_check[1];
                            FrmPos_Sale frmPos_Order = new FrmPos_Sale(GARRERIAMain, _check[0].ToString(),_fr_key);
                            frmPos_Order.MdiParent = null;
                            frmPos_Order.UpdateInfo();
                            frmPos_Order.ShowDialog();
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage("Cuộc gọi không có thông tin đơn hàng");
                        }
                    }


                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("Bạn phải chọn dòng muốn xem thông tin");
                }
            }
            catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        /// <summary>
        /// Handles the note menu item for the focused row. Outgoing calls (Type_Call._2) get a
        /// call-out type and note, saved through Pos_CallOutLogging and mirrored into the grid
        /// cells. Other calls open the log editor and reload on OK.
        /// </summary>
        private void contextMenus_Click(object sender, EventArgs e)
        {
            try
            {
                if(grid.ViewGrid.FocusedRowHandle < 0)
                {
                    return;
                }
                if(((ToolStripMenuItem)sender).Name == "mnuAddNote")
                {
                    if (grid.ViewGrid.GetFocusedRowCellValue("TYPE_CALL").ToString() == Type_Call._2)
                    {
                        FrmCallOutType frmType = new FrmCallOutType(GARRERIAMain);
                        if(frmType.ShowDialog() == DialogResult.OK)
                        {
                            string _callOutType = frmType.cboCallOutType.ComboBox.EditValue.ToString();
                            string _notes = frmType.txtComments.Textbox.EditValue.ToString();
                            Dm_Pr_Detail_Phone_Log.Pos_CallOutLogging(GARRERIAMain, (Guid)grid.ViewGrid.GetFocusedRowCellValue("PR_KEY"), _callOutType, _notes);
                            int _temp = grid.ViewGrid.FocusedRowHandle;
                            // Formats as dd/MM/yyyy - HH:mm:ss from the local clock. Only the
                            // column matching the chosen call-out type receives it, after all
                            // three are cleared.
                            string datestring = string.Format("{0:dd/MM/yyyy - HH:mm:ss}", DateTime.Now);
                            grid.ViewGrid.SetRowCellValue(grid.ViewGrid.FocusedRowHandle, "PCS_DELIVERY_DATE_TIME", string.Empty);
                            grid.ViewGrid.SetRowCellValue(grid.ViewGrid.FocusedRowHandle, "PCS_SERVICE_DATE_TIME", string.Empty);
                            grid.ViewGrid.SetRowCellValue(grid.ViewGrid.FocusedRowHandle, "PCS_OTHER_DATE_TIME", string.Empty);
                            if (_callOutType == Pos_CallOut_Service_Type.DELIVERY)
                            {
                                grid.ViewGrid.SetRowCellValue(grid.ViewGrid.FocusedRowHandle, "PCS_DELIVERY_DATE_TIME", datestring);
                            }
                            else if (_callOutType == Pos_CallOut_Service_Type.SERVICE)
                            {
                                grid.ViewGrid.SetRowCellValue(grid.ViewGrid.FocusedRowHandle, "PCS_SERVICE_DATE_TIME", datestring);
                            }
                            else if (_callOutType == Pos_CallOut_Service_Type.OTHER)
                            {
                                grid.ViewGrid.SetRowCellValue(grid.ViewGrid.FocusedRowHandle, "PCS_OTHER_DATE_TIME", datestring);
                            }
                            grid.ViewGrid.SetRowCellValue(grid.ViewGrid.FocusedRowHandle, "NOTES", _notes);
                            // The focused row handle is restored after the cell updates.
                            grid.ViewGrid.FocusedRowHandle = _temp;
                        }
                    }
                    else
                    {
                        FrmDm_Pr_Detail_Phone_Log_EditDetail frm = new FrmDm_Pr_Detail_Phone_Log_EditDetail(GARRERIAMain, null, false, false, grid.ViewGrid.GetFocusedRowCellValue("PR_KEY"), string.Empty);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            int _temp = grid.ViewGrid.FocusedRowHandle;
                            // A full reload reflects the edited note; the previous row handle is
                            // then refocused.
                            LoadData();
                            grid.ViewGrid.FocusedRowHandle = _temp;
                        }
                    }
                    
                }
            }
            catch (GARRERIAException garreria_ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(garreria_ex.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Imports calls for the date range from the HTTP call-list API into the log with IS_VNPT =
        /// 1. When rows for the range already exist, the user must confirm, and the old imported
        /// rows are deleted first. The security check sits outside the try, so a denial reaches the
        /// caller instead of ProcessException.
        /// </summary>
        private void cmdGetVNPT_Click(object sender, EventArgs e)
        {
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.GET_VNPT, DataAction.ExecuteAction, string.Empty);
            try
            {
                chkIs_Vnpt.CheckBox.Checked = true;
                DevExpress.Utils.WaitDialogForm frm = new DevExpress.Utils.WaitDialogForm("Bạn vui lòng chờ...", "Tải dữ liệu");
                // string.Format with an empty argument replaces any {0} placeholder in the stored
                // value with nothing.
                string accessToken = string.Format(GARRERIAMain.SystemVars.GetSystemVar("ACCESS_TOKEN_VNPT").ToString(), "");
                string link = string.Format(GARRERIAMain.SystemVars.GetSystemVar("LINK_API_PHONE_LIST_VNPT").ToString(), "");
                HttpClient client = new HttpClient();
                // The end bound is the end date plus 23:59:59, so the whole last day is included.
                // Times are written with seven fractional digits and a literal Z. page=1 with a
                // very large count asks for all calls in a single page.
                link = link + "?start_time_since=" + Convert.ToDateTime(txtDay_Start.DateTime.EditValue).ToString("yyyy-MM-dd'T'HH:mm:ss.fffffff'Z'") + "&start_time_to=" + Convert.ToDateTime(txtDay_End.DateTime.EditValue).AddHours(23).AddMinutes(59).AddSeconds(59).ToString("yyyy-MM-dd'T'HH:mm:ss.fffffff'Z'") + "&page=1&count=999999999";

                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", "YOUR_API_TOKEN");
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // The blocking .Result calls hold the UI thread until the whole response body has
                // been read.
                var dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(client.GetAsync(link).Result.Content.ReadAsStringAsync().Result);
                string a = dict["calls"].ToString();
                // The calls array is wrapped in an object so Json.NET can build a DataSet from it.
                // Tables["CALLS"] finds the table named "calls" because the lookup falls back to a
                // case-insensitive match when only one table matches.
                DataTable _dtb = JsonConvert.DeserializeObject<DataSet>("{\"calls\": " + dict["calls"].ToString() + "}").Tables["CALLS"];
                // Both columns default to an empty string so rows without a match still have a
                // value.
                DataColumn column = new DataColumn("ORGANIZATION_ID", System.Type.GetType("System.String"));
                column.DefaultValue = string.Empty;
                _dtb.Columns.Add(column);
                column = new DataColumn("PR_DETAIL_ID", System.Type.GetType("System.String"));
                column.DefaultValue = string.Empty;
                _dtb.Columns.Add(column);

                // Only a response whose code is "OK" is imported; any other code leaves the log
                // untouched.
                if(dict["code"].ToString() == "OK")
                {
                    // The final argument 1 requests the imported rows already stored for the
                    // range, so their count decides whether confirmation is needed.
                    Dm_Pr_Detail_Phone_Log _data = new Dm_Pr_Detail_Phone_Log(GARRERIAMain, Convert.ToDateTime(txtDay_Start.DateTime.EditValue).Date, Convert.ToDateTime(txtDay_End.DateTime.EditValue).Date, 1);
                    if(_data.DataTable.Rows.Count > 0)
                    {
                        frm.Close();
                        DataView dv = new DataView(_data.DataTable);
                        // Sorting descending makes dv[0] the latest stored date, which is quoted
                        // in the confirmation.
                        dv.Sort = "TRAN_DATE DESC";
                        if(GARRERIAMessageBox.ShowYesNoMessage("Đã có số liệu đến ngày " + Convert.ToDateTime(dv[0]["TRAN_DATE"]).Date.ToString() + ". Bạn có chắc chắn lấy lại số liệu không?") == DialogResult.Yes)
                        {
                            frm = new DevExpress.Utils.WaitDialogForm("Bạn vui lòng chờ...", "Tải dữ liệu");
                            // Removes only imported rows (IS_VNPT = 1) between the start date and
                            // the end date plus 23:59, and saves the deletion before new rows are
                            // added.
                            _data.DeleteAllWithFilter("TRAN_DATE >= '" + Convert.ToDateTime(txtDay_Start.DateTime.EditValue).ToString() + "' AND TRAN_DATE <= '" + Convert.ToDateTime(txtDay_End.DateTime.EditValue).AddHours(23).AddMinutes(59).ToString() + "' AND IS_VNPT = 1");
                            _data.UpdateData();
                            foreach (DataRow _dtr in _dtb.Rows)
                            {
                                object[] _check = new object[2];
                                // Returns [customer id, organisation id] for the caller. A null
                                // organisation is replaced with "000000", and a null customer id
                                // leaves the column's empty default.
                                _check = Dm_Pr_Detail_Phone_Log.GetPr_DetailInfo(GARRERIAMain, _dtr["caller"].ToString());
                                if(_check[1] != null)
                                {
                                    _dtr["ORGANIZATION_ID"] = _check[1].ToString();
                                }
                                else
                                {
                                    _dtr["ORGANIZATION_ID"] = "000000";
                                }
                                if(_check[0] != null)
                                {
                                    _dtr["PR_DETAIL_ID"] = _check[0].ToString();
                                }
                                DataRow dr = _data.AddNew();
                                // TRAN_DATE keeps only the date part of start_time; time_start and
                                // time_end keep the API values as received.
                                dr["tran_date"] = Convert.ToDateTime(_dtr["start_time"]).Date;
                                dr["time_start"] = _dtr["start_time"];
                                dr["time_end"] = _dtr["end_time"];
                                if (_dtr["caller"].ToString() == string.Empty)
                                {
                                    dr["phone"] = string.Empty;
                                }
                                else
                                {
                                    dr["phone"] = _dtr["caller"];
                                }
                                dr["pr_detail_id"] = _dtr["pr_detail_id"];
                                dr["organization_id"] = _dtr["organization_id"];
                                dr["time_calling"] = _dtr["talk_time"];
                                // Maps API fields to Type_Call codes. call_type "0" with
                                // call_status "miss" gives 3, any other status with call_type "0"
                                // gives 1, and call_type "1" gives 2. Any other call_type leaves
                                // type_call unset.
                                if(_dtr["call_type"].ToString() == "0")
                                {
                                    if(_dtr["call_status"].ToString() == "miss")
                                    {
                                        dr["type_call"] = 3;
                                    }
                                    else
                                    {
                                        dr["type_call"] = 1;
                                    }
                                }
                                if (_dtr["call_type"].ToString() == "1")
                                {
                                    dr["type_call"] = 2;
                                }
                                dr["is_vnpt"] = 1;
                                // Saving after each row means a failure partway through keeps the
                                // rows already written.
                                _data.UpdateData();
                            }
                            frm.Close();
                            start_date = Convert.ToDateTime(txtDay_Start.DateTime.EditValue).Date;
                            end_date = Convert.ToDateTime(txtDay_End.DateTime.EditValue).Date;
                            // Forces the VNPT filter on, matching the check box set at the start,
                            // so the reload shows the imported calls.
                            check = 1;
                            LoadData();
                        }
                        else
                        {
                            frm.Close();
                        }
                    }
                    else
                    {
                        // No imported rows exist for the range yet, so the same import runs
                        // without confirmation or deletion.
                        foreach (DataRow _dtr in _dtb.Rows)
                        {
                            object[] _check = new object[2];
                            _check = Dm_Pr_Detail_Phone_Log.GetPr_DetailInfo(GARRERIAMain, _dtr["caller"].ToString());
                            if (_check[1] != null)
                            {
                                _dtr["ORGANIZATION_ID"] = _check[1].ToString();
                            }
                            else
                            {
                                _dtr["ORGANIZATION_ID"] = "000000";
                            }
                            if (_check[0] != null)
                            {
                                _dtr["PR_DETAIL_ID"] = _check[0].ToString();
                            }
                            DataRow dr = _data.AddNew();
                            dr["tran_date"] = Convert.ToDateTime(_dtr["start_time"]).Date;
                            dr["time_start"] = _dtr["start_time"];
                            dr["time_end"] = _dtr["end_time"];
                            if (_dtr["caller"].ToString() == string.Empty)
                            {
                                dr["phone"] = string.Empty;
                            }
                            else
                            {
                                dr["phone"] = _dtr["caller"];
                            }
                            dr["pr_detail_id"] = _dtr["pr_detail_id"];
                            dr["organization_id"] = _dtr["organization_id"];
                            dr["time_calling"] = _dtr["talk_time"];
                            if (_dtr["call_type"].ToString() == "0")
                            {
                                if (_dtr["call_status"].ToString() == "miss")
                                {
                                    dr["type_call"] = 3;
                                }
                                else
                                {
                                    dr["type_call"] = 1;
                                }
                            }
                            if (_dtr["call_type"].ToString() == "1")
                            {
                                dr["type_call"] = 2;
                            }
                            dr["is_vnpt"] = 1;
                            _data.UpdateData();
                        }
                        frm.Close();
                        start_date = Convert.ToDateTime(txtDay_Start.DateTime.EditValue).Date;
                        end_date = Convert.ToDateTime(txtDay_End.DateTime.EditValue).Date;
                        check = 1;
                        LoadData();

                    }
                   
                }
               
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Only stores the flag; it takes effect at the next View or LoadData.
        /// </summary>
        private void chkIs_Vnpt_CheckedChanged(object sender, EventArgs e)
        {
            check = Convert.ToInt16(chkIs_Vnpt.CheckBox.EditValue);
        }
    }
}
