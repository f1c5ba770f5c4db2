/*
 * Builds the top bar's combos and buttons, wires their handlers, and fills a context menu.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
		/// <summary>
		/// Layout stays suspended until the end, so every position applies at once.
		/// </summary>
		private void InitializeComponent() 
		{ 
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Work_V4_EditList));
			this.dayCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.addButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.editButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.approveButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.refreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.filterPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.separatorAfterPrint = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemExport = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.separatorBeforeExport = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemApprove = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemClear = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.separatorAfterSubmit = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSubmit = new System.Windows.Forms.ToolStripMenuItem();
			this.departmentCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.okButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.cancelButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.printButton = new GARRERIA.Base.Controls.GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterPanel)).BeginInit();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = true;
			this.groupGrid.Location = new System.Drawing.Point(0, 130);
			this.groupGrid.Margin = new System.Windows.Forms.Padding(3);
			this.groupGrid.Size = new System.Drawing.Size(1020, 480);
			// 
			// groupBox
			// 
			this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox.Appearance.Options.UseBackColor = true;
			this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupBox.Controls.Add(this.printButton);
			this.groupBox.Controls.Add(this.cancelButton);
			this.groupBox.Controls.Add(this.okButton);
			this.groupBox.Controls.Add(this.departmentCombo);
			this.groupBox.Controls.Add(this.approveButton);
			this.groupBox.Controls.Add(this.periodCombo);
			this.groupBox.Controls.Add(this.exportButton);
			this.groupBox.Controls.Add(this.addButton);
			this.groupBox.Controls.Add(this.refreshButton);
			this.groupBox.Controls.Add(this.dayCombo);
			this.groupBox.Controls.Add(this.editButton);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.Margin = new System.Windows.Forms.Padding(3);
			this.groupBox.Size = new System.Drawing.Size(1020, 130);
			// 
			// split
			// 
			this.split.Margin = new System.Windows.Forms.Padding(3);
			this.split.Size = new System.Drawing.Size(1020, 3);
			// 
			// groupTop
			// 
			this.groupTop.Margin = new System.Windows.Forms.Padding(3);
			this.groupTop.Size = new System.Drawing.Size(1020, 670);
			// 
			// dayCombo
			// 
			this.dayCombo.BackColor = System.Drawing.Color.Transparent;
			this.dayCombo.HelpText = "";
			this.dayCombo.LabelLength = 87;
			this.dayCombo.LabelText = "Trạng thái";
			this.dayCombo.Location = new System.Drawing.Point(3, 43);
			this.dayCombo.Name = "ff_Status";
			this.dayCombo.Size = new System.Drawing.Size(224, 21);
			this.dayCombo.TabIndex = 69;
			this.dayCombo.Text = "Trạng thái";
			this.dayCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnDayComboChanged);
			// 
			// addButton
			// 
			this.addButton.HelpText = "";
			this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("ff_Import.Image")));
			this.addButton.Location = new System.Drawing.Point(13, 72);
			this.addButton.Name = "ff_Import";
			this.addButton.Size = new System.Drawing.Size(70, 25);
			this.addButton.TabIndex = 71;
			this.addButton.Text = "Import";
			this.addButton.ToolTip = "Buổi: còn đã có TC chỉ update TC nhập mới, Time: đã có TC xóa cũ TC mới";
			this.addButton.Click += new System.EventHandler(this.OnEditClick);
			// 
			// editButton
			// 
			this.editButton.HelpText = "";
			this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("ff_Add_NghiTheoQD.Image")));
			this.editButton.Location = new System.Drawing.Point(806, 42);
			this.editButton.Name = "ff_Add_NghiTheoQD";
			this.editButton.Size = new System.Drawing.Size(152, 25);
			this.editButton.TabIndex = 72;
			this.editButton.Text = "Tạo Nghỉ và cho đủ công";
			this.editButton.ToolTip = "Cập nhật nghỉ theo quy định: ";
			this.editButton.Click += new System.EventHandler(this.OnDayStartChanged);
			// 
			// periodCombo
			// 
			this.periodCombo.BackColor = System.Drawing.Color.Transparent;
			this.periodCombo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.periodCombo.HelpText = "";
			this.periodCombo.LabelLength = 87;
			this.periodCombo.LabelText = "Thời gian";
			this.periodCombo.Location = new System.Drawing.Point(3, 13);
			this.periodCombo.Name = "ff_Month";
			this.periodCombo.Size = new System.Drawing.Size(224, 21);
			this.periodCombo.TabIndex = 68;
			this.periodCombo.Text = "Thời gian";
			this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodComboChanged);
			// 
			// approveButton
			// 
			this.approveButton.HelpText = "";
			this.approveButton.Image = ((System.Drawing.Image)(resources.GetObject("ff_AutoCalculateRegisTime.Image")));
			this.approveButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.approveButton.Location = new System.Drawing.Point(90, 72);
			this.approveButton.Name = "ff_AutoCalculateRegisTime";
			this.approveButton.Size = new System.Drawing.Size(93, 25);
			this.approveButton.TabIndex = 76;
			this.approveButton.ToolTip = "Tự động tạo đăng ký OT cho các ngày chưa có đăng ký OT";
			this.approveButton.Click += new System.EventHandler(this.SendTimeSheetClick);
			// 
			// exportButton
			// 
			this.exportButton.HelpText = "";
			this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("btn_Calculate.Image")));
			this.exportButton.Location = new System.Drawing.Point(802, 72);
			this.exportButton.Name = "btn_Calculate";
			this.exportButton.Size = new System.Drawing.Size(121, 25);
			this.exportButton.TabIndex = 75;
			this.exportButton.Text = "Tính công Ixtanix";
			this.exportButton.ToolTip = "Cập nhật dữ liệu theo chấm công cơ bản";
			this.exportButton.Click += new System.EventHandler(this.OnNoOpEvent);
			// 
			// refreshButton
			// 
			this.refreshButton.HelpText = "";
			this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("ff_OnOtherDate.Image")));
			this.refreshButton.Location = new System.Drawing.Point(782, 11);
			this.refreshButton.Name = "ff_OnOtherDate";
			this.refreshButton.Size = new System.Drawing.Size(176, 25);
			this.refreshButton.TabIndex = 74;
			this.refreshButton.ToolTip = "Cập nhật ngày Nghỉ sang ngày điều chỉnh của Ngày Lễ, Nghỉ phép";
			this.refreshButton.Click += new System.EventHandler(this.OpenLockEditDetail);
			// 
			// filterPanel
			// 
			this.filterPanel.BorderColor = System.Drawing.Color.Empty;
			this.filterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.filterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.filterPanel.Location = new System.Drawing.Point(0, 126);
			this.filterPanel.Name = "pn_Filter";
			this.filterPanel.NoBorderColor = true;
			this.filterPanel.ShowCaption = false;
			this.filterPanel.Size = new System.Drawing.Size(1020, 4);
			this.filterPanel.SkinBackColor = System.Drawing.SystemColors.Control;
			this.filterPanel.TabIndex = 70;
			// 
			// contextMenu
			// 
			this.contextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAdd,
            this.menuItemPrint,
            this.menuItemDelete,
            this.separatorAfterPrint,
            this.menuItemExport,
            this.menuItemEdit,
            this.menuItemCopy,
            this.menuItemRefresh,
            this.separatorBeforeExport,
            this.menuItemApprove,
            this.menuItemSelectAll,
            this.menuItemClear,
            this.menuItemPaste,
            this.separatorAfterSubmit,
            this.menuItemSubmit});
			this.contextMenu.Name = "cms_New";
			this.contextMenu.Size = new System.Drawing.Size(142, 368);
			// 
			// menuItemAdd
			// 
			this.menuItemAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsm_NghiPhepNam.Image")));
			this.menuItemAdd.Name = "tsm_NghiPhepNam";
			this.menuItemAdd.Size = new System.Drawing.Size(141, 22);
			this.menuItemAdd.Text = "Nghỉ phép năm";
			this.menuItemAdd.Click += new System.EventHandler(this.OnGridDoubleClick);
			// 
			// menuItemPrint
			// 
			this.menuItemPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsm_NghiCheDo.Image")));
			this.menuItemPrint.Name = "tsm_NghiCheDo";
			this.menuItemPrint.Size = new System.Drawing.Size(141, 22);
			this.menuItemPrint.Text = "Nghỉ chế độ";
			this.menuItemPrint.Click += new System.EventHandler(this.OnGridDoubleClick);
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsm_NghiKhongLuong.Image")));
			this.menuItemDelete.Name = "tsm_NghiKhongLuong";
			this.menuItemDelete.Size = new System.Drawing.Size(141, 22);
			this.menuItemDelete.Text = "Nghỉ không lương";
			this.menuItemDelete.Click += new System.EventHandler(this.OnGridDoubleClick);
			// 
			// separatorAfterPrint
			// 
			this.separatorAfterPrint.Name = "toolStripSeparator1";
			this.separatorAfterPrint.Size = new System.Drawing.Size(138, 6);
			// 
			// menuItemExport
			// 
			this.menuItemExport.Image = ((System.Drawing.Image)(resources.GetObject("tsm_CheDo_OT.Image")));
			this.menuItemExport.Name = "tsm_CheDo_OT";
			this.menuItemExport.Size = new System.Drawing.Size(141, 22);
			this.menuItemExport.Text = "Hưởng chế độ NN";
			this.menuItemExport.Click += new System.EventHandler(this.OnGridDoubleClick);
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsm_NghiKhongLuong_OT.Image")));
			this.menuItemEdit.Name = "tsm_NghiKhongLuong_OT";
			this.menuItemEdit.Size = new System.Drawing.Size(141, 22);
			this.menuItemEdit.Text = "Nghỉ không lương";
			this.menuItemEdit.Click += new System.EventHandler(this.OnGridDoubleClick);
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsm_OT_Trongngay.Image")));
			this.menuItemCopy.Name = "tsm_OT_Trongngay";
			this.menuItemCopy.Size = new System.Drawing.Size(141, 22);
			this.menuItemCopy.Text = "OT trong ngày";
			this.menuItemCopy.Click += new System.EventHandler(this.OnGridDoubleClick);
			// 
			// menuItemRefresh
			// 
			this.menuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsm_NghiPhepNam_OT.Image")));
			this.menuItemRefresh.Name = "tsm_NghiPhepNam_OT";
			this.menuItemRefresh.Size = new System.Drawing.Size(141, 22);
			this.menuItemRefresh.Text = "Nghỉ phép năm";
			this.menuItemRefresh.Click += new System.EventHandler(this.OnGridDoubleClick);
			// 
			// separatorBeforeExport
			// 
			this.separatorBeforeExport.Name = "toolStripSeparator2";
			this.separatorBeforeExport.Size = new System.Drawing.Size(138, 6);
			// 
			// menuItemApprove
			// 
			this.menuItemApprove.Image = ((System.Drawing.Image)(resources.GetObject("tsm_Moi_OT.Image")));
			this.menuItemApprove.Name = "tsm_Moi_OT";
			this.menuItemApprove.Size = new System.Drawing.Size(141, 22);
			this.menuItemApprove.Text = "OT theo quy định";
			this.menuItemApprove.Click += new System.EventHandler(this.OnGridDoubleClick);
			// 
			// menuItemSelectAll
			// 
			this.menuItemSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tsm_Moi_OT_TrongNgay.Image")));
			this.menuItemSelectAll.Name = "tsm_Moi_OT_TrongNgay";
			this.menuItemSelectAll.Size = new System.Drawing.Size(141, 22);
			this.menuItemSelectAll.Text = "OT trong ngày";
			this.menuItemSelectAll.Click += new System.EventHandler(this.OnGridDoubleClick);
			// 
			// menuItemClear
			// 
			this.menuItemClear.Image = ((System.Drawing.Image)(resources.GetObject("tsm_Moi_OT_NgoaiGio.Image")));
			this.menuItemClear.Name = "tsm_Moi_OT_NgoaiGio";
			this.menuItemClear.Size = new System.Drawing.Size(141, 22);
			this.menuItemClear.Text = "OT ngoài giờ";
			this.menuItemClear.Click += new System.EventHandler(this.OnGridDoubleClick);
			// 
			// menuItemPaste
			// 
			this.menuItemPaste.Image = ((System.Drawing.Image)(resources.GetObject("tsm_Moi_NghiTheoQD.Image")));
			this.menuItemPaste.Name = "tsm_Moi_NghiTheoQD";
			this.menuItemPaste.Size = new System.Drawing.Size(141, 22);
			this.menuItemPaste.Text = "Nghỉ theo quy định";
			this.menuItemPaste.Click += new System.EventHandler(this.OnGridDoubleClick);
			// 
			// separatorAfterSubmit
			// 
			this.separatorAfterSubmit.Name = "toolStripSeparator3";
			this.separatorAfterSubmit.Size = new System.Drawing.Size(138, 6);
			// 
			// menuItemSubmit
			// 
			this.menuItemSubmit.Image = ((System.Drawing.Image)(resources.GetObject("tsm_Moi_NghicoPhep.Image")));
			this.menuItemSubmit.Name = "tsm_Moi_NghicoPhep";
			this.menuItemSubmit.Size = new System.Drawing.Size(141, 22);
			this.menuItemSubmit.Text = "Nghỉ có phép";
			this.menuItemSubmit.Click += new System.EventHandler(this.OnGridDoubleClick);
			// 
			// departmentCombo
			// 
			this.departmentCombo.BackColor = System.Drawing.Color.Transparent;
			this.departmentCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.departmentCombo.HelpText = "";
			this.departmentCombo.IsChanged = false;
			this.departmentCombo.LabelLength = 89;
			this.departmentCombo.LabelText = "Import bảng công";
			this.departmentCombo.Location = new System.Drawing.Point(275, 13);
			this.departmentCombo.Name = "ff_ImportNORLELIOTimesheet";
			this.departmentCombo.Size = new System.Drawing.Size(311, 21);
			this.departmentCombo.TabIndex = 76;
			this.departmentCombo.Text = "Import bảng công";
			this.toolTipController.SetTitle(this.departmentCombo, "Dữ liệu chấm công hàng ngày");
			this.toolTipController.SetToolTip(this.departmentCombo, "Dữ liệu chấm công hàng ngày từ file mẫu NORLELIO Timeline");
			this.departmentCombo.ComboChange += new System.EventHandler(this.OnRefreshClicked);
			// 
			// okButton
			// 
			this.okButton.HelpText = "";
			this.okButton.Image = ((System.Drawing.Image)(resources.GetObject("ff_Add_CheDoHN.Image")));
			this.okButton.Location = new System.Drawing.Point(602, 11);
			this.okButton.Name = "ff_Add_CheDoHN";
			this.okButton.Size = new System.Drawing.Size(142, 25);
			this.okButton.TabIndex = 77;
			this.okButton.ToolTip = "Cập nhật nghỉ theo quy định: ";
			this.okButton.Click += new System.EventHandler(this.MeasureElapsedTime);
			// 
			// cancelButton
			// 
			this.cancelButton.HelpText = "";
			this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("btn_AddLateEarly.Image")));
			this.cancelButton.Location = new System.Drawing.Point(275, 42);
			this.cancelButton.Name = "btn_AddLateEarly";
			this.cancelButton.Size = new System.Drawing.Size(132, 25);
			this.cancelButton.TabIndex = 78;
			this.cancelButton.ToolTip = "Hiện tại bằng xử lý tính tổng số đi sớm, về trễ";
			this.cancelButton.Click += new System.EventHandler(this.EditConfig);
			// 
			// printButton
			// 
			this.printButton.HelpText = "";
			this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("ff_exportMonth.Image")));
			this.printButton.Location = new System.Drawing.Point(175, 72);
			this.printButton.Name = "ff_exportMonth";
			this.printButton.Size = new System.Drawing.Size(97, 25);
			this.printButton.TabIndex = 79;
			this.printButton.Text = "Xuất Kế toán";
			this.printButton.ToolTip = "Export dữ liệu công kế toán, format khác công file này";
			// 
			// FrmHr_Time_Work_V4_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1020, 800);
			this.Controls.Add(this.filterPanel);
			this.Margin = new System.Windows.Forms.Padding(3);
			this.Name = "FrmHr_Time_Work_V4_EditList";
			this.Text = "FrmHr_Time_Work_V4_EditList";
			this.Controls.SetChildIndex(this.groupTop, 0);
			this.Controls.SetChildIndex(this.filterPanel, 0);
			this.Controls.SetChildIndex(this.groupBox, 0);
			this.Controls.SetChildIndex(this.groupGrid, 0);
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterPanel)).EndInit();
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
