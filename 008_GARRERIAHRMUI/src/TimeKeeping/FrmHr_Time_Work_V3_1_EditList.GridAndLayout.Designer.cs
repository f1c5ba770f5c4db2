namespace GARRERIA.HRMUI.TimeKeeping
{
    partial class FrmHr_Time_Work_V3_1_EditList
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Work_V3_1_EditList));
            this.dayComboBox = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.searchButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.printButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.refreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thirdSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.collapseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.statusLabel = new GARRERIA.Base.Controls.GARRERIALabel();
            this.confirmButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cancelButton = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(2);
            this.groupGrid.Size = new System.Drawing.Size(1040, 513);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.cancelButton);
            this.groupBox.Controls.Add(this.confirmButton);
            this.groupBox.Controls.Add(this.statusLabel);
            this.groupBox.Controls.Add(this.filterCombo);
            this.groupBox.Controls.Add(this.exportButton);
            this.groupBox.Controls.Add(this.periodCombo);
            this.groupBox.Controls.Add(this.closeButton);
            this.groupBox.Controls.Add(this.searchButton);
            this.groupBox.Controls.Add(this.refreshButton);
            this.groupBox.Controls.Add(this.dayComboBox);
            this.groupBox.Controls.Add(this.printButton);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(3, 36);
            this.groupBox.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox.Size = new System.Drawing.Size(1038, 48);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(2);
            this.split.Size = new System.Drawing.Size(1040, 513);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(2);
            this.groupTop.Size = new System.Drawing.Size(1046, 576);
            // 
            // cboMonth
            // 
            this.dayComboBox.BackColor = System.Drawing.Color.Transparent;
            this.dayComboBox.HelpText = "";
            this.dayComboBox.LabelLength = 36;
            this.dayComboBox.LabelText = "Chọn tháng";
            this.dayComboBox.Location = new System.Drawing.Point(4, 12);
            this.dayComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.dayComboBox.Name = "cboMonth";
            this.dayComboBox.Size = new System.Drawing.Size(140, 20);
            this.dayComboBox.TabIndex = 0;
            this.dayComboBox.Text = "Chọn tháng";
            this.dayComboBox.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnDayChanged);
            // 
            // btnRefresh
            // 
            this.searchButton.HelpText = "";
            this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.searchButton.Location = new System.Drawing.Point(409, 12);
            this.searchButton.Margin = new System.Windows.Forms.Padding(2);
            this.searchButton.Name = "btnRefresh";
            this.searchButton.Size = new System.Drawing.Size(112, 22);
            this.searchButton.TabIndex = 7;
            this.searchButton.Text = "Tải lại dữ liệu";
            this.searchButton.ToolTip = "Tải lại dữ liệu";
            this.searchButton.Click += new System.EventHandler(this.OnReportClick);
            // 
            // btnAddNotify
            // 
            this.printButton.HelpText = "";
            this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNotify.Image")));
            this.printButton.Location = new System.Drawing.Point(295, 12);
            this.printButton.Margin = new System.Windows.Forms.Padding(2);
            this.printButton.Name = "btnAddNotify";
            this.printButton.Size = new System.Drawing.Size(112, 22);
            this.printButton.TabIndex = 8;
            this.printButton.Text = "Phân công tăng ca";
            this.printButton.ToolTip = "Phân bộ phận tăng ca";
            this.printButton.Click += new System.EventHandler(this.HandlePeriodChanged);
            // 
            // cboDivMain
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelText = "Phòng ban/ Công ty";
            this.periodCombo.Location = new System.Drawing.Point(149, 12);
            this.periodCombo.Margin = new System.Windows.Forms.Padding(2);
            this.periodCombo.Name = "cboDivMain";
            this.periodCombo.Size = new System.Drawing.Size(140, 20);
            this.periodCombo.TabIndex = 0;
            this.periodCombo.Text = "Phòng ban/ Công ty";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // garreriaButton1
            // 
            this.exportButton.HelpText = "";
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.Image")));
            this.exportButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.exportButton.Location = new System.Drawing.Point(523, 12);
            this.exportButton.Margin = new System.Windows.Forms.Padding(2);
            this.exportButton.Name = "garreriaButton1";
            this.exportButton.Size = new System.Drawing.Size(112, 22);
            this.exportButton.TabIndex = 10;
            this.exportButton.Text = " Xuất Excel";
            this.exportButton.ToolTip = "Xuất dữ liệu ra excel";
            this.exportButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // btnExportExcelDetail
            // 
            this.closeButton.HelpText = "";
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("btnExportExcelDetail.Image")));
            this.closeButton.Location = new System.Drawing.Point(637, 12);
            this.closeButton.Margin = new System.Windows.Forms.Padding(2);
            this.closeButton.Name = "btnExportExcelDetail";
            this.closeButton.Size = new System.Drawing.Size(159, 22);
            this.closeButton.TabIndex = 11;
            this.closeButton.Text = "Xuất Excel chi tiết";
            this.closeButton.ToolTip = "Xuất dữ liệu ra excel chi tiết";
            this.closeButton.Click += new System.EventHandler(this.HandleNoAction);
            // 
            // btnImportTemp
            // 
            this.refreshButton.HelpText = "";
            this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("btnImportTemp.Image")));
            this.refreshButton.Location = new System.Drawing.Point(801, 12);
            this.refreshButton.Margin = new System.Windows.Forms.Padding(2);
            this.refreshButton.Name = "btnImportTemp";
            this.refreshButton.Size = new System.Drawing.Size(108, 22);
            this.refreshButton.TabIndex = 12;
            this.refreshButton.Text = "Nhập dữ liệu";
            this.refreshButton.ToolTip = "Nhập dữ liệu";
            this.refreshButton.Click += new System.EventHandler(this.OpenTimeWorkLock);
            // 
            // garreriaShadowPanel1
            // 
            this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanel.Location = new System.Drawing.Point(3, 2);
            this.shadowPanel.Margin = new System.Windows.Forms.Padding(2);
            this.shadowPanel.Name = "garreriaShadowPanel1";
            this.shadowPanel.NoBorderColor = false;
            this.shadowPanel.ShowCaption = false;
            this.shadowPanel.Size = new System.Drawing.Size(1038, 34);
            this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = 4;
            // 
            // MenuEdit
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportMenuItem,
            this.printMenuItem,
            this.pasteMenuItem,
            this.firstSeparator,
            this.viewMenuItem,
            this.copyMenuItem,
            this.refreshMenuItem,
            this.expandMenuItem,
            this.editMenuItem,
            this.secondSeparator,
            this.deleteMenuItem,
            this.selectAllMenuItem,
            this.filterMenuItem,
            this.sortMenuItem,
            this.thirdSeparator,
            this.collapseMenuItem});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(166, 424);
            // 
            // tsmDot
            // 
            this.exportMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmDot.Image")));
            this.exportMenuItem.Name = "tsmDot";
            this.exportMenuItem.Size = new System.Drawing.Size(165, 26);
            this.exportMenuItem.Text = "Đi trễ - KP";
            this.exportMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // tsmDotVanPhong
            // 
            this.printMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmDotVanPhong.Image")));
            this.printMenuItem.Name = "tsmDotVanPhong";
            this.printMenuItem.Size = new System.Drawing.Size(165, 26);
            this.printMenuItem.Text = "Đi trễ - GS";
            this.printMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // tsmPhongKhamDorneRio
            // 
            this.pasteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmPhongKhamDorneRio.Image")));
            this.pasteMenuItem.Name = "tsmPhongKhamDorneRio";
            this.pasteMenuItem.Size = new System.Drawing.Size(165, 26);
            this.pasteMenuItem.Text = "Đi trễ - PK";
            this.pasteMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // toolStripMenuItem1
            // 
            this.firstSeparator.Name = "toolStripMenuItem1";
            this.firstSeparator.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmChoDDBinh
            // 
            this.viewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmChoDDBinh.Image")));
            this.viewMenuItem.Name = "tsmChoDDBinh";
            this.viewMenuItem.Size = new System.Drawing.Size(165, 26);
            this.viewMenuItem.Text = "Đi trễ";
            this.viewMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // tsmChoDDBinh_Gio
            // 
            this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmChoDDBinh_Gio.Image")));
            this.copyMenuItem.Name = "tsmChoDDBinh_Gio";
            this.copyMenuItem.Size = new System.Drawing.Size(165, 26);
            this.copyMenuItem.Text = "8 Giờ";
            this.copyMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // tsmChoDDBinh_8h
            // 
            this.refreshMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmChoDDBinh_8h.Image")));
            this.refreshMenuItem.Name = "tsmChoDDBinh_8h";
            this.refreshMenuItem.Size = new System.Drawing.Size(165, 26);
            this.refreshMenuItem.Text = "Cho 8h";
            this.refreshMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // tsmChoDDBinh_2h
            // 
            this.expandMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmChoDDBinh_2h.Image")));
            this.expandMenuItem.Name = "tsmChoDDBinh_2h";
            this.expandMenuItem.Size = new System.Drawing.Size(165, 26);
            this.expandMenuItem.Text = "Cho 2h";
            this.expandMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // tsmChoDDBinh_4h
            // 
            this.editMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmChoDDBinh_4h.Image")));
            this.editMenuItem.Name = "tsmChoDDBinh_4h";
            this.editMenuItem.Size = new System.Drawing.Size(165, 26);
            this.editMenuItem.Text = "Cho 4h";
            this.editMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // toolStripMenuItem2
            // 
            this.secondSeparator.Name = "toolStripMenuItem2";
            this.secondSeparator.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmTangCa
            // 
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmTangCa.Image")));
            this.deleteMenuItem.Name = "tsmTangCa";
            this.deleteMenuItem.Size = new System.Drawing.Size(165, 26);
            this.deleteMenuItem.Text = "Tăng Ca";
            this.deleteMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // tsmTangCa_8h
            // 
            this.selectAllMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmTangCa_8h.Image")));
            this.selectAllMenuItem.Name = "tsmTangCa_8h";
            this.selectAllMenuItem.Size = new System.Drawing.Size(165, 26);
            this.selectAllMenuItem.Text = "8h";
            this.selectAllMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // tsmTangCa_CaDem
            // 
            this.filterMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmTangCa_CaDem.Image")));
            this.filterMenuItem.Name = "tsmTangCa_CaDem";
            this.filterMenuItem.Size = new System.Drawing.Size(165, 26);
            this.filterMenuItem.Text = "Ca đêm";
            this.filterMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // tsmTangCa_10h
            // 
            this.sortMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmTangCa_10h.Image")));
            this.sortMenuItem.Name = "tsmTangCa_10h";
            this.sortMenuItem.Size = new System.Drawing.Size(165, 26);
            this.sortMenuItem.Text = "Tăng ca 10h";
            this.sortMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // toolStripMenuItem3
            // 
            this.thirdSeparator.Name = "toolStripMenuItem3";
            this.thirdSeparator.Size = new System.Drawing.Size(162, 6);
            // 
            // tsmReset
            // 
            this.collapseMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmReset.Image")));
            this.collapseMenuItem.Name = "tsmReset";
            this.collapseMenuItem.Size = new System.Drawing.Size(165, 26);
            this.collapseMenuItem.Text = "Reset";
            this.collapseMenuItem.Click += new System.EventHandler(this.DispatchEditAction);
            // 
            // cboDivision
            // 
            this.filterCombo.BackColor = System.Drawing.Color.Transparent;
            this.filterCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.filterCombo.HelpText = "";
            this.filterCombo.IsChanged = false;
            this.filterCombo.LabelText = "Tìm kiếm";
            this.filterCombo.Location = new System.Drawing.Point(4, 34);
            this.filterCombo.Margin = new System.Windows.Forms.Padding(2);
            this.filterCombo.Name = "cboDivision";
            this.filterCombo.Size = new System.Drawing.Size(287, 23);
            this.filterCombo.TabIndex = 15;
            this.filterCombo.Text = "Tìm kiếm";
            toolTipController.SetTitle(this.filterCombo, "Tìm kiếm");
            toolTipController.SetToolTip(this.filterCombo, "Tìm theo mã nhân viên hoặc tên nhân viên");
            this.filterCombo.ComboChange += new System.EventHandler(this.OnRefreshClick);
            // 
            // lblContent
            // 
            this.statusLabel.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusLabel.ForeColor = System.Drawing.Color.Red;
            this.statusLabel.HelpText = "Chưa có nội dung thông báo...";
            this.statusLabel.Location = new System.Drawing.Point(741, 38);
            this.statusLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.statusLabel.Name = "lblContent";
            this.statusLabel.Size = new System.Drawing.Size(98, 19);
            this.statusLabel.TabIndex = 17;
            this.statusLabel.Text = resources.GetString("lblContent.Text");
            // 
            // btnApproved
            // 
            this.confirmButton.HelpText = "";
            this.confirmButton.Image = ((System.Drawing.Image)(resources.GetObject("btnApproved.Image")));
            this.confirmButton.Location = new System.Drawing.Point(295, 34);
            this.confirmButton.Margin = new System.Windows.Forms.Padding(2);
            this.confirmButton.Name = "btnApproved";
            this.confirmButton.Size = new System.Drawing.Size(112, 22);
            this.confirmButton.TabIndex = 18;
            this.confirmButton.Text = "Xác nhận";
            this.confirmButton.ToolTip = "Xác nhận sau tháng tăng ca";
            this.confirmButton.Click += new System.EventHandler(this.RunScriptsClick);
            // 
            // btnCancelApproved
            // 
            this.cancelButton.HelpText = "";
            this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelApproved.Image")));
            this.cancelButton.Location = new System.Drawing.Point(409, 34);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(2);
            this.cancelButton.Name = "btnCancelApproved";
            this.cancelButton.Size = new System.Drawing.Size(112, 22);
            this.cancelButton.TabIndex = 19;
            this.cancelButton.Text = "Hủy xác nhận";
            this.cancelButton.ToolTip = "Hủy xác nhận";
            this.cancelButton.Click += new System.EventHandler(this.SetColumnsEditable);
            // 
            // FrmHr_Time_Work_V3_1_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1046, 576);
            this.Controls.Add(this.shadowPanel);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmHr_Time_Work_V3_1_EditList";
            this.Text = "FrmHr_Time_Work_V3_1_EditList";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.shadowPanel, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIASingleComboCom dayComboBox;
        private GARRERIA.Base.Controls.GARRERIAButton searchButton;
        private GARRERIA.Base.Controls.GARRERIAButton printButton;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom periodCombo;
        private GARRERIA.Base.Controls.GARRERIAButton exportButton;
        private GARRERIA.Base.Controls.GARRERIAButton closeButton;
        private GARRERIA.Base.Controls.GARRERIAButton refreshButton;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanel;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        private System.Windows.Forms.ToolStripSeparator firstSeparator;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripSeparator secondSeparator;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortMenuItem;
        private System.Windows.Forms.ToolStripSeparator thirdSeparator;
        private System.Windows.Forms.ToolStripMenuItem collapseMenuItem;
        private GARRERIA.Base.Controls.GARRERIAComboCom filterCombo;
        private GARRERIA.Base.Controls.GARRERIALabel statusLabel;
        private GARRERIA.Base.Controls.GARRERIAButton confirmButton;
        private GARRERIA.Base.Controls.GARRERIAButton cancelButton;
    }
}
