/*
 * Lays out the form's filter editors, toolbar buttons and grid context menu, and wires their
 * events to handlers.
 */
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList : Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// All context-menu items share the DispatchGridCellAction click handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Work_V4_Month_Tmp_EditList));
            this.addButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.deleteButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.refreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideDetailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unlockMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDetailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.weekViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearSelectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparatorThree = new System.Windows.Forms.ToolStripSeparator();
            this.previewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.confirmButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cancelButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.startDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.endDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.statusLabel = new GARRERIA.Base.Controls.GARRERIALabel();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.organizationBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.employeeCombo = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.importButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.calculateButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.approveButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.rejectButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.submitButton = new GARRERIA.Base.Controls.GARRERIAButton();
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
            this.groupGrid.Location = new System.Drawing.Point(7, 52);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(0);
            this.groupGrid.Size = new System.Drawing.Size(1190, 655);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.submitButton);
            this.groupBox.Controls.Add(this.approveButton);
            this.groupBox.Controls.Add(this.calculateButton);
            this.groupBox.Controls.Add(this.importButton);
            this.groupBox.Controls.Add(this.employeeCombo);
            this.groupBox.Controls.Add(this.closeButton);
            this.groupBox.Controls.Add(this.organizationBox);
            this.groupBox.Controls.Add(this.statusLabel);
            this.groupBox.Controls.Add(this.startDateEdit);
            this.groupBox.Controls.Add(this.endDateEdit);
            this.groupBox.Controls.Add(this.cancelButton);
            this.groupBox.Controls.Add(this.confirmButton);
            this.groupBox.Controls.Add(this.itemCombo);
            this.groupBox.Controls.Add(this.periodCombo);
            this.groupBox.Controls.Add(this.addButton);
            this.groupBox.Controls.Add(this.refreshButton);
            this.groupBox.Controls.Add(this.rejectButton);
            this.groupBox.Controls.Add(this.deleteButton);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox.Size = new System.Drawing.Size(1204, 49);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(0);
            this.split.Size = new System.Drawing.Size(1200, 657);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(0);
            this.groupTop.Size = new System.Drawing.Size(800, 449);
            // 
            // addButton
            // 
            this.addButton.HelpText = "";
            this.addButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.addButton.Location = new System.Drawing.Point(310, 10);
            this.addButton.Margin = new System.Windows.Forms.Padding(0);
            this.addButton.Name = "btnSave";
            this.addButton.Size = new System.Drawing.Size(30, 30);
            this.addButton.TabIndex = 5;
            this.addButton.Text = "btnAdd";
            this.addButton.ToolTip = "btnSave";
            this.addButton.Click += new System.EventHandler(this.OnGenerateClick);
            // 
            // deleteButton
            // 
            this.deleteButton.HelpText = "";
            this.deleteButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.ImageOptions.Image")));
            this.deleteButton.Location = new System.Drawing.Point(350, 10);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(0);
            this.deleteButton.Name = "btnExit";
            this.deleteButton.Size = new System.Drawing.Size(30, 30);
            this.deleteButton.TabIndex = 6;
            this.deleteButton.Text = "btnLock";
            this.deleteButton.ToolTip = "btnExit";
            this.deleteButton.Click += new System.EventHandler(this.OnReloadClick);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelText = "comboBox";
            this.periodCombo.Location = new System.Drawing.Point(590, 10);
            this.periodCombo.Margin = new System.Windows.Forms.Padding(0);
            this.periodCombo.Name = "cboEmployee";
            this.periodCombo.Size = new System.Drawing.Size(231, 30);
            this.periodCombo.TabIndex = 16;
            this.periodCombo.Text = "comboBox";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.PeriodComboChanged);
            // 
            // refreshButton
            // 
            this.refreshButton.HelpText = "";
            this.refreshButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageOptions.Image")));
            this.refreshButton.Location = new System.Drawing.Point(270, 10);
            this.refreshButton.Margin = new System.Windows.Forms.Padding(0);
            this.refreshButton.Name = "btnEdit";
            this.refreshButton.Size = new System.Drawing.Size(30, 30);
            this.refreshButton.TabIndex = 4;
            this.refreshButton.ToolTip = "btnEdit";
            this.refreshButton.Click += new System.EventHandler(this.OnOpenLockClick);
            // 
            // shadowPanel
            // 
            this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanel.Location = new System.Drawing.Point(0, 554);
            this.shadowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.shadowPanel.Name = "fsFilter";
            this.shadowPanel.NoBorderColor = false;
            this.shadowPanel.ShowCaption = false;
            this.shadowPanel.Size = new System.Drawing.Size(800, 72);
            this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = 3;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.hideDetailMenuItem,
            this.exportMenuItem,
            this.deleteMenuItem,
            this.menuSeparatorOne,
            this.pasteMenuItem,
            this.editMenuItem,
            this.selectAllMenuItem,
            this.copyMenuItem,
            this.unlockMenuItem,
            this.menuSeparatorTwo,
            this.printMenuItem,
            this.showDetailMenuItem,
            this.monthViewMenuItem,
            this.weekViewMenuItem,
            this.lockMenuItem,
            this.clearSelectionMenuItem,
            this.refreshMenuItem,
            this.menuSeparatorThree,
            this.previewMenuItem});
            this.gridContextMenu.Name = "layoutView";
            this.gridContextMenu.Size = new System.Drawing.Size(291, 836);
            // 
            // addMenuItem
            // 
            this.addMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuAddNew.Image")));
            this.addMenuItem.Name = "menuAddNew";
            this.addMenuItem.Size = new System.Drawing.Size(290, 38);
            this.addMenuItem.Text = "Thêm mới...";
            this.addMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // hideDetailMenuItem
            // 
            this.hideDetailMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuRemoveRow.Image")));
            this.hideDetailMenuItem.Name = "menuRemoveRow";
            this.hideDetailMenuItem.Size = new System.Drawing.Size(290, 38);
            this.hideDetailMenuItem.Text = "Bỏ dòng";
            this.hideDetailMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuExportListData.Image")));
            this.exportMenuItem.Name = "menuExportListData";
            this.exportMenuItem.Size = new System.Drawing.Size(290, 38);
            this.exportMenuItem.Text = "Export dữ liệu";
            this.exportMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuDelete.Image")));
            this.deleteMenuItem.Name = "menuDelete";
            this.deleteMenuItem.Size = new System.Drawing.Size(290, 38);
            this.deleteMenuItem.Text = "Chọn xóa";
            this.deleteMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // menuSeparatorOne
            // 
            this.menuSeparatorOne.Name = "toolStripSeparator1";
            this.menuSeparatorOne.Size = new System.Drawing.Size(287, 6);
            // 
            // pasteMenuItem
            // 
            this.pasteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuPasteData.Image")));
            this.pasteMenuItem.Name = "menuPasteData";
            this.pasteMenuItem.Size = new System.Drawing.Size(290, 38);
            this.pasteMenuItem.Text = "Paste dữ liệu";
            this.pasteMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuAdvanceFilter.Image")));
            this.editMenuItem.Name = "menuAdvanceFilter";
            this.editMenuItem.Size = new System.Drawing.Size(290, 38);
            this.editMenuItem.Text = "Tìm kiếm nâng cao...";
            this.editMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // selectAllMenuItem
            // 
            this.selectAllMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuSelectAll.Image")));
            this.selectAllMenuItem.Name = "menuSelectAll";
            this.selectAllMenuItem.Size = new System.Drawing.Size(290, 38);
            this.selectAllMenuItem.Text = "Chọn tất cả";
            this.selectAllMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuCopyData.Image")));
            this.copyMenuItem.Name = "menuCopyData";
            this.copyMenuItem.Size = new System.Drawing.Size(290, 38);
            this.copyMenuItem.Text = "Copy dữ liệu";
            this.copyMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // unlockMenuItem
            // 
            this.unlockMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuResetLayout.Image")));
            this.unlockMenuItem.Name = "menuResetLayout";
            this.unlockMenuItem.Size = new System.Drawing.Size(290, 38);
            this.unlockMenuItem.Text = "Reset lại giao diện";
            this.unlockMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // menuSeparatorTwo
            // 
            this.menuSeparatorTwo.Name = "menuSeparator2";
            this.menuSeparatorTwo.Size = new System.Drawing.Size(183, 6);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuExportAndPrintFormData.Image")));
            this.printMenuItem.Name = "menuExportAndPrintFormData";
            this.printMenuItem.Size = new System.Drawing.Size(290, 38);
            this.printMenuItem.Text = "Mẫu in";
            this.printMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // showDetailMenuItem
            // 
            this.showDetailMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuAddRow.Image")));
            this.showDetailMenuItem.Name = "menuAddRow";
            this.showDetailMenuItem.Size = new System.Drawing.Size(290, 38);
            this.showDetailMenuItem.Text = "Thêm dòng";
            this.showDetailMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // monthViewMenuItem
            // 
            this.monthViewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuImportData.Image")));
            this.monthViewMenuItem.Name = "menuImportData";
            this.monthViewMenuItem.Size = new System.Drawing.Size(290, 38);
            this.monthViewMenuItem.Text = "Import dữ liệu";
            this.monthViewMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // weekViewMenuItem
            // 
            this.weekViewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuImportAll.Image")));
            this.weekViewMenuItem.Name = "menuImportAll";
            this.weekViewMenuItem.Size = new System.Drawing.Size(290, 38);
            this.weekViewMenuItem.Text = "Import tất cả dữ liệu";
            this.weekViewMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // lockMenuItem
            // 
            this.lockMenuItem.Checked = true;
            this.lockMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lockMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuLockColumn.Image")));
            this.lockMenuItem.Name = "menuLockColumn";
            this.lockMenuItem.Size = new System.Drawing.Size(290, 38);
            this.lockMenuItem.Text = "Nhớ định dạng cột";
            this.lockMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // clearSelectionMenuItem
            // 
            this.clearSelectionMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuCancelSelect.Image")));
            this.clearSelectionMenuItem.Name = "menuCancelSelect";
            this.clearSelectionMenuItem.Size = new System.Drawing.Size(290, 38);
            this.clearSelectionMenuItem.Text = "Bỏ chọn";
            this.clearSelectionMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuRefresh.Image")));
            this.refreshMenuItem.Name = "menuRefresh";
            this.refreshMenuItem.Size = new System.Drawing.Size(290, 38);
            this.refreshMenuItem.Text = "Làm mới";
            this.refreshMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // menuSeparatorThree
            // 
            this.menuSeparatorThree.Name = "menuSeparator4";
            this.menuSeparatorThree.Size = new System.Drawing.Size(287, 6);
            // 
            // previewMenuItem
            // 
            this.previewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("menuExportDefaultLayout.Image")));
            this.previewMenuItem.Name = "menuExportDefaultLayout";
            this.previewMenuItem.Size = new System.Drawing.Size(290, 38);
            this.previewMenuItem.Text = "Export theo mẫu";
            this.previewMenuItem.Click += new System.EventHandler(this.DispatchGridCellAction);
            // 
            // itemCombo
            // 
            this.itemCombo.BackColor = System.Drawing.Color.Transparent;
            this.itemCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.itemCombo.HelpText = "";
            this.itemCombo.IsChanged = true;
            this.itemCombo.LabelText = "Phòng ban";
            this.itemCombo.Location = new System.Drawing.Point(1157, 45);
            this.itemCombo.Margin = new System.Windows.Forms.Padding(0);
            this.itemCombo.Name = "cboDepartment";
            this.itemCombo.Size = new System.Drawing.Size(338, 30);
            this.itemCombo.TabIndex = 37;
            this.itemCombo.Text = "Phòng ban";
            this.toolTipController.SetTitle(this.itemCombo, "Phòng ban");
            this.toolTipController.SetToolTip(this.itemCombo, "Phòng ban");
            this.itemCombo.ComboChange += new System.EventHandler(this.OnComboChanged);
            // 
            // confirmButton
            // 
            this.confirmButton.HelpText = "";
            this.confirmButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCollect2.ImageOptions.Image")));
            this.confirmButton.Location = new System.Drawing.Point(1128, 45);
            this.confirmButton.Margin = new System.Windows.Forms.Padding(0);
            this.confirmButton.Name = "btnCollect2";
            this.confirmButton.Size = new System.Drawing.Size(30, 30);
            this.confirmButton.TabIndex = 39;
            this.confirmButton.ToolTip = "Lấy dữ liệu";
            this.confirmButton.Click += new System.EventHandler(this.RunFormulaRows);
            // 
            // cancelButton
            // 
            this.cancelButton.HelpText = "";
            this.cancelButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cancelButton.ImageOptions.Image")));
            this.cancelButton.Location = new System.Drawing.Point(430, 10);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(0);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(30, 30);
            this.cancelButton.TabIndex = 41;
            this.cancelButton.ToolTip = "Import tất cả dữ liệu";
            this.cancelButton.Click += new System.EventHandler(this.OpenConfigEditor);
            // 
            // startDateEdit
            // 
            this.startDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.startDateEdit.HelpText = "";
            this.startDateEdit.IsChanged = true;
            this.startDateEdit.LabelLength = 35;
            this.startDateEdit.LabelText = "Từ ngày";
            this.startDateEdit.Location = new System.Drawing.Point(1, 10);
            this.startDateEdit.Margin = new System.Windows.Forms.Padding(0);
            this.startDateEdit.Name = "dtFromDate";
            this.startDateEdit.Size = new System.Drawing.Size(165, 30);
            this.startDateEdit.TabIndex = 17;
            this.startDateEdit.Text = "Từ ngày";
            this.startDateEdit.Validated += new System.EventHandler(this.OnFromDateChanged);
            // 
            // endDateEdit
            // 
            this.endDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.endDateEdit.HelpText = "";
            this.endDateEdit.IsChanged = true;
            this.endDateEdit.LabelLength = 35;
            this.endDateEdit.LabelText = "Đến ngày";
            this.endDateEdit.Location = new System.Drawing.Point(165, 10);
            this.endDateEdit.Margin = new System.Windows.Forms.Padding(0);
            this.endDateEdit.Name = "dtToDate";
            this.endDateEdit.Size = new System.Drawing.Size(165, 30);
            this.endDateEdit.TabIndex = 18;
            this.endDateEdit.Text = "Đến ngày";
            this.endDateEdit.Validated += new System.EventHandler(this.OnToDateChanged);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.statusLabel.ForeColor = System.Drawing.Color.Blue;
            this.statusLabel.HelpText = "";
            this.statusLabel.Location = new System.Drawing.Point(488, 12);
            this.statusLabel.Name = "garreRiaLabel1";
            this.statusLabel.Size = new System.Drawing.Size(92, 26);
            this.statusLabel.TabIndex = 31;
            // 
            // closeButton
            // 
            this.closeButton.HelpText = "";
            this.closeButton.Location = new System.Drawing.Point(10, 10);
            this.closeButton.Margin = new System.Windows.Forms.Padding(0);
            this.closeButton.Name = "btnCollect";
            this.closeButton.Size = new System.Drawing.Size(110, 30);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Thống kê";
            this.closeButton.Click += new System.EventHandler(this.OnSelectOrganization);
            // 
            // organizationBox
            // 
            this.organizationBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.organizationBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.organizationBox.HelpText = "";
            this.organizationBox.LabelLength = 100;
            this.organizationBox.LabelText = "garreriaTextCom1";
            this.organizationBox.Location = new System.Drawing.Point(833, 10);
            this.organizationBox.Margin = new System.Windows.Forms.Padding(0);
            this.organizationBox.Name = "garreRiaTextCom1";
            this.organizationBox.Size = new System.Drawing.Size(330, 30);
            this.organizationBox.TabIndex = 33;
            this.organizationBox.Text = "garreriaTextCom1";
            // 
            // employeeCombo
            // 
            this.employeeCombo.BackColor = System.Drawing.Color.Transparent;
            this.employeeCombo.DisplayName = "";
            this.employeeCombo.HelpText = "";
            this.employeeCombo.IsChanged = true;
            this.employeeCombo.LabelLength = 110;
            this.employeeCombo.LabelText = "Đối tượng";
            this.employeeCombo.Location = new System.Drawing.Point(1154, 10);
            this.employeeCombo.Margin = new System.Windows.Forms.Padding(0);
            this.employeeCombo.Name = "cboClass";
            this.employeeCombo.Size = new System.Drawing.Size(310, 30);
            this.employeeCombo.TabIndex = 34;
            this.employeeCombo.Text = "Đối tượng";
            this.employeeCombo.TextIDLength = 80;
            this.employeeCombo.TextNameLength = 200;
            this.employeeCombo.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupChanged);
            // 
            // importButton
            // 
            this.importButton.HelpText = "";
            this.importButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton5.ImageOptions.Image")));
            this.importButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.importButton.Location = new System.Drawing.Point(1124, 10);
            this.importButton.Margin = new System.Windows.Forms.Padding(0);
            this.importButton.Name = "garreriaButton5";
            this.importButton.Size = new System.Drawing.Size(30, 30);
            this.importButton.TabIndex = 35;
            this.importButton.ToolTip = "Áp dụng";
            this.importButton.Click += new System.EventHandler(this.OnShowInfoClick);
            // 
            // calculateButton
            // 
            this.calculateButton.HelpText = "";
            this.calculateButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton2.ImageOptions.Image")));
            this.calculateButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.calculateButton.Location = new System.Drawing.Point(1094, 10);
            this.calculateButton.Margin = new System.Windows.Forms.Padding(0);
            this.calculateButton.Name = "garreriaButton2";
            this.calculateButton.Size = new System.Drawing.Size(30, 30);
            this.calculateButton.TabIndex = 36;
            this.calculateButton.ToolTip = "Lấy loại đối tượng";
            this.calculateButton.Click += new System.EventHandler(this.OnAddOvertimeClick);
            // 
            // approveButton
            // 
            this.approveButton.HelpText = "";
            this.approveButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.ImageOptions.Image")));
            this.approveButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.approveButton.Location = new System.Drawing.Point(710, 10);
            this.approveButton.Margin = new System.Windows.Forms.Padding(0);
            this.approveButton.Name = "garreriaButton1";
            this.approveButton.Size = new System.Drawing.Size(30, 30);
            this.approveButton.TabIndex = 38;
            this.approveButton.ToolTip = "Tài khoản của tôi";
            this.approveButton.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // rejectButton
            // 
            this.rejectButton.HelpText = "";
            this.rejectButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSalaryPeriod.ImageOptions.Image")));
            this.rejectButton.Location = new System.Drawing.Point(390, 10);
            this.rejectButton.Margin = new System.Windows.Forms.Padding(0);
            this.rejectButton.Name = "btnSalaryPeriod";
            this.rejectButton.Size = new System.Drawing.Size(30, 30);
            this.rejectButton.TabIndex = 32;
            this.rejectButton.ToolTip = "Kỳ lương";
            this.rejectButton.Click += new System.EventHandler(this.OnRejectClick);
            // 
            // submitButton
            // 
            this.submitButton.HelpText = "";
            this.submitButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGetEmployeeShift.ImageOptions.Image")));
            this.submitButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.submitButton.Location = new System.Drawing.Point(1098, 45);
            this.submitButton.Margin = new System.Windows.Forms.Padding(0);
            this.submitButton.Name = "btnGetEmployeeShift";
            this.submitButton.Size = new System.Drawing.Size(30, 30);
            this.submitButton.TabIndex = 40;
            this.submitButton.ToolTip = "Lấy ca chấm công";
            this.submitButton.Click += new System.EventHandler(this.OnSubmitClick);
            // 
            // FrmHr_Time_Work_V4_Month_Tmp_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1204, 704);
            this.Controls.Add(this.shadowPanel);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmHr_Time_Work_V4_Month_Tmp_EditList";
            this.Text = "FrmHr_Time_Work_V4_Month_Tmp_EditList";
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
