namespace GARRERIA.HRMUI.TimeKeeping {
    public partial class FrmHr_Time_Work_Manual : GARRERIA.Base.Forms.FrmBaseForm {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Work_Manual));
            this.panelControl1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.firstCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.hoursBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.minutesBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.endDayBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.copyButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.printButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.refreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.deleteButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.addButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.saveButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.grid = new GARRERIA.Base.Controls.GARRERIADataGridAdvance();
            this.treeList = new GARRERIA.Base.Controls.GARRERIATreeList();
            this.split = new DevExpress.XtraEditors.SplitterControl();
            this.overwriteCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.grid);
            this.groupBox.Controls.Add(this.split);
            this.groupBox.Controls.Add(this.treeList);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Metropolis";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(1024, 536);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.overwriteCheck);
            this.panelControl1.Controls.Add(this.firstCheck);
            this.panelControl1.Controls.Add(this.hoursBox);
            this.panelControl1.Controls.Add(this.minutesBox);
            this.panelControl1.Controls.Add(this.endDayBox);
            this.panelControl1.Controls.Add(this.copyButton);
            this.panelControl1.Controls.Add(this.exportButton);
            this.panelControl1.Controls.Add(this.printButton);
            this.panelControl1.Controls.Add(this.refreshButton);
            this.panelControl1.Controls.Add(this.deleteButton);
            this.panelControl1.Controls.Add(this.closeButton);
            this.panelControl1.Controls.Add(this.addButton);
            this.panelControl1.Controls.Add(this.saveButton);
            this.panelControl1.Controls.Add(this.periodCombo);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1024, 35);
            this.panelControl1.TabIndex = 0;
            // 
            // firstCheck
            // 
            this.firstCheck.BackColor = System.Drawing.Color.Transparent;
            this.firstCheck.HelpText = "";
            this.firstCheck.LabelLenght = 71;
            this.firstCheck.LabelText = "Tìm kiếm";
            this.firstCheck.Location = new System.Drawing.Point(688, 5);
            this.firstCheck.Name = "txtSearch";
            this.firstCheck.Size = new System.Drawing.Size(177, 23);
            this.firstCheck.TabIndex = 128;
            this.firstCheck.Text = "Tìm kiếm";
            // 
            // hoursBox
            // 
            this.hoursBox.BackColor = System.Drawing.Color.Transparent;
            this.hoursBox.HelpText = "";
            this.hoursBox.IsChanged = false;
            this.hoursBox.LabelLength = 30;
            this.hoursBox.LabelText = "Quý:";
            this.hoursBox.Location = new System.Drawing.Point(8, 5);
            this.hoursBox.Max = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.hoursBox.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.hoursBox.Name = "cmbQuarter";
            this.hoursBox.Size = new System.Drawing.Size(66, 23);
            this.hoursBox.TabIndex = 126;
            this.hoursBox.Text = "Quý:";
            // 
            // minutesBox
            // 
            this.minutesBox.BackColor = System.Drawing.Color.Transparent;
            this.minutesBox.HelpText = "";
            this.minutesBox.IsChanged = false;
            this.minutesBox.LabelLength = 34;
            this.minutesBox.LabelText = "Tháng:";
            this.minutesBox.Location = new System.Drawing.Point(77, 5);
            this.minutesBox.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.minutesBox.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.minutesBox.Name = "cmbMonth";
            this.minutesBox.Size = new System.Drawing.Size(82, 23);
            this.minutesBox.TabIndex = 124;
            this.minutesBox.Text = "Tháng:";
            // 
            // endDayBox
            // 
            this.endDayBox.BackColor = System.Drawing.Color.Transparent;
            this.endDayBox.HelpText = "";
            this.endDayBox.IsChanged = false;
            this.endDayBox.LabelLength = 30;
            this.endDayBox.LabelText = "Năm:";
            this.endDayBox.Location = new System.Drawing.Point(165, 5);
            this.endDayBox.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.endDayBox.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.endDayBox.Name = "cmbYear";
            this.endDayBox.Size = new System.Drawing.Size(70, 23);
            this.endDayBox.TabIndex = 125;
            this.endDayBox.Text = "Năm:";
            // 
            // copyButton
            // 
            this.copyButton.HelpText = "";
            this.copyButton.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.copyButton.Location = new System.Drawing.Point(609, 5);
            this.copyButton.Name = "btnSearch";
            this.copyButton.Size = new System.Drawing.Size(75, 23);
            this.copyButton.TabIndex = 122;
            this.copyButton.Text = "Tìm";
            this.copyButton.Click += new System.EventHandler(this.ApplyWorkHours);
            // 
            // exportButton
            // 
            this.exportButton.HelpText = "";
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.exportButton.Location = new System.Drawing.Point(1068, 5);
            this.exportButton.Name = "btnExport";
            this.exportButton.Size = new System.Drawing.Size(96, 23);
            this.exportButton.TabIndex = 108;
            this.exportButton.Text = "Duyệt công";
            this.exportButton.ToolTip = "Tính toán dữ liệu";
            this.exportButton.Click += new System.EventHandler(this.ShowLockForm);
            // 
            // printButton
            // 
            this.printButton.HelpText = "";
            this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.printButton.Location = new System.Drawing.Point(9, 186);
            this.printButton.Name = "btnPreview";
            this.printButton.Size = new System.Drawing.Size(75, 23);
            this.printButton.TabIndex = 109;
            this.printButton.Click += new System.EventHandler(this.ConfirmAndEditGridInfo);
            // 
            // refreshButton
            // 
            this.refreshButton.HelpText = "";
            this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.refreshButton.Location = new System.Drawing.Point(741, 186);
            this.refreshButton.Name = "btnRefresh";
            this.refreshButton.Size = new System.Drawing.Size(124, 23);
            this.refreshButton.TabIndex = 109;
            this.refreshButton.Text = "Lấy dữ liệu";
            this.refreshButton.Click += new System.EventHandler(this.ValidateTexts);
            // 
            // deleteButton
            // 
            this.deleteButton.HelpText = "";
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.Image")));
            this.deleteButton.Location = new System.Drawing.Point(972, 5);
            this.deleteButton.Name = "btnExcel";
            this.deleteButton.Size = new System.Drawing.Size(92, 23);
            this.deleteButton.TabIndex = 102;
            this.deleteButton.Text = "Xuất Excel";
            this.deleteButton.Click += new System.EventHandler(this.ExportGridToXls);
            // 
            // closeButton
            // 
            this.closeButton.HelpText = "";
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete2.Image")));
            this.closeButton.Location = new System.Drawing.Point(609, 186);
            this.closeButton.Name = "btnDelete2";
            this.closeButton.Size = new System.Drawing.Size(126, 23);
            this.closeButton.TabIndex = 123;
            this.closeButton.Text = "Xóa dữ liệu tồn tại";
            this.closeButton.Click += new System.EventHandler(this.OnToolbarItemClick);
            // 
            // addButton
            // 
            this.addButton.HelpText = "";
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.addButton.Location = new System.Drawing.Point(93, 186);
            this.addButton.Name = "btnDelete";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 109;
            this.addButton.Text = "Xóa";
            this.addButton.Click += new System.EventHandler(this.OnToolbarItemClick);
            // 
            // saveButton
            // 
            this.saveButton.HelpText = "";
            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.saveButton.Location = new System.Drawing.Point(870, 5);
            this.saveButton.Name = "btnSave";
            this.saveButton.Size = new System.Drawing.Size(96, 23);
            this.saveButton.TabIndex = 100;
            this.saveButton.Text = "Lưu";
            this.saveButton.Click += new System.EventHandler(this.OnToolbarItemClick);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 60;
            this.periodCombo.LabelText = "Loại công:";
            this.periodCombo.Location = new System.Drawing.Point(238, 5);
            this.periodCombo.Name = "cbTypeGrid";
            this.periodCombo.Size = new System.Drawing.Size(120, 23);
            this.periodCombo.TabIndex = 121;
            this.periodCombo.Text = "Loại công:";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnComboChanged);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(208, 2);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(814, 532);
            this.grid.TabIndex = 2;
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
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.None;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeList.Location = new System.Drawing.Point(2, 2);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.EnterMovesNextColumn = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsView.EnableAppearanceEvenRow = true;
            this.treeList.OptionsView.EnableAppearanceOddRow = true;
            this.treeList.Size = new System.Drawing.Size(201, 532);
            this.treeList.TabIndex = 1;
            // 
            // split
            // 
            this.split.Location = new System.Drawing.Point(203, 2);
            this.split.Name = "split";
            this.split.Size = new System.Drawing.Size(5, 532);
            this.split.TabIndex = 1;
            this.split.TabStop = false;
            // 
            // overwriteCheck
            // 
            this.overwriteCheck.BackColor = System.Drawing.Color.Transparent;
            this.overwriteCheck.HelpText = "Xóa dữ liệu";
            this.overwriteCheck.LabelLenght = 85;
            this.overwriteCheck.LabelText = "Hiển thị đủ lịch";
            this.overwriteCheck.Location = new System.Drawing.Point(868, 187);
            this.overwriteCheck.Name = "chkShowAll";
            this.overwriteCheck.Size = new System.Drawing.Size(146, 23);
            this.overwriteCheck.TabIndex = 130;
            this.overwriteCheck.Text = "Hiển thị đủ lịch";
            this.toolTipController.SetTitle(this.overwriteCheck, "Xóa dữ liệu");
            this.toolTipController.SetToolTip(this.overwriteCheck, "Xóa dữ liệu");
            // 
            // FrmHr_Time_Work_Manual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 536);
            this.Controls.Add(this.panelControl1);
            this.Name = "Frm_Time_Work_Manual";
            this.Text = "Frm_HR_Time_Work_ManualDay";
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
