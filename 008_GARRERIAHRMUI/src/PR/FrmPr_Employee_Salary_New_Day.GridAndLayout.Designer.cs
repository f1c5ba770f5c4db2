namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New_Day : GARRERIA.Base.Forms.FrmDataEditList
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_New_Day));
            this.Calculator = new GARRERIA.Base.Controls.GARRERIACalculatorCom();
            this.ConfirmButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.SearchButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.CloseButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ExportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.PrintButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.RefreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.DeleteButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.EditButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.AddButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.GridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCount = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemShowTree = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHideTree = new System.Windows.Forms.ToolStripMenuItem();
            this.SeparatorAfterFilter = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSort = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCalculate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemTotal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAverage = new System.Windows.Forms.ToolStripMenuItem();
            this.SeparatorAfterNew = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.SeparatorAfterCopy = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemHideAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.SeparatorAfterExport = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.SeparatorBeforeOptions = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.CancelButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ApplyButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ImportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.PeriodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.FromDateBox = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ToDateBox = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ResetButton = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.GridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(324, 180);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(6);
            this.groupGrid.Size = new System.Drawing.Size(1196, 590);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.FromDateBox);
            this.groupBox.Controls.Add(this.ToDateBox);
            this.groupBox.Controls.Add(this.PeriodCombo);
            this.groupBox.Controls.Add(this.ApplyButton);
            this.groupBox.Controls.Add(this.CancelButton);
            this.groupBox.Controls.Add(this.ExportButton);
            this.groupBox.Controls.Add(this.Calculator);
            this.groupBox.Controls.Add(this.PrintButton);
            this.groupBox.Controls.Add(this.ResetButton);
            this.groupBox.Controls.Add(this.AddButton);
            this.groupBox.Controls.Add(this.CloseButton);
            this.groupBox.Controls.Add(this.ConfirmButton);
            this.groupBox.Controls.Add(this.RefreshButton);
            this.groupBox.Controls.Add(this.EditButton);
            this.groupBox.Controls.Add(this.ImportButton);
            this.groupBox.Controls.Add(this.SearchButton);
            this.groupBox.Controls.Add(this.DeleteButton);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox.Location = new System.Drawing.Point(12, 180);
            this.groupBox.Margin = new System.Windows.Forms.Padding(6);
            this.groupBox.Size = new System.Drawing.Size(310, 590);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(6);
            this.split.Size = new System.Drawing.Size(10, 590);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(6);
            this.groupTop.Size = new System.Drawing.Size(1508, 168);
            // 
            // Calculator
            // 
            this.Calculator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Calculator.ForeColor = System.Drawing.Color.Magenta;
            this.Calculator.HelpText = "Nhập số bao nhiêu ngày hạn nộp phiếu lương";
            this.Calculator.IsChanged = false;
            this.Calculator.LabelText = "Hạn chót BP nộp:";
            this.Calculator.Location = new System.Drawing.Point(9, 100);
            this.Calculator.Margin = new System.Windows.Forms.Padding(6);
            this.Calculator.Name = "garreRiaCalculatorCom1";
            this.Calculator.Size = new System.Drawing.Size(272, 34);
            this.Calculator.TabIndex = 12;
            this.Calculator.Text = "Hạn chót BP nộp:";
            // 
            // ConfirmButton
            // 
            this.ConfirmButton.HelpText = "";
            this.ConfirmButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_add.Image")));
            this.ConfirmButton.Location = new System.Drawing.Point(9, 195);
            this.ConfirmButton.Margin = new System.Windows.Forms.Padding(6);
            this.ConfirmButton.Name = "btn_add";
            this.ConfirmButton.Size = new System.Drawing.Size(150, 58);
            this.ConfirmButton.TabIndex = 0;
            this.ConfirmButton.Text = "&Tạo mới";
            this.ConfirmButton.ToolTip = "Nhấn vào đây để nhập thông tin mới";
            this.ConfirmButton.Click += new System.EventHandler(this.CalculateSalary);
            // 
            // SearchButton
            // 
            this.SearchButton.HelpText = "";
            this.SearchButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_edit.Image")));
            this.SearchButton.Location = new System.Drawing.Point(154, 195);
            this.SearchButton.Margin = new System.Windows.Forms.Padding(6);
            this.SearchButton.Name = "btn_edit";
            this.SearchButton.Size = new System.Drawing.Size(150, 58);
            this.SearchButton.TabIndex = 1;
            this.SearchButton.Text = "&Hiệu chỉnh";
            this.SearchButton.ToolTip = "Nhấn vào đây để sửa thông tin";
            this.SearchButton.Click += new System.EventHandler(this.RunFormulaClick);
            // 
            // CloseButton
            // 
            this.CloseButton.HelpText = "";
            this.CloseButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_delete.Image")));
            this.CloseButton.Location = new System.Drawing.Point(9, 265);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(6);
            this.CloseButton.Name = "btn_delete";
            this.CloseButton.Size = new System.Drawing.Size(150, 58);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "&Xóa";
            this.CloseButton.ToolTip = "Nhấn vào đây để xóa thông tin ra khỏi hệ thống";
            this.CloseButton.Visible = false;
            this.CloseButton.Click += new System.EventHandler(this.OpenReduceTaxEditor);
            // 
            // ExportButton
            // 
            this.ExportButton.HelpText = "";
            this.ExportButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_save.Image")));
            this.ExportButton.Location = new System.Drawing.Point(9, 335);
            this.ExportButton.Margin = new System.Windows.Forms.Padding(6);
            this.ExportButton.Name = "btn_save";
            this.ExportButton.Size = new System.Drawing.Size(150, 58);
            this.ExportButton.TabIndex = 3;
            this.ExportButton.Text = "Lưu (&S)";
            this.ExportButton.ToolTip = "Nhấn vào đây để lưu thông tin";
            this.ExportButton.Visible = false;
            this.ExportButton.Click += new System.EventHandler(this.OpenActualWorkingDays);
            // 
            // PrintButton
            // 
            this.PrintButton.HelpText = "";
            this.PrintButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_refresh.Image")));
            this.PrintButton.Location = new System.Drawing.Point(154, 335);
            this.PrintButton.Margin = new System.Windows.Forms.Padding(6);
            this.PrintButton.Name = "btn_refresh";
            this.PrintButton.Size = new System.Drawing.Size(150, 58);
            this.PrintButton.TabIndex = 4;
            this.PrintButton.Text = "&Nạp";
            this.PrintButton.ToolTip = "Sử dụng nút này để cập nhập thông tin trên lưới";
            this.PrintButton.Click += new System.EventHandler(this.CalcTimeSheetClick);
            // 
            // RefreshButton
            // 
            this.RefreshButton.HelpText = "";
            this.RefreshButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_exit.Image")));
            this.RefreshButton.Location = new System.Drawing.Point(154, 265);
            this.RefreshButton.Margin = new System.Windows.Forms.Padding(6);
            this.RefreshButton.Name = "btn_exit";
            this.RefreshButton.Size = new System.Drawing.Size(150, 58);
            this.RefreshButton.TabIndex = 5;
            this.RefreshButton.ToolTip = "Nhấn vào đây để đóng màn hình";
            this.RefreshButton.Click += new System.EventHandler(this.OnConfigEditClick);
            // 
            // DeleteButton
            // 
            this.DeleteButton.HelpText = "";
            this.DeleteButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_import.Image")));
            this.DeleteButton.Location = new System.Drawing.Point(10, 182);
            this.DeleteButton.Margin = new System.Windows.Forms.Padding(6);
            this.DeleteButton.Name = "btn_import";
            this.DeleteButton.Size = new System.Drawing.Size(150, 58);
            this.DeleteButton.TabIndex = 6;
            this.DeleteButton.ToolTip = "Nhấn vào để import lương excell";
            this.DeleteButton.Click += new System.EventHandler(this.PrintSalaryClick);
            // 
            // EditButton
            // 
            this.EditButton.HelpText = "";
            this.EditButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_print.Image")));
            this.EditButton.Location = new System.Drawing.Point(10, 251);
            this.EditButton.Margin = new System.Windows.Forms.Padding(6);
            this.EditButton.Name = "btn_print";
            this.EditButton.Size = new System.Drawing.Size(150, 58);
            this.EditButton.TabIndex = 7;
            this.EditButton.Text = "In";
            this.EditButton.ToolTip = "In phiếu lương nhân viên";
            this.EditButton.Click += new System.EventHandler(this.OnSalaryLockClick);
            // 
            // AddButton
            // 
            this.AddButton.HelpText = "";
            this.AddButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_size.Image")));
            this.AddButton.Location = new System.Drawing.Point(9, 419);
            this.AddButton.Margin = new System.Windows.Forms.Padding(6);
            this.AddButton.Name = "btn_size";
            this.AddButton.Size = new System.Drawing.Size(150, 58);
            this.AddButton.TabIndex = 10;
            this.AddButton.Text = "&Thu gọn";
            this.AddButton.ToolTip = "Nhấn vào đây để thu nhỏ thông tin";
            this.AddButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // GridContextMenu
            // 
            this.GridContextMenu.ImageScalingSize = new System.Drawing.Size(31, 30);
            this.GridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFilter,
            this.MenuItemCount,
            this.MenuItemShowTree,
            this.MenuItemHideTree,
            this.SeparatorAfterFilter,
            this.MenuItemSort,
            this.MenuItemCalculate,
            this.MenuItemTotal,
            this.MenuItemAverage,
            this.SeparatorAfterNew,
            this.MenuItemDelete,
            this.MenuItemNew,
            this.MenuItemCopy,
            this.SeparatorAfterCopy,
            this.MenuItemHideAll,
            this.MenuItemRefresh,
            this.MenuItemExport,
            this.MenuItemSettings,
            this.MenuItemPrint,
            this.SeparatorAfterExport,
            this.MenuItemLayout,
            this.SeparatorBeforeOptions,
            this.MenuItemOptions,
            this.MenuItemHelp,
            this.MenuItemShowAll});
            this.GridContextMenu.Name = "contextMenuStrip1";
            this.GridContextMenu.Size = new System.Drawing.Size(364, 694);
            // 
            // MenuItemFilter
            // 
            this.MenuItemFilter.Image = ((System.Drawing.Image)(resources.GetObject("iExportToExcel.Image")));
            this.MenuItemFilter.Name = "iExportToExcel";
            this.MenuItemFilter.Size = new System.Drawing.Size(363, 32);
            this.MenuItemFilter.Text = "Xuất ra Excel";
            this.MenuItemFilter.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemCount
            // 
            this.MenuItemCount.Image = ((System.Drawing.Image)(resources.GetObject("vExportToExcelHasNum.Image")));
            this.MenuItemCount.Name = "vExportToExcelHasNum";
            this.MenuItemCount.Size = new System.Drawing.Size(363, 32);
            this.MenuItemCount.Text = "Xuất ra excel đánh số thứ tự";
            this.MenuItemCount.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemShowTree
            // 
            this.MenuItemShowTree.Image = ((System.Drawing.Image)(resources.GetObject("iExportToExcel1.Image")));
            this.MenuItemShowTree.Name = "iExportToExcel1";
            this.MenuItemShowTree.Size = new System.Drawing.Size(363, 32);
            this.MenuItemShowTree.Text = "Xuất ra Excel có tiêu đề";
            this.MenuItemShowTree.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemHideTree
            // 
            this.MenuItemHideTree.Image = ((System.Drawing.Image)(resources.GetObject("iReportConfigLayOut.Image")));
            this.MenuItemHideTree.Name = "iReportConfigLayOut";
            this.MenuItemHideTree.Size = new System.Drawing.Size(363, 32);
            this.MenuItemHideTree.Text = "Thiết lập các cột hiển thị";
            this.MenuItemHideTree.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // SeparatorAfterFilter
            // 
            this.SeparatorAfterFilter.Name = "toolStripSeparator13";
            this.SeparatorAfterFilter.Size = new System.Drawing.Size(360, 6);
            // 
            // MenuItemSort
            // 
            this.MenuItemSort.Image = ((System.Drawing.Image)(resources.GetObject("iTotalFooter.Image")));
            this.MenuItemSort.Name = "iTotalFooter";
            this.MenuItemSort.Size = new System.Drawing.Size(363, 32);
            this.MenuItemSort.Text = "Cấu hình dòng ước tính";
            this.MenuItemSort.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemCalculate
            // 
            this.MenuItemCalculate.Image = ((System.Drawing.Image)(resources.GetObject("iTotalFooterCount.Image")));
            this.MenuItemCalculate.Name = "iTotalFooterCount";
            this.MenuItemCalculate.Size = new System.Drawing.Size(363, 32);
            this.MenuItemCalculate.Text = "Đếm";
            this.MenuItemCalculate.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemTotal
            // 
            this.MenuItemTotal.Image = ((System.Drawing.Image)(resources.GetObject("iTotalFooterSum.Image")));
            this.MenuItemTotal.Name = "iTotalFooterSum";
            this.MenuItemTotal.Size = new System.Drawing.Size(363, 32);
            this.MenuItemTotal.Text = "Tổng cộng";
            this.MenuItemTotal.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemAverage
            // 
            this.MenuItemAverage.Image = ((System.Drawing.Image)(resources.GetObject("iTotalFooterAverage.Image")));
            this.MenuItemAverage.Name = "iTotalFooterAverage";
            this.MenuItemAverage.Size = new System.Drawing.Size(363, 32);
            this.MenuItemAverage.Text = "Trung bình";
            this.MenuItemAverage.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // SeparatorAfterNew
            // 
            this.SeparatorAfterNew.Name = "toolStripSeparator2";
            this.SeparatorAfterNew.Size = new System.Drawing.Size(360, 6);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("iTotalValue.Image")));
            this.MenuItemDelete.Name = "iTotalValue";
            this.MenuItemDelete.Size = new System.Drawing.Size(363, 32);
            this.MenuItemDelete.Text = "Giá trị hiển thị";
            this.MenuItemDelete.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemNew
            // 
            this.MenuItemNew.Image = ((System.Drawing.Image)(resources.GetObject("iExportFromMISA.Image")));
            this.MenuItemNew.Name = "iExportFromMISA";
            this.MenuItemNew.Size = new System.Drawing.Size(363, 32);
            this.MenuItemNew.Text = "Export Dữ Liệu Ra Excel";
            this.MenuItemNew.Visible = false;
            this.MenuItemNew.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Image = ((System.Drawing.Image)(resources.GetObject("iImportToMISA.Image")));
            this.MenuItemCopy.Name = "iImportToMISA";
            this.MenuItemCopy.Size = new System.Drawing.Size(363, 32);
            this.MenuItemCopy.Text = "Import Dữ Liệu Excel Vào Phần Mềm";
            this.MenuItemCopy.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // SeparatorAfterCopy
            // 
            this.SeparatorAfterCopy.Name = "toolStripSeparator1";
            this.SeparatorAfterCopy.Size = new System.Drawing.Size(360, 6);
            // 
            // MenuItemHideAll
            // 
            this.MenuItemHideAll.Image = ((System.Drawing.Image)(resources.GetObject("iSendMaillToEmployee.Image")));
            this.MenuItemHideAll.Name = "iSendMaillToEmployee";
            this.MenuItemHideAll.Size = new System.Drawing.Size(363, 32);
            this.MenuItemHideAll.Text = "Gửi Mail Cho Nhân Viên";
            this.MenuItemHideAll.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemRefresh
            // 
            this.MenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("iSendSMSToEmployee.Image")));
            this.MenuItemRefresh.Name = "iSendSMSToEmployee";
            this.MenuItemRefresh.Size = new System.Drawing.Size(363, 32);
            this.MenuItemRefresh.Text = "Gửi Tin Nhắn Cho Nhân Viên";
            this.MenuItemRefresh.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemExport
            // 
            this.MenuItemExport.Checked = true;
            this.MenuItemExport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemExport.Image = ((System.Drawing.Image)(resources.GetObject("peiSetting.Image")));
            this.MenuItemExport.Name = "peiSetting";
            this.MenuItemExport.Size = new System.Drawing.Size(363, 32);
            this.MenuItemExport.Text = "Cấu hình";
            this.MenuItemExport.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemSettings
            // 
            this.MenuItemSettings.Checked = true;
            this.MenuItemSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemSettings.Image = ((System.Drawing.Image)(resources.GetObject("iDownloadBank.Image")));
            this.MenuItemSettings.Name = "iDownloadBank";
            this.MenuItemSettings.Size = new System.Drawing.Size(363, 32);
            this.MenuItemSettings.Text = "Tải file chuyển khoản";
            this.MenuItemSettings.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemPrint
            // 
            this.MenuItemPrint.Image = ((System.Drawing.Image)(resources.GetObject("iConfigFunction.Image")));
            this.MenuItemPrint.Name = "iConfigFunction";
            this.MenuItemPrint.Size = new System.Drawing.Size(363, 32);
            this.MenuItemPrint.Text = "Xem lịch tham chiếu";
            this.MenuItemPrint.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // SeparatorAfterExport
            // 
            this.SeparatorAfterExport.Name = "toolStripSeparator3";
            this.SeparatorAfterExport.Size = new System.Drawing.Size(360, 6);
            // 
            // MenuItemLayout
            // 
            this.MenuItemLayout.Name = "MenuItemLayout";
            this.MenuItemLayout.Size = new System.Drawing.Size(363, 32);
            this.MenuItemLayout.Text = "Bố cục";
            this.MenuItemLayout.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // SeparatorBeforeOptions
            // 
            this.SeparatorBeforeOptions.Name = "toolStripSeparator4";
            this.SeparatorBeforeOptions.Size = new System.Drawing.Size(360, 6);
            // 
            // MenuItemOptions
            // 
            this.MenuItemOptions.Name = "MenuItemOptions";
            this.MenuItemOptions.Size = new System.Drawing.Size(363, 32);
            this.MenuItemOptions.Text = "Tùy chọn";
            this.MenuItemOptions.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemHelp.Image")));
            this.MenuItemHelp.Name = "MenuItemHelp";
            this.MenuItemHelp.Size = new System.Drawing.Size(363, 32);
            this.MenuItemHelp.Text = "Trợ giúp";
            this.MenuItemHelp.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // MenuItemShowAll
            // 
            this.MenuItemShowAll.Name = "MenuItemShowAll";
            this.MenuItemShowAll.Size = new System.Drawing.Size(363, 32);
            this.MenuItemShowAll.Text = "Hiện tất cả";
            this.MenuItemShowAll.Click += new System.EventHandler(this.GridMenuItem_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.HelpText = "";
            this.CancelButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDots.Image")));
            this.CancelButton.Location = new System.Drawing.Point(154, 531);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(6);
            this.CancelButton.Name = "btnDots";
            this.CancelButton.Size = new System.Drawing.Size(150, 58);
            this.CancelButton.TabIndex = 9;
            this.CancelButton.ToolTip = "";
            this.CancelButton.Click += new System.EventHandler(this.SendSalaryDayClick);
            // 
            // ApplyButton
            // 
            this.ApplyButton.HelpText = "";
            this.ApplyButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ApplyButton.Image")));
            this.ApplyButton.Location = new System.Drawing.Point(154, 419);
            this.ApplyButton.Margin = new System.Windows.Forms.Padding(6);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(150, 58);
            this.ApplyButton.TabIndex = 8;
            this.ApplyButton.ToolTip = "Xem cảnh báo lương";
            this.ApplyButton.Click += new System.EventHandler(this.ShowSalaryWarning);
            // 
            // ImportButton
            // 
            this.ImportButton.HelpText = "";
            this.ImportButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ImportButton.Image")));
            this.ImportButton.Location = new System.Drawing.Point(154, 467);
            this.ImportButton.Margin = new System.Windows.Forms.Padding(6);
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Size = new System.Drawing.Size(150, 58);
            this.ImportButton.TabIndex = 11;
            this.ImportButton.ToolTip = "Kiểm tra dữ liệu";
            this.ImportButton.Visible = false;
            this.ImportButton.Click += new System.EventHandler(this.OnValidateClick);
            // 
            // PeriodCombo
            // 
            this.PeriodCombo.BackColor = System.Drawing.Color.Transparent;
            this.PeriodCombo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.PeriodCombo.HelpText = "";
            this.PeriodCombo.LabelLength = 110;
            this.PeriodCombo.LabelText = "Bộ phận:";
            this.PeriodCombo.Location = new System.Drawing.Point(9, 11);
            this.PeriodCombo.Margin = new System.Windows.Forms.Padding(6);
            this.PeriodCombo.Name = "ceEmployeeGroup";
            this.PeriodCombo.Size = new System.Drawing.Size(272, 34);
            this.PeriodCombo.TabIndex = 19;
            this.PeriodCombo.Text = "Bộ phận:";
            this.PeriodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.PeriodCombo_SelectedIndexChanged);
            // 
            // FromDateBox
            // 
            this.FromDateBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FromDateBox.HelpText = "";
            this.FromDateBox.IsChanged = false;
            this.FromDateBox.LabelLength = 110;
            this.FromDateBox.LabelText = "Từ ngày:";
            this.FromDateBox.Location = new System.Drawing.Point(9, 53);
            this.FromDateBox.Margin = new System.Windows.Forms.Padding(6);
            this.FromDateBox.Name = "ceFromDate";
            this.FromDateBox.Size = new System.Drawing.Size(272, 34);
            this.FromDateBox.TabIndex = 21;
            this.FromDateBox.Text = "Từ ngày:";
            this.FromDateBox.Validated += new System.EventHandler(this.StartDateEdit_EditValueChanged);
            // 
            // ToDateBox
            // 
            this.ToDateBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ToDateBox.HelpText = "";
            this.ToDateBox.IsChanged = false;
            this.ToDateBox.LabelLength = 110;
            this.ToDateBox.LabelText = "Đến ngày:";
            this.ToDateBox.Location = new System.Drawing.Point(9, 146);
            this.ToDateBox.Margin = new System.Windows.Forms.Padding(6);
            this.ToDateBox.Name = "ceToDate";
            this.ToDateBox.Size = new System.Drawing.Size(272, 34);
            this.ToDateBox.TabIndex = 22;
            this.ToDateBox.Text = "Đến ngày:";
            this.ToDateBox.Validated += new System.EventHandler(this.EndDateEdit_EditValueChanged);
            // 
            // ResetButton
            // 
            this.ResetButton.HelpText = "";
            this.ResetButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConfigShow.Image")));
            this.ResetButton.Location = new System.Drawing.Point(10, 467);
            this.ResetButton.Margin = new System.Windows.Forms.Padding(6);
            this.ResetButton.Name = "btnConfigShow";
            this.ResetButton.Size = new System.Drawing.Size(150, 58);
            this.ResetButton.TabIndex = 23;
            this.ResetButton.ToolTip = "";
            this.ResetButton.Click += new System.EventHandler(this.OnDateChanged);
            // 
            // FrmPr_Employee_Salary_New_Day
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1532, 811);
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = "FrmPr_Employee_Salary_New_Day";
            this.Text = "FrmPr_Employee_Salary_New_Day";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.GridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAButton ConfirmButton;
        private GARRERIA.Base.Controls.GARRERIAButton SearchButton;
        private GARRERIA.Base.Controls.GARRERIAButton CloseButton;
        private GARRERIA.Base.Controls.GARRERIAButton ExportButton;
        private GARRERIA.Base.Controls.GARRERIAButton PrintButton;
        private GARRERIA.Base.Controls.GARRERIAButton RefreshButton;
        private System.Windows.Forms.ContextMenuStrip GridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFilter;
        private System.Windows.Forms.ToolStripMenuItem MenuItemShowTree;
        private System.Windows.Forms.ToolStripMenuItem MenuItemHideTree;
        private System.Windows.Forms.ToolStripSeparator SeparatorAfterFilter;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSort;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCalculate;
        private System.Windows.Forms.ToolStripMenuItem MenuItemTotal;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAverage;
        private System.Windows.Forms.ToolStripSeparator SeparatorAfterNew;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemHideAll;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRefresh;
        private System.Windows.Forms.ToolStripSeparator SeparatorAfterCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSettings;
        private System.Windows.Forms.ToolStripSeparator SeparatorAfterExport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem MenuItemLayout;
        private System.Windows.Forms.ToolStripSeparator SeparatorBeforeOptions;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOptions;
        private System.Windows.Forms.ToolStripMenuItem MenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemShowAll;
        private GARRERIA.Base.Controls.GARRERIAButton DeleteButton;
        private GARRERIA.Base.Controls.GARRERIAButton EditButton;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCount;
        private GARRERIA.Base.Controls.GARRERIAButton AddButton;
        private GARRERIA.Base.Controls.GARRERIAButton CancelButton;
        private GARRERIA.Base.Controls.GARRERIAButton ApplyButton;
        private GARRERIA.Base.Controls.GARRERIAButton ImportButton;
        private GARRERIA.Base.Controls.GARRERIACalculatorCom Calculator;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom PeriodCombo;
        private GARRERIA.Base.Controls.GARRERIADateCom FromDateBox;
        private GARRERIA.Base.Controls.GARRERIADateCom ToDateBox;
        private GARRERIA.Base.Controls.GARRERIAButton ResetButton;
    }
}
