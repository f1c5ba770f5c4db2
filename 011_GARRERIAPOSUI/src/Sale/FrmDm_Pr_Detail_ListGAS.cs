/*
 * Shows a list of customer records (the "dm_pr_detail" table) for a phone-order desk, together
 * with a purchase-history grid and a docked panel of usage-cycle and next-purchase forecast
 * figures for whichever customer row has focus. The main constructor stores the caller's phone
 * number, customer id, name and phone-log key in fields, then runs LoadData, BindGrid, ConfigGrid,
 * ConfigAction, LoadLayout, SetControl and Filter_Grid in that order, because each step needs the
 * objects or bound grids that the step before it creates. Moving focus in the customer grid
 * reloads the history through the shared Pos_Sale_View_Gas object and recomputes the forecast. The
 * order buttons route through btnClink, which links the phone log to the chosen customer and then
 * opens an existing document or a new or copied one. The is_num_one flag and the pr_detail_id
 * field are shared across these handlers and decide whether focus is redirected and whether the
 * phone log gets relinked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Business;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraGrid.Columns;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using FrmSelectOrganization = GARRERIA.Base.Business.FrmSelectOrganization;

namespace GARRERIA.POSUI.Sale
{
    public partial class FrmDm_Pr_Detail_ListGAS : FrmDataList
    {
        #region Fields
        /// <summary>
        /// Customer type code passed to Dm_Pr_Detail and appended to the form Name, so each type
        /// keeps its own saved grid layout; empty when the list constructor receives the condition
        /// "1=1".
        /// </summary>
        private string mPrDetailType = string.Empty;
        /// <summary>
        /// Hides the base form's components container; Dispose releases this one when it is not
        /// null.
        /// </summary>
        private new System.ComponentModel.Container components;
        private GARRERIAGroupBox group_history;
        private GARRERIAGroupBox group_function;
        /// <summary>
        /// Holds the product image of the focused history row, filled by
        /// ViewGrid_Detail_FocusedRowChanged.
        /// </summary>
        private GARRERIAPictureCom picItem_Img;
        private GARRERIADockPanelControl garreriaDockPanelControl1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private GARRERIATextCom txtPr_Detail_Name;
        private GARRERIATextCom txtAddress;
        private GARRERIATextCom txtPr_Detail_Id;
        private GARRERIATextCom txtPhone;
        private GARRERIAButton btnAdd_New;
        private GARRERIAGroupBox group_Tan_Suat;
        private GARRERIAShadowPanel panel_Img_Item;
        private GARRERIAShadowPanel panel_Tan_Suat;
        private GARRERIALabel lb_Day1;
        private GARRERIADateCom txtDate_Forecast;
        private GARRERIATextCom txtSum_Day_Forecast;
        private GARRERIATextCom txtCycle;
        private GARRERIATextCom txtCycle_Auto;
        private GARRERIADateCom txtDate_Item_Nearest;
        private GARRERIAButton btnUpdate_Phone;
        /// <summary>
        /// Source of the history grid, created once in LoadData; its Pr_Detail_Id and history rows
        /// are switched whenever the focused customer changes, and btnClink reads its first row
        /// when copying a previous sale.
        /// </summary>
        private GARRERIA.POSBusiness.Sale.Pos_Sale_View_Gas mPos_Sale_View_Gas;
        /// <summary>
        /// Same object as DataObject once LoadData has run; SetControl, LoadData and
        /// btnClear_Find_Click reload it through this typed reference.
        /// </summary>
        private GARRERIA.Base.Business.Dm_Pr_Detail mDm_Pr_Detail;
        private GARRERIAComboCom cbo_Find_Phone;
        /// <summary>
        /// Incoming phone number from the caller; GetfrmDataEditDetail refreshes it from txtPhone
        /// before it is passed to the edit form and to the phone-log update.
        /// </summary>
        private string num_phone = string.Empty;
        private string pr_detail_name = string.Empty;
        /// <summary>
        /// Customer id the form is filtered to. Filter_Grid reads it, cbo_Find_Phone_ComboChange
        /// overwrites it by ref, and NewRecord and btnUpdate_Phone_Click relink the phone log only
        /// while it is still empty.
        /// </summary>
        private string pr_detail_id = string.Empty;
        /// <summary>
        /// Key of the phone-log entry this form was opened for; it is written into the PR_KEY_PHONE
        /// column of every sale, order or service document that btnClink opens.
        /// </summary>
        private string pr_key_log_phone = string.Empty;
        private GARRERIAButton btnClear_Find;
        private GARRERIALabel garreriaLabel1;
        private GARRERIADataGrid grid_pos_sale_detail;
        private GARRERIAShadowPanel garreriaShadowPanel1;
        private GARRERIACheckCom chkAll_History;
        private GARRERIALabel garreriaLabel2;
        private GARRERIANumericCom txtNum_History;
        private GARRERIAButton btnOrder;
        private GARRERIAButton btnOrder_CH;
        /// <summary>
        /// True until the user filters or a customer is picked by Filter_Grid; while true, focus
        /// landing on customer row 0 is sent back to the auto-filter row, so opening the form does
        /// not load the first customer's history by itself.
        /// </summary>
        private bool is_num_one = true;
        private string address = string.Empty;
        #endregion

        #region Init
        /// <summary>
        /// Parameterless constructor that only builds the controls; no data object, grid or layout
        /// is set up.
        /// </summary>
        public FrmDm_Pr_Detail_ListGAS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor for a call: the fields are set before InitializeComponent and LoadData
        /// because LoadData, SetControl and Filter_Grid read them.
        /// </summary>
        public FrmDm_Pr_Detail_ListGAS(GARRERIAMain ftsmain, string prdetailtype, string _num_phone, string _pr_detail_id, string _pr_detail_name, string _pr_key_log_phone)
            : base(ftsmain, "dm_pr_detail", true)
        {
            mPrDetailType = prdetailtype;
            num_phone = _num_phone;
            pr_detail_id = _pr_detail_id;
            pr_detail_name = _pr_detail_name;
            pr_key_log_phone = _pr_key_log_phone;

            InitializeComponent();

            // InitializeComponent has just set Name, so the result is the upper-cased form name
            // plus the type code; LayoutGrid and SaveGridLayout use this Name as the storage key,
            // so it must be final before LoadLayout.
            this.Name = this.Name.ToUpper() + mPrDetailType;
            // Default number of most recent purchases shown in the history grid when the show-all
            // box is unchecked.
            txtNum_History.NumericTextBox.EditValue = 5;

            // LoadData must come first: BindGrid reads DataObject and mPos_Sale_View_Gas, which it
            // creates.
            this.LoadData();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();

            this.LoadLayout();

            // The caller's values are copied into the boxes after the layout load, so a restored
            // layout cannot overwrite them.
            this.txtPhone.Textbox.EditValue = _num_phone;
            this.txtPr_Detail_Id.Textbox.EditValue = _pr_detail_id;
            this.txtPr_Detail_Name.Textbox.EditValue = _pr_detail_name;

            // SetControl needs mDm_Pr_Detail, which exists only after LoadData.
            this.SetControl();

            // Runs last because it writes into the bound grid's auto-filter row and moves focus,
            // which fires the history and forecast load.
            Filter_Grid();
        }

        /// <summary>
        /// List-mode constructor used when the form is opened over an existing dataset; it uses
        /// ReLoadData instead of LoadData and skips SetControl and Filter_Grid.
        /// </summary>
        public FrmDm_Pr_Detail_ListGAS(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            // "1=1" means no type restriction, so the Name suffix stays empty; any other condition
            // text is used as the type code and the Name suffix.
            if (condition == "1=1")
                mPrDetailType = string.Empty;
            else
                mPrDetailType = condition;

            InitializeComponent();

            this.Name = this.Name.ToUpper() + mPrDetailType;

            this.ReLoadData();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes this form's own container before handing the rest of the disposal to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Pr_Detail_ListGAS));
            this.picItem_Img = new GARRERIAPictureCom();
            this.garreriaDockPanelControl1 = new GARRERIADockPanelControl();
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.group_Tan_Suat = new GARRERIAGroupBox();
            this.panel_Img_Item = new GARRERIAShadowPanel();
            this.panel_Tan_Suat = new GARRERIAShadowPanel();
            this.garreriaLabel1 = new GARRERIALabel();
            this.lb_Day1 = new GARRERIALabel();
            this.txtDate_Item_Nearest = new GARRERIADateCom();
            this.txtDate_Forecast = new GARRERIADateCom();
            this.txtSum_Day_Forecast = new GARRERIATextCom();
            this.txtCycle = new GARRERIATextCom();
            this.txtCycle_Auto = new GARRERIATextCom();
            this.group_history = new GARRERIAGroupBox();
            this.grid_pos_sale_detail = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.garreriaShadowPanel1 = new GARRERIAShadowPanel();
            this.txtNum_History = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.chkAll_History = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.garreriaLabel2 = new GARRERIALabel();
            this.group_function = new GARRERIAGroupBox();
            this.btnOrder = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOrder_CH = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cbo_Find_Phone = new GARRERIAComboCom();
            this.txtPr_Detail_Name = new GARRERIATextCom();
            this.txtAddress = new GARRERIATextCom();
            this.txtPr_Detail_Id = new GARRERIATextCom();
            this.txtPhone = new GARRERIATextCom();
            this.btnUpdate_Phone = new GARRERIAButton();
            this.btnClear_Find = new GARRERIAButton();
            this.btnAdd_New = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaDockPanelControl1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_Tan_Suat)).BeginInit();
            this.group_Tan_Suat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_Img_Item)).BeginInit();
            this.panel_Img_Item.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_Tan_Suat)).BeginInit();
            this.panel_Tan_Suat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_history)).BeginInit();
            this.group_history.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_pos_sale_detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
            this.garreriaShadowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_function)).BeginInit();
            this.group_function.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(992, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 146);
            this.palMain.Size = new System.Drawing.Size(992, 104);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 104);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.group_history);
            this.palBottom.Location = new System.Drawing.Point(0, 250);
            this.palBottom.Size = new System.Drawing.Size(992, 267);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(969, 0);
            this.palRight.Size = new System.Drawing.Size(23, 104);
            this.splitRight.Location = new System.Drawing.Point(964, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 104);
            // 
            // picItem_Img
            // 
            this.picItem_Img.BackColor = System.Drawing.Color.Transparent;
            this.picItem_Img.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picItem_Img.HelpText = "";
            this.picItem_Img.LabelLength = 266;
            this.picItem_Img.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.picItem_Img.LabelText = "Ảnh sản phẩm";
            this.picItem_Img.Location = new System.Drawing.Point(0, 0);
            this.picItem_Img.Name = "picItem_Img";
            this.picItem_Img.Size = new System.Drawing.Size(266, 332);
            this.picItem_Img.TabIndex = 0;
            // 
            // garreriaDockPanelControl1
            // 
            this.garreriaDockPanelControl1.Form = this;
            this.garreriaDockPanelControl1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            this.garreriaDockPanelControl1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel1.ID = new System.Guid("31bffc5d-408b-4871-8e49-b727c20f9aa7");
            this.dockPanel1.Location = new System.Drawing.Point(992, 0);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(278, 200);
            this.dockPanel1.Size = new System.Drawing.Size(278, 517);
            this.dockPanel1.Text = "Chu kỳ sử dụng";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.group_Tan_Suat);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(270, 490);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // group_Tan_Suat
            // 
            this.group_Tan_Suat.Controls.Add(this.panel_Img_Item);
            this.group_Tan_Suat.Controls.Add(this.panel_Tan_Suat);
            this.group_Tan_Suat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group_Tan_Suat.Location = new System.Drawing.Point(0, 0);
            this.group_Tan_Suat.Name = "group_Tan_Suat";
            this.group_Tan_Suat.Size = new System.Drawing.Size(270, 490);
            this.group_Tan_Suat.TabIndex = 1;
            // 
            // panel_Img_Item
            // 
            this.panel_Img_Item.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Img_Item.Appearance.Options.UseBackColor = true;
            this.panel_Img_Item.BorderColor = System.Drawing.Color.Empty;
            this.panel_Img_Item.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_Img_Item.Controls.Add(this.picItem_Img);
            this.panel_Img_Item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Img_Item.Location = new System.Drawing.Point(2, 156);
            this.panel_Img_Item.Name = "panel_Img_Item";
            this.panel_Img_Item.NoBorderColor = true;
            this.panel_Img_Item.Size = new System.Drawing.Size(266, 332);
            this.panel_Img_Item.SkinBackColor = System.Drawing.SystemColors.Control;
            this.panel_Img_Item.TabIndex = 5;
            // 
            // panel_Tan_Suat
            // 
            this.panel_Tan_Suat.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Tan_Suat.Appearance.Options.UseBackColor = true;
            this.panel_Tan_Suat.BorderColor = System.Drawing.Color.Empty;
            this.panel_Tan_Suat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_Tan_Suat.Controls.Add(this.garreriaLabel1);
            this.panel_Tan_Suat.Controls.Add(this.lb_Day1);
            this.panel_Tan_Suat.Controls.Add(this.txtDate_Item_Nearest);
            this.panel_Tan_Suat.Controls.Add(this.txtDate_Forecast);
            this.panel_Tan_Suat.Controls.Add(this.txtSum_Day_Forecast);
            this.panel_Tan_Suat.Controls.Add(this.txtCycle);
            this.panel_Tan_Suat.Controls.Add(this.txtCycle_Auto);
            this.panel_Tan_Suat.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Tan_Suat.Location = new System.Drawing.Point(2, 22);
            this.panel_Tan_Suat.Name = "panel_Tan_Suat";
            this.panel_Tan_Suat.NoBorderColor = true;
            this.panel_Tan_Suat.Size = new System.Drawing.Size(266, 134);
            this.panel_Tan_Suat.SkinBackColor = System.Drawing.SystemColors.Control;
            this.panel_Tan_Suat.TabIndex = 4;
            // 
            // garreriaLabel1
            // 
            this.garreriaLabel1.AutoSize = true;
            this.garreriaLabel1.HelpText = "";
            this.garreriaLabel1.Location = new System.Drawing.Point(228, 33);
            this.garreriaLabel1.Name = "garreriaLabel1";
            this.garreriaLabel1.Size = new System.Drawing.Size(30, 13);
            this.garreriaLabel1.TabIndex = 11;
            this.garreriaLabel1.Text = "ngày";
            // 
            // lb_Day1
            // 
            this.lb_Day1.AutoSize = true;
            this.lb_Day1.HelpText = "";
            this.lb_Day1.Location = new System.Drawing.Point(228, 59);
            this.lb_Day1.Name = "lb_Day1";
            this.lb_Day1.Size = new System.Drawing.Size(30, 13);
            this.lb_Day1.TabIndex = 11;
            this.lb_Day1.Text = "ngày";
            // 
            // txtDate_Item_Nearest
            // 
            this.txtDate_Item_Nearest.BackColor = System.Drawing.Color.Transparent;
            this.txtDate_Item_Nearest.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDate_Item_Nearest.HelpText = "";
            this.txtDate_Item_Nearest.IsChanged = false;
            this.txtDate_Item_Nearest.LabelLength = 90;
            this.txtDate_Item_Nearest.LabelText = "Ngày lấy gần nhất";
            this.txtDate_Item_Nearest.Location = new System.Drawing.Point(3, 3);
            this.txtDate_Item_Nearest.Name = "txtDate_Item_Nearest";
            this.txtDate_Item_Nearest.Size = new System.Drawing.Size(257, 20);
            this.txtDate_Item_Nearest.TabIndex = 9;
            this.txtDate_Item_Nearest.Text = "Ngày lấy gần nhất";
            // 
            // txtDate_Forecast
            // 
            this.txtDate_Forecast.BackColor = System.Drawing.Color.Transparent;
            this.txtDate_Forecast.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDate_Forecast.HelpText = "";
            this.txtDate_Forecast.IsChanged = false;
            this.txtDate_Forecast.LabelLength = 90;
            this.txtDate_Forecast.LabelText = "Dự kiến ngày mua";
            this.txtDate_Forecast.Location = new System.Drawing.Point(3, 81);
            this.txtDate_Forecast.Name = "txtDate_Forecast";
            this.txtDate_Forecast.Size = new System.Drawing.Size(255, 20);
            this.txtDate_Forecast.TabIndex = 9;
            this.txtDate_Forecast.Text = "Dự kiến ngày mua";
            // 
            // txtSum_Day_Forecast
            // 
            this.txtSum_Day_Forecast.BackColor = System.Drawing.Color.Transparent;
            this.txtSum_Day_Forecast.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSum_Day_Forecast.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSum_Day_Forecast.HelpText = "";
            this.txtSum_Day_Forecast.IsChanged = true;
            this.txtSum_Day_Forecast.LabelLength = 0;
            this.txtSum_Day_Forecast.LabelText = "Ngày SD còn lại";
            this.txtSum_Day_Forecast.Location = new System.Drawing.Point(3, 108);
            this.txtSum_Day_Forecast.Name = "txtSum_Day_Forecast";
            this.txtSum_Day_Forecast.Size = new System.Drawing.Size(255, 20);
            this.txtSum_Day_Forecast.TabIndex = 5;
            this.txtSum_Day_Forecast.Text = "Ngày SD còn lại";
            // 
            // txtCycle
            // 
            this.txtCycle.BackColor = System.Drawing.Color.Transparent;
            this.txtCycle.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCycle.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCycle.HelpText = "";
            this.txtCycle.LabelLength = 90;
            this.txtCycle.LabelText = "Chu kỳ nhập tay";
            this.txtCycle.Location = new System.Drawing.Point(3, 55);
            this.txtCycle.Name = "txtCycle";
            this.txtCycle.Size = new System.Drawing.Size(224, 20);
            this.txtCycle.TabIndex = 6;
            this.txtCycle.Text = "Chu kỳ nhập tay";
            // 
            // txtCycle_Auto
            // 
            this.txtCycle_Auto.BackColor = System.Drawing.Color.Transparent;
            this.txtCycle_Auto.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCycle_Auto.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCycle_Auto.HelpText = "";
            this.txtCycle_Auto.LabelLength = 90;
            this.txtCycle_Auto.LabelText = "Chu kỳ tự động";
            this.txtCycle_Auto.Location = new System.Drawing.Point(3, 29);
            this.txtCycle_Auto.Name = "txtCycle_Auto";
            this.txtCycle_Auto.Size = new System.Drawing.Size(224, 20);
            this.txtCycle_Auto.TabIndex = 7;
            this.txtCycle_Auto.Text = "Chu kỳ tự động";
            // 
            // group_history
            // 
            this.group_history.Controls.Add(this.grid_pos_sale_detail);
            this.group_history.Controls.Add(this.garreriaShadowPanel1);
            this.group_history.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group_history.Location = new System.Drawing.Point(0, 0);
            this.group_history.Name = "group_history";
            this.group_history.Size = new System.Drawing.Size(992, 267);
            this.group_history.TabIndex = 0;
            this.group_history.Text = "Chi tiết lịch sử mua hàng";
            // 
            // grid_pos_sale_detail
            // 
            this.grid_pos_sale_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_pos_sale_detail.Location = new System.Drawing.Point(2, 49);
            this.grid_pos_sale_detail.Name = "grid_pos_sale_detail";
            this.grid_pos_sale_detail.Size = new System.Drawing.Size(988, 216);
            this.grid_pos_sale_detail.TabIndex = 6;
            // 
            // garreriaShadowPanel1
            // 
            this.garreriaShadowPanel1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.Appearance.Options.UseBackColor = true;
            this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel1.Controls.Add(this.txtNum_History);
            this.garreriaShadowPanel1.Controls.Add(this.chkAll_History);
            this.garreriaShadowPanel1.Controls.Add(this.garreriaLabel2);
            this.garreriaShadowPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreriaShadowPanel1.Location = new System.Drawing.Point(2, 22);
            this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this.garreriaShadowPanel1.NoBorderColor = true;
            this.garreriaShadowPanel1.Size = new System.Drawing.Size(988, 27);
            this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.TabIndex = 5;
            // 
            // txtNum_History
            // 
            this.txtNum_History.BackColor = System.Drawing.Color.Transparent;
            this.txtNum_History.HelpText = "";
            this.txtNum_History.IsChanged = false;
            this.txtNum_History.LabelLength = 98;
            this.txtNum_History.LabelText = "Lịch sử mua hàng :";
            this.txtNum_History.Location = new System.Drawing.Point(4, 4);
            this.txtNum_History.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum_History.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum_History.Name = "txtNum_History";
            this.txtNum_History.Size = new System.Drawing.Size(127, 20);
            this.txtNum_History.TabIndex = 5;
            this.txtNum_History.Text = "Lịch sử mua hàng :";
            // 
            // chkAll_History
            // 
            this.chkAll_History.BackColor = System.Drawing.Color.Transparent;
            this.chkAll_History.HelpText = "";
            this.chkAll_History.LabelLenght = 139;
            this.chkAll_History.LabelText = "Xem toàn bộ lịch sử giao dịch";
            this.chkAll_History.Location = new System.Drawing.Point(267, 4);
            this.chkAll_History.Name = "chkAll_History";
            this.chkAll_History.Size = new System.Drawing.Size(159, 20);
            this.chkAll_History.TabIndex = 4;
            this.chkAll_History.Text = "Xem toàn bộ lịch sử giao dịch";
            this.chkAll_History.CheckedChanged += new System.EventHandler(this.chkAll_History_CheckedChanged);
            // 
            // garreriaLabel2
            // 
            this.garreriaLabel2.AutoSize = true;
            this.garreriaLabel2.HelpText = "";
            this.garreriaLabel2.Location = new System.Drawing.Point(133, 8);
            this.garreriaLabel2.Name = "garreriaLabel2";
            this.garreriaLabel2.Size = new System.Drawing.Size(66, 13);
            this.garreriaLabel2.TabIndex = 3;
            this.garreriaLabel2.Text = "lần gần nhất";
            // 
            // group_function
            // 
            this.group_function.Controls.Add(this.btnOrder);
            this.group_function.Controls.Add(this.btnOrder_CH);
            this.group_function.Controls.Add(this.cbo_Find_Phone);
            this.group_function.Controls.Add(this.txtPr_Detail_Name);
            this.group_function.Controls.Add(this.txtAddress);
            this.group_function.Controls.Add(this.txtPr_Detail_Id);
            this.group_function.Controls.Add(this.txtPhone);
            this.group_function.Controls.Add(this.btnUpdate_Phone);
            this.group_function.Controls.Add(this.btnClear_Find);
            this.group_function.Controls.Add(this.btnAdd_New);
            this.group_function.Dock = System.Windows.Forms.DockStyle.Top;
            this.group_function.Location = new System.Drawing.Point(0, 26);
            this.group_function.Name = "group_function";
            this.group_function.Size = new System.Drawing.Size(992, 120);
            this.group_function.TabIndex = 0;
            this.group_function.Text = "Chức năng";
            // 
            // btnOrder
            // 
            this.btnOrder.HelpText = "";
            this.btnOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnOrder.Image")));
            this.btnOrder.Location = new System.Drawing.Point(663, 77);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(147, 36);
            this.btnOrder.TabIndex = 47;
            this.btnOrder.Text = "Hóa đơn tự in";
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnOrder_CH
            // 
            this.btnOrder_CH.HelpText = "";
            this.btnOrder_CH.Image = ((System.Drawing.Image)(resources.GetObject("btnOrder_CH.Image")));
            this.btnOrder_CH.Location = new System.Drawing.Point(816, 77);
            this.btnOrder_CH.Name = "btnOrder_CH";
            this.btnOrder_CH.Size = new System.Drawing.Size(147, 36);
            this.btnOrder_CH.TabIndex = 48;
            this.btnOrder_CH.Text = "Hóa đơn đặt in";
            this.btnOrder_CH.Click += new System.EventHandler(this.btnOrder_CH_Click);
            // 
            // cbo_Find_Phone
            // 
            this.cbo_Find_Phone.BackColor = System.Drawing.Color.Transparent;
            this.cbo_Find_Phone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_Find_Phone.HelpText = "";
            this.cbo_Find_Phone.IsChanged = false;
            this.cbo_Find_Phone.LabelLength = 100;
            this.cbo_Find_Phone.LabelText = "Tìm kiếm điện thoại";
            this.cbo_Find_Phone.Location = new System.Drawing.Point(213, 25);
            this.cbo_Find_Phone.Name = "cbo_Find_Phone";
            this.cbo_Find_Phone.Size = new System.Drawing.Size(434, 20);
            this.cbo_Find_Phone.TabIndex = 2;
            this.cbo_Find_Phone.Text = "Tìm kiếm điện thoại";
            this.cbo_Find_Phone.ComboChange += new System.EventHandler(this.cbo_Find_Phone_ComboChange);
            this.cbo_Find_Phone.Click += new System.EventHandler(this.cbo_Find_Phone_Click);
            this.cbo_Find_Phone.Leave += new System.EventHandler(this.cbo_Find_Phone_Leave);
            this.cbo_Find_Phone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbo_Find_Phone_MouseClick);
            this.cbo_Find_Phone.MouseHover += new System.EventHandler(this.cbo_Find_Phone_MouseHover);
            this.cbo_Find_Phone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbo_Find_Phone_MouseUp);
            this.cbo_Find_Phone.Validating += new System.ComponentModel.CancelEventHandler(this.cbo_Find_Phone_Validating);
            this.cbo_Find_Phone.Validated += new System.EventHandler(this.cbo_Find_Phone_Validated);
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelText = "Tên khách hàng:";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(663, 51);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(316, 20);
            this.txtPr_Detail_Name.TabIndex = 1;
            this.txtPr_Detail_Name.Text = "Tên khách hàng:";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelText = "Địa chỉ:";
            this.txtAddress.Location = new System.Drawing.Point(5, 51);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(642, 20);
            this.txtAddress.TabIndex = 1;
            this.txtAddress.Text = "Địa chỉ:";
            this.txtAddress.Validating += new System.ComponentModel.CancelEventHandler(this.txtAddress_Validating);
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.AccessibleDescription = "";
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.LabelText = "Mã khách hàng:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(663, 25);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(316, 20);
            this.txtPr_Detail_Id.TabIndex = 1;
            this.txtPr_Detail_Id.Text = "Mã khách hàng:";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelText = "SĐT gọi đến :";
            this.txtPhone.Location = new System.Drawing.Point(5, 25);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(202, 20);
            this.txtPhone.TabIndex = 1;
            this.txtPhone.Text = "SĐT gọi đến :";
            // 
            // btnUpdate_Phone
            // 
            this.btnUpdate_Phone.HelpText = "";
            this.btnUpdate_Phone.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate_Phone.Image")));
            this.btnUpdate_Phone.Location = new System.Drawing.Point(332, 77);
            this.btnUpdate_Phone.Name = "btnUpdate_Phone";
            this.btnUpdate_Phone.Size = new System.Drawing.Size(156, 36);
            this.btnUpdate_Phone.TabIndex = 0;
            this.btnUpdate_Phone.Text = "Danh sách số điện thoại";
            this.btnUpdate_Phone.Click += new System.EventHandler(this.btnUpdate_Phone_Click);
            // 
            // btnClear_Find
            // 
            this.btnClear_Find.HelpText = "";
            this.btnClear_Find.Image = ((System.Drawing.Image)(resources.GetObject("btnClear_Find.Image")));
            this.btnClear_Find.Location = new System.Drawing.Point(5, 77);
            this.btnClear_Find.Name = "btnClear_Find";
            this.btnClear_Find.Size = new System.Drawing.Size(156, 36);
            this.btnClear_Find.TabIndex = 0;
            this.btnClear_Find.Text = "Xem toàn bộ dữ liệu";
            this.btnClear_Find.ToolTip = "Tải lại toàn bộ dữ liệu của đơn vị";
            this.btnClear_Find.Click += new System.EventHandler(this.btnClear_Find_Click);
            // 
            // btnAdd_New
            // 
            this.btnAdd_New.HelpText = "";
            this.btnAdd_New.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_New.Image")));
            this.btnAdd_New.Location = new System.Drawing.Point(170, 77);
            this.btnAdd_New.Name = "btnAdd_New";
            this.btnAdd_New.Size = new System.Drawing.Size(156, 36);
            this.btnAdd_New.TabIndex = 0;
            this.btnAdd_New.Text = "Thêm mới khách hàng";
            this.btnAdd_New.Click += new System.EventHandler(this.btnAdd_New_Click);
            // 
            // FrmDm_Pr_Detail_ListGAS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1270, 517);
            this.Controls.Add(this.group_function);
            this.Controls.Add(this.dockPanel1);
            this.Name = "FrmDm_Pr_Detail_ListGAS";
            this.Text = "FrmDm_Pr_Detail_ListGAS";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.dockPanel1, 0);
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.group_function, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaDockPanelControl1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.group_Tan_Suat)).EndInit();
            this.group_Tan_Suat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_Img_Item)).EndInit();
            this.panel_Img_Item.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_Tan_Suat)).EndInit();
            this.panel_Tan_Suat.ResumeLayout(false);
            this.panel_Tan_Suat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_history)).EndInit();
            this.group_history.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_pos_sale_detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
            this.garreriaShadowPanel1.ResumeLayout(false);
            this.garreriaShadowPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.group_function)).EndInit();
            this.group_function.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region LoadData
        /// <summary>
        /// Loads the data detail.
        /// </summary>
        public override void LoadData()
        {
            // On the first call only the data object is created, so the single-customer condition
            // below is not used then; Filter_Grid narrows the grid through the auto-filter row
            // instead.
            if (mDm_Pr_Detail == null)
            {
                DataObject = new Dm_Pr_Detail(GARRERIAMain, true, mPrDetailType);
                mDm_Pr_Detail = (Dm_Pr_Detail)DataObject;
            }
            else
            {
                mDm_Pr_Detail.PrDetailType = mPrDetailType;

                // On later calls the reload is limited to the customer the form was opened for;
                // single quotes are doubled, so an id O'K becomes 'O''K' inside the SQL literal.
                // With an empty id, whatever Condittion was set before stays in place.
                if (pr_detail_id != string.Empty)
                    mDm_Pr_Detail.Condittion = "PR_DETAIL_ID = '" + pr_detail_id.Replace("'", "''") + "'";

                mDm_Pr_Detail.LoadData();
            }
            // Created once and then reused; later calls only reload the customer list.
            if (mPos_Sale_View_Gas == null)
                mPos_Sale_View_Gas = new Pos_Sale_View_Gas(GARRERIAMain, true);
        }

        /// <summary>
        /// Set Control
        /// </summary>
        public void SetControl()
        {
            // Loads the phone table into the customer dataset first, because the combo is bound to
            // that same dataset on the next line.
            this.mDm_Pr_Detail.LoadOtherDm("DM_PR_DETAIL_PHONE");
            // The combo uses PHONE as its value and shows only PR_DETAIL_NAME;
            // cbo_Find_Phone_ComboChange reads the selected PHONE.
            cbo_Find_Phone.Set(base.GARRERIAMain, "DM_PR_DETAIL_PHONE", this.mDm_Pr_Detail.DataSet, "PHONE", "PR_DETAIL_NAME", ComboComType.NameOnly, false);
            // These four boxes are filled by ViewGrid_FocusedRowChanged from the forecast result
            // and are kept read-only.
            this.txtCycle.Enabled = false;
            this.txtCycle_Auto.Enabled = false;
            this.txtDate_Forecast.Enabled = false;
            this.txtDate_Item_Nearest.Enabled = false;

            // With IsTongDai set, both buttons get the localized texts for the order and service
            // flows; btnClink picks the matching branch from the same flag.
            if (GARRERIAMain.IsTongDai)
            {
                this.btnOrder.Text = GARRERIAMain.ResourceManager.GetLocalizedText("btnOrder_TD", "Lập lệnh xuất");
                this.btnOrder_CH.Text = GARRERIAMain.ResourceManager.GetLocalizedText("btnOrder_CH_TD", "Lập lệnh dịch vụ");
            }
            else
            {
                this.btnOrder.Text = GARRERIAMain.ResourceManager.GetLocalizedText("btnOrder", "Hoá đơn tự in");
                this.btnOrder_CH.Text = GARRERIAMain.ResourceManager.GetLocalizedText("btnOrder_CH", "Hoá đơn đặt in");

                try
                {
                    // The tag is set before the security check; if CheckSecurity throws, the catch
                    // hides btnOrder and replaces the tag with "POS_SALE_BT".
                    this.btnOrder_CH.Tag = POS_SALE_XB;
                    GARRERIAFunction ftf_write = new GARRERIAFunction("TRAN_POS_SALE_XB", "ACC", true, true, true, true, false);
                    GARRERIAMain.SecurityManager.CheckSecurity(ftf_write, DataAction.ViewAction, string.Empty);
                }
                catch
                {
                    this.btnOrder.Visible = false;
                    this.btnOrder_CH.Tag = "POS_SALE_BT";
                }
            }
        }

        /// <summary>
        /// Document kind passed as TRAN_ID_DETAIL by btnOrder_Click; POS_SALE_XB is the one used by
        /// btnOrder_CH_Click.
        /// </summary>
        private static string POS_SALE_XBL = "POS_SALE_XBL";
        private static string POS_SALE_XB = "POS_SALE_XB";

        /// <summary>
        /// Reloads the data.
        /// </summary>
        private void ReLoadData()
        {
            // LIST mode wraps the dataset and table name supplied by the caller; any other mode
            // builds a fresh object for the type code.
            if (Mode == ListMode.LIST)
                DataObject = new Dm_Pr_Detail(GARRERIAMain, DataSet, TableName, mPrDetailType);
            else
                DataObject = new Dm_Pr_Detail(GARRERIAMain, mPrDetailType);
        }
        #endregion

        #region BindGrid

        /// <summary>
        /// Binds the grid detail.
        /// </summary>
        public override void BindGrid()
        {
            // Read outside the try block because the customer grid and the history grid both
            // format amounts with it.
            int dec_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            // Columns are declared one by one against the object's field info; grid.BindData below
            // attaches the data only after all of them exist.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetIDTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CH_PR_DETAIL_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME_EN"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REC_PR_DETAIL_ID"), true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PR_DETAIL_TYPE_ID"), PrDetailType.GetPrDetailTypeList(GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PR_DETAIL_CLASS_ID"), DataObject.GetDm("DM_PR_DETAIL_CLASS"), "PR_DETAIL_CLASS_NAME", "PR_DETAIL_CLASS_ID", ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTACT_PERSON"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MOBILE_PHONE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FAX"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TAX_FILE_NUMBER"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_BRANCH"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_ACCOUNT"), false);
            grid.SetIDTextColumn(DataObject.GetFieldInfo("PR_ACCOUNT_ID"));
            grid.SetIDTextColumn(DataObject.GetFieldInfo("PR_ACCOUNT_ID1"));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PRICE_LEVEL_ID"), DataObject.GetDm("DM_PRICE_LEVEL"), "PRICE_LEVEL_NAME", "PRICE_LEVEL_ID", ComboComType.NameOnly, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_NONE_VAT"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_YOUTH_MEMBER"));
            grid.SetTextColumn(DataObject.GetFieldInfo("YOUTH_MEMBER_CARD"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("REF_PR_DETAIL_ID"), false);
            // IndexOf returns -1 when the table lacks the column, so each address lookup column is
            // added only for tables that carry it.
            if (DataObject.DataTable.Columns.IndexOf("PROVINCE_ID") >= 0)
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("PROVINCE_ID"), DataObject.GetDm("DM_PROVINCES"), "PROVINCE_NAME", "PROVINCE_ID", ComboComType.NameOnly, true);
            if (DataObject.DataTable.Columns.IndexOf("DISTRICT_ID") >= 0)
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("DISTRICT_ID"), DataObject.GetDm("DM_DISTRICTS"), "DISTRICT_NAME", "DISTRICT_ID", ComboComType.NameOnly, true);
            if (DataObject.DataTable.Columns.IndexOf("COMMUNE_ID") >= 0)
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("COMMUNE_ID"), DataObject.GetDm("DM_COMMUNES"), "COMMUNES_NAME", "COMMUNES_ID", ComboComType.NameOnly, true);
            if (DataObject.DataTable.Columns.IndexOf("HAMLET_ID") >= 0)
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("HAMLET_ID"), DataObject.GetDm("DM_HAMLETS"), "HAMLET_NAME", "HAMLET_ID", ComboComType.NameOnly, true);
            if (DataObject.DataTable.Columns.IndexOf("STREET_ID") >= 0)
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("STREET_ID"), DataObject.GetDm("DM_STREETS"), "STREET_NAME", "STREET_ID", ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("CREATE_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("NAME_TRANSACTION"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL_TO"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL_CC"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_DOB"));
            grid.SetTextColumn(DataObject.GetFieldInfo("TYPE_PR_DETAIL"), false);
            // The last argument on these four combos is false, unlike the earlier lookup columns,
            // which pass true.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("POSITION_ID"), DataObject.GetDm("DM_POSITION"), "POSITION_NAME", "POSITION_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PRIORITY_LEVEL_ID"), DataObject.GetDm("DM_PRIORITY_LEVEL"), "PRIORITY_LEVEL_NAME", "PRIORITY_LEVEL_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("GROUP_SPECIALIZED_ID"), DataObject.GetDm("DM_SPECIALIZED"), "SPECIALIZED_NAME", "SPECIALIZED_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("GROUP_PURPOSE_USE_ID"), DataObject.GetDm("DM_GROUP_PURPOSE_USE"), "GROUP_PURPOSE_USE_NAME", "GROUP_PURPOSE_USE_ID", ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_SELL_FIRST"));
            grid.SetTextColumn(DataObject.GetFieldInfo("NAME_BUILDING"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS_DELIVERY"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISTANCE_DELIVERY"), 1);
            grid.SetNumberColumn(DataObject.GetFieldInfo("COORDINATE_CUSTOMER_X"), 1);
            grid.SetNumberColumn(DataObject.GetFieldInfo("COORDINATE_CUSTOMER_Y"), 1);
            grid.SetTextColumn(DataObject.GetFieldInfo("SALE_CONTRACT_NO"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS1"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS2"), false);
            // Zero decimals for CYCLE_USER, so the user-entered cycle shows as a whole number.
            grid.SetNumberColumn(DataObject.GetFieldInfo("CYCLE_USER"), 0);

            grid.BindData();

            // Handlers are hooked after BindData; ViewGrid_FocusedRowChanged drives the history
            // grid and the forecast panel.
            grid.ViewGrid.FocusedRowChanged += new FocusedRowChangedEventHandler(ViewGrid_FocusedRowChanged);
            grid.ViewGrid.CellValueChanged += new CellValueChangedEventHandler(ViewGrid_CellValueChanged);
            grid.ViewGrid.CellValueChanging += new CellValueChangedEventHandler(ViewGrid_CellValueChanging);
            grid.ViewGrid.ColumnFilterChanged += new EventHandler(ViewGrid_ColumnFilterChanged);
            int visindex = 0;
            foreach (GridColumn c in this.grid_pos_sale_detail.ViewGrid.Columns)
            {
                c.VisibleIndex = visindex;
                visindex++;
            }

            #region grid_detail
            // Failures in the history grid setup are sent to the background exception handler, so
            // the customer grid above stays usable.
            try
            {
                // Each money or quantity column takes its decimal places from a system variable;
                // with DECIMAL_QTY = 3, a quantity of 2 shows as 2.000.
                int dec_qty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
                int dec_price = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
                int dec_porig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
                int dec_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

                // The history columns are built from hand-made FieldInfo objects with explicit
                // DbType values, not from the data object's field info.
                grid_pos_sale_detail.CreateGrid(mPos_Sale_View_Gas.DataSet, mPos_Sale_View_Gas.DataTable, mPos_Sale_View_Gas.TableName);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("PR_KEY_CTU", DbType.String, true, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("ORGANIZATION_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("TRAN_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("TRAN_NO", DbType.String, false, false), false);
                grid_pos_sale_detail.SetDateColumn(new FieldInfo("TRAN_DATE", DbType.Date, true, false));
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("VAT_TRAN_NO", DbType.String, false, false), false);
                grid_pos_sale_detail.SetDateColumn(new FieldInfo("VAT_TRAN_DATE", DbType.Date, true, false));
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("VAT_TRAN_SERIE", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("SHIFT_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetDateColumn(new FieldInfo("SHIFT_DATE", DbType.Date, true, false));
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("WAREHOUSE_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("WAREHOUSE_ID_RECEIVE", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("EMPLOYEE_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("MARKET_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("ITEM_OP_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("ITEM_SOURCE_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("CURRENCY_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("EXCHANGE_RATE", DbType.Currency, true, false), 0);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("PR_DETAIL_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("PR_DETAIL_NAME", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("CONTACT_PERSON", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("ADDRESS", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("TAX_FILE_NUMBER", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("PAYMENT_METHOD_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("PAYMENT_TERM_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetDateColumn(new FieldInfo("PAYMENT_DATE", DbType.Date, true, false));
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("COMMENTS", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("PR_KEY", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("FR_KEY", DbType.String, false, false), false);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("LIST_ORDER", DbType.Int32, false, false), 0);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("ITEM_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("DESCRIPTION", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("UNIT_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("UNIT_ID_WH", DbType.String, false, false), true);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("UNIT_ID_EXTRA", DbType.String, false, false), true);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("WARRANTY_PERIOD", DbType.Int32, true, false), 0);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("LOT_NO", DbType.String, false, false), false);
                grid_pos_sale_detail.SetDateColumn(new FieldInfo("MANU_DATE", DbType.Date, true, false));
                grid_pos_sale_detail.SetDateColumn(new FieldInfo("RECEIVE_DATE", DbType.Date, true, false));
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("EXPIRED_TERM", DbType.Int32, true, false), 0);
                grid_pos_sale_detail.SetDateColumn(new FieldInfo("EXPIRED_DATE", DbType.Date, true, false));
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("QUANTITY", DbType.Currency, true, false), dec_qty);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("QUANTITY_WH", DbType.Currency, true, false), dec_qty);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("QUANTITY_EXTRA", DbType.Currency, true, false), dec_qty);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("UNIT_PRICE_ORIG", DbType.Currency, true, false), dec_porig);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("UNIT_PRICE", DbType.Currency, true, false), dec_price);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("UNIT_PRICE_WH", DbType.Currency, true, false), dec_price);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("FIXED_UNIT_PRICE", DbType.Currency, true, false), dec_price);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("AMOUNT_ORIG", DbType.Currency, true, false), dec_orig);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("AMOUNT", DbType.Currency, true, false), dec_amount);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("FIXED_AMOUNT", DbType.Currency, true, false), dec_amount);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("VAT_INCOME_AMOUNT_ORIG", DbType.Currency, true, false), dec_orig);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("VAT_INCOME_AMOUNT", DbType.Currency, true, false), dec_amount);
                // Rate columns are fixed at two decimals whatever the system settings are, so 10
                // shows as 10.00.
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("DISCOUNT_RATE", DbType.Currency, true, false), 2);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("DISCOUNT_AMOUNT_ORIG", DbType.Currency, true, false), dec_orig);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("DISCOUNT_AMOUNT", DbType.Currency, true, false), dec_amount);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("EMPLOYEE_COMMISSION_RATE", DbType.Currency, true, false), 2);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("EMPLOYEE_COMMISSION_ORIG", DbType.Currency, true, false), dec_orig);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("EMPLOYEE_COMMISSION", DbType.Currency, true, false), dec_amount);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("EXPORT_TAX_RATE", DbType.Currency, true, false), 2);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("EXPORT_TAX_AMOUNT_ORIG", DbType.Currency, true, false), dec_orig);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("EXPORT_TAX_AMOUNT", DbType.Currency, true, false), dec_amount);
                grid_pos_sale_detail.SetLookupTextColumn(new FieldInfo("VAT_TAX_ID", DbType.String, false, false), false);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("VAT_TAX_RATE", DbType.Currency, true, false), 0);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("VAT_TAX_AMOUNT_ORIG", DbType.Currency, true, false), dec_orig);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("VAT_TAX_AMOUNT", DbType.Currency, true, false), dec_amount);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("SALE_COST_ORIG", DbType.Currency, true, false), dec_orig);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("SALE_COST", DbType.Currency, true, false), dec_amount);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("TOTAL_AMOUNT_ORIG", DbType.Currency, true, false), dec_orig);
                grid_pos_sale_detail.SetNumberColumn(new FieldInfo("TOTAL_AMOUNT", DbType.Currency, true, false), dec_amount);
                grid_pos_sale_detail.SetTextColumn(new FieldInfo("ITEM_IMAGE", DbType.String, false, false), false);

                grid_pos_sale_detail.BindData();

                // Focus changes load the row's product image; ChooseRow opens the full sale
                // document.
                grid_pos_sale_detail.ViewGrid.FocusedRowChanged += new FocusedRowChangedEventHandler(ViewGrid_Detail_FocusedRowChanged);
                grid_pos_sale_detail.ChooseRow += new SelectRowEventHandler(ViewGrid_Detai_ChooseRow);

                visindex = 0;
                foreach (GridColumn c in this.grid_pos_sale_detail.ViewGrid.Columns)
                {
                    c.VisibleIndex = visindex;
                    visindex++;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
            #endregion
        }

        /// <summary>
        /// Hooked to the customer grid's CellValueChanging in BindGrid; it has no body.
        /// </summary>
        private void ViewGrid_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {

        }

        /// <summary>
        /// When the user filters on the ADDRESS column, the filter text is mirrored into
        /// txtAddress, which GetfrmDataEditDetail passes on to a new record.
        /// </summary>
        private void ViewGrid_ColumnFilterChanged(object sender, EventArgs e)
        {
            GridView grdv = sender as GridView;
            if (grdv.FocusedColumn != null && grdv.FocusedColumn.Name == "ADDRESS")
            {
                txtAddress.Textbox.EditValue = grid.ViewGrid.GetRowCellValue(GridControl.AutoFilterRowHandle, grid.ViewGrid.Columns["ADDRESS"]);
            }
            // Any filter change ends the startup state, so from here on focusing row 0 loads that
            // customer instead of bouncing back to the filter row.
            if (is_num_one)
                is_num_one = false;
        }

        /// <summary>
        /// Mirrors the customer grid's ADDRESS auto-filter cell into txtAddress, checking the
        /// history grid's focused row handle for the auto-filter row.
        /// </summary>
        private void ViewGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (grid_pos_sale_detail.ViewGrid.FocusedRowHandle == GridControl.AutoFilterRowHandle)
            {
                txtAddress.Textbox.EditValue = grid.ViewGrid.GetRowCellValue(GridControl.AutoFilterRowHandle, grid.ViewGrid.Columns["ADDRESS"]);
            }
        }

        /// <summary>
        /// Opens the sale document of the chosen history row as a modal dialog; negative handles
        /// such as the filter row are ignored.
        /// </summary>
        private void ViewGrid_Detai_ChooseRow(object sender, SelectRowEventArgs e)
        {
            try
            {
                if (grid_pos_sale_detail.ViewGrid.FocusedRowHandle >= 0)
                {
                    // The view's IdField gives the document key, and TRAN_ID gives the document
                    // kind, which becomes the first argument of FrmPos_Sale.
                    object tran_id = this.grid_pos_sale_detail.ViewGrid.GetDataRow(this.grid_pos_sale_detail.ViewGrid.FocusedRowHandle)[mPos_Sale_View_Gas.IdField];
                    string tran_id_detail = this.grid_pos_sale_detail.ViewGrid.GetDataRow(this.grid_pos_sale_detail.ViewGrid.FocusedRowHandle)["TRAN_ID"].ToString();
                    FrmPos_Sale frm_pos_sale = new FrmPos_Sale(GARRERIAMain, tran_id_detail, tran_id);
                    // An MDI child cannot be shown with ShowDialog, so the parent is cleared
                    // first.
                    frm_pos_sale.MdiParent = null;
                    frm_pos_sale.UpdateInfo();
                    frm_pos_sale.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs on every focus move in the customer grid: shows the id and name, reloads the
        /// history and fills the usage-cycle panel.
        /// </summary>
        private void ViewGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // While is_num_one is true, reaching row 0, as happens right after binding,
                    // sends focus back to the auto-filter row and loads nothing.
                    if (grid.ViewGrid.FocusedRowHandle == 0 && is_num_one)
                    {
                        grid.ViewGrid.FocusedRowHandle = GridControl.AutoFilterRowHandle;
                        return;
                    }

                    GridView view = (GridView)sender;
                    GridColumn newColum = view.FocusedColumn;
                    int rowhadle = view.FocusedRowHandle;

                    string prdetail_id = this.grid.ViewGrid.GetRowCellValue(rowhadle, "PR_DETAIL_ID").ToString();
                    string prdetail_name = this.grid.ViewGrid.GetRowCellValue(rowhadle, "PR_DETAIL_NAME").ToString();

                    txtPr_Detail_Id.Textbox.EditValue = prdetail_id;
                    txtPr_Detail_Name.Textbox.EditValue = prdetail_name;
                    // Stores the id on the shared view object; chkAll_History_CheckedChanged and
                    // btnClink later rely on its loaded rows.
                    mPos_Sale_View_Gas.Pr_Detail_Id = prdetail_id;

                    // An empty count loads the whole history; otherwise the count box value is
                    // passed as text, for example "5" for the five latest purchases.
                    if (chkAll_History.CheckBox.Checked)
                        mPos_Sale_View_Gas.LoadData_History(string.Empty, prdetail_id);
                    else
                        mPos_Sale_View_Gas.LoadData_History(txtNum_History.NumericTextBox.EditValue.ToString(), prdetail_id);

                    // These starting values are placeholders: date_nearest and DateForecast are
                    // out parameters, while the three strings and the day count go in empty or
                    // zero and come back filled.
                    DateTime? date_nearest = DateTime.Today;
                    string CycleOrig_Auto = string.Empty;
                    string CycleOrig = string.Empty;
                    string Cycle_User = string.Empty;
                    DateTime? DateForecast = DateTime.Today;
                    int SumDayForecast = 0;

                    Dm_Pr_Detail_Phone.Tinh_Tan_Suat(base.GARRERIAMain, prdetail_id, out date_nearest, ref CycleOrig_Auto, ref CycleOrig, ref Cycle_User, out DateForecast, ref SumDayForecast);

                    // The date boxes get a "dd/MM/yyyy" string only when a date came back; when
                    // none does, each box keeps what it showed for the previous customer.
                    if (date_nearest.HasValue)
                        txtDate_Item_Nearest.DateTime.EditValue = date_nearest.HasValue ? date_nearest.GetValueOrDefault().ToString("dd/MM/yyyy") : null;
                    txtCycle_Auto.Textbox.EditValue = CycleOrig_Auto;
                    txtCycle.Textbox.EditValue = CycleOrig;
                    if (DateForecast.HasValue)
                        txtDate_Forecast.DateTime.EditValue = DateForecast.HasValue ? DateForecast.GetValueOrDefault().ToString("dd/MM/yyyy") : null;
                    // The sign of the remaining-day count picks the message and colour: 0 gives
                    // the due-today text in black, 4 gives "4" days ahead in lime, and -3 is
                    // turned into 3 days overdue in red.
                    if (SumDayForecast == 0)
                    {
                        txtSum_Day_Forecast.Textbox.EditValue = "Dự kiến hôm nay mua hàng";
                        this.txtSum_Day_Forecast.Textbox.ForeColor = Color.Black;
                    }
                    else if (SumDayForecast > 0)
                    {
                        txtSum_Day_Forecast.Textbox.EditValue = "Dự kiến " + SumDayForecast.ToString() + " ngày nữa mua hàng";
                        this.txtSum_Day_Forecast.Textbox.ForeColor = Color.Lime;
                    }
                    else
                    {
                        txtSum_Day_Forecast.Textbox.EditValue = "Quá hạn " + (SumDayForecast * -1).ToString() + " ngày so với dự kiến";
                        this.txtSum_Day_Forecast.Textbox.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
// The error is reported with the wait dialog shown, and the dialog is hidden again afterwards.
GARRERIAMain.WaitDialogShow(); GARRERIAMain.ExceptionManager.ProcessException(ex);GARRERIAMain.WaitDialogHide();
            }
        }

        /// <summary>
        /// Shows the product image of the focused history row, looked up by the row's PR_KEY.
        /// </summary>
        private void ViewGrid_Detail_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (grid_pos_sale_detail.ViewGrid.FocusedRowHandle >= 0)
            {
                try
                {
                    // The image is cleared first, so a failed lookup, which the empty catch
                    // swallows, leaves the picture blank.
                    picItem_Img.Picture.Image = null;
                    string itemKey = this.grid_pos_sale_detail.ViewGrid.GetFocusedRowCellValue("PR_KEY").ToString();
                    picItem_Img.Picture.Image = byteArrayToImage(mPos_Sale_View_Gas.Get_Img_Item(itemKey));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Turns stored image bytes into an Image and returns null when the bytes are null or
        /// cannot be decoded.
        /// </summary>
        public Image byteArrayToImage(byte[] byteArrayIn)
        {
            try
            {
                // The stream is not disposed here; GDI+ needs the stream open for as long as the
                // returned Image is in use.
                System.IO.MemoryStream ms = new System.IO.MemoryStream(byteArrayIn);
                Image returnImage = Image.FromStream(ms);
                return returnImage;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Load/Save Layout

        /// <summary>
        /// Loads the layout.
        /// </summary>
        /// <param name="ftsmain">The ftsmain.</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // After the base layout load, the edit-list and delete toolbar items are hidden on
            // this form.
            base.LoadLayout(ftsmain);
            this.toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Layouts the grid detail.
        /// </summary>
        protected override void LayoutGrid()
        {
            // The base lays out the customer grid; the history grid is handled here under the key
            // of the form Name plus "GRID_POS_SALE_DETAIL".
            base.LayoutGrid();

            foreach (GridColumn c in this.grid_pos_sale_detail.ViewGrid.Columns)
            {
                // First pass: each column gets its stored position, falling back to its
                // AbsoluteIndex when nothing is stored.
                c.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, grid_pos_sale_detail.Name.ToUpper(), c.FieldName, c.AbsoluteIndex);
            }

            foreach (GridColumn c in this.grid_pos_sale_detail.ViewGrid.Columns)
            {
                // Second pass: the full saved column info replaces position, width, editability,
                // filtering, caption, pinning and summary for every column.
                GARRERIAGridColumnInfo gci = GARRERIAMain.GridManager.LoadColumnInfo(Name, grid_pos_sale_detail.Name.ToUpper(), c.FieldName);
                c.VisibleIndex = gci.VisibleIndex;
                c.Width = gci.Width;
                c.OptionsColumn.AllowEdit = gci.Enabled;
                c.OptionsFilter.AllowFilter = gci.Filtered;
                c.Caption = gci.DisplayName;
                // Pinned columns stick to the left edge; every other column is unpinned.
                c.Fixed = gci.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (gci.IsSum)
                    grid_pos_sale_detail.SetSummary(c, gci.SumType);
            }

            // Japanese and Lao need specific fonts to render in the history grid; other languages
            // keep the default font.
            if (GARRERIAMain.Language == Language.JP)
            {
                grid_pos_sale_detail.SetFont("Arial Unicode MS");
            }
            else if (GARRERIAMain.Language == Language.LAOS)
            {
                grid_pos_sale_detail.SetFont("Saysettha OT");
            }

            // The customer grid keeps its filter panel visible, so the auto-filter set by
            // Filter_Grid or the phone search stays on view.
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.ShowAlways;

            grid_pos_sale_detail.ViewGrid.OptionsView.ShowGroupPanel = false;
            // The history grid is read-only with one selected row; its footer is on so the saved
            // summaries can show.
            grid_pos_sale_detail.ViewGrid.OptionsBehavior.Editable = false;
            grid_pos_sale_detail.ViewGrid.OptionsView.ShowFooter = true;
            grid_pos_sale_detail.ViewGrid.OptionsSelection.MultiSelect = false;
        }

        /// <summary>
        /// Saves the grid layout.
        /// </summary>
        protected override void SaveGridLayout()
        {
            base.SaveGridLayout();

            // History-grid column settings are written back only in Upgrade working mode and only
            // for the ADMIN user group.
            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Upgrade && GARRERIAMain.UserInfo.UserGroupID == "ADMIN")
                foreach (GridColumn c in this.grid_pos_sale_detail.ViewGrid.Columns)
                {
                    // Columns that do not implement IRequire keep require = true and int_require =
                    // 0.
                    bool require = true;
                    int int_require = 0;
                    IRequire require_intf = c as IRequire;
                    if (require_intf != null)
                    {
                        int_require = (require_intf.Require ? 1 : 0);
                        require = require_intf.Require ? true : false;
                    }

                    string sum_type = string.Empty;
                    string group_by_type = string.Empty;
                    // A column counts as summed when its summary type is anything other than None;
                    // the type's text is then stored as sum_type.
                    bool is_sum = (c.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.None ? false : true);
                    bool is_fix = c.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left ? true : false;

                    if (is_sum)
                        sum_type = GARRERIAMain.GridManager.SummaryItemText(c.SummaryItem.SummaryType);

                    GARRERIAGridColumnInfo gci = GARRERIAMain.GridManager.LoadColumnInfo(Name, grid_pos_sale_detail.Name.ToUpper(), c.FieldName);

                    // A row is written only when at least one stored setting differs from the live
                    // column, so an unchanged layout causes no writes.
                    if (gci.VisibleIndex != c.VisibleIndex ||
                        gci.Enabled != c.OptionsColumn.AllowEdit ||
                        gci.Visible != c.Visible ||
                        gci.Width != c.Width ||
                        gci.Enabled != c.OptionsFilter.AllowFilter ||
                        gci.Require != require ||
                        gci.FixColumn != is_fix ||
                        gci.IsSum != is_sum ||
                        gci.SumType != sum_type
                    )
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, grid_pos_sale_detail.Name.ToUpper(), c.FieldName, c.OptionsColumn.AllowEdit, c.Visible, c.Width, c.VisibleIndex, int_require, c.OptionsFilter.AllowFilter, is_fix, is_sum, sum_type, group_by_type);
                }
        }

        /// <summary>
        /// Creates the customization form.
        /// </summary>
        /// <param name="ftsmain">The ftsmain.</param>
        /// <returns></returns>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            // Both grids go to the customization form, the customer grid first and the history
            // grid second.
            List<GARRERIADataGrid> lstFtsgrid = new List<GARRERIADataGrid>(2);
            lstFtsgrid.Add(this.grid);
            lstFtsgrid.Add(this.grid_pos_sale_detail);
            return new CustomizationForm(this, lstFtsgrid, ftsmain, false, true);
        }
        #endregion

        /// <summary>
        /// Chooses the edit form opened by the base list's add and edit actions.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // With IsGas set, the edit form is pre-filled with the phone and address boxes; a null
            // box leaves the previous field value in place.
            if (GARRERIAMain.IsGas)
            {
                if (this.txtPhone.Textbox.EditValue != null)
                    num_phone = this.txtPhone.Textbox.EditValue.ToString();
                if (this.txtAddress.Textbox.EditValue != null)
                    address = this.txtAddress.Textbox.EditValue.ToString();
              
                frmDataEditDetail = new FrmDm_Pr_Detail_EditDetailGAS_Layout(GARRERIAMain, this, isnew, true, id, mPrDetailType, address, num_phone);
            }
            else
                frmDataEditDetail = new FrmDm_Pr_Detail_EditDetail(GARRERIAMain, this, isnew, true, id, mPrDetailType);
        }

        /// <summary>
        /// Hands the choice of the dictionary edit-list form type to GetTypeDic by table name.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Narrows the customer grid to pr_detail_id through the PR_DETAIL_ID auto-filter cell, or
        /// drops that column's filter when the id is empty.
        /// </summary>
        private void Filter_Grid()
        {
            if (pr_detail_id != string.Empty)
            {
                // All column filters are cleared first, so an address or other filter cannot hide
                // the wanted customer.
                this.grid.ViewGrid.ClearColumnsFilter();
                this.grid.ViewGrid.SetRowCellValue(GridControl.AutoFilterRowHandle, this.grid.ViewGrid.Columns["PR_DETAIL_ID"], pr_detail_id);
                grid.ViewGrid.UpdateSummary();
                // When the filter matches nothing, focus is left alone and the history is not
                // reloaded.
                if (this.grid.ViewGrid.RowCount > 0)
                {
                    // is_num_one must be cleared before focusing row 0; otherwise
                    // ViewGrid_FocusedRowChanged would send focus back to the filter row and load
                    // nothing.
                    if (is_num_one)
                        is_num_one = false;
                    this.grid.ViewGrid.FocusedRowHandle = 0;
                }

                this.grid.Focus();
                // Stores the id on the history view even when the filter matched no row.
                mPos_Sale_View_Gas.Pr_Detail_Id = pr_detail_id;
            }
            else
                this.grid.ViewGrid.Columns["PR_DETAIL_ID"].ClearFilter();
        }

        /// <summary>
        /// After the base creates a record, the phone log is linked to the customer in
        /// txtPr_Detail_Id, but only when the form was not opened with a known customer id.
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();

            if (pr_detail_id == string.Empty && this.txtPr_Detail_Id.Textbox.EditValue != null && this.txtPr_Detail_Id.Textbox.EditValue.ToString() != string.Empty)
                Dm_Pr_Detail_Phone_Log.UpdatePr_Detail_Id(GARRERIAMain, num_phone, this.txtPr_Detail_Id.Textbox.EditValue.ToString(), pr_key_log_phone);
        }

        private void btnAdd_New_Click(object sender, EventArgs e)
        {
            try
            {
                // With IsTongDai set and a Yes answer, the organisation picker is shown before the
                // new record; a No answer goes straight to NewRecord.
                if (GARRERIAMain.IsTongDai && GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_CHANGE_ORG", "Bạn có muốn thêm đối tượng cho đơn vị con?")) == DialogResult.Yes)
                {
                    FrmSelectOrganization frm_select_org = new FrmSelectOrganization(GARRERIAMain);
                    frm_select_org.ShowDialog();
                }

                NewRecord();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Shared handler for both order buttons. The flag picks the order branch (true) or the
        /// service branch (false) when IsTongDai is set, and TRAN_ID_DETAIL is the document kind
        /// used outside it.
        /// </summary>
        private void btnClink(bool is_banLe_lenhXuat, string TRAN_ID_DETAIL)
        {
            try
            {
                // A customer row must have focus; a negative handle, such as the filter row, stops
                // here with a message.
                if (this.grid.ViewGrid.FocusedRowHandle < 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage("Bạn chưa chọn đối tượng");
                    return;
                }

                string Tr_DetailId = this.grid.ViewGrid.GetFocusedRowCellValue("PR_DETAIL_ID").ToString();
                string Tr_DetailName = this.grid.ViewGrid.GetFocusedRowCellValue("PR_DETAIL_NAME").ToString();

                // A blank customer id, after trimming, skips all of the work and shows the
                // missing-customer message.
                if (Tr_DetailId.Trim().Length > 0)
                {
                    string Ds_Msg = string.Empty;
                    // The phone steps run only when the incoming number is not blank.
                    if (this.txtPhone.Textbox.EditValue.ToString().Trim() != string.Empty)
                    {
                        bool IsPr_Detail_Phone_Gen = true;
                        // When the check succeeds and reports that the number could be added to
                        // this customer, the operator is offered the edit form to add it before
                        // ordering.
                        if (Dm_Pr_Detail_Phone.AddNew_Or_Check_Phone(GARRERIAMain, false, 1,
                            this.txtPhone.Textbox.EditValue.ToString().Trim(),
                            Tr_DetailId.Trim(), true, ref Ds_Msg, ref IsPr_Detail_Phone_Gen) && IsPr_Detail_Phone_Gen)
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage("Trước khi đặt hàng bạn có muốn thêm số điện thoại " + this.txtPhone.Textbox.EditValue.ToString().Trim()
                                + " cho khách hàng " + Tr_DetailName + "?") == DialogResult.Yes)
                            {
                                FrmDm_Pr_Detail_EditDetailGAS_Layout frm_Pr_Dt_Phone_Ed = new FrmDm_Pr_Detail_EditDetailGAS_Layout(GARRERIAMain, this, false, true, Tr_DetailId, mPrDetailType, address, num_phone);
                                frm_Pr_Dt_Phone_Ed.ShowDialog();
                            }
                        }
                        else if (Ds_Msg != string.Empty)
                        {
                            // When the check fails with a message, the operator can cancel the
                            // whole flow; answering No returns before any document opens.
                            if (GARRERIAMessageBox.ShowYesNoMessage(Ds_Msg + ". Bạn có muốn tiếp tục đặt hàng?") == DialogResult.No)
                                return;
                        }

                        // Links the phone-log entry to the chosen customer before any document is
                        // opened.
                        if (Tr_DetailId != string.Empty)
                            Dm_Pr_Detail_Phone_Log.UpdatePr_Detail_Id(GARRERIAMain, num_phone, Tr_DetailId, pr_key_log_phone);
                    }

                    if (GARRERIAMain.IsTongDai)
                    {
                        // Service branch: an existing service ticket tied to this phone log is
                        // reopened; otherwise a new one starts from an empty key.
                        if (!is_banLe_lenhXuat)
                        {
                            object vu_viec_no = Pos_Sale_OrderManager.CheckPos_Sale_Service(GARRERIAMain, pr_key_log_phone);
                            if (vu_viec_no != null)
                            {
                                FrmPos_Sale_Service_EditDetail frm_ps_srv_ed = new FrmPos_Sale_Service_EditDetail(GARRERIAMain, null, false, false, vu_viec_no, string.Empty);
                                frm_ps_srv_ed.ShowDialog();
                            }
                            else
                            {
                                FrmPos_Sale_Service_EditDetail frm_ps_srv_ed = new FrmPos_Sale_Service_EditDetail(GARRERIAMain, null, true, true, string.Empty, string.Empty);
                                // The new ticket's first row is pre-filled with the customer, the
                                // PENDING status and the phone-log key; EndEdit ends the row edit
                                // before the dialog shows.
                                frm_ps_srv_ed.DataObject.DataTable.Rows[0]["PR_DETAIL_ID"] = Tr_DetailId;
                                frm_ps_srv_ed.DataObject.DataTable.Rows[0]["STATUS_SERVICE"] = Pos_Sale_Service_Status.PENDING;
                                frm_ps_srv_ed.DataObject.DataTable.Rows[0]["PR_KEY_PHONE"] = pr_key_log_phone;
                                frm_ps_srv_ed.DataObject.DataTable.Rows[0].EndEdit();

                                frm_ps_srv_ed.ShowDialog();
                            }
                        }
                        else
                        {
                            // Order branch: an existing order for this phone log comes back as a
                            // pair, the document kind at index 0 and its Guid key at index 1.
                            object[] phieuxuat = Pos_Sale_OrderManager.CheckPosSaleOrder(GARRERIAMain, pr_key_log_phone);
                            if (phieuxuat != null)
                            {
                                Guid frkey = (Guid)phieuxuat[1];
                                FrmPos_Sale_Order frm_pss_od = new FrmPos_Sale_Order(GARRERIAMain, phieuxuat[0].ToString(), frkey, pr_key_log_phone);
                                frm_pss_od.MdiParent = null;
                                frm_pss_od.UpdateInfo();
                                frm_pss_od.ShowDialog();
                            }
                            else
                            {
                                DataTable log_order = null;
                                // With no order linked to this log, an earlier order for the same
                                // phone number is copied; Check_Order_Log may also replace
                                // Tr_DetailId through its ref.
                                if (Dm_Pr_Detail_Phone.Check_Order_Log(GARRERIAMain, this.txtPhone.Textbox.EditValue.ToString(), ref Tr_DetailId, ref log_order))
                                {
                                    object frKey = log_order.Rows[0]["FR_KEY"];
                                    FrmPos_Sale_Order frm_pss_od = new FrmPos_Sale_Order(GARRERIAMain, "POS_SALE_ORDER", frKey, pr_key_log_phone);
                                    frm_pss_od.mPos_Sale_OrderManager.Pr_Detail_id = Tr_DetailId;
                                    frm_pss_od.MdiParent = null;
                                    // CopyRecord turns the loaded order into a new one, then the
                                    // current phone-log key is written into it.
                                    frm_pss_od.CopyRecord();
                                    frm_pss_od.mPos_Sale_OrderManager.Pos_Sale_Order.SetValue(0, "PR_KEY_PHONE", pr_key_log_phone);
                                    frm_pss_od.ShowDialog();
                                }
                                else
                                {
                                    FrmPos_Sale_Order frm_pss_od = new FrmPos_Sale_Order(GARRERIAMain, "POS_SALE_ORDER", pr_key_log_phone);
                                    frm_pss_od.mPos_Sale_OrderManager.Pr_Detail_id = Tr_DetailId;
                                    frm_pss_od.MdiParent = null;
                                    // With nothing to copy, a blank order is created and
                                    // PrDetailChanged fills in the customer's data.
                                    frm_pss_od.NewRecord();
                                    frm_pss_od.PrDetailChanged(Tr_DetailId);
                                    frm_pss_od.mPos_Sale_OrderManager.Pos_Sale_Order.SetValue(0, "PR_KEY_PHONE", pr_key_log_phone);
                                    frm_pss_od.ShowDialog();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without IsTongDai, a sale already tied to this phone log is reopened,
                        // using the same kind and key pair.
                        object[] phieuxuat = Pos_Sale_OrderManager.CheckPosSalePhone(GARRERIAMain, pr_key_log_phone);
                        if (phieuxuat != null)
                        {
                            Guid frkey = (Guid)phieuxuat[1];
                            FrmPos_Sale frm_pss_od = new FrmPos_Sale(GARRERIAMain, phieuxuat[0].ToString(), frkey);
                            frm_pss_od.MdiParent = null;
                            frm_pss_od.UpdateInfo();
                            frm_pss_od.ShowDialog();
                        }
                        else if (mPos_Sale_View_Gas.DataTable.Rows.Count > 0)
                        {
                            // Otherwise the sale behind the first row of the loaded history is
                            // copied, so the new sale starts from that earlier purchase.
                            object frKey = mPos_Sale_View_Gas.DataTable.Rows[0]["FR_KEY"];
                            FrmPos_Sale frm_pss_od = new FrmPos_Sale(GARRERIAMain, TRAN_ID_DETAIL, frKey);
                            frm_pss_od.mPos_SaleManager.Pr_Detail_id = Tr_DetailId;
                            frm_pss_od.MdiParent = null;
                            frm_pss_od.CopyRecord();

                            // The copied dates and times would belong to the old sale, so the
                            // transaction, order and VAT dates are reset to today and the hour and
                            // minute to now.
                            frm_pss_od.mPos_SaleManager.Pos_Sale.SetValue(0, "TRAN_DATE", DateTime.Today);
                            frm_pss_od.mPos_SaleManager.Pos_Sale.SetValue(0, "TRAN_HOUR", DateTime.Now.Hour);
                            frm_pss_od.mPos_SaleManager.Pos_Sale.SetValue(0, "TRAN_MINUTE", DateTime.Now.Minute);
                            frm_pss_od.mPos_SaleManager.Pos_Sale.SetValue(0, "SO_TRAN_DATE", DateTime.Today);
                            frm_pss_od.mPos_SaleManager.Pos_Sale.SetValue(0, "SO_TRAN_HOUR", DateTime.Now.Hour);
                            frm_pss_od.mPos_SaleManager.Pos_Sale.SetValue(0, "SO_TRAN_MINUTE", DateTime.Now.Minute);
                            frm_pss_od.mPos_SaleManager.Pos_Sale.SetValue(0, "VAT_TRAN_DATE", DateTime.Today);
                            // The focused customer's COMMENTS2 becomes the sale's comment.
                            frm_pss_od.mPos_SaleManager.Pos_Sale.SetValue(0, "COMMENTS", this.grid.ViewGrid.GetFocusedRowCellValue("COMMENTS2").ToString());
                            frm_pss_od.mPos_SaleManager.Pos_Sale.SetValue(0, "PR_KEY_PHONE", pr_key_log_phone);
                            frm_pss_od.ShowDialog();
                        }
                        else
                        {
                            // A customer with no history gets a blank sale of the kind
                            // TRAN_ID_DETAIL, filled through PrDetailChanged.
                            FrmPos_Sale frm_pss_od = new FrmPos_Sale(GARRERIAMain, TRAN_ID_DETAIL);
                            frm_pss_od.mPos_SaleManager.Pr_Detail_id = Tr_DetailId;
                            frm_pss_od.MdiParent = null;
                            frm_pss_od.NewRecord();
                            frm_pss_od.PrDetailChanged(Tr_DetailId);

                            frm_pss_od.mPos_SaleManager.Pos_Sale.SetValue(0, "COMMENTS", this.grid.ViewGrid.GetFocusedRowCellValue("COMMENTS2").ToString());
                            frm_pss_od.mPos_SaleManager.Pos_Sale.SetValue(0, "PR_KEY_PHONE", pr_key_log_phone);
                            frm_pss_od.ShowDialog();
                        }
                    }

                    // Re-applies the customer filter once the dialogs close, which reloads the
                    // history and forecast for the focused row.
                    Filter_Grid();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_PR_DETAIL_ID_IS_NOT_NULL", "Bạn chưa nhập thông tin khách hàng"));
                }
            }
            catch (Exception ex)
            {
                // Any failure in this flow is logged and shown to the user with the same fixed
                // message.
                GARRERIAMain.ExceptionManager.LogError(ex.Message);
                GARRERIAMessageBox.ShowErrorMessage("Bạn chưa được phân quyền");
            }
        }

        /// <summary>
        /// Opens the phone-number list of the customer in txtPr_Detail_Id, with the id and name
        /// appended to the dialog title.
        /// </summary>
        private void btnUpdate_Phone_Click(object sender, EventArgs e)
        {
            if (this.txtPr_Detail_Id.Textbox.EditValue.ToString() != string.Empty)
            {
                FrmDm_Pr_Detail_Phone_EditList frm = new FrmDm_Pr_Detail_Phone_EditList(GARRERIAMain, this.txtPr_Detail_Id.Textbox.EditValue.ToString());
                string tmpText = frm.Text;
                frm.Text = frm.Text + " - " + this.txtPr_Detail_Id.Textbox.EditValue.ToString() + " : " + this.txtPr_Detail_Name.Textbox.EditValue.ToString();
                frm.MdiParent = null;
                frm.ShowDialog();
                // The title change is undone after the dialog closes.
                frm.Text = tmpText;

                // As in NewRecord, the phone log is linked only when the form was not opened with
                // a customer id.
                if (pr_detail_id == string.Empty && this.txtPr_Detail_Id.Textbox.EditValue != null && this.txtPr_Detail_Id.Textbox.EditValue.ToString() != string.Empty)
                    Dm_Pr_Detail_Phone_Log.UpdatePr_Detail_Id(GARRERIAMain, num_phone, this.txtPr_Detail_Id.Textbox.EditValue.ToString(), pr_key_log_phone);
            }
            else
                GARRERIAMessageBox.ShowErrorMessage("Bạn chưa chọn khách hàng.");
        }

        /// <summary>
        /// Reloads every customer of this type with no condition and removes all grid filters.
        /// </summary>
        private void btnClear_Find_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.WaitDialogForm wd = new DevExpress.Utils.WaitDialogForm("Đang tải dữ liệu...Bạn vui lòng chờ", "Tải dữ liệu");
            try
            {
                // Clearing Condittion also undoes the single-customer condition that LoadData may
                // have set.
                mDm_Pr_Detail.PrDetailType = mPrDetailType;
                mDm_Pr_Detail.Condittion = string.Empty;
                mDm_Pr_Detail.LoadData();
                this.grid.ViewGrid.ClearColumnsFilter();
                wd.Close();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                wd.Close();
            }
        }

        /// <summary>
        /// Searches by the selected phone number; an empty selection does nothing.
        /// </summary>
        private void cbo_Find_Phone_ComboChange(object sender, EventArgs e)
        {
            if (this.cbo_Find_Phone.ComboBox.EditValue != null && this.cbo_Find_Phone.ComboBox.EditValue.ToString() != string.Empty)
            {
                DataTable log_order = null;
                bool isLog = false;

                // On a match, pr_detail_id and pr_detail_name are overwritten through ref, so
                // later calls to Filter_Grid, NewRecord and btnUpdate_Phone_Click act on the found
                // customer.
                if (Dm_Pr_Detail_Phone.Check_Pr_Detail_Phone(GARRERIAMain, this.cbo_Find_Phone.ComboBox.EditValue.ToString(), ref pr_detail_id, ref pr_detail_name, ref log_order, ref isLog, null))
                {
                    Filter_Grid();
                }
            }
        }

        /// <summary>
        /// Writes the typed address into the customer grid's ADDRESS filter cell; Convert.ToString
        /// turns a null value into an empty string.
        /// </summary>
        private void txtAddress_Validating(object sender, CancelEventArgs e)
        {
            this.grid.ViewGrid.SetRowCellValue(GridControl.AutoFilterRowHandle, this.grid.ViewGrid.Columns["ADDRESS"], Convert.ToString(txtAddress.Textbox.EditValue));
        }

        private void chkAll_History_CheckedChanged(object sender, EventArgs e)
        {
            // The history is reloaded only once a customer has been chosen. It uses the focused
            // customer, or pr_detail_id when no customer row is focused.
            if (!is_num_one)
            {
                // Convert.ToString yields an empty string for a null cell value, so a row without
                // an id reloads with an empty customer id.
                string focused_id = grid.ViewGrid.FocusedRowHandle >= 0 ? Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue("PR_DETAIL_ID")) : pr_detail_id;
                mPos_Sale_View_Gas.Pr_Detail_Id = focused_id;
                if (chkAll_History.CheckBox.Checked)
                    mPos_Sale_View_Gas.LoadData_History(string.Empty, focused_id);
                else
                    mPos_Sale_View_Gas.LoadData_History(txtNum_History.NumericTextBox.EditValue.ToString(), focused_id);
            }
        }

        /// <summary>
        /// Restores the history grid layout from an XML file the user picks; any group but ADMIN
        /// gets a no-permission message.
        /// </summary>
        private void btnImport_XML_Click(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMain.UserInfo.UserGroupID == "ADMIN")
                {
                    OpenFileDialog opfd = new OpenFileDialog();
                    opfd.Filter = "XML (*.xml)|*.xml|All files (*.*)|*.*";
                    opfd.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
                    opfd.Title = "Chọn file cấu hình để import";
                    if (opfd.ShowDialog() == DialogResult.OK && opfd.FileName != null && opfd.FileName != string.Empty)
                    {
                        // The options make the stored column options, visual options and
                        // appearance part of the restore; RemoveOldColumns also lets the file
                        // decide which columns remain.
                        DevExpress.Utils.OptionsLayoutGrid opt_gd = new DevExpress.Utils.OptionsLayoutGrid();
                        opt_gd.Columns.RemoveOldColumns = true;
                        opt_gd.Columns.StoreAllOptions = true;
                        opt_gd.StoreVisualOptions = true;
                        opt_gd.Columns.StoreAppearance = true;
                        this.grid_pos_sale_detail.MainView.RestoreLayoutFromXml(opfd.FileName, opt_gd);
                    }
                }
                else
                    GARRERIAMessageBox.ShowErrorMessage("Không có quyền");
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Saves the history grid layout to an XML file with the same options used by the import,
        /// so an exported file can be restored as saved.
        /// </summary>
        private void btnExport_XML_Click(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMain.UserInfo.UserGroupID == "ADMIN")
                {
                    SaveFileDialog svfd = new SaveFileDialog();
                    svfd.Filter = "XML (*.xml)|*.xml|All files (*.*)|*.*";
                    svfd.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
                    svfd.Title = "Chọn thư mục để lưu file";
                    if (svfd.ShowDialog() == DialogResult.OK && svfd.FileName != null && svfd.FileName != string.Empty)
                    {
                        DevExpress.Utils.OptionsLayoutGrid opt_gd = new DevExpress.Utils.OptionsLayoutGrid();
                        opt_gd.Columns.RemoveOldColumns = true;
                        opt_gd.Columns.StoreAllOptions = true;
                        opt_gd.StoreVisualOptions = true;
                        opt_gd.Columns.StoreAppearance = true;
                        this.grid_pos_sale_detail.MainView.SaveLayoutToXml(svfd.FileName, opt_gd);
                    }
                }
                else
                    GARRERIAMessageBox.ShowErrorMessage("Không có quyền");
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The service or order branch (false) with POS_SALE_XB as the document kind.
        /// </summary>
        private void btnOrder_CH_Click(object sender, EventArgs e)
        {
            btnClink(false, POS_SALE_XB);
        }

        /// <summary>
        /// The order branch (true) with POS_SALE_XBL as the document kind.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            btnClink(true, POS_SALE_XBL);
        }

        /// <summary>
        /// This and the following phone-combo handlers are wired in InitializeComponent but have no
        /// body.
        /// </summary>
        private void cbo_Find_Phone_MouseHover(object sender, EventArgs e)
        {

        }

        private void cbo_Find_Phone_Click(object sender, EventArgs e)
        {

        }

        private void cbo_Find_Phone_Leave(object sender, EventArgs e)
        {

        }

        private void cbo_Find_Phone_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void cbo_Find_Phone_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void cbo_Find_Phone_Validated(object sender, EventArgs e)
        {

        }

        private void cbo_Find_Phone_Validating(object sender, CancelEventArgs e)
        {

        }
    }
}
