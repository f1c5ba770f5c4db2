namespace GARRERIA.HRMUI.TimeKeeping
{
    partial class FrmHr_Time_Work_V3_Month_EditList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Work_V3_Month_EditList));
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.employeeCombo = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.btnFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dateStartEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateEndEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnExport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(3, 109);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupGrid.Size = new System.Drawing.Size(1245, 691);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox.Size = new System.Drawing.Size(1251, 797);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.split.Size = new System.Drawing.Size(1251, 802);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnClose);
            this.groupTop.Controls.Add(this.btnPrint);
            this.groupTop.Controls.Add(this.btnExport);
            this.groupTop.Controls.Add(this.dateEndEdit);
            this.groupTop.Controls.Add(this.dateStartEdit);
            this.groupTop.Controls.Add(this.btnFilter);
            this.groupTop.Controls.Add(this.periodCombo);
            this.groupTop.Controls.Add(this.cboStatus);
            this.groupTop.Controls.Add(this.employeeCombo);
            this.groupTop.Controls.Add(this.btnSearch);
            this.groupTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupTop.Size = new System.Drawing.Size(1245, 101);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 65;
            this.periodCombo.LabelText = "Kỳ công";
            this.periodCombo.Location = new System.Drawing.Point(186, 16);
            this.periodCombo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.periodCombo.Name = "cboPeriod";
            this.periodCombo.Size = new System.Drawing.Size(287, 24);
            this.periodCombo.TabIndex = 11;
            this.periodCombo.Text = "Kỳ công";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.PeriodComboChanged);
            // 
            // employeeCombo
            // 
            this.employeeCombo.BackColor = System.Drawing.Color.Transparent;
            this.employeeCombo.DisplayName = "";
            this.employeeCombo.HelpText = "";
            this.employeeCombo.IsChanged = false;
            this.employeeCombo.LabelLength = 65;
            this.employeeCombo.LabelText = "Nhân viên";
            this.employeeCombo.Location = new System.Drawing.Point(158, 48);
            this.employeeCombo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.employeeCombo.Name = "txtEmp";
            this.employeeCombo.Size = new System.Drawing.Size(387, 24);
            this.employeeCombo.TabIndex = 6;
            this.employeeCombo.Text = "Nhân viên";
            this.employeeCombo.TextIDLength = 110;
            this.employeeCombo.TextNameLength = 220;
            this.employeeCombo.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.ProcessLookupAndCommit);
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnSearch.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(158, 76);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(5);
            this.btnSearch.Name = "btnFilter";
            this.btnSearch.Size = new System.Drawing.Size(70, 22);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "Lọc";
            this.btnSearch.Click += new System.EventHandler(this.ReloadEmployeeData);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemView,
            this.menuSeparator1,
            this.menuItemAdd,
            this.menuItemEdit,
            this.menuItemDelete,
            this.menuItemCopy,
            this.menuItemRefresh,
            this.menuSeparator2,
            this.menuItemExport,
            this.menuItemPrint,
            this.menuSeparator3,
            this.menuItemClose});
            this.gridContextMenu.Name = "cmsLink";
            this.gridContextMenu.Size = new System.Drawing.Size(188, 206);
            // 
            // menuItemView
            // 
            this.menuItemView.Image = ((System.Drawing.Image)(resources.GetObject("cmsInsert.Image")));
            this.menuItemView.Name = "cmsInsert";
            this.menuItemView.Size = new System.Drawing.Size(187, 24);
            this.menuItemView.Text = "Chấm công";
            this.menuItemView.Click += new System.EventHandler(this.HandleMenuItemClick);
            // 
            // menuSeparator1
            // 
            this.menuSeparator1.Name = "tsSep1";
            this.menuSeparator1.Size = new System.Drawing.Size(184, 6);
            // 
            // menuItemAdd
            // 
            this.menuItemAdd.Image = ((System.Drawing.Image)(resources.GetObject("cmsEdit.Image")));
            this.menuItemAdd.Name = "cmsEdit";
            this.menuItemAdd.Size = new System.Drawing.Size(187, 24);
            this.menuItemAdd.Text = "Sửa sheet công";
            this.menuItemAdd.Click += new System.EventHandler(this.HandleMenuItemClick);
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsSysEdit.Image")));
            this.menuItemEdit.Name = "tsSysEdit";
            this.menuItemEdit.Size = new System.Drawing.Size(187, 24);
            this.menuItemEdit.Text = "Sửa sheet SYS";
            this.menuItemEdit.Click += new System.EventHandler(this.HandleMenuItemClick);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmsDelete.Image")));
            this.menuItemDelete.Name = "cmsDelete";
            this.menuItemDelete.Size = new System.Drawing.Size(187, 24);
            this.menuItemDelete.Text = "Xóa sheet công";
            this.menuItemDelete.Click += new System.EventHandler(this.HandleMenuItemClick);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsSysDelete.Image")));
            this.menuItemCopy.Name = "tsSysDelete";
            this.menuItemCopy.Size = new System.Drawing.Size(187, 24);
            this.menuItemCopy.Text = "Xóa sheet SYS";
            this.menuItemCopy.Click += new System.EventHandler(this.HandleMenuItemClick);
            // 
            // menuItemRefresh
            // 
            this.menuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("menuItemRefresh.Image")));
            this.menuItemRefresh.Name = "menuItemRefresh";
            this.menuItemRefresh.Size = new System.Drawing.Size(187, 24);
            this.menuItemRefresh.Text = "Cập nhật sheet công";
            this.menuItemRefresh.Click += new System.EventHandler(this.HandleMenuItemClick);
            // 
            // menuSeparator2
            // 
            this.menuSeparator2.Name = "tsSep2";
            this.menuSeparator2.Size = new System.Drawing.Size(184, 6);
            // 
            // menuItemExport
            // 
            this.menuItemExport.Image = ((System.Drawing.Image)(resources.GetObject("cmsPrint.Image")));
            this.menuItemExport.Name = "cmsPrint";
            this.menuItemExport.Size = new System.Drawing.Size(187, 24);
            this.menuItemExport.Text = "In danh sách";
            this.menuItemExport.Click += new System.EventHandler(this.HandleMenuItemClick);
            // 
            // menuItemPrint
            // 
            this.menuItemPrint.Image = ((System.Drawing.Image)(resources.GetObject("cmsPrintPreview.Image")));
            this.menuItemPrint.Name = "cmsPrintPreview";
            this.menuItemPrint.Size = new System.Drawing.Size(187, 24);
            this.menuItemPrint.Text = "Xem trước bản in";
            this.menuItemPrint.Click += new System.EventHandler(this.HandleMenuItemClick);
            // 
            // menuSeparator3
            // 
            this.menuSeparator3.Name = "tsSep3";
            this.menuSeparator3.Size = new System.Drawing.Size(184, 6);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Image = ((System.Drawing.Image)(resources.GetObject("cmsRefresh.Image")));
            this.menuItemClose.Name = "cmsRefresh";
            this.menuItemClose.Size = new System.Drawing.Size(187, 24);
            this.menuItemClose.Text = "Nạp lại dữ liệu";
            this.menuItemClose.Click += new System.EventHandler(this.HandleMenuItemClick);
            // 
            // btnFilter
            // 
            this.btnFilter.HelpText = "";
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnListSetting.Image")));
            this.btnFilter.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnFilter.Location = new System.Drawing.Point(489, 16);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(5);
            this.btnFilter.Name = "btnListSetting";
            this.btnFilter.Size = new System.Drawing.Size(127, 22);
            this.btnFilter.TabIndex = 13;
            this.btnFilter.Text = "Hiển thị";
            this.btnFilter.ToolTip = "Thay đổi hiển thị VTTHĐ trên lưới, coi người nào có tổ chức mấy bộ phận trong ng" +
    "ày cụ thể";
            this.btnFilter.Click += new System.EventHandler(this.UpdateEditState);
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelLength = 80;
            this.cboStatus.LabelText = "Kỳ công ngoài";
            this.cboStatus.Location = new System.Drawing.Point(186, 44);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboStatus.Name = "cmbOutPeriod";
            this.cboStatus.Size = new System.Drawing.Size(287, 24);
            this.cboStatus.TabIndex = 14;
            this.cboStatus.Text = "Kỳ công ngoài";
            this.toolTipController.SetTitle(this.cboStatus, "Kỳ công ngoài");
            this.toolTipController.SetToolTip(this.cboStatus, "Kỳ công ngoài");
            this.cboStatus.ComboChange += new System.EventHandler(this.OnReloadRequested);
            // 
            // dateStartEdit
            // 
            this.dateStartEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateStartEdit.HelpText = "";
            this.dateStartEdit.IsChanged = false;
            this.dateStartEdit.LabelLength = 80;
            this.dateStartEdit.LabelText = "Từ ngày";
            this.dateStartEdit.Location = new System.Drawing.Point(10, 2);
            this.dateStartEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateStartEdit.Name = "txtFromDate";
            this.dateStartEdit.Size = new System.Drawing.Size(170, 22);
            this.dateStartEdit.TabIndex = 16;
            this.dateStartEdit.Text = "Từ ngày";
            // 
            // dateEndEdit
            // 
            this.dateEndEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateEndEdit.HelpText = "";
            this.dateEndEdit.IsChanged = false;
            this.dateEndEdit.LabelLength = 15;
            this.dateEndEdit.LabelText = "Đến";
            this.dateEndEdit.Location = new System.Drawing.Point(10, 24);
            this.dateEndEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateEndEdit.Name = "txtToDate";
            this.dateEndEdit.Size = new System.Drawing.Size(170, 22);
            this.dateEndEdit.TabIndex = 17;
            this.dateEndEdit.Text = "Đến";
            // 
            // btnExport
            // 
            this.btnExport.HelpText = "";
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnExport.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(236, 76);
            this.btnExport.Margin = new System.Windows.Forms.Padding(5);
            this.btnExport.Name = "btnClear";
            this.btnExport.Size = new System.Drawing.Size(70, 22);
            this.btnExport.TabIndex = 19;
            this.btnExport.Text = "Xóa lọc";
            this.btnExport.ToolTip = "Xóa điều kiện lọc";
            this.btnExport.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnRun.Image")));
            this.btnPrint.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(314, 76);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(5);
            this.btnPrint.Name = "btnRun";
            this.btnPrint.Size = new System.Drawing.Size(87, 22);
            this.btnPrint.TabIndex = 18;
            this.btnPrint.Text = "Thi hành";
            this.btnPrint.ToolTip = "Thống Kê Ngày Công V3";
            this.btnPrint.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // btnClose
            // 
            this.btnClose.HelpText = "";
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnProcess.Image")));
            this.btnClose.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(407, 76);
            this.btnClose.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.btnClose.Name = "btnProcess";
            this.btnClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClose.Size = new System.Drawing.Size(87, 22);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "Xử lý";
            this.btnClose.ToolTip = "Xử Lý Chấm Công Tự Động";
            this.btnClose.Click += new System.EventHandler(this.ApplyColumnEditLocks);
            // 
            // FrmHr_Time_Work_V3_Month_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1251, 802);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmHr_Time_Work_V3_Month_EditList";
            this.Text = "FrmHr_Time_Work_V3_Month_EditList";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.gridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Base.Controls.GARRERIASingleComboCom periodCombo;
        private Base.Controls.GARRERIANameIDCom employeeCombo;
        private Base.Controls.GARRERIAButton btnSearch;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuItemView;
        private System.Windows.Forms.ToolStripSeparator menuSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem menuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem menuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem menuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem menuItemRefresh;
        private System.Windows.Forms.ToolStripSeparator menuSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuItemExport;
        private System.Windows.Forms.ToolStripMenuItem menuItemPrint;
        private System.Windows.Forms.ToolStripSeparator menuSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuItemClose;
        private Base.Controls.GARRERIAButton btnFilter;
        private Base.Controls.GARRERIAComboCom cboStatus;
        private Base.Controls.GARRERIADateCom dateStartEdit;
        private Base.Controls.GARRERIADateCom dateEndEdit;
        private Base.Controls.GARRERIAButton btnExport;
        private Base.Controls.GARRERIAButton btnPrint;
        private Base.Controls.GARRERIAButton btnClose;
    }
}
