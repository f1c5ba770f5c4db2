namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Employee_Ration_Shift : GARRERIA.Base.Forms.FrmBaseForm
    {
        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Ration_Shift));
            this.filterGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.copyButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.moveDownButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.moveUpButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.printButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.addButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.deleteButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.editButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.grid = new GARRERIA.Base.Controls.GARRERIADataGridAdvance();
            this.treeList = new GARRERIA.Base.Controls.GARRERIATreeList();
            this.split = new DevExpress.XtraEditors.SplitterControl();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.firstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.secondMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thirdMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thirdSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fourthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterGroupBox)).BeginInit();
            this.filterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.grid);
            this.groupBox.Controls.Add(this.split);
            this.groupBox.Controls.Add(this.treeList);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox.Location = new System.Drawing.Point(0, 110);
            this.groupBox.LookAndFeel.SkinName = "Office 2010 Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(1137, 527);
            // 
            // filterGroupBox
            // 
            this.filterGroupBox.Controls.Add(this.closeButton);
            this.filterGroupBox.Controls.Add(this.copyButton);
            this.filterGroupBox.Controls.Add(this.moveDownButton);
            this.filterGroupBox.Controls.Add(this.moveUpButton);
            this.filterGroupBox.Controls.Add(this.exportButton);
            this.filterGroupBox.Controls.Add(this.printButton);
            this.filterGroupBox.Controls.Add(this.addButton);
            this.filterGroupBox.Controls.Add(this.deleteButton);
            this.filterGroupBox.Controls.Add(this.editButton);
            this.filterGroupBox.Controls.Add(this.periodCombo);
            this.filterGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterGroupBox.Location = new System.Drawing.Point(0, 0);
            this.filterGroupBox.Name = "groupControl1";
            this.filterGroupBox.Size = new System.Drawing.Size(1137, 110);
            this.filterGroupBox.TabIndex = 5;
            // 
            // closeButton
            // 
            this.closeButton.Appearance.Options.UseTextOptions = true;
            this.closeButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.closeButton.HelpText = "";
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("bttnDelete.Image")));
            this.closeButton.Location = new System.Drawing.Point(562, 54);
            this.closeButton.Name = "bttnDelete";
            this.closeButton.Size = new System.Drawing.Size(75, 35);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = "Xóa";
            this.closeButton.ToolTip = "Xóa nhân viên hiện tại trên Grid.";
            this.closeButton.Click += new System.EventHandler(this.Button_Click);
            // 
            // copyButton
            // 
            this.copyButton.Appearance.Options.UseTextOptions = true;
            this.copyButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.copyButton.HelpText = "";
            this.copyButton.Image = ((System.Drawing.Image)(resources.GetObject("bttnResfresh.Image")));
            this.copyButton.Location = new System.Drawing.Point(481, 54);
            this.copyButton.Name = "bttnResfresh";
            this.copyButton.Size = new System.Drawing.Size(75, 35);
            this.copyButton.TabIndex = 7;
            this.copyButton.Text = "Làm mới";
            this.copyButton.ToolTip = "Nhấn để làm mới thông tin danh sách nhân viên.";
            this.copyButton.Click += new System.EventHandler(this.Button_Click);
            // 
            // moveDownButton
            // 
            this.moveDownButton.HelpText = "";
            this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("bttnAutoUpdate.Image")));
            this.moveDownButton.Location = new System.Drawing.Point(751, 54);
            this.moveDownButton.Name = "bttnAutoUpdate";
            this.moveDownButton.Size = new System.Drawing.Size(89, 35);
            this.moveDownButton.TabIndex = 9;
            this.moveDownButton.ToolTip = "Cập nhật";
            this.moveDownButton.Click += new System.EventHandler(this.bttnAutoUpdate_Click);
            // 
            // moveUpButton
            // 
            this.moveUpButton.HelpText = "";
            this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("bttnRemoveAll.Image")));
            this.moveUpButton.Location = new System.Drawing.Point(281, 54);
            this.moveUpButton.Name = "bttnRemoveAll";
            this.moveUpButton.Size = new System.Drawing.Size(75, 35);
            this.moveUpButton.TabIndex = 6;
            this.moveUpButton.Click += new System.EventHandler(this.bttnRemoveAll_Click);
            // 
            // exportButton
            // 
            this.exportButton.HelpText = "";
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("bttnRemoveOne.Image")));
            this.exportButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.exportButton.Location = new System.Drawing.Point(202, 54);
            this.exportButton.Name = "bttnRemoveOne";
            this.exportButton.Size = new System.Drawing.Size(75, 35);
            this.exportButton.TabIndex = 5;
            this.exportButton.ToolTip = "Xuất dữ liệu ra Excel.";
            this.exportButton.Click += new System.EventHandler(this.bttnRemoveOne_Click);
            // 
            // printButton
            // 
            this.printButton.HelpText = "";
            this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("bttnAddAll.Image")));
            this.printButton.Location = new System.Drawing.Point(123, 54);
            this.printButton.Name = "bttnAddAll";
            this.printButton.Size = new System.Drawing.Size(75, 35);
            this.printButton.TabIndex = 4;
            this.printButton.Text = "Import all employee from excel file";
            this.printButton.Click += new System.EventHandler(this.bttnAddAll_Click);
            // 
            // addButton
            // 
            this.addButton.HelpText = "";
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("bttnAddOne.Image")));
            this.addButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.addButton.Location = new System.Drawing.Point(44, 54);
            this.addButton.Name = "bttnAddOne";
            this.addButton.Size = new System.Drawing.Size(75, 35);
            this.addButton.TabIndex = 3;
            this.addButton.ToolTip = "Thêm nhân viên đã chọn.";
            this.addButton.Click += new System.EventHandler(this.Button_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.HelpText = "";
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("bttnUpdate.Image")));
            this.deleteButton.Location = new System.Drawing.Point(399, 54);
            this.deleteButton.Name = "bttnUpdate";
            this.deleteButton.Size = new System.Drawing.Size(75, 35);
            this.deleteButton.TabIndex = 2;
            this.deleteButton.ToolTip = "Nhấn để lưu danh sách nhân viên đăng ký ca.";
            this.deleteButton.Click += new System.EventHandler(this.Button_Click);
            // 
            // editButton
            // 
            this.editButton.HelpText = "";
            this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("bttnAddNew.Image")));
            this.editButton.Location = new System.Drawing.Point(318, 54);
            this.editButton.Name = "bttnAddNew";
            this.editButton.Size = new System.Drawing.Size(75, 35);
            this.editButton.TabIndex = 1;
            this.editButton.ToolTip = "Thêm mới nguyên chọ trên danh sách.";
            this.editButton.Click += new System.EventHandler(this.Button_Click);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 50;
            this.periodCombo.LabelText = "Chuyền";
            this.periodCombo.Location = new System.Drawing.Point(18, 18);
            this.periodCombo.Name = "singleByCboCom";
            this.periodCombo.Size = new System.Drawing.Size(613, 26);
            this.periodCombo.TabIndex = 0;
            this.periodCombo.Text = "Chuyền";
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(275, 2);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(860, 523);
            this.grid.TabIndex = 7;
            // 
            // treeList
            // 
            this.treeList.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.treeList.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Blue;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.treeList.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeList.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeList.Appearance.OddRow.Options.UseBackColor = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeList.Location = new System.Drawing.Point(2, 2);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.EnterMovesNextColumn = true;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsView.EnableAppearanceEvenRow = true;
            this.treeList.OptionsView.EnableAppearanceOddRow = true;
            this.treeList.Size = new System.Drawing.Size(273, 523);
            this.treeList.TabIndex = 6;
            // 
            // split
            // 
            this.split.Location = new System.Drawing.Point(0, 0);
            this.split.Name = "split";
            this.split.Size = new System.Drawing.Size(70, 527);
            this.split.TabIndex = 4;
            this.split.TabStop = false;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstMenuItem,
            this.firstSeparator,
            this.secondMenuItem,
            this.secondSeparator,
            this.thirdMenuItem,
            this.thirdSeparator,
            this.fourthMenuItem});
            this.gridContextMenu.Name = "cmsUnit";
            this.gridContextMenu.Size = new System.Drawing.Size(150, 22);
            // 
            // firstMenuItem
            // 
            this.firstMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuImportTemplate.Image")));
            this.firstMenuItem.Name = "mnuImportTemplate";
            this.firstMenuItem.Size = new System.Drawing.Size(149, 22);
            this.firstMenuItem.Text = "Tải template";
            this.firstMenuItem.Click += new System.EventHandler(this.SubMenu_Click);
            // 
            // firstSeparator
            // 
            this.firstSeparator.Name = "toolStripSeparator5";
            this.firstSeparator.Size = new System.Drawing.Size(146, 6);
            // 
            // secondMenuItem
            // 
            this.secondMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemImportData.Image")));
            this.secondMenuItem.Name = "toolStripMenuItemImportData";
            this.secondMenuItem.Size = new System.Drawing.Size(149, 22);
            this.secondMenuItem.Text = "Import dữ liệu";
            this.secondMenuItem.Click += new System.EventHandler(this.SubMenu_Click);
            // 
            // secondSeparator
            // 
            this.secondSeparator.Name = "toolStripSeparator4";
            this.secondSeparator.Size = new System.Drawing.Size(146, 6);
            // 
            // thirdMenuItem
            // 
            this.thirdMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemTaoLichChung.Image")));
            this.thirdMenuItem.Name = "toolStripMenuItemTaoLichChung";
            this.thirdMenuItem.Size = new System.Drawing.Size(149, 22);
            this.thirdMenuItem.Text = "Tạo lịch chung";
            this.thirdMenuItem.Click += new System.EventHandler(this.SubMenu_Click);
            // 
            // thirdSeparator
            // 
            this.thirdSeparator.Name = "toolStripSeparator3";
            this.thirdSeparator.Size = new System.Drawing.Size(146, 6);
            // 
            // fourthMenuItem
            // 
            this.fourthMenuItem.Name = "toolStripMenuItemExport";
            this.fourthMenuItem.Size = new System.Drawing.Size(149, 22);
            this.fourthMenuItem.Text = "Export report";
            this.fourthMenuItem.Click += new System.EventHandler(this.SubMenu_Click);
            // 
            // FrmHr_Employee_Ration_Shift
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 637);
            this.Controls.Add(this.filterGroupBox);
            this.Name = "FrmHr_Employee_Ration_Shift";
            this.Text = "Đăng ký ca";
            this.Controls.SetChildIndex(this.filterGroupBox, 1);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterGroupBox)).EndInit();
            this.filterGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
