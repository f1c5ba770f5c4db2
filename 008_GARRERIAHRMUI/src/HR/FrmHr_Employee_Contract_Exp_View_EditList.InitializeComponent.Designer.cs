namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Employee_Contract_Exp_View_EditList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Contract_Exp_View_EditList));
            this.searchButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.rowCountText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.refreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.includeExpiredCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.defaultDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.searchText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.endDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.startDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.employeeCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contractMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.expMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findStartDateCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.printButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.addButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.editButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.detailButton = new GARRERIA.Base.Controls.GARRERIAButton();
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
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(-4, 0);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.groupGrid.Size = new System.Drawing.Size(1029, 275);
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.groupBox.Size = new System.Drawing.Size(763, 275);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.split.Size = new System.Drawing.Size(903, 217);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.detailButton);
            this.groupTop.Controls.Add(this.exportButton);
            this.groupTop.Controls.Add(this.closeButton);
            this.groupTop.Controls.Add(this.addButton);
            this.groupTop.Controls.Add(this.printButton);
            this.groupTop.Controls.Add(this.findStartDateCheck);
            this.groupTop.Controls.Add(this.endDateEdit);
            this.groupTop.Controls.Add(this.startDateEdit);
            this.groupTop.Controls.Add(this.employeeCombo);
            this.groupTop.Controls.Add(this.searchText);
            this.groupTop.Controls.Add(this.defaultDateEdit);
            this.groupTop.Controls.Add(this.includeExpiredCheck);
            this.groupTop.Controls.Add(this.editButton);
            this.groupTop.Controls.Add(this.searchButton);
            this.groupTop.Controls.Add(this.rowCountText);
            this.groupTop.Controls.Add(this.refreshButton);
            this.groupTop.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.groupTop.Size = new System.Drawing.Size(1029, 79);
            // 
            // searchButton
            // 
            this.searchButton.HelpText = "";
            this.searchButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Search.ImageOptions.Image")));
            this.searchButton.Location = new System.Drawing.Point(608, 10);
            this.searchButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.searchButton.Name = "btn_Search";
            this.searchButton.Size = new System.Drawing.Size(28, 28);
            this.searchButton.TabIndex = 11;
            this.searchButton.Text = "btn_Search";
            this.searchButton.ToolTip = "Alt + 1";
            this.searchButton.Click += new System.EventHandler(this.SaveContractsAndPrint);
            // 
            // rowCountText
            // 
            this.rowCountText.BackColor = System.Drawing.Color.Transparent;
            this.rowCountText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.rowCountText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.rowCountText.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(163)));
            this.rowCountText.HelpText = "";
            this.rowCountText.IsChanged = false;
            this.rowCountText.LabelLength = 90;
            this.rowCountText.LabelText = "Nội dung:";
            this.rowCountText.Location = new System.Drawing.Point(8, 44);
            this.rowCountText.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.rowCountText.Name = "txt_Key_Search";
            this.rowCountText.Size = new System.Drawing.Size(235, 24);
            this.rowCountText.TabIndex = 9;
            this.rowCountText.Text = "Nội dung:";
            // 
            // refreshButton
            // 
            this.refreshButton.HelpText = "";
            this.refreshButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Clear_Search.ImageOptions.Image")));
            this.refreshButton.Location = new System.Drawing.Point(573, 10);
            this.refreshButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.refreshButton.Name = "btn_Clear_Search";
            this.refreshButton.Size = new System.Drawing.Size(28, 28);
            this.refreshButton.TabIndex = 12;
            this.refreshButton.Text = "btn_Clear_Search";
            this.refreshButton.ToolTip = "Quay về danh sách sau khi tìm kiếm";
            this.refreshButton.Click += new System.EventHandler(this.ExecuteSearch);
            // 
            // includeExpiredCheck
            // 
            this.includeExpiredCheck.BackColor = System.Drawing.Color.Transparent;
            this.includeExpiredCheck.HelpText = "";
            this.includeExpiredCheck.LabelLenght = 110;
            this.includeExpiredCheck.LabelText = "Hiển thị ngưng HĐ:";
            this.includeExpiredCheck.Location = new System.Drawing.Point(255, 14);
            this.includeExpiredCheck.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.includeExpiredCheck.Name = "chb_Show_Inactive";
            this.includeExpiredCheck.Size = new System.Drawing.Size(235, 24);
            this.includeExpiredCheck.TabIndex = 54;
            this.includeExpiredCheck.Text = "Hiển thị ngưng HĐ:";
            this.includeExpiredCheck.CheckedChanged += new System.EventHandler(this.OnSelectAllCheckChanged);
            // 
            // defaultDateEdit
            // 
            this.defaultDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.defaultDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.defaultDateEdit.HelpText = "";
            this.defaultDateEdit.IsChanged = false;
            this.defaultDateEdit.LabelLength = 70;
            this.defaultDateEdit.LabelText = "Đến Ngày:";
            this.defaultDateEdit.Location = new System.Drawing.Point(259, 44);
            this.defaultDateEdit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.defaultDateEdit.Name = "dt_To_Date_Search";
            this.defaultDateEdit.Size = new System.Drawing.Size(235, 24);
            this.defaultDateEdit.TabIndex = 58;
            this.defaultDateEdit.Text = "Đến Ngày:";
            // 
            // searchText
            // 
            this.searchText.BackColor = System.Drawing.Color.Transparent;
            this.searchText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.searchText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.searchText.HelpText = "";
            this.searchText.LabelLength = 85;
            this.searchText.LabelText = "Nhân viên:";
            this.searchText.Location = new System.Drawing.Point(8, 14);
            this.searchText.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.searchText.Name = "txt_Employee_Search";
            this.searchText.Size = new System.Drawing.Size(235, 24);
            this.searchText.TabIndex = 59;
            this.searchText.Text = "Nhân viên:";
            // 
            // endDateEdit
            // 
            this.endDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.endDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.endDateEdit.HelpText = "";
            this.endDateEdit.IsChanged = false;
            this.endDateEdit.LabelText = "Từ ngày:";
            this.endDateEdit.Location = new System.Drawing.Point(508, 44);
            this.endDateEdit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.endDateEdit.Name = "dt_Date_Search";
            this.endDateEdit.Size = new System.Drawing.Size(235, 24);
            this.endDateEdit.TabIndex = 57;
            this.endDateEdit.Text = "Từ ngày:";
            // 
            // startDateEdit
            // 
            this.startDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.startDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.startDateEdit.HelpText = "";
            this.startDateEdit.IsChanged = false;
            this.startDateEdit.LabelText = "Hết hạn HĐ:";
            this.startDateEdit.Location = new System.Drawing.Point(508, 14);
            this.startDateEdit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.startDateEdit.Name = "garreriaDateCom1";
            this.startDateEdit.Size = new System.Drawing.Size(235, 24);
            this.startDateEdit.TabIndex = 55;
            this.startDateEdit.Text = "Hết hạn HĐ:";
            // 
            // employeeCombo
            // 
            this.employeeCombo.BackColor = System.Drawing.Color.Transparent;
            this.employeeCombo.HelpText = "";
            this.employeeCombo.LabelText = "Loại hợp đồng:";
            this.employeeCombo.Location = new System.Drawing.Point(259, 44);
            this.employeeCombo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.employeeCombo.Name = "cbo_Type_ID_Search";
            this.employeeCombo.Size = new System.Drawing.Size(235, 24);
            this.employeeCombo.TabIndex = 56;
            this.employeeCombo.Text = "Loại hợp đồng:";
            this.employeeCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contractMenuItem,
            this.refreshMenuItem,
            this.menuSeparator,
            this.expMenuItem,
            this.deleteMenuItem,
            this.viewMenuItem,
            this.editMenuItem,
            this.exportMenuItem});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(225, 224);
            // 
            // contractMenuItem
            // 
            this.contractMenuItem.Name = "tsm_Add_New";
            this.contractMenuItem.Size = new System.Drawing.Size(224, 26);
            this.contractMenuItem.Text = "Add new     (Ctrl + N)";
            this.contractMenuItem.Click += new System.EventHandler(this.OnActionMenuClick);
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Name = "tsm_Edit";
            this.refreshMenuItem.Size = new System.Drawing.Size(224, 26);
            this.refreshMenuItem.Text = "Edit           (Ctrl + E)";
            this.refreshMenuItem.Click += new System.EventHandler(this.OnActionMenuClick);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = "toolStripSeparator1";
            this.menuSeparator.Size = new System.Drawing.Size(221, 6);
            // 
            // expMenuItem
            // 
            this.expMenuItem.Name = "tsmDelete";
            this.expMenuItem.Size = new System.Drawing.Size(224, 26);
            this.expMenuItem.Text = "Delete         (Ctrl + D)";
            this.expMenuItem.Click += new System.EventHandler(this.OnActionMenuClick);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsm_Refresh.Image")));
            this.deleteMenuItem.Name = "tsm_Refresh";
            this.deleteMenuItem.Size = new System.Drawing.Size(224, 26);
            this.deleteMenuItem.Text = "F5";
            this.deleteMenuItem.Click += new System.EventHandler(this.OnActionMenuClick);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsm_Reset_Grid.Image")));
            this.viewMenuItem.Name = "tsm_Reset_Grid";
            this.viewMenuItem.Size = new System.Drawing.Size(224, 26);
            this.viewMenuItem.Text = "Reset Grid    (Ctrl + R)";
            this.viewMenuItem.Click += new System.EventHandler(this.OnActionMenuClick);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsm_Show_Advance_Search.Image")));
            this.editMenuItem.Name = "tsm_Show_Advance_Search";
            this.editMenuItem.Size = new System.Drawing.Size(224, 26);
            this.editMenuItem.Text = "   Advance Search";
            this.editMenuItem.Click += new System.EventHandler(this.OnActionMenuClick);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsm_Show_Private_Search.Image")));
            this.exportMenuItem.Name = "tsm_Show_Private_Search";
            this.exportMenuItem.Size = new System.Drawing.Size(224, 26);
            this.exportMenuItem.Text = "   Private Search";
            this.exportMenuItem.Click += new System.EventHandler(this.OnActionMenuClick);
            // 
            // findStartDateCheck
            // 
            this.findStartDateCheck.BackColor = System.Drawing.Color.Transparent;
            this.findStartDateCheck.HelpText = "";
            this.findStartDateCheck.LabelLenght = 110;
            this.findStartDateCheck.LabelText = "Mode Add-Close";
            this.findStartDateCheck.Location = new System.Drawing.Point(792, 44);
            this.findStartDateCheck.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.findStartDateCheck.Name = "ck_Mode_Add_Print_Close";
            this.findStartDateCheck.Size = new System.Drawing.Size(143, 24);
            this.findStartDateCheck.TabIndex = 53;
            this.findStartDateCheck.Text = "Mode Add-Close";
            this.findStartDateCheck.CheckedChanged += new System.EventHandler(this.OnFindStartDateCheckChanged);
            // 
            // printButton
            // 
            this.printButton.HelpText = "";
            this.printButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Edit.ImageOptions.Image")));
            this.printButton.Location = new System.Drawing.Point(666, 9);
            this.printButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.printButton.Name = "btn_Edit";
            this.printButton.Size = new System.Drawing.Size(41, 29);
            this.printButton.TabIndex = 42;
            this.printButton.Text = "Edit";
            this.printButton.ToolTip = "Alt + 2";
            this.printButton.Click += new System.EventHandler(this.OnPrintContractClicked);
            // 
            // addButton
            // 
            this.addButton.HelpText = "";
            this.addButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Delete.ImageOptions.Image")));
            this.addButton.Location = new System.Drawing.Point(713, 9);
            this.addButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.addButton.Name = "btn_Delete";
            this.addButton.Size = new System.Drawing.Size(55, 29);
            this.addButton.TabIndex = 41;
            this.addButton.Text = "Delete";
            this.addButton.ToolTip = "Alt + 3";
            this.addButton.Click += new System.EventHandler(this.OnPrintWarningClicked);
            // 
            // editButton
            // 
            this.editButton.HelpText = "";
            this.editButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_New.ImageOptions.Image")));
            this.editButton.Location = new System.Drawing.Point(608, 9);
            this.editButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.editButton.Name = "btnAdd_New";
            this.editButton.Size = new System.Drawing.Size(52, 29);
            this.editButton.TabIndex = 40;
            this.editButton.Text = "New";
            this.editButton.ToolTip = "Alt + 1";
            this.editButton.Click += new System.EventHandler(this.OnOpenAppendixClicked);
            // 
            // closeButton
            // 
            this.closeButton.HelpText = "";
            this.closeButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Save.ImageOptions.Image")));
            this.closeButton.Location = new System.Drawing.Point(514, 9);
            this.closeButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.closeButton.Name = "btn_Save";
            this.closeButton.Size = new System.Drawing.Size(86, 29);
            this.closeButton.TabIndex = 39;
            this.closeButton.Text = "Save Grid";
            this.closeButton.ToolTip = "Ctr + S";
            this.closeButton.Click += new System.EventHandler(this.OnEvaluateClick);
            // 
            // exportButton
            // 
            this.exportButton.HelpText = "";
            this.exportButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Refresh.ImageOptions.Image")));
            this.exportButton.Location = new System.Drawing.Point(938, 9);
            this.exportButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.exportButton.Name = "btn_Refresh";
            this.exportButton.Size = new System.Drawing.Size(79, 29);
            this.exportButton.TabIndex = 47;
            this.exportButton.Text = "Refresh";
            this.exportButton.ToolTip = "Alt + F5";
            this.exportButton.Click += new System.EventHandler(this.OpenStatusEdit);
            // 
            // detailButton
            // 
            this.detailButton.Appearance.Options.UseTextOptions = true;
            this.detailButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.detailButton.HelpText = "";
            this.detailButton.Location = new System.Drawing.Point(856, 9);
            this.detailButton.Name = "btnOrder";
            this.detailButton.Size = new System.Drawing.Size(76, 29);
            this.detailButton.TabIndex = 48;
            this.detailButton.Text = "Ordering";
            this.detailButton.ToolTip = "Alt + 8";
            this.detailButton.Click += new System.EventHandler(this.ExportContracts);
            // 
            // FrmHr_Employee_Contract_Exp_View_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1021, 402);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Name = "FrmHr_Employee_Contract_Exp_View_EditList";
            this.Text = "FrmHr_Employee_Contract_Exp_View_EditList";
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

        private Base.Controls.GARRERIAButton searchButton;
        private Base.Controls.GARRERIATextCom rowCountText;
        private Base.Controls.GARRERIAButton refreshButton;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem contractMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        private System.Windows.Forms.ToolStripMenuItem expMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private Base.Controls.GARRERIACheckCom findStartDateCheck;
        private GARRERIA.Base.Controls.GARRERIAButton printButton;
        private GARRERIA.Base.Controls.GARRERIAButton addButton;
        private GARRERIA.Base.Controls.GARRERIAButton editButton;
        private GARRERIA.Base.Controls.GARRERIAButton closeButton;
        private GARRERIA.Base.Controls.GARRERIACheckCom includeExpiredCheck;
        private GARRERIA.Base.Controls.GARRERIADateCom defaultDateEdit;
        private GARRERIA.Base.Controls.GARRERIATextCom searchText;
        private GARRERIA.Base.Controls.GARRERIADateCom endDateEdit;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom employeeCombo;
        private GARRERIA.Base.Controls.GARRERIADateCom startDateEdit;
        private Base.Controls.GARRERIAButton exportButton;
        private Base.Controls.GARRERIAButton detailButton;
    }
}
