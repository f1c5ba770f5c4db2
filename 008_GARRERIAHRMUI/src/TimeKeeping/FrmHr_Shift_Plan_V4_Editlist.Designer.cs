namespace GARRERIA.HRMUI.TimeKeeping
{
    partial class FrmHr_Shift_Plan_V4_Editlist
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Shift_Plan_V4_Editlist));
            this.buttonExport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.browseButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.comboPlan = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.buttonBrowse = new GARRERIA.Base.Controls.GARRERIAButton();
            this.comboEmployee = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.numericStartRow = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.endDayNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.columnComboBox = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.buttonCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.auxiliaryButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.contextMenuExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.numericColumn = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.buttonSaveAs = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dockPanelControl = new GARRERIA.Base.Controls.GARRERIADockPanelControl();
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.legendPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.checkListDays = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.chkUse_List_Day = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.groupBox.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenuExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).BeginInit();
            this.dockPanel.SuspendLayout();
            this.controlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.legendPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(388, 345);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(5);
            this.groupGrid.Size = new System.Drawing.Size(1169, 977);
            this.groupGrid.Controls.SetChildIndex(this.split, 0);
            this.groupGrid.Controls.SetChildIndex(this.grid, 0);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.grid.Location = new System.Drawing.Point(5, 61);
            this.grid.Margin = new System.Windows.Forms.Padding(5);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(1159, 911);
            this.grid.TabIndex = 4;
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox.Size = new System.Drawing.Size(1383, 296);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(5);
            this.split.Size = new System.Drawing.Size(1383, 28);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.chkUse_List_Day);
            this.groupTop.Controls.Add(this.checkListDays);
            this.groupTop.Controls.Add(this.buttonSaveAs);
            this.groupTop.Controls.Add(this.buttonExport);
            this.groupTop.Controls.Add(this.browseButton);
            this.groupTop.Controls.Add(this.comboPlan);
            this.groupTop.Controls.Add(this.buttonBrowse);
            this.groupTop.Controls.Add(this.comboEmployee);
            this.groupTop.Controls.Add(this.numericStartRow);
            this.groupTop.Controls.Add(this.numericColumn);
            this.groupTop.Controls.Add(this.endDayNumeric);
            this.groupTop.Controls.Add(this.columnComboBox);
            this.groupTop.Controls.Add(this.buttonCancel);
            this.groupTop.Controls.Add(this.auxiliaryButton);
            this.groupTop.Margin = new System.Windows.Forms.Padding(5);
            this.groupTop.Size = new System.Drawing.Size(1383, 345);
            // 
            // buttonExport
            // 
            this.buttonExport.HelpText = "";
            this.buttonExport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bntReLoad.ImageOptions.Image")));
            this.buttonExport.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonExport.Location = new System.Drawing.Point(1012, 73);
            this.buttonExport.Margin = new System.Windows.Forms.Padding(4);
            this.buttonExport.Name = "bntReLoad";
            this.buttonExport.Size = new System.Drawing.Size(182, 44);
            this.buttonExport.TabIndex = 8;
            this.buttonExport.Text = "Pre Shift";
            this.buttonExport.ToolTip = "Xếp Ngày Mới Thêm Vào";
            this.buttonExport.Click += new System.EventHandler(this.CountShiftPlan);
            // 
            // browseButton
            // 
            this.browseButton.HelpText = "";
            this.browseButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bntPreShift.ImageOptions.Image")));
            this.browseButton.Location = new System.Drawing.Point(1012, 23);
            this.browseButton.Margin = new System.Windows.Forms.Padding(4);
            this.browseButton.Name = "bntPreShift";
            this.browseButton.Size = new System.Drawing.Size(182, 44);
            this.browseButton.TabIndex = 9;
            this.browseButton.Text = "Pre Shift";
            this.browseButton.Click += new System.EventHandler(this.ImportShiftPlan);
            // 
            // comboPlan
            // 
            this.comboPlan.BackColor = System.Drawing.Color.Transparent;
            this.comboPlan.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboPlan.HelpText = "";
            this.comboPlan.IsChanged = true;
            this.comboPlan.LabelLength = 95;
            this.comboPlan.LabelText = "Loại xếp ca";
            this.comboPlan.Location = new System.Drawing.Point(745, 180);
            this.comboPlan.Margin = new System.Windows.Forms.Padding(4);
            this.comboPlan.Name = "cboShift_Type";
            this.comboPlan.Size = new System.Drawing.Size(429, 34);
            this.comboPlan.TabIndex = 13;
            this.comboPlan.Text = "Loại xếp ca";
            this.comboPlan.ComboChange += new System.EventHandler(this.LoadExcelSheet);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.HelpText = "";
            this.buttonBrowse.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.ImageOptions.Image")));
            this.buttonBrowse.Location = new System.Drawing.Point(1012, 131);
            this.buttonBrowse.Margin = new System.Windows.Forms.Padding(4);
            this.buttonBrowse.Name = "garreriaButton1";
            this.buttonBrowse.Size = new System.Drawing.Size(182, 44);
            this.buttonBrowse.TabIndex = 10;
            this.buttonBrowse.Text = "Nhập Excel";
            this.buttonBrowse.Click += new System.EventHandler(this.SelectImportFile);
            // 
            // comboEmployee
            // 
            this.comboEmployee.BackColor = System.Drawing.Color.Transparent;
            this.comboEmployee.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboEmployee.HelpText = "";
            this.comboEmployee.LabelText = "Tổ Chức";
            this.comboEmployee.Location = new System.Drawing.Point(11, 23);
            this.comboEmployee.Margin = new System.Windows.Forms.Padding(4);
            this.comboEmployee.Name = "cboDepartmentId";
            this.comboEmployee.Size = new System.Drawing.Size(527, 34);
            this.comboEmployee.TabIndex = 11;
            this.comboEmployee.Text = "Tổ Chức";
            this.comboEmployee.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.PeriodChanged);
            // 
            // numericStartRow
            // 
            this.numericStartRow.BackColor = System.Drawing.Color.Transparent;
            this.numericStartRow.HelpText = "";
            this.numericStartRow.IsChanged = true;
            this.numericStartRow.LabelText = "Từ ngày / Đến Ngày";
            this.numericStartRow.Location = new System.Drawing.Point(550, 73);
            this.numericStartRow.Margin = new System.Windows.Forms.Padding(5);
            this.numericStartRow.Max = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericStartRow.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericStartRow.Name = "txtFromDays";
            this.numericStartRow.Size = new System.Drawing.Size(298, 34);
            this.numericStartRow.TabIndex = 3;
            this.numericStartRow.Text = "Từ ngày / Đến Ngày";
            // 
            // endDayNumeric
            // 
            this.endDayNumeric.BackColor = System.Drawing.Color.Transparent;
            this.endDayNumeric.HelpText = "";
            this.endDayNumeric.IsChanged = true;
            this.endDayNumeric.LabelText = "LbDenNgay";
            this.endDayNumeric.Location = new System.Drawing.Point(855, 73);
            this.endDayNumeric.Margin = new System.Windows.Forms.Padding(5);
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
            this.endDayNumeric.Name = "txtToDays";
            this.endDayNumeric.Size = new System.Drawing.Size(143, 34);
            this.endDayNumeric.TabIndex = 5;
            this.endDayNumeric.Text = "LbDenNgay";
            // 
            // columnComboBox
            // 
            this.columnComboBox.BackColor = System.Drawing.Color.Transparent;
            this.columnComboBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.columnComboBox.HelpText = "";
            this.columnComboBox.IsChanged = true;
            this.columnComboBox.LabelText = "LbMaCa";
            this.columnComboBox.Location = new System.Drawing.Point(11, 127);
            this.columnComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.columnComboBox.Name = "cboShiftCode";
            this.columnComboBox.Size = new System.Drawing.Size(527, 34);
            this.columnComboBox.TabIndex = 7;
            this.columnComboBox.Text = "LbMaCa";
            // 
            // buttonCancel
            // 
            this.buttonCancel.HelpText = "";
            this.buttonCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGetEmp.Image")));
            this.buttonCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonCancel.Location = new System.Drawing.Point(1014, 189);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "btnGetEmp";
            this.buttonCancel.Size = new System.Drawing.Size(193, 44);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Lấy Nhân Viên";
            this.buttonCancel.ToolTip = "Lọc";
            this.buttonCancel.Click += new System.EventHandler(this.ApplyColumnValue);
            // 
            // auxiliaryButton
            // 
            this.auxiliaryButton.HelpText = "";
            this.auxiliaryButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageOptions.Image")));
            this.auxiliaryButton.Location = new System.Drawing.Point(1012, 246);
            this.auxiliaryButton.Margin = new System.Windows.Forms.Padding(4);
            this.auxiliaryButton.Name = "btnCancel";
            this.auxiliaryButton.Size = new System.Drawing.Size(152, 44);
            this.auxiliaryButton.TabIndex = 1;
            this.auxiliaryButton.ToolTip = "Đóng";
            this.auxiliaryButton.Click += new System.EventHandler(this.OpenLockForm);
            // 
            // contextMenuExport
            // 
            this.contextMenuExport.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemOpenFile});
            this.contextMenuExport.Name = "MyFolderMenu";
            this.contextMenuExport.Size = new System.Drawing.Size(172, 36);
            // 
            // menuItemOpenFile
            // 
            this.menuItemOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("xóaNgườiChọnToolStripMenuItem.Image")));
            this.menuItemOpenFile.Name = "xóaNgườiChọnToolStripMenuItem";
            this.menuItemOpenFile.Size = new System.Drawing.Size(171, 32);
            this.menuItemOpenFile.Tag = "CMD_DEL";
            this.menuItemOpenFile.Text = "Xóa/ Không Xếp";
            this.menuItemOpenFile.Click += new System.EventHandler(this.BulkEditCell);
            // 
            // numericColumn
            // 
            this.numericColumn.BackColor = System.Drawing.Color.Transparent;
            this.numericColumn.HelpText = "";
            this.numericColumn.IsChanged = true;
            this.numericColumn.LabelText = "Năm";
            this.numericColumn.Location = new System.Drawing.Point(11, 73);
            this.numericColumn.Margin = new System.Windows.Forms.Padding(5);
            this.numericColumn.Max = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericColumn.Min = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.numericColumn.Name = "txtYear";
            this.numericColumn.Size = new System.Drawing.Size(173, 34);
            this.numericColumn.TabIndex = 2;
            this.numericColumn.Text = "Năm";
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.HelpText = "";
            this.buttonSaveAs.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.ImageOptions.Image")));
            this.buttonSaveAs.Location = new System.Drawing.Point(1205, 23);
            this.buttonSaveAs.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSaveAs.Name = "btnHelp";
            this.buttonSaveAs.Size = new System.Drawing.Size(153, 165);
            this.buttonSaveAs.TabIndex = 12;
            this.buttonSaveAs.Text = "Hướng Dẫn";
            this.buttonSaveAs.ToolTip = "Trợ giúp";
            this.buttonSaveAs.Click += new System.EventHandler(this.GenerateShiftPlan);
            // 
            // dockPanelControl
            // 
            this.dockPanelControl.Form = this;
            this.dockPanelControl.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel});
            this.dockPanelControl.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Docking.AutoHideContainer"});
            // 
            // dockPanel
            // 
            this.dockPanel.Controls.Add(this.controlContainer);
            this.dockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel.ID = new System.Guid("e92b8953-3ba2-46c1-a871-c885bee60a81");
            this.dockPanel.Location = new System.Drawing.Point(1783, 0);
            this.dockPanel.Name = "dockPanel1";
            this.dockPanel.OriginalSize = new System.Drawing.Size(500, 200);
            this.dockPanel.Size = new System.Drawing.Size(0, 1322);
            this.dockPanel.Text = "GARRERIADockPanelChild";
            // 
            // controlContainer
            // 
            this.controlContainer.Controls.Add(this.legendPanel);
            this.controlContainer.Location = new System.Drawing.Point(0, 0);
            this.controlContainer.Name = "controlContainer1";
            this.controlContainer.Size = new System.Drawing.Size(0, 1322);
            this.controlContainer.TabIndex = 0;
            // 
            // legendPanel
            // 
            this.legendPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.legendPanel.BorderColor = System.Drawing.Color.Empty;
            this.legendPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.legendPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.legendPanel.Location = new System.Drawing.Point(0, 0);
            this.legendPanel.Margin = new System.Windows.Forms.Padding(5);
            this.legendPanel.Name = "shadowPanel1";
            this.legendPanel.NoBorderColor = false;
            this.legendPanel.ShowCaption = false;
            this.legendPanel.Size = new System.Drawing.Size(0, 1322);
            this.legendPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.legendPanel.TabIndex = 0;
            // 
            // checkListDays
            // 
            this.checkListDays.LabelText = "Nhân Viên";
            this.checkListDays.Location = new System.Drawing.Point(11, 180);
            this.checkListDays.Margin = new System.Windows.Forms.Padding(4);
            this.checkListDays.Name = "cboEmp_List";
            this.checkListDays.Size = new System.Drawing.Size(527, 34);
            this.checkListDays.TabIndex = 14;
            this.checkListDays.Text = "Nhân Viên";
            // 
            // chkUse_List_Day
            // 
            this.chkUse_List_Day.BackColor = System.Drawing.Color.Transparent;
            this.chkUse_List_Day.HelpText = "";
            this.chkUse_List_Day.LabelLenght = 131;
            this.chkUse_List_Day.LabelText = "Chỉ Overide Ab/Phnep/Chedo Insert";
            this.chkUse_List_Day.Location = new System.Drawing.Point(11, 238);
            this.chkUse_List_Day.Margin = new System.Windows.Forms.Padding(4);
            this.chkUse_List_Day.Name = "chkUse_List_Day";
            this.chkUse_List_Day.Size = new System.Drawing.Size(269, 34);
            this.chkUse_List_Day.TabIndex = 15;
            this.chkUse_List_Day.Text = "Chỉ Overide Ab/Phnep/Chedo Insert";
            // 
            // FrmHr_Shift_Plan_V4_Editlist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1783, 1322);
            this.Controls.Add(this.dockPanel);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "FrmHr_Shift_Plan_V4_Editlist";
            this.Text = "FrmHr_Shift_Plan_V4_Editlist";
            this.Controls.SetChildIndex(this.dockPanel, 0);
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.groupBox.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenuExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).EndInit();
            this.dockPanel.ResumeLayout(false);
            this.controlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.legendPanel)).EndInit();
            this.ResumeLayout(false);

        }

        private Base.Controls.GARRERIAButton auxiliaryButton;
        private Base.Controls.GARRERIAButton buttonCancel;
        private Base.Controls.GARRERIANumericCom endDayNumeric;
        private Base.Controls.GARRERIANumericCom numericStartRow;
        private Base.Controls.GARRERIAComboCom columnComboBox;

        private System.Windows.Forms.ContextMenuStrip contextMenuExport;
        private System.Windows.Forms.ToolStripMenuItem menuItemOpenFile;
        private Base.Controls.GARRERIANumericCom numericColumn;
        private Base.Controls.GARRERIAButton buttonSaveAs;
        private Base.Controls.GARRERIASingleComboCom comboEmployee;
        private Base.Controls.GARRERIAButton buttonBrowse;
        private Base.Controls.GARRERIAComboCom comboPlan;
        private Base.Controls.GARRERIADockPanelControl dockPanelControl;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer;
        private Base.Controls.GARRERIAShadowPanel legendPanel;
        private Base.Controls.GARRERIAButton browseButton;
        private Base.Controls.GARRERIAButton buttonExport;
        private Base.Controls.GARRERIACheckListCom checkListDays;
        private Base.Controls.GARRERIACheckCom chkUse_List_Day;
    }
}
