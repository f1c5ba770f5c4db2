namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Tmp_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Work_Tmp_EditList));
            this.dayCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.firstButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.secondButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.thirdButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.actionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.comboBoxOne = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.sixthButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.fifthButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.fourthButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.numericInput = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gridMenuItemFour = new System.Windows.Forms.ToolStripMenuItem();
            this.gridSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            this.gridMenuItemThree = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuItemOne = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuItemSeven = new System.Windows.Forms.ToolStripMenuItem();
            this.gridSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.gridMenuItemTwo = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuItemFive = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuItemEight = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuItemNine = new System.Windows.Forms.ToolStripMenuItem();
            this.gridSeparatorThree = new System.Windows.Forms.ToolStripSeparator();
            this.gridMenuItemSix = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxTwo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.seventhButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.eighthButton = new GARRERIA.Base.Controls.GARRERIAButton();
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
            this.groupGrid.Size = new System.Drawing.Size(10, 10);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.eighthButton);
            this.groupBox.Controls.Add(this.seventhButton);
            this.groupBox.Controls.Add(this.comboBoxTwo);
            this.groupBox.Controls.Add(this.periodCombo);
            this.groupBox.Controls.Add(this.fifthButton);
            this.groupBox.Controls.Add(this.sixthButton);
            this.groupBox.Controls.Add(this.firstButton);
            this.groupBox.Controls.Add(this.secondButton);
            this.groupBox.Controls.Add(this.fourthButton);
            this.groupBox.Controls.Add(this.dayCombo);
            this.groupBox.Controls.Add(this.numericInput);
            this.groupBox.Controls.Add(this.actionButton);
            this.groupBox.Controls.Add(this.comboBoxOne);
            this.groupBox.Controls.Add(this.thirdButton);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(832, 61);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(170, 323);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(654, 107);
            // 
            // dayCombo
            // 
            this.dayCombo.BackColor = System.Drawing.Color.Transparent;
            this.dayCombo.HelpText = "";
            this.dayCombo.LabelLength = 150;
            this.dayCombo.LabelText = "Phòng/Ban";
            this.dayCombo.Location = new System.Drawing.Point(3, 5);
            this.dayCombo.Name = "garreriaSingleComboCom1";
            this.dayCombo.Size = new System.Drawing.Size(268, 51);
            this.dayCombo.TabIndex = 67;
            this.dayCombo.Text = "Phòng/Ban";
            this.dayCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnDayComboChanged);
            // 
            // firstButton
            // 
            this.firstButton.HelpText = "";
            this.firstButton.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadData.Image")));
            this.firstButton.Location = new System.Drawing.Point(668, 4);
            this.firstButton.Name = "btnLoadData";
            this.firstButton.Size = new System.Drawing.Size(90, 27);
            this.firstButton.TabIndex = 188;
            this.firstButton.Text = "btnLoadData";
            this.firstButton.ToolTip = "btnLoadData";
            this.firstButton.Click += new System.EventHandler(this.OnEditOutTimeClick);
            // 
            // secondButton
            // 
            this.secondButton.HelpText = "";
            this.secondButton.Image = ((System.Drawing.Image)(resources.GetObject("btnShowmanual.Image")));
            this.secondButton.Location = new System.Drawing.Point(678, 34);
            this.secondButton.Name = "btnShowmanual";
            this.secondButton.Size = new System.Drawing.Size(80, 26);
            this.secondButton.TabIndex = 192;
            this.secondButton.Text = "btnImport";
            this.secondButton.ToolTip = "Xem các hiệu chỉnh";
            this.secondButton.Click += new System.EventHandler(this.ProcessTimeWorkClick);
            // 
            // thirdButton
            // 
            this.thirdButton.HelpText = "";
            this.thirdButton.Image = ((System.Drawing.Image)(resources.GetObject("btnCalculate.Image")));
            this.thirdButton.Location = new System.Drawing.Point(278, 35);
            this.thirdButton.Name = "btnCalculate";
            this.thirdButton.Size = new System.Drawing.Size(92, 27);
            this.thirdButton.TabIndex = 194;
            this.thirdButton.Text = "btnCalculate";
            this.thirdButton.ToolTip = "btnXem lại công";
            this.thirdButton.Click += new System.EventHandler(this.ApplyPeriodSelection);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 150;
            this.periodCombo.LabelText = "Tháng";
            this.periodCombo.Location = new System.Drawing.Point(3, 30);
            this.periodCombo.Name = "garreriaSingleComboCom2";
            this.periodCombo.Size = new System.Drawing.Size(268, 51);
            this.periodCombo.TabIndex = 195;
            this.periodCombo.Text = "Tháng";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodComboChanged);
            // 
            // actionButton
            // 
            this.actionButton.HelpText = "";
            this.actionButton.Location = new System.Drawing.Point(434, 65);
            this.actionButton.Name = "btnReset";
            this.actionButton.Size = new System.Drawing.Size(89, 27);
            this.actionButton.TabIndex = 197;
            this.actionButton.Text = "btnReset";
            this.actionButton.ToolTip = "btnRefresh";
            this.actionButton.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // comboBoxOne
            // 
            this.comboBoxOne.BackColor = System.Drawing.Color.Transparent;
            this.comboBoxOne.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboBoxOne.HelpText = "";
            this.comboBoxOne.IsChanged = false;
            this.comboBoxOne.LabelText = "Ca làm việc";
            this.comboBoxOne.Location = new System.Drawing.Point(281, 5);
            this.comboBoxOne.Name = "garreriaComboCom1";
            this.comboBoxOne.Size = new System.Drawing.Size(270, 51);
            this.comboBoxOne.TabIndex = 203;
            this.comboBoxOne.Text = "Ca làm việc";
            // 
            // sixthButton
            // 
            this.sixthButton.HelpText = "";
            this.sixthButton.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateShift.Image")));
            this.sixthButton.Location = new System.Drawing.Point(280, 65);
            this.sixthButton.Name = "btnUpdateShift";
            this.sixthButton.Size = new System.Drawing.Size(123, 27);
            this.sixthButton.TabIndex = 204;
            this.sixthButton.Text = "garreriaButton1";
            this.sixthButton.ToolTip = "Cập nhật ca làm việc hàng loạt";
            this.sixthButton.Click += new System.EventHandler(this.btnUpdateShift_Click);
            // 
            // fifthButton
            // 
            this.fifthButton.HelpText = "";
            this.fifthButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.fifthButton.Location = new System.Drawing.Point(324, 34);
            this.fifthButton.Name = "btnImportFromFinger";
            this.fifthButton.Size = new System.Drawing.Size(120, 27);
            this.fifthButton.TabIndex = 205;
            this.fifthButton.Text = "Tải và tính công (Máy)";
            this.fifthButton.ToolTip = "Cập nhật dữ liệu vào tháng chấm công";
            this.fifthButton.Click += new System.EventHandler(this.btnImportFromFinger_Click);
            // 
            // fourthButton
            // 
            this.fourthButton.HelpText = "";
            this.fourthButton.Image = ((System.Drawing.Image)(resources.GetObject("btnRecalculateAdjust.Image")));
            this.fourthButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.fourthButton.Location = new System.Drawing.Point(528, 34);
            this.fourthButton.Name = "btnRecalculateAdjust";
            this.fourthButton.Size = new System.Drawing.Size(144, 27);
            this.fourthButton.TabIndex = 206;
            this.fourthButton.Text = "Tính toán chấm công";
            this.fourthButton.ToolTip = "Tính lại dữ liệu chấm công mà giữ nguyên phần điều chỉnh đã tùy biến";
            this.fourthButton.Click += new System.EventHandler(this.CheckLockClick);
            // 
            // numericInput
            // 
            this.numericInput.BackColor = System.Drawing.Color.Transparent;
            this.numericInput.HelpText = "";
            this.numericInput.IsChanged = true;
            this.numericInput.LabelLength = 100;
            this.numericInput.LabelText = "Ngày công tính toán";
            this.numericInput.Location = new System.Drawing.Point(556, 4);
            this.numericInput.Max = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericInput.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericInput.Name = "garreriaNumericCom3";
            this.numericInput.Size = new System.Drawing.Size(107, 26);
            this.numericInput.TabIndex = 212;
            this.numericInput.Text = "Ngày công tính toán";
            // 
            // shadowPanel
            // 
            this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanel.Location = new System.Drawing.Point(0, 0);
            this.shadowPanel.Name = "shadowPanel";
            this.shadowPanel.NoBorderColor = true;
            this.shadowPanel.ShowCaption = false;
            this.shadowPanel.Size = new System.Drawing.Size(832, 61);
            this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = 214;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridMenuItemFour,
            this.gridSeparatorOne,
            this.gridMenuItemThree,
            this.gridMenuItemOne,
            this.gridMenuItemSeven,
            this.gridSeparatorTwo,
            this.gridMenuItemTwo,
            this.gridMenuItemFive,
            this.gridMenuItemEight,
            this.gridMenuItemNine,
            this.gridSeparatorThree,
            this.gridMenuItemSix});
            this.gridContextMenu.Name = "mnuFile";
            this.gridContextMenu.Size = new System.Drawing.Size(286, 166);
            // 
            // gridMenuItemFour
            // 
            this.gridMenuItemFour.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileItem_ExportToExcel.Image")));
            this.gridMenuItemFour.Name = "mnuFileItem_ExportToExcel";
            this.gridMenuItemFour.Size = new System.Drawing.Size(285, 22);
            this.gridMenuItemFour.Text = "Xuất kết quả tính toán ra Excel";
            this.gridMenuItemFour.Click += new System.EventHandler(this.HandleRowAction);
            // 
            // gridSeparatorOne
            // 
            this.gridSeparatorOne.Name = "mnuMISpliter";
            this.gridSeparatorOne.Size = new System.Drawing.Size(282, 6);
            // 
            // gridMenuItemThree
            // 
            this.gridMenuItemThree.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileItem_ExportDataToExcel.Image")));
            this.gridMenuItemThree.Name = "mnuFileItem_ExportDataToExcel";
            this.gridMenuItemThree.Size = new System.Drawing.Size(285, 22);
            this.gridMenuItemThree.Text = "Xuất danh sách ra Excel";
            this.gridMenuItemThree.Click += new System.EventHandler(this.HandleRowAction);
            // 
            // gridMenuItemOne
            // 
            this.gridMenuItemOne.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileItem_ExportXLS2013ToExcel.Image")));
            this.gridMenuItemOne.Name = "mnuFileItem_ExportXLS2013ToExcel";
            this.gridMenuItemOne.Size = new System.Drawing.Size(285, 22);
            this.gridMenuItemOne.Text = "Xuất kết quả tính toán ra Excel (2010 - .xlsx)";
            this.gridMenuItemOne.Click += new System.EventHandler(this.HandleRowAction);
            // 
            // gridMenuItemSeven
            // 
            this.gridMenuItemSeven.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileItem_ExportDataXLS2013ToExcel.Image")));
            this.gridMenuItemSeven.Name = "mnuFileItem_ExportDataXLS2013ToExcel";
            this.gridMenuItemSeven.Size = new System.Drawing.Size(285, 22);
            this.gridMenuItemSeven.Text = "Xuất danh sách ra Excel (2010 - .xlsx)";
            this.gridMenuItemSeven.Click += new System.EventHandler(this.HandleRowAction);
            // 
            // gridSeparatorTwo
            // 
            this.gridSeparatorTwo.Name = "gridSeparatorTwo";
            this.gridSeparatorTwo.Size = new System.Drawing.Size(282, 6);
            // 
            // gridMenuItemTwo
            // 
            this.gridMenuItemTwo.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileItem_ImportData.Image")));
            this.gridMenuItemTwo.Name = "mnuFileItem_ImportData";
            this.gridMenuItemTwo.Size = new System.Drawing.Size(285, 22);
            this.gridMenuItemTwo.Text = "Kết xuất dữ liệu tính toán ra dạng khác";
            this.gridMenuItemTwo.Click += new System.EventHandler(this.HandleRowAction);
            // 
            // gridMenuItemFive
            // 
            this.gridMenuItemFive.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileItem_ExportToAnotherFormat.Image")));
            this.gridMenuItemFive.Name = "mnuFileItem_ExportToAnotherFormat";
            this.gridMenuItemFive.Size = new System.Drawing.Size(285, 22);
            this.gridMenuItemFive.Text = "Kết xuất ra dạng khác";
            this.gridMenuItemFive.Click += new System.EventHandler(this.HandleRowAction);
            // 
            // gridMenuItemEight
            // 
            this.gridMenuItemEight.Image = ((System.Drawing.Image)(resources.GetObject("gridMenuItemEight.Image")));
            this.gridMenuItemEight.Name = "gridMenuItemEight";
            this.gridMenuItemEight.Size = new System.Drawing.Size(285, 22);
            this.gridMenuItemEight.Text = "gridMenuItemEight";
            this.gridMenuItemEight.Click += new System.EventHandler(this.HandleRowAction);
            // 
            // gridMenuItemNine
            // 
            this.gridMenuItemNine.Image = ((System.Drawing.Image)(resources.GetObject("gridMenuItemNine.Image")));
            this.gridMenuItemNine.Name = "gridMenuItemNine";
            this.gridMenuItemNine.Size = new System.Drawing.Size(285, 22);
            this.gridMenuItemNine.Text = "gridMenuItemNine";
            this.gridMenuItemNine.Click += new System.EventHandler(this.HandleRowAction);
            // 
            // gridSeparatorThree
            // 
            this.gridSeparatorThree.Name = "mnuMISpliter_1";
            this.gridSeparatorThree.Size = new System.Drawing.Size(282, 6);
            // 
            // gridMenuItemSix
            // 
            this.gridMenuItemSix.Image = ((System.Drawing.Image)(resources.GetObject("byPrintPreview.Image")));
            this.gridMenuItemSix.Name = "byPrintPreview";
            this.gridMenuItemSix.Size = new System.Drawing.Size(285, 22);
            this.gridMenuItemSix.Text = "Xuất chi tiết công theo Email";
            this.gridMenuItemSix.Click += new System.EventHandler(this.HandleRowAction);
            // 
            // comboBoxTwo
            // 
            this.comboBoxTwo.BackColor = System.Drawing.Color.Transparent;
            this.comboBoxTwo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboBoxTwo.HelpText = "";
            this.comboBoxTwo.IsChanged = false;
            this.comboBoxTwo.LabelLength = 50;
            this.comboBoxTwo.LabelText = "Document";
            this.comboBoxTwo.Location = new System.Drawing.Point(666, -4);
            this.comboBoxTwo.Name = "garreriaComboCom2";
            this.comboBoxTwo.Size = new System.Drawing.Size(97, 21);
            this.comboBoxTwo.TabIndex = 12;
            this.comboBoxTwo.Text = "Document";
            this.toolTipController.SetTitle(this.comboBoxTwo, "Document");
            this.toolTipController.SetToolTip(this.comboBoxTwo, "Document");
            this.comboBoxTwo.Visible = false;
            this.comboBoxTwo.ComboChange += new System.EventHandler(this.comboBoxTwo_ComboChange);
            // 
            // seventhButton
            // 
            this.seventhButton.HelpText = "";
            this.seventhButton.Image = ((System.Drawing.Image)(resources.GetObject("btnSendEmail.Image")));
            this.seventhButton.Location = new System.Drawing.Point(734, 34);
            this.seventhButton.Name = "btnSendEmail";
            this.seventhButton.Size = new System.Drawing.Size(95, 27);
            this.seventhButton.TabIndex = 207;
            this.seventhButton.Text = "Gửi email";
            this.seventhButton.ToolTip = "Xuất chi tiết công theo Email";
            this.seventhButton.Click += new System.EventHandler(this.btnSendEmail_Click);
            // 
            // eighthButton
            // 
            this.eighthButton.HelpText = "";
            this.eighthButton.Image = ((System.Drawing.Image)(resources.GetObject("btnSendAppToManager.Image")));
            this.eighthButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.BottomCenter;
            this.eighthButton.Location = new System.Drawing.Point(528, 66);
            this.eighthButton.Name = "btnSendAppToManager";
            this.eighthButton.Size = new System.Drawing.Size(171, 27);
            this.eighthButton.TabIndex = 208;
            this.eighthButton.Text = "Gửi phiếu điều chỉnh";
            this.eighthButton.ToolTip = "Gửi phiếu điều chỉnh xác nhận đến trưởng bộ phận";
            this.eighthButton.Click += new System.EventHandler(this.OnRunSqlScripts);
            // 
            // FrmHr_Time_Work_Tmp_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 532);
            this.Controls.Add(this.shadowPanel);
            this.Name = "FrmHr_Time_Work_Tmp_EditList";
            this.Text = "FrmHr_Time_Work_Tmp_EditList";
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
        private GARRERIA.Base.Controls.GARRERIASingleComboCom dayCombo;
        private GARRERIA.Base.Controls.GARRERIAButton firstButton;
        private GARRERIA.Base.Controls.GARRERIAButton secondButton;
        private GARRERIA.Base.Controls.GARRERIAButton thirdButton;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom periodCombo;
        private GARRERIA.Base.Controls.GARRERIAButton actionButton;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboBoxOne;
        private GARRERIA.Base.Controls.GARRERIAButton sixthButton;
        private GARRERIA.Base.Controls.GARRERIAButton fifthButton;
        private GARRERIA.Base.Controls.GARRERIAButton fourthButton;
        private GARRERIA.Base.Controls.GARRERIANumericCom numericInput;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanel;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem gridMenuItemFour;
        private System.Windows.Forms.ToolStripSeparator gridSeparatorOne;
        private System.Windows.Forms.ToolStripMenuItem gridMenuItemThree;
        private System.Windows.Forms.ToolStripMenuItem gridMenuItemOne;
        private System.Windows.Forms.ToolStripMenuItem gridMenuItemSeven;
        private System.Windows.Forms.ToolStripSeparator gridSeparatorTwo;
        private System.Windows.Forms.ToolStripMenuItem gridMenuItemTwo;
        private System.Windows.Forms.ToolStripMenuItem gridMenuItemFive;
        private System.Windows.Forms.ToolStripMenuItem gridMenuItemEight;
        private System.Windows.Forms.ToolStripMenuItem gridMenuItemNine;
        private System.Windows.Forms.ToolStripSeparator gridSeparatorThree;
        private System.Windows.Forms.ToolStripMenuItem gridMenuItemSix;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboBoxTwo;
        private GARRERIA.Base.Controls.GARRERIAButton seventhButton;
        private GARRERIA.Base.Controls.GARRERIAButton eighthButton;
    }
}
