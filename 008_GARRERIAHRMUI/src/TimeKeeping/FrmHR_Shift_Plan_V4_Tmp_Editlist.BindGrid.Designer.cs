using System.Windows.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V4_Tmp_Editlist
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Shift_Plan_V4_Tmp_Editlist));
            this.btnExport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ApplyButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.sheetCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ExecuteButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.numStartRow = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.endDayNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.WorkTypeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnSaveList = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.GridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.numRowCount = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dockPanelControl = new GARRERIA.Base.Controls.GARRERIADockPanelControl();
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.ObjectCheckList = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.chkUse_List_Day = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.GridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).BeginInit();
            this.dockPanel.SuspendLayout();
            this.controlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(165, 93);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.groupGrid.Size = new System.Drawing.Size(1817, 1194);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 93);
            this.groupBox.Margin = new System.Windows.Forms.Padding(2, 6, 2, 6);
            this.groupBox.Size = new System.Drawing.Size(165, 1194);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.split.Size = new System.Drawing.Size(1982, 44);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnRefresh);
            this.groupTop.Controls.Add(this.chkUse_List_Day);
            this.groupTop.Controls.Add(this.ObjectCheckList);
            this.groupTop.Controls.Add(this.btnClose);
            this.groupTop.Controls.Add(this.btnExport);
            this.groupTop.Controls.Add(this.ApplyButton);
            this.groupTop.Controls.Add(this.sheetCombo);
            this.groupTop.Controls.Add(this.ExecuteButton);
            this.groupTop.Controls.Add(this.periodCombo);
            this.groupTop.Controls.Add(this.numStartRow);
            this.groupTop.Controls.Add(this.numRowCount);
            this.groupTop.Controls.Add(this.endDayNumeric);
            this.groupTop.Controls.Add(this.WorkTypeCombo);
            this.groupTop.Controls.Add(this.btnSaveList);
            this.groupTop.Controls.Add(this.btnCancel);
            this.groupTop.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.groupTop.Size = new System.Drawing.Size(1982, 49);
            // 
            // btnExport
            // 
            this.btnExport.HelpText = "";
            this.btnExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnShift_code.Image")));
            this.btnExport.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(1776, 8);
            this.btnExport.Margin = new System.Windows.Forms.Padding(6);
            this.btnExport.Name = "btnShift_code";
            this.btnExport.Size = new System.Drawing.Size(110, 31);
            this.btnExport.TabIndex = 13;
            this.btnExport.Text = "&Code";
            this.btnExport.ToolTip = "Data lấy từ bảng HRM_INFO_1";
            this.btnExport.Click += new System.EventHandler(this.CountShiftClick);
            // 
            // ApplyButton
            // 
            this.ApplyButton.HelpText = "";
            this.ApplyButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTroLy.Image")));
            this.ApplyButton.Location = new System.Drawing.Point(1166, 8);
            this.ApplyButton.Margin = new System.Windows.Forms.Padding(6);
            this.ApplyButton.Name = "btnTroLy";
            this.ApplyButton.Size = new System.Drawing.Size(81, 31);
            this.ApplyButton.TabIndex = 12;
            this.ApplyButton.Text = "Trợ lý";
            this.ApplyButton.Click += new System.EventHandler(this.ImportExcelData);
            // 
            // sheetCombo
            // 
            this.sheetCombo.BackColor = System.Drawing.Color.Transparent;
            this.sheetCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.sheetCombo.HelpText = "";
            this.sheetCombo.IsChanged = false;
            this.sheetCombo.LabelLength = 85;
            this.sheetCombo.LabelText = "Mã nhóm";
            this.sheetCombo.Location = new System.Drawing.Point(538, 8);
            this.sheetCombo.Margin = new System.Windows.Forms.Padding(6);
            this.sheetCombo.Name = "cbo_Group_Code";
            this.sheetCombo.Size = new System.Drawing.Size(298, 31);
            this.sheetCombo.TabIndex = 4;
            this.sheetCombo.Text = "Mã nhóm";
            this.sheetCombo.ComboChange += new System.EventHandler(this.LoadSheetColumns);
            // 
            // ExecuteButton
            // 
            this.ExecuteButton.HelpText = "";
            this.ExecuteButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnView_Data.Image")));
            this.ExecuteButton.Location = new System.Drawing.Point(863, 8);
            this.ExecuteButton.Margin = new System.Windows.Forms.Padding(6);
            this.ExecuteButton.Name = "btnView_Data";
            this.ExecuteButton.Size = new System.Drawing.Size(115, 31);
            this.ExecuteButton.TabIndex = 5;
            this.ExecuteButton.Text = "&Tìm kiếm";
            this.ExecuteButton.Click += new System.EventHandler(this.SelectImportFile);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelText = "Calendar";
            this.periodCombo.Location = new System.Drawing.Point(1102, 8);
            this.periodCombo.Margin = new System.Windows.Forms.Padding(6);
            this.periodCombo.Name = "ctlWorking_shiftCode";
            this.periodCombo.Size = new System.Drawing.Size(826, 31);
            this.periodCombo.TabIndex = 6;
            this.periodCombo.Text = "Calendar";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // numStartRow
            // 
            this.numStartRow.BackColor = System.Drawing.Color.Transparent;
            this.numStartRow.HelpText = "";
            this.numStartRow.IsChanged = false;
            this.numStartRow.LabelText = "Đến ngày";
            this.numStartRow.Location = new System.Drawing.Point(407, 8);
            this.numStartRow.Margin = new System.Windows.Forms.Padding(6);
            this.numStartRow.Max = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numStartRow.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numStartRow.Name = "ctlTo_date";
            this.numStartRow.Size = new System.Drawing.Size(124, 31);
            this.numStartRow.TabIndex = 3;
            this.numStartRow.Text = "Đến ngày";
            // 
            // endDayNumeric
            // 
            this.endDayNumeric.BackColor = System.Drawing.Color.Transparent;
            this.endDayNumeric.HelpText = "";
            this.endDayNumeric.IsChanged = false;
            this.endDayNumeric.LabelText = "Từ ngày";
            this.endDayNumeric.Location = new System.Drawing.Point(281, 8);
            this.endDayNumeric.Margin = new System.Windows.Forms.Padding(6);
            this.endDayNumeric.Max = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.endDayNumeric.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.endDayNumeric.Name = "ctlFrom_Date";
            this.endDayNumeric.Size = new System.Drawing.Size(117, 31);
            this.endDayNumeric.TabIndex = 2;
            this.endDayNumeric.Text = "Từ ngày";
            // 
            // WorkTypeCombo
            // 
            this.WorkTypeCombo.BackColor = System.Drawing.Color.Transparent;
            this.WorkTypeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.WorkTypeCombo.HelpText = "";
            this.WorkTypeCombo.IsChanged = false;
            this.WorkTypeCombo.LabelText = "Dept_type";
            this.WorkTypeCombo.Location = new System.Drawing.Point(0, 8);
            this.WorkTypeCombo.Margin = new System.Windows.Forms.Padding(6);
            this.WorkTypeCombo.Name = "ctlDept_type";
            this.WorkTypeCombo.Size = new System.Drawing.Size(276, 31);
            this.WorkTypeCombo.TabIndex = 0;
            this.WorkTypeCombo.Text = "Dept_type";
            // 
            // btnSaveList
            // 
            this.btnSaveList.HelpText = "";
            this.btnSaveList.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSaveList.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSaveList.Location = new System.Drawing.Point(1103, 8);
            this.btnSaveList.Margin = new System.Windows.Forms.Padding(6);
            this.btnSaveList.Name = "btnSave";
            this.btnSaveList.Size = new System.Drawing.Size(126, 31);
            this.btnSaveList.TabIndex = 10;
            this.btnSaveList.Text = "Lưu    ";
            this.btnSaveList.ToolTip = "Save data";
            this.btnSaveList.Click += new System.EventHandler(this.ApplyShiftToSelectedRows);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnCancel.Location = new System.Drawing.Point(531, 238);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(6);
            this.btnCancel.Name = "btnLoad";
            this.btnCancel.Size = new System.Drawing.Size(124, 31);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.ToolTip = "&Import Excel";
            this.btnCancel.Click += new System.EventHandler(this.LockShiftPlanClick);
            // 
            // GridContextMenu
            // 
            this.GridContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.GridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItem});
            this.GridContextMenu.Name = "cmnu_Right";
            this.GridContextMenu.Size = new System.Drawing.Size(175, 36);
            // 
            // contextMenuItem
            // 
            this.contextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cmnuCopyRow.Image")));
            this.contextMenuItem.Name = "cmnuCopyRow";
            this.contextMenuItem.Size = new System.Drawing.Size(174, 32);
            this.contextMenuItem.Tag = "Click vào để up(Copy) dòng lên trên";
            this.contextMenuItem.Text = "Up a row";
            this.contextMenuItem.Click += new System.EventHandler(this.ApplySelectedValue);
            // 
            // numRowCount
            // 
            this.numRowCount.BackColor = System.Drawing.Color.Transparent;
            this.numRowCount.HelpText = "";
            this.numRowCount.IsChanged = false;
            this.numRowCount.LabelText = "Năm";
            this.numRowCount.Location = new System.Drawing.Point(538, 487);
            this.numRowCount.Margin = new System.Windows.Forms.Padding(6);
            this.numRowCount.Max = new decimal(new int[] {
            2099,
            0,
            0,
            0});
            this.numRowCount.Min = new decimal(new int[] {
            1800,
            0,
            0,
            0});
            this.numRowCount.Name = "ctlYear";
            this.numRowCount.Size = new System.Drawing.Size(96, 31);
            this.numRowCount.TabIndex = 11;
            this.numRowCount.Text = "Năm";
            // 
            // btnClose
            // 
            this.btnClose.HelpText = "";
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClearData.Image")));
            this.btnClose.Location = new System.Drawing.Point(972, 8);
            this.btnClose.Margin = new System.Windows.Forms.Padding(6);
            this.btnClose.Name = "btnClearData";
            this.btnClose.Size = new System.Drawing.Size(126, 31);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "   Delete";
            this.btnClose.ToolTip = "Xóa calendar theo tên calandar được chọn";
            this.btnClose.Click += new System.EventHandler(this.CreateShiftPlan);
            // 
            // dockPanelControl
            // 
            this.dockPanelControl.Form = this;
            this.dockPanelControl.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel});
            this.dockPanelControl.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel
            // 
            this.dockPanel.Controls.Add(this.controlContainer);
            this.dockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel.ID = new System.Guid("1158b5bf-92cb-46b9-84c3-58d90df43159");
            this.dockPanel.Location = new System.Drawing.Point(0, 93);
            this.dockPanel.Name = "dockMain";
            this.dockPanel.OriginalSize = new System.Drawing.Size(181, 200);
            this.dockPanel.Size = new System.Drawing.Size(198, 1194);
            this.dockPanel.Text = "Main";
            // 
            // controlContainer
            // 
            this.controlContainer.Controls.Add(this.shadowPanel);
            this.controlContainer.Location = new System.Drawing.Point(10, 39);
            this.controlContainer.Name = "dockPanel1_Container";
            this.controlContainer.Size = new System.Drawing.Size(181, 1149);
            this.controlContainer.TabIndex = 0;
            // 
            // shadowPanel
            // 
            this.shadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.shadowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shadowPanel.Location = new System.Drawing.Point(0, 0);
            this.shadowPanel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.shadowPanel.Name = "garreRiaShadowPanel1";
            this.shadowPanel.NoBorderColor = true;
            this.shadowPanel.ShowCaption = false;
            this.shadowPanel.Size = new System.Drawing.Size(181, 1149);
            this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = 0;
            // 
            // ObjectCheckList
            // 
            this.ObjectCheckList.LabelText = "Mã nhóm";
            this.ObjectCheckList.Location = new System.Drawing.Point(833, 8);
            this.ObjectCheckList.Margin = new System.Windows.Forms.Padding(6);
            this.ObjectCheckList.Name = "ccl_Group_Code";
            this.ObjectCheckList.Size = new System.Drawing.Size(308, 31);
            this.ObjectCheckList.TabIndex = 14;
            this.ObjectCheckList.Text = "Mã nhóm";
            // 
            // chkUse_List_Day
            // 
            this.chkUse_List_Day.BackColor = System.Drawing.Color.Transparent;
            this.chkUse_List_Day.HelpText = "";
            this.chkUse_List_Day.LabelLenght = 50;
            this.chkUse_List_Day.LabelText = "List";
            this.chkUse_List_Day.Location = new System.Drawing.Point(1147, 9);
            this.chkUse_List_Day.Margin = new System.Windows.Forms.Padding(6);
            this.chkUse_List_Day.Name = "chkUse_List_Day";
            this.chkUse_List_Day.Size = new System.Drawing.Size(108, 28);
            this.chkUse_List_Day.TabIndex = 15;
            this.chkUse_List_Day.Text = "List";
            // 
            // btnRefresh
            // 
            this.btnRefresh.HelpText = "";
            this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch_ACP.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(1255, 7);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(6);
            this.btnRefresh.Name = "btnSearch_ACP";
            this.btnRefresh.Size = new System.Drawing.Size(113, 31);
            this.btnRefresh.TabIndex = 16;
            this.btnRefresh.Text = "&Change";
            this.btnRefresh.ToolTip = "Change";
            this.btnRefresh.Click += new System.EventHandler(this.OnCopyClick);
            // 
            // FrmHr_Shift_Plan_V4_Tmp_Editlist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1982, 1335);
            this.Controls.Add(this.dockPanel);
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "FrmHr_Shift_Plan_V4_Tmp_Editlist";
            this.Text = "FrmHr_Shift_Plan_V4_Tmp_Editlist";
            this.Controls.SetChildIndex(this.dockPanel, 0);
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.GridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).EndInit();
            this.dockPanel.ResumeLayout(false);
            this.controlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
