namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New
    {
                #region Variable
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Leave_New));
            this.dateRangeLabel = new GARRERIA.Base.Controls.GARRERIALabel();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dateTo = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.actionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.groupBoxTop = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.detailGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxBottom = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.detailGrid2 = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.treeGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.fourthGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.leftSplitter = new System.Windows.Forms.Splitter();
            this.shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.rightSplitter = new System.Windows.Forms.Splitter();
            this.dockPanelControl = new GARRERIA.Base.Controls.GARRERIADockPanelControl();
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockControlContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxTop)).BeginInit();
            this.groupBoxTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBottom)).BeginInit();
            this.groupBoxBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeGroupBox)).BeginInit();
            this.treeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fourthGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).BeginInit();
            this.shadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).BeginInit();
            this.dockPanel.SuspendLayout();
            this.dockControlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = global::System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.groupGrid.Location = new global::System.Drawing.Point(0, 0);
            this.groupGrid.Margin = new global::System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new global::System.Drawing.Size(1342, 612);
            this.groupGrid.Controls.SetChildIndex(this.split, 0);
            this.groupGrid.Controls.SetChildIndex(this.grid, 0);
            // 
            // groupBox
            // 
            this.groupBox.Location = new global::System.Drawing.Point(748, 16);
            this.groupBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.groupBox.Size = new global::System.Drawing.Size(37, 30);
            // 
            // split
            // 
            this.split.Margin = new global::System.Windows.Forms.Padding(4);
            this.split.Size = new global::System.Drawing.Size(5, 612);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.dateRangeLabel);
            this.groupTop.Controls.Add(this.closeButton);
            this.groupTop.Controls.Add(this.actionButton);
            this.groupTop.Controls.Add(this.dateTo);
            this.groupTop.Controls.Add(this.dateFrom);
            this.groupTop.Controls.Add(this.periodCombo);
            this.groupTop.Margin = new global::System.Windows.Forms.Padding(4);
            this.groupTop.Size = new global::System.Drawing.Size(1345, 60);
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.Controls.Add(this.detailGrid);
            this.groupBoxTop.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTop.Location = new global::System.Drawing.Point(0, 0);
            this.groupBoxTop.Margin = new global::System.Windows.Forms.Padding(4);
            this.groupBoxTop.Name = "groupLeftCenter";
            this.groupBoxTop.Size = new global::System.Drawing.Size(1342, 612);
            this.groupBoxTop.TabIndex = 6;
            this.groupBoxTop.Text = "groupLeftCenter";
            // 
            // detailGrid
            // 
            this.detailGrid.ContextMenuStrip = this.gridContextMenu;
            this.detailGrid.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.detailGrid.EmbeddedNavigator.Margin = new global::System.Windows.Forms.Padding(4);
            this.detailGrid.Location = new global::System.Drawing.Point(2, 2);
            this.detailGrid.Margin = new global::System.Windows.Forms.Padding(4);
            this.detailGrid.Name = "grdData";
            this.detailGrid.Size = new global::System.Drawing.Size(1338, 608);
            this.detailGrid.TabIndex = 0;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new global::System.Drawing.Size(20, 20);
            this.gridContextMenu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItem,
            this.exportMenuItem});
            this.gridContextMenu.Name = "popGrid";
            this.gridContextMenu.Size = new global::System.Drawing.Size(217, 148);
            // 
            // contextMenuItem
            // 
            this.contextMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject("tsmiEdit.Image")));
            this.contextMenuItem.Name = "tsmiEdit";
            this.contextMenuItem.Size = new global::System.Drawing.Size(123, 22);
            this.contextMenuItem.Tag = "EDIT";
            this.contextMenuItem.Text = "Edit         ";
            this.contextMenuItem.Click += new global::System.EventHandler(this.HandleCellEdit);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject("tsmiAddNew.Image")));
            this.exportMenuItem.Name = "tsmiAddNew";
            this.exportMenuItem.Size = new global::System.Drawing.Size(123, 22);
            this.exportMenuItem.Text = "Add new";
            this.exportMenuItem.Click += new global::System.EventHandler(this.HandleCellEdit);
            // 
            // groupBoxBottom
            // 
            this.groupBoxBottom.Controls.Add(this.detailGrid2);
            this.groupBoxBottom.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.groupBoxBottom.Location = new global::System.Drawing.Point(1000, 60);
            this.groupBoxBottom.Margin = new global::System.Windows.Forms.Padding(4);
            this.groupBoxBottom.Name = "groupRightCenter";
            this.groupBoxBottom.Size = new global::System.Drawing.Size(345, 555);
            this.groupBoxBottom.TabIndex = 2;
            this.groupBoxBottom.Text = "groupRightCenter";
            // 
            // detailGrid2
            // 
            this.detailGrid2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.detailGrid2.EmbeddedNavigator.Margin = new global::System.Windows.Forms.Padding(4);
            this.detailGrid2.Location = new global::System.Drawing.Point(2, 2);
            this.detailGrid2.Margin = new global::System.Windows.Forms.Padding(4);
            this.detailGrid2.Name = "grdDataSelect";
            this.detailGrid2.Size = new global::System.Drawing.Size(341, 551);
            this.detailGrid2.TabIndex = 0;
            // 
            // treeGroupBox
            // 
            this.treeGroupBox.Controls.Add(this.fourthGrid);
            this.treeGroupBox.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.treeGroupBox.Location = new global::System.Drawing.Point(466, 60);
            this.treeGroupBox.Margin = new global::System.Windows.Forms.Padding(4);
            this.treeGroupBox.Name = "grbTop";
            this.treeGroupBox.Size = new global::System.Drawing.Size(530, 162);
            this.treeGroupBox.TabIndex = 1;
            this.treeGroupBox.Text = "grbTop";
            // 
            // fourthGrid
            // 
            this.fourthGrid.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.fourthGrid.EmbeddedNavigator.Margin = new global::System.Windows.Forms.Padding(4);
            this.fourthGrid.Location = new global::System.Drawing.Point(2, 2);
            this.fourthGrid.Margin = new global::System.Windows.Forms.Padding(4);
            this.fourthGrid.Name = "grdDataPreview";
            this.fourthGrid.Size = new global::System.Drawing.Size(526, 158);
            this.fourthGrid.TabIndex = 0;
            // 
            // leftSplitter
            // 
            this.leftSplitter.Location = new global::System.Drawing.Point(1345, 60);
            this.leftSplitter.Margin = new global::System.Windows.Forms.Padding(4);
            this.leftSplitter.MaximumSize = new global::System.Drawing.Size(4, 4);
            this.leftSplitter.MinimumSize = new global::System.Drawing.Size(4, 555);
            this.leftSplitter.MinSize = 0;
            this.leftSplitter.Name = "split1";
            this.leftSplitter.Size = new global::System.Drawing.Size(5, 555);
            this.leftSplitter.TabIndex = 4;
            this.leftSplitter.TabStop = false;
            // 
            // shadowPanel
            // 
            this.shadowPanel.BorderColor = global::System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel.Controls.Add(this.rightSplitter);
            this.shadowPanel.Controls.Add(this.treeGroupBox);
            this.shadowPanel.Controls.Add(this.groupBoxBottom);
            this.shadowPanel.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.shadowPanel.Location = new global::System.Drawing.Point(0, 0);
            this.shadowPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.shadowPanel.Name = "panelControl1";
            this.shadowPanel.NoBorderColor = true;
            this.shadowPanel.ShowCaption = false;
            this.shadowPanel.Size = new global::System.Drawing.Size(1345, 615);
            this.shadowPanel.SkinBackColor = global::System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = 0;
            this.shadowPanel.Text = "panelControl1";
            // 
            // rightSplitter
            // 
            this.rightSplitter.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.rightSplitter.Location = new global::System.Drawing.Point(995, 60);
            this.rightSplitter.Margin = new global::System.Windows.Forms.Padding(4);
            this.rightSplitter.Name = "splitter1";
            this.rightSplitter.Size = new global::System.Drawing.Size(5, 555);
            this.rightSplitter.TabIndex = 5;
            this.rightSplitter.TabStop = false;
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
            this.dockPanel.Controls.Add(this.dockControlContainer);
            this.dockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel.ID = new global::System.Guid("a05c2846-bb0f-44cf-ab13-d2bf5ea5fcc9");
            this.dockPanel.Location = new global::System.Drawing.Point(0, 0);
            this.dockPanel.Margin = new global::System.Windows.Forms.Padding(4);
            this.dockPanel.Name = "dockPanel3";
            this.dockPanel.OriginalSize = new global::System.Drawing.Size(199, 200);
            this.dockPanel.Size = new global::System.Drawing.Size(0, 612);
            this.dockPanel.Text = "dockPanel3";
            // 
            // dockControlContainer
            // 
            this.dockControlContainer.Controls.Add(this.shadowPanel);
            this.dockControlContainer.Location = new global::System.Drawing.Point(2, 30);
            this.dockControlContainer.Margin = new global::System.Windows.Forms.Padding(4);
            this.dockControlContainer.Name = "dockPanel3_Container";
            this.dockControlContainer.Size = new global::System.Drawing.Size(1345, 615);
            this.dockControlContainer.TabIndex = 0;
            // 
            // dateRangeLabel
            // 
            this.dateRangeLabel.AutoSize = true;
            this.dateRangeLabel.HelpText = "";
            this.dateRangeLabel.Location = new global::System.Drawing.Point(921, 17);
            this.dateRangeLabel.Margin = new global::System.Windows.Forms.Padding(4);
            this.dateRangeLabel.Name = "lblLeaveTheNumberofTimes";
            this.dateRangeLabel.Size = new global::System.Drawing.Size(153, 17);
            this.dateRangeLabel.TabIndex = 3;
            // 
            // closeButton
            // 
            this.closeButton.HelpText = "";
            this.closeButton.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnEmployee.Image")));
            this.closeButton.Location = new global::System.Drawing.Point(1151, 12);
            this.closeButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.closeButton.Name = "btnEmployee";
            this.closeButton.Size = new global::System.Drawing.Size(35, 28);
            this.closeButton.TabIndex = 3;
            this.closeButton.ToolTip = "Create";
            this.closeButton.Click += new global::System.EventHandler(this.OnToggleFilterClick);
            // 
            // dateTo
            // 
            this.dateTo.BackColor = global::System.Drawing.Color.Transparent;
            this.dateTo.DisableBackColor = global::System.Drawing.Color.WhiteSmoke;
            this.dateTo.HelpText = "";
            this.dateTo.IsChanged = false;
            this.dateTo.LabelLength = 115;
            this.dateTo.LabelText = "End Date";
            this.dateTo.Location = new global::System.Drawing.Point(700, 10);
            this.dateTo.Margin = new global::System.Windows.Forms.Padding(4);
            this.dateTo.Name = "txtDateEnd";
            this.dateTo.Size = new global::System.Drawing.Size(217, 33);
            this.dateTo.TabIndex = 5;
            this.dateTo.Text = "End Date";
            // 
            // dateFrom
            // 
            this.dateFrom.BackColor = global::System.Drawing.Color.Transparent;
            this.dateFrom.DisableBackColor = global::System.Drawing.Color.WhiteSmoke;
            this.dateFrom.HelpText = "";
            this.dateFrom.IsChanged = false;
            this.dateFrom.LabelLength = 100;
            this.dateFrom.LabelText = "Start date";
            this.dateFrom.Location = new global::System.Drawing.Point(466, 10);
            this.dateFrom.Margin = new global::System.Windows.Forms.Padding(4);
            this.dateFrom.Name = "txtDateStart";
            this.dateFrom.Size = new global::System.Drawing.Size(217, 33);
            this.dateFrom.TabIndex = 4;
            this.dateFrom.Text = "Start date";
            // 
            // actionButton
            // 
            this.actionButton.HelpText = "";
            this.actionButton.ImageOptions.Image = ((global::System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.actionButton.Location = new global::System.Drawing.Point(1076, 12);
            this.actionButton.Margin = new global::System.Windows.Forms.Padding(4);
            this.actionButton.Name = "btnPreview";
            this.actionButton.Size = new global::System.Drawing.Size(67, 28);
            this.actionButton.TabIndex = 2;
            this.actionButton.ToolTip = "View approval information";
            this.actionButton.Click += new global::System.EventHandler(this.OnAddLeaveClick);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = global::System.Drawing.Color.Transparent;
            this.periodCombo.Font = new global::System.Drawing.Font("Times New Roman", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 80;
            this.periodCombo.LabelText = "Department";
            this.periodCombo.Location = new global::System.Drawing.Point(5, 10);
            this.periodCombo.Margin = new global::System.Windows.Forms.Padding(4);
            this.periodCombo.Name = "cboDepartment_ID";
            this.periodCombo.Size = new global::System.Drawing.Size(453, 33);
            this.periodCombo.TabIndex = 1;
            this.periodCombo.Text = "Department";
            this.periodCombo.ComboChange += new global::GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // FrmHr_Employee_Leave_New
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(8, 17);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(1342, 612);
            this.Controls.Add(this.leftSplitter);
            this.Controls.Add(this.groupBoxTop);
            this.Controls.Add(this.dockPanel);
            this.Margin = new global::System.Windows.Forms.Padding(4);
            this.Name = "FrmHr_Employee_Leave_New";
            this.Text = "Manage employees leave list";
            this.Controls.SetChildIndex(this.dockPanel, 0);
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            this.Controls.SetChildIndex(this.groupBoxTop, 0);
            this.Controls.SetChildIndex(this.leftSplitter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.groupTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxTop)).EndInit();
            this.groupBoxTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxBottom)).EndInit();
            this.groupBoxBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeGroupBox)).EndInit();
            this.treeGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fourthGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).EndInit();
            this.shadowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).EndInit();
            this.dockPanel.ResumeLayout(false);
            this.dockControlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
                #endregion

                #region Control khai báo
        private System.ComponentModel.IContainer components;
        private Base.Controls.GARRERIAGroupBox groupBoxTop;
        private Base.Controls.GARRERIADataGrid detailGrid;
        private Base.Controls.GARRERIASingleComboCom periodCombo;
        private Base.Controls.GARRERIAGroupBox groupBoxBottom;
        private Base.Controls.GARRERIADataGrid detailGrid2;
        private Base.Controls.GARRERIAGroupBox treeGroupBox;
        private Base.Controls.GARRERIADataGrid fourthGrid;
        private System.Windows.Forms.Splitter leftSplitter;
        private System.Windows.Forms.Splitter rightSplitter;
        private Base.Controls.GARRERIAShadowPanel shadowPanel;
        private Base.Controls.GARRERIADockPanelControl dockPanelControl;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockControlContainer;
        private Base.Controls.GARRERIAButton closeButton;
        private Base.Controls.GARRERIAButton actionButton;
        private Base.Controls.GARRERIADateCom dateTo;
        private Base.Controls.GARRERIADateCom dateFrom;
        private Base.Controls.GARRERIALabel dateRangeLabel;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;

        #endregion
    }
}
