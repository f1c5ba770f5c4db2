namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_By_Employee : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Leave_New_By_Employee));
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.detailGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.detailGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.summaryGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.leaveTypeCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.endDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.startDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.actionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dockPanelControl = new GARRERIA.Base.Controls.GARRERIADockPanelControl();
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockControlContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.employeeCombo = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.extraButton = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainGroupBox)).BeginInit();
            this.mainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGroupBox)).BeginInit();
            this.detailGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.summaryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).BeginInit();
            this.dockPanel.SuspendLayout();
            this.dockControlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).BeginInit();
            this.shadowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            //
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 49);
            this.groupGrid.Size = new System.Drawing.Size(720, 167);
            // 
            // groupBox
            //
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(710, 49);
            // 
            // split
            //
            this.split.Size = new System.Drawing.Size(720, 5);
            // 
            // groupTop
            //
            this.groupTop.Controls.Add(this.extraButton);
            this.groupTop.Controls.Add(this.employeeCombo);
            this.groupTop.Controls.Add(this.actionButton);
            this.groupTop.Controls.Add(this.endDateEdit);
            this.groupTop.Controls.Add(this.startDateEdit);
            this.groupTop.Controls.Add(this.leaveTypeCombo);
            this.groupTop.Size = new System.Drawing.Size(710, 312);
            // 
            // gridContextMenu
            //
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItem});
            this.gridContextMenu.Name = "contextMenuStrip";
            this.gridContextMenu.Size = new System.Drawing.Size(124, 48);
            // 
            // contextMenuItem
            //
            this.contextMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.Refresh_20x20;
            this.contextMenuItem.Name = "toolStripMenuItem1";
            this.contextMenuItem.Size = new System.Drawing.Size(123, 22);
            this.contextMenuItem.Tag = "1";
            this.contextMenuItem.Text = "&Làm mới";
            this.contextMenuItem.Click += new System.EventHandler(this.BulkEditSelectedRows);
            // 
            // mainGroupBox
            //
            this.mainGroupBox.Controls.Add(this.detailGrid);
            this.mainGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mainGroupBox.Location = new System.Drawing.Point(0, 387);
            this.mainGroupBox.Name = "grp";
            this.mainGroupBox.Size = new System.Drawing.Size(720, 301);
            this.mainGroupBox.TabIndex = 2;
            this.mainGroupBox.Text = "Danh sách phép";
            // 
            // detailGrid
            //
            this.detailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailGrid.Location = new System.Drawing.Point(2, 18);
            this.detailGrid.Name = "grid";
            this.detailGrid.Size = new System.Drawing.Size(716, 281);
            this.detailGrid.TabIndex = 1;
            // 
            // detailGroupBox
            //
            this.detailGroupBox.Controls.Add(this.summaryGrid);
            this.detailGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.detailGroupBox.Location = new System.Drawing.Point(0, 216);
            this.detailGroupBox.Name = "garreriaGroupBox1";
            this.detailGroupBox.Size = new System.Drawing.Size(720, 164);
            this.detailGroupBox.TabIndex = 2;
            this.detailGroupBox.Text = "Danh sách nhân viên";
            // 
            // summaryGrid
            //
            this.summaryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryGrid.Location = new System.Drawing.Point(2, 18);
            this.summaryGrid.Name = "grid_Data";
            this.summaryGrid.Size = new System.Drawing.Size(716, 144);
            this.summaryGrid.TabIndex = 0;
            // 
            // leaveTypeCombo
            //
            this.leaveTypeCombo.BackColor = System.Drawing.Color.Transparent;
            this.leaveTypeCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", ((float)(8.25F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leaveTypeCombo.HelpText = "";
            this.leaveTypeCombo.LabelLength = 95;
            this.leaveTypeCombo.LabelText = "Loại phép:";
            this.leaveTypeCombo.Location = new System.Drawing.Point(3, 5);
            this.leaveTypeCombo.Name = "x_cbo_LEAVEID";
            this.leaveTypeCombo.Size = new System.Drawing.Size(391, 21);
            this.leaveTypeCombo.TabIndex = 6;
            this.leaveTypeCombo.Text = "Loại phép:";
            this.leaveTypeCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // endDateEdit
            //
            this.endDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.endDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.endDateEdit.HelpText = "";
            this.endDateEdit.IsChanged = false;
            this.endDateEdit.LabelLength = 123;
            this.endDateEdit.LabelText = "Từ ngày:";
            this.endDateEdit.Location = new System.Drawing.Point(200, 32);
            this.endDateEdit.Name = "x_dt_ToDate";
            this.endDateEdit.Size = new System.Drawing.Size(194, 21);
            this.endDateEdit.TabIndex = 4;
            this.endDateEdit.Text = "Từ ngày:";
            this.endDateEdit.Validated += new System.EventHandler(this.FromDateEditChanged);
            // 
            // startDateEdit
            //
            this.startDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.startDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.startDateEdit.HelpText = "";
            this.startDateEdit.IsChanged = false;
            this.startDateEdit.LabelLength = 90;
            this.startDateEdit.LabelText = "Từ ngày:";
            this.startDateEdit.Location = new System.Drawing.Point(3, 32);
            this.startDateEdit.Name = "x_dt_FromDate";
            this.startDateEdit.Size = new System.Drawing.Size(176, 21);
            this.startDateEdit.TabIndex = 5;
            this.startDateEdit.Text = "Từ ngày:";
            this.startDateEdit.Validated += new System.EventHandler(this.ToDateEditChanged);
            // 
            // actionButton
            //
            this.actionButton.HelpText = "";
            this.actionButton.Image = global::GARRERIA.HRMUI.Properties.Resources._8_Mimetypes_image_png_icon;
            this.actionButton.Location = new System.Drawing.Point(400, 32);
            this.actionButton.Name = "cmd_View";
            this.actionButton.Size = new System.Drawing.Size(24, 22);
            this.actionButton.TabIndex = 4;
            this.actionButton.ToolTip = "Xem";
            this.actionButton.Click += new System.EventHandler(this.RefreshButtonClick);
            //
            // dockPanelControl
            //
            this.dockPanelControl.Form = this;
            this.dockPanelControl.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel});
            this.dockPanelControl.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "System.Windows.Forms.StatusBar"});
            // 
            // dockPanel
            //
            this.dockPanel.Controls.Add(this.dockControlContainer);
            this.dockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel.ID = new System.Guid("26ae6f62-761c-48a4-be62-e81c139a2fb3");
            this.dockPanel.Location = new System.Drawing.Point(0, 0);
            this.dockPanel.Name = "dockPanel1";
            this.dockPanel.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanel.Size = new System.Drawing.Size(200, 186);
            this.dockPanel.Text = "Bộ lọc";
            // 
            // dockControlContainer
            //
            this.dockControlContainer.Controls.Add(this.shadowPanel);
            this.dockControlContainer.Location = new System.Drawing.Point(7, 37);
            this.dockControlContainer.Name = "controlContainer1";
            this.dockControlContainer.Size = new System.Drawing.Size(186, 142);
            this.dockControlContainer.TabIndex = 0;
            // 
            // shadowPanel
            //
            this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel.Controls.Add(this.mainGroupBox);
            this.shadowPanel.Controls.Add(this.detailGroupBox);
            this.shadowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shadowPanel.Location = new System.Drawing.Point(0, 0);
            this.shadowPanel.Name = "garreriaShadowPanel1";
            this.shadowPanel.NoBorderColor = false;
            this.shadowPanel.ShowCaption = true;
            this.shadowPanel.Size = new System.Drawing.Size(186, 142);
            this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = 0;
            this.shadowPanel.Text = "Tìm kiếm";
            // 
            // employeeCombo
            //
            this.employeeCombo.DisplayName = "";
            this.employeeCombo.HelpText = "";
            this.employeeCombo.IsChanged = false;
            this.employeeCombo.LabelLength = 123;
            this.employeeCombo.LabelText = "Nhân viên:";
            this.employeeCombo.Location = new System.Drawing.Point(3, 59);
            this.employeeCombo.Name = "x_ctr_EmployeeID";
            this.employeeCombo.Size = new System.Drawing.Size(392, 21);
            this.employeeCombo.TabIndex = 5;
            this.employeeCombo.Text = "Nhân viên:";
            this.employeeCombo.TextIDLength = 60;
            this.employeeCombo.TextNameLength = 316;
            this.employeeCombo.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.LookupButtonClick);
            this.employeeCombo.Leave += new System.EventHandler(this.SaveButtonClick);
            // 
            // extraButton
            //
            this.extraButton.HelpText = "";
            this.extraButton.Image = global::GARRERIA.HRMUI.Properties.Resources._8_Mimetypes_image_png_icon;
            this.extraButton.Location = new System.Drawing.Point(400, 59);
            this.extraButton.Name = "cmd_EmployeeLookup";
            this.extraButton.Size = new System.Drawing.Size(24, 22);
            this.extraButton.TabIndex = 6;
            this.extraButton.ToolTip = "Tìm Phòng Ban";
            this.extraButton.Click += new System.EventHandler(this.ToggleFilterClick);
            // 
            // FrmHr_Employee_Leave_New_By_Employee
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 552);
            this.Controls.Add(this.dockPanel);
            this.Name = "FrmHr_Employee_Leave_New_By_Employee";
            this.Text = "Hình thức nghỉ";
            this.Controls.SetChildIndex(this.dockPanel, 0);
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainGroupBox)).EndInit();
            this.mainGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGroupBox)).EndInit();
            this.detailGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.summaryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).EndInit();
            this.dockPanel.ResumeLayout(false);
            this.dockControlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).EndInit();
            this.shadowPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
