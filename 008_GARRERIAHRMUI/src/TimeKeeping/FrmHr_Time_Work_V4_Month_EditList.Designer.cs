namespace GARRERIA.HRMUI.TimeKeeping
{
    using System;
    using DevExpress.Utils;
    using GARRERIA.Base.Controls;
    using GARRERIA.Tools;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FrmHr_Time_Work_V4_Month_EditList
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Work_V4_Month_EditList));
            this.actionButtonOne = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButtonTwo = new GARRERIA.Base.Controls.GARRERIAButton();
            this.PeriodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.actionButtonThree = new GARRERIA.Base.Controls.GARRERIAButton();
            this.shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip();
            this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorOne = new System.Windows.Forms.ToolStripSeparator();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorThree = new System.Windows.Forms.ToolStripSeparator();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.footerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.searchButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.resetButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.EndDatePicker = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.StartDatePicker = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateRangeLabel = new GARRERIA.Base.Controls.GARRERIALabel();
            this.saveButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.filterText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.employeeCombo = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.prevButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.nextButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButtonFour = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButtonFive = new GARRERIA.Base.Controls.GARRERIAButton();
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
            this.groupGrid.Location = new System.Drawing.Point(0, 183);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(3);
            this.groupGrid.Size = new System.Drawing.Size(1155, 470);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.actionButtonFive);
            this.groupBox.Controls.Add(this.actionButtonFour);
            this.groupBox.Controls.Add(this.nextButton);
            this.groupBox.Controls.Add(this.prevButton);
            this.groupBox.Controls.Add(this.employeeCombo);
            this.groupBox.Controls.Add(this.saveButton);
            this.groupBox.Controls.Add(this.filterText);
            this.groupBox.Controls.Add(this.dateRangeLabel);
            this.groupBox.Controls.Add(this.EndDatePicker);
            this.groupBox.Controls.Add(this.StartDatePicker);
            this.groupBox.Controls.Add(this.resetButton);
            this.groupBox.Controls.Add(this.searchButton);
            this.groupBox.Controls.Add(this.filterCombo);
            this.groupBox.Controls.Add(this.PeriodCombo);
            this.groupBox.Controls.Add(this.actionButtonOne);
            this.groupBox.Controls.Add(this.actionButtonThree);
            this.groupBox.Controls.Add(this.actionButtonTwo);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 65);
            this.groupBox.Margin = new System.Windows.Forms.Padding(3);
            this.groupBox.Size = new System.Drawing.Size(1155, 118);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(3);
            this.split.Size = new System.Drawing.Size(1155, 653);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(3);
            this.groupTop.Size = new System.Drawing.Size(259, 653);
            // 
            // actionButtonOne
            // 
            this.actionButtonOne.HelpText = "";
            this.actionButtonOne.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnView.ImageOptions.Image")));
            this.actionButtonOne.Location = new System.Drawing.Point(23, 20);
            this.actionButtonOne.Margin = new System.Windows.Forms.Padding(3);
            this.actionButtonOne.Name = "btnView";
            this.actionButtonOne.Size = new System.Drawing.Size(215, 25);
            this.actionButtonOne.TabIndex = 117;
            this.actionButtonOne.Text = "Xem danh sách chấm công NV";
            this.actionButtonOne.ToolTip = "Thông báo:Không thực hiện lại. Nếu lặp lại thì gửi email cho CSKT";
            this.actionButtonOne.Click += new System.EventHandler(this.ProcessWorkTypeData);
            // 
            // actionButtonTwo
            // 
            this.actionButtonTwo.HelpText = "";
            this.actionButtonTwo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSetting.ImageOptions.Image")));
            this.actionButtonTwo.Location = new System.Drawing.Point(247, 20);
            this.actionButtonTwo.Margin = new System.Windows.Forms.Padding(3);
            this.actionButtonTwo.Name = "btnSetting";
            this.actionButtonTwo.Size = new System.Drawing.Size(73, 25);
            this.actionButtonTwo.TabIndex = 118;
            this.actionButtonTwo.Text = "Thiết lập";
            this.actionButtonTwo.ToolTip = "Xuất Excel";
            this.actionButtonTwo.Click += new System.EventHandler(this.HandleConfirmClick);
            // 
            // PeriodCombo
            // 
            this.PeriodCombo.BackColor = System.Drawing.Color.Transparent;
            this.PeriodCombo.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.PeriodCombo.HelpText = "";
            this.PeriodCombo.LabelText = "Chấm công";
            this.PeriodCombo.Location = new System.Drawing.Point(609, 20);
            this.PeriodCombo.Margin = new System.Windows.Forms.Padding(3);
            this.PeriodCombo.Name = "cmbChamCong";
            this.PeriodCombo.Size = new System.Drawing.Size(116, 20);
            this.PeriodCombo.TabIndex = 120;
            this.PeriodCombo.Text = "Chấm công";
            this.PeriodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // actionButtonThree
            // 
            this.actionButtonThree.HelpText = "";
            this.actionButtonThree.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnApproved.ImageOptions.Image")));
            this.actionButtonThree.Location = new System.Drawing.Point(327, 20);
            this.actionButtonThree.Margin = new System.Windows.Forms.Padding(3);
            this.actionButtonThree.Name = "btnApproved";
            this.actionButtonThree.Size = new System.Drawing.Size(211, 25);
            this.actionButtonThree.TabIndex = 138;
            this.actionButtonThree.ToolTip = "Xác nhận kết quả chỉnh công";
            this.actionButtonThree.Click += new System.EventHandler(this.RunTimeWorkLock);
            // 
            // shadowPanel
            // 
            this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanel.Location = new System.Drawing.Point(0, 0);
            this.shadowPanel.Margin = new System.Windows.Forms.Padding(3);
            this.shadowPanel.Name = "pnShadown";
            this.shadowPanel.NoBorderColor = true;
            this.shadowPanel.ShowCaption = false;
            this.shadowPanel.Size = new System.Drawing.Size(1155, 65);
            this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = 121;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.refreshMenuItem,
            this.deleteMenuItem,
            this.separatorOne,
            this.exportMenuItem,
            this.editMenuItem,
            this.selectAllMenuItem,
            this.printMenuItem,
            this.printPreviewMenuItem,
            this.separatorTwo,
            this.copyMenuItem,
            this.headerMenuItem,
            this.helpMenuItem,
            this.viewMenuItem,
            this.optionsMenuItem,
            this.importMenuItem,
            this.clearMenuItem,
            this.filterMenuItem,
            this.separatorThree,
            this.pasteMenuItem,
            this.footerMenuItem});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(335, 436);
            this.addMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportExcelToolStripMenuItem.Image")));
            this.addMenuItem.Name = "exportExcelToolStripMenuItem";
            this.addMenuItem.Size = new System.Drawing.Size(334, 26);
            this.addMenuItem.Text = "Xuất Excel";
            this.addMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportMailToolStripMenuItem.Image")));
            this.refreshMenuItem.Name = "exportMailToolStripMenuItem";
            this.refreshMenuItem.Size = new System.Drawing.Size(334, 26);
            this.refreshMenuItem.Text = "Gửi email";
            this.refreshMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("downloadTimesheetToolStripMenuItem.Image")));
            this.deleteMenuItem.Name = "downloadTimesheetToolStripMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(334, 26);
            this.deleteMenuItem.Text = "Download timesheet";
            this.deleteMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // separatorOne
            // 
            this.separatorOne.Name = "separatorOne";
            this.separatorOne.Size = new System.Drawing.Size(331, 6);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("TachNgayLamVietLaiToolStripMenuItem.Image")));
            this.exportMenuItem.Name = "TachNgayLamVietLaiToolStripMenuItem";
            this.exportMenuItem.Size = new System.Drawing.Size(334, 26);
            this.exportMenuItem.Text = "Tách ngày làm việt lại";
            this.exportMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("KiemTraCongSuatToolStrip.Image")));
            this.editMenuItem.Name = "KiemTraCongSuatToolStrip";
            this.editMenuItem.Size = new System.Drawing.Size(334, 26);
            this.editMenuItem.Text = "Kiểm tra công suất";
            this.editMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // selectAllMenuItem
            // 
            this.selectAllMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SaveLockToolStrip.Image")));
            this.selectAllMenuItem.Name = "SaveLockToolStrip";
            this.selectAllMenuItem.Size = new System.Drawing.Size(334, 26);
            this.selectAllMenuItem.Text = "Khóa chấm công";
            this.selectAllMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeLockToolStrip.Image")));
            this.printMenuItem.Name = "closeLockToolStrip";
            this.printMenuItem.Size = new System.Drawing.Size(334, 26);
            this.printMenuItem.Text = "Mở khóa chấm công";
            this.printMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // printPreviewMenuItem
            // 
            this.printPreviewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("smartSignToolStrip.Image")));
            this.printPreviewMenuItem.Name = "smartSignToolStrip";
            this.printPreviewMenuItem.Size = new System.Drawing.Size(334, 26);
            this.printPreviewMenuItem.Text = "Blockchain Duyệt chấm công";
            this.printPreviewMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // separatorTwo
            // 
            this.separatorTwo.Name = "separatorTwo";
            this.separatorTwo.Size = new System.Drawing.Size(331, 6);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemGetMachineData.Image")));
            this.copyMenuItem.Name = "ToolStripMenuItemGetMachineData";
            this.copyMenuItem.Size = new System.Drawing.Size(334, 26);
            this.copyMenuItem.Text = "Lấy dữ liệu máy chấm công";
            this.copyMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // headerMenuItem
            // 
            this.headerMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ghiBlockchainMonthlyToolStripMenuItem.Image")));
            this.headerMenuItem.Name = "ghiBlockchainMonthlyToolStripMenuItem";
            this.headerMenuItem.Size = new System.Drawing.Size(334, 26);
            this.headerMenuItem.Text = "Blockchain Xác nhận bảng công";
            this.headerMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("danhDauDaLamVieToolStripMenuItem.Image")));
            this.helpMenuItem.Name = "danhDauDaLamVieToolStripMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(334, 26);
            this.helpMenuItem.Text = "Đánh dấu đã làm việc";
            this.helpMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("vingay2CaToolStripMenuItem.Image")));
            this.viewMenuItem.Name = "vingay2CaToolStripMenuItem";
            this.viewMenuItem.Size = new System.Drawing.Size(334, 26);
            this.viewMenuItem.Text = "Đánh dấu đã làm việc";
            this.viewMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // optionsMenuItem
            // 
            this.optionsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("xemNgayLamGiaTriCaoToolStripMenuItem1.Image")));
            this.optionsMenuItem.Name = "xemNgayLamGiaTriCaoToolStripMenuItem1";
            this.optionsMenuItem.Size = new System.Drawing.Size(334, 26);
            this.optionsMenuItem.Text = "Chốt chấm công";
            this.optionsMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // importMenuItem
            // 
            this.importMenuItem.Checked = true;
            this.importMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.importMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("xemNgayLamGiaTriCaoToolStripMenuItem.Image")));
            this.importMenuItem.Name = "xemNgayLamGiaTriCaoToolStripMenuItem";
            this.importMenuItem.Size = new System.Drawing.Size(334, 26);
            this.importMenuItem.Text = "Lịch sử chấm công";
            this.importMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // clearMenuItem
            // 
            this.clearMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("xemCongThucCongTruToolStripMenuItem.Image")));
            this.clearMenuItem.Name = "xemCongThucCongTruToolStripMenuItem";
            this.clearMenuItem.Size = new System.Drawing.Size(334, 26);
            this.clearMenuItem.Text = "Công thức công trừ";
            this.clearMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // filterMenuItem
            // 
            this.filterMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("xemDuLieuTruocKhiTinhCongToolStripMenuItem.Image")));
            this.filterMenuItem.Name = "xemDuLieuTruocKhiTinhCongToolStripMenuItem";
            this.filterMenuItem.Size = new System.Drawing.Size(334, 26);
            this.filterMenuItem.Text = "Dữ liệu trước khi tính công";
            this.filterMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // separatorThree
            // 
            this.separatorThree.Name = "separatorThree";
            this.separatorThree.Size = new System.Drawing.Size(331, 6);
            // 
            // pasteMenuItem
            // 
            this.pasteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("xemBangCongVuotToolStripMenuItem.Image")));
            this.pasteMenuItem.Name = "xemBangCongVuotToolStripMenuItem";
            this.pasteMenuItem.Size = new System.Drawing.Size(334, 26);
            this.pasteMenuItem.Text = "Bảng công vượt";
            this.pasteMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // footerMenuItem
            // 
            this.footerMenuItem.Name = "xemBangPhepVuotToolStripMenuItem";
            this.footerMenuItem.Size = new System.Drawing.Size(334, 26);
            this.footerMenuItem.Text = "Bảng phép vượt";
            this.footerMenuItem.Click += new System.EventHandler(this.ProcessFocusedRowAction);
            // 
            // filterCombo
            // 
            this.filterCombo.BackColor = System.Drawing.Color.Transparent;
            this.filterCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.filterCombo.HelpText = "";
            this.filterCombo.IsChanged = false;
            this.filterCombo.LabelText = "Tháng";
            this.filterCombo.Location = new System.Drawing.Point(23, 54);
            this.filterCombo.Margin = new System.Windows.Forms.Padding(3);
            this.filterCombo.Name = "cboMonth";
            this.filterCombo.Size = new System.Drawing.Size(161, 20);
            this.filterCombo.TabIndex = 141;
            this.filterCombo.Text = "Tháng";
            this.toolTipController.SetTitle(this.filterCombo, "Chọn tháng");
            this.toolTipController.SetToolTip(this.filterCombo, "Chọn tháng chấm công");
            this.filterCombo.ComboChange += new System.EventHandler(this.OnRefreshClick);
            // 
            // searchButton
            // 
            this.searchButton.HelpText = "";
            this.searchButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnView2.ImageOptions.Image")));
            this.searchButton.Location = new System.Drawing.Point(196, 52);
            this.searchButton.Margin = new System.Windows.Forms.Padding(3);
            this.searchButton.Name = "btnView2";
            this.searchButton.Size = new System.Drawing.Size(128, 25);
            this.searchButton.TabIndex = 148;
            this.searchButton.ToolTip = "Chấm công NV";
            this.searchButton.Click += new System.EventHandler(this.RecalculateFormulas);
            // 
            // resetButton
            // 
            this.resetButton.HelpText = "";
            this.resetButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDone.ImageOptions.Image")));
            this.resetButton.Location = new System.Drawing.Point(748, 20);
            this.resetButton.Margin = new System.Windows.Forms.Padding(3);
            this.resetButton.Name = "btnDone";
            this.resetButton.Size = new System.Drawing.Size(191, 25);
            this.resetButton.TabIndex = 139;
            this.resetButton.ToolTip = "Chốt chấm công";
            this.resetButton.Click += new System.EventHandler(this.EditTimeWorkConfig);
            // 
            // EndDatePicker
            // 
            this.EndDatePicker.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.EndDatePicker.HelpText = "";
            this.EndDatePicker.IsChanged = false;
            this.EndDatePicker.LabelLength = 0;
            this.EndDatePicker.LabelText = "Denngày";
            this.EndDatePicker.Location = new System.Drawing.Point(103, 85);
            this.EndDatePicker.Margin = new System.Windows.Forms.Padding(3);
            this.EndDatePicker.Name = "dtT2";
            this.EndDatePicker.Size = new System.Drawing.Size(81, 20);
            this.EndDatePicker.TabIndex = 149;
            this.EndDatePicker.Text = "Denngày";
            this.EndDatePicker.Validated += new System.EventHandler(this.OnStartDateChanged);
            // 
            // StartDatePicker
            // 
            this.StartDatePicker.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.StartDatePicker.HelpText = "";
            this.StartDatePicker.IsChanged = false;
            this.StartDatePicker.LabelLength = 0;
            this.StartDatePicker.LabelText = "Từ ngày";
            this.StartDatePicker.Location = new System.Drawing.Point(23, 85);
            this.StartDatePicker.Margin = new System.Windows.Forms.Padding(3);
            this.StartDatePicker.Name = "dtT1";
            this.StartDatePicker.Size = new System.Drawing.Size(74, 20);
            this.StartDatePicker.TabIndex = 150;
            this.StartDatePicker.Text = "Từ ngày";
            this.StartDatePicker.Validated += new System.EventHandler(this.OnEndDateChanged);
            // 
            // dateRangeLabel
            // 
            this.dateRangeLabel.AutoSize = true;
            this.dateRangeLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateRangeLabel.ForeColor = System.Drawing.Color.Blue;
            this.dateRangeLabel.HelpText = "";
            this.dateRangeLabel.Location = new System.Drawing.Point(193, 87);
            this.dateRangeLabel.Name = "lblCountRow";
            this.dateRangeLabel.Size = new System.Drawing.Size(108, 15);
            this.dateRangeLabel.TabIndex = 151;
            // 
            // saveButton
            // 
            this.saveButton.HelpText = "";
            this.saveButton.Location = new System.Drawing.Point(327, 84);
            this.saveButton.Margin = new System.Windows.Forms.Padding(3);
            this.saveButton.Name = "btnShowMore";
            this.saveButton.Size = new System.Drawing.Size(105, 22);
            this.saveButton.TabIndex = 152;
            this.saveButton.Text = "Xem thêm ngày";
            this.saveButton.Click += new System.EventHandler(this.SelectOrganization);
            // 
            // filterText
            // 
            this.filterText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.filterText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.filterText.HelpText = "";
            this.filterText.LabelLength = 0;
            this.filterText.LabelText = "Từ khóa";
            this.filterText.Location = new System.Drawing.Point(600, 52);
            this.filterText.Margin = new System.Windows.Forms.Padding(3);
            this.filterText.Name = "txtKeyword";
            this.filterText.Size = new System.Drawing.Size(251, 20);
            this.filterText.TabIndex = 17;
            this.filterText.Text = "Từ khóa";
            // 
            // employeeCombo
            // 
            this.employeeCombo.BackColor = System.Drawing.Color.Transparent;
            this.employeeCombo.DisplayName = "";
            this.employeeCombo.HelpText = "";
            this.employeeCombo.IsChanged = false;
            this.employeeCombo.LabelLength = 41;
            this.employeeCombo.LabelText = "Nhân viên";
            this.employeeCombo.Location = new System.Drawing.Point(600, 20);
            this.employeeCombo.Margin = new System.Windows.Forms.Padding(3);
            this.employeeCombo.Name = "cmbEmployeeFilter";
            this.employeeCombo.Size = new System.Drawing.Size(251, 20);
            this.employeeCombo.TabIndex = 15;
            this.employeeCombo.Text = "Nhân viên";
            this.employeeCombo.TextIDLength = 50;
            this.employeeCombo.TextNameLength = 100;
            this.employeeCombo.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.HandleLookupChanged);
            // 
            // prevButton
            // 
            this.prevButton.HelpText = "";
            this.prevButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLookup6.ImageOptions.Image")));
            this.prevButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.prevButton.Location = new System.Drawing.Point(857, 20);
            this.prevButton.Margin = new System.Windows.Forms.Padding(3);
            this.prevButton.Name = "btnLookup6";
            this.prevButton.Size = new System.Drawing.Size(19, 20);
            this.prevButton.TabIndex = 104;
            this.prevButton.ToolTip = "Chọn chức vụ";
            this.prevButton.Click += new System.EventHandler(this.SendTimeSheet);
            // 
            // nextButton
            // 
            this.nextButton.HelpText = "";
            this.nextButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLookup3.ImageOptions.Image")));
            this.nextButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.nextButton.Location = new System.Drawing.Point(857, 52);
            this.nextButton.Margin = new System.Windows.Forms.Padding(3);
            this.nextButton.Name = "btnLookup3";
            this.nextButton.Size = new System.Drawing.Size(19, 20);
            this.nextButton.TabIndex = 107;
            this.nextButton.ToolTip = "Lọc dữ liệu";
            this.nextButton.Click += new System.EventHandler(this.AddOvertimeRecords);
            // 
            // actionButtonFour
            // 
            this.actionButtonFour.HelpText = "";
            this.actionButtonFour.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLookup7.ImageOptions.Image")));
            this.actionButtonFour.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.actionButtonFour.Location = new System.Drawing.Point(882, 20);
            this.actionButtonFour.Margin = new System.Windows.Forms.Padding(3);
            this.actionButtonFour.Name = "btnLookup7";
            this.actionButtonFour.Size = new System.Drawing.Size(19, 20);
            this.actionButtonFour.TabIndex = 149;
            this.actionButtonFour.ToolTip = "Chọn chức vụ";
            this.actionButtonFour.Click += new System.EventHandler(this.PrintTimeWorkReport);
            // 
            // actionButtonFive
            // 
            this.actionButtonFive.HelpText = "";
            this.actionButtonFive.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLookup8.ImageOptions.Image")));
            this.actionButtonFive.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.actionButtonFive.Location = new System.Drawing.Point(882, 52);
            this.actionButtonFive.Margin = new System.Windows.Forms.Padding(3);
            this.actionButtonFive.Name = "btnLookup8";
            this.actionButtonFive.Size = new System.Drawing.Size(19, 20);
            this.actionButtonFive.TabIndex = 150;
            this.actionButtonFive.ToolTip = "Lọc dữ liệu";
            this.actionButtonFive.Click += new System.EventHandler(this.OpenMonthList);
            // 
            // FrmHr_Time_Work_V4_Month_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1155, 653);
            this.Controls.Add(this.shadowPanel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmHr_Time_Work_V4_Month_EditList";
            this.Text = "FrmHr_Time_Work_V4_Month_EditList";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.shadowPanel, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
