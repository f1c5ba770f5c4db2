namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V3_Editlist : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Shift_Plan_V3_Editlist));
            this.ExportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ImportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.RefreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ExportToExcelButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.PlanCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.EmployeeCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.StartNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.EndNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ShiftTypeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ApplyButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.BrowseFileButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.CancelButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.GridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.GridMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FilterPanel = new GARRERIA.Base.Controls.GARRERIADockPanelControl();
            this.WorkGroupCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.GridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FilterPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246432), global::Resources.IntConstants.ReadInt(246436));
            this.groupGrid.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246440), global::Resources.IntConstants.ReadInt(246444));
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.WorkGroupCombo);
            this.groupTop.Controls.Add(this.ExportButton);
            this.groupTop.Controls.Add(this.ImportButton);
            this.groupTop.Controls.Add(this.RefreshButton);
            this.groupTop.Controls.Add(this.ExportToExcelButton);
            this.groupTop.Controls.Add(this.PlanCombo);
            this.groupTop.Controls.Add(this.ActionButton);
            this.groupTop.Controls.Add(this.EmployeeCombo);
            this.groupTop.Controls.Add(this.StartNumeric);
            this.groupTop.Controls.Add(this.EndNumeric);
            this.groupTop.Controls.Add(this.ShiftTypeCombo);
            this.groupTop.Controls.Add(this.ApplyButton);
            this.groupTop.Controls.Add(this.BrowseFileButton);
            this.groupTop.Controls.Add(this.CancelButton);
            this.groupTop.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246476), global::Resources.IntConstants.ReadInt(246480));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246468), global::Resources.IntConstants.ReadInt(246472));
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246460), global::Resources.IntConstants.ReadInt(246464));
            this.groupBox.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246452), global::Resources.IntConstants.ReadInt(246456));
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            // 
            // ExportButton
            // 
            this.ExportButton.HelpText = "";
            this.ExportButton.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoShift.Image")));
            this.ExportButton.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246484), global::Resources.IntConstants.ReadInt(246488));
            this.ExportButton.Name = "btnAutoShift";
            this.ExportButton.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246492), global::Resources.IntConstants.ReadInt(246496));
            this.ExportButton.TabIndex = global::Resources.IntConstants.ReadInt(246500);
            this.ExportButton.Text = "Xếp CC tự động";
            this.ExportButton.Click += new System.EventHandler(this.OpenShiftConfigList);
            // 
            // ImportButton
            // 
            this.ImportButton.HelpText = "";
            this.ImportButton.Image = ((System.Drawing.Image)(resources.GetObject("btnGetCross.Image")));
            this.ImportButton.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246504), global::Resources.IntConstants.ReadInt(246508));
            this.ImportButton.Name = "btnGetCross";
            this.ImportButton.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246512), global::Resources.IntConstants.ReadInt(246516));
            this.ImportButton.TabIndex = global::Resources.IntConstants.ReadInt(246520);
            this.ImportButton.Text = "Lịch Lệch CC";
            this.ImportButton.Click += new System.EventHandler(this.GenerateSelectedMonthPlan);
            // 
            // RefreshButton
            // 
            this.RefreshButton.HelpText = "";
            this.RefreshButton.Image = ((System.Drawing.Image)(resources.GetObject("btnTimeControl.Image")));
            this.RefreshButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.RefreshButton.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246528), global::Resources.IntConstants.ReadInt(246532));
            this.RefreshButton.Name = "btnTimeControl";
            this.RefreshButton.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246536), global::Resources.IntConstants.ReadInt(246540));
            this.RefreshButton.TabIndex = global::Resources.IntConstants.ReadInt(246544);
            this.RefreshButton.Text = "Xếp CC";
            this.RefreshButton.ToolTip = "Lưu lịch trình";
            this.RefreshButton.Click += new System.EventHandler(this.OnCountShiftClicked);
            // 
            // ExportToExcelButton
            // 
            this.ExportToExcelButton.HelpText = "";
            this.ExportToExcelButton.Image = ((System.Drawing.Image)(resources.GetObject("btnPayroll.Image")));
            this.ExportToExcelButton.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246548), global::Resources.IntConstants.ReadInt(246552));
            this.ExportToExcelButton.Name = "btnPayroll";
            this.ExportToExcelButton.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246556), global::Resources.IntConstants.ReadInt(246560));
            this.ExportToExcelButton.TabIndex = global::Resources.IntConstants.ReadInt(246564);
            this.ExportToExcelButton.Text = "In Lịch";
            this.ExportToExcelButton.Click += new System.EventHandler(this.ImportShiftPlan);
            // 
            // PlanCombo
            // 
            this.PlanCombo.BackColor = System.Drawing.Color.Transparent;
            this.PlanCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.PlanCombo.HelpText = "";
            this.PlanCombo.IsChanged = false;
            this.PlanCombo.LabelLength = global::Resources.IntConstants.ReadInt(246572);
            this.PlanCombo.LabelText = "Phòng ban";
            this.PlanCombo.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246576), global::Resources.IntConstants.ReadInt(246580));
            this.PlanCombo.Name = "cbEmployee_group";
            this.PlanCombo.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246584), global::Resources.IntConstants.ReadInt(246588));
            this.PlanCombo.TabIndex = global::Resources.IntConstants.ReadInt(246592);
            this.PlanCombo.Text = "Phòng ban";
            this.PlanCombo.ComboChange += new System.EventHandler(this.LoadSelectedSheetData);
            // 
            // ActionButton
            // 
            this.ActionButton.HelpText = "";
            this.ActionButton.Image = ((System.Drawing.Image)(resources.GetObject("btnLockSalary.Image")));
            this.ActionButton.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246596), global::Resources.IntConstants.ReadInt(246600));
            this.ActionButton.Name = "btnLockSalary";
            this.ActionButton.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246604), global::Resources.IntConstants.ReadInt(246608));
            this.ActionButton.TabIndex = global::Resources.IntConstants.ReadInt(246612);
            this.ActionButton.Text = "Xuất Excel theo lịch";
            this.ActionButton.Click += new System.EventHandler(this.BrowseExcelFile);
            // 
            // EmployeeCombo
            // 
            this.EmployeeCombo.BackColor = System.Drawing.Color.Transparent;
            this.EmployeeCombo.Font = new System.Drawing.Font("Tahoma", global::Resources.IntConstants.ReadFloat(246616), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmployeeCombo.HelpText = "";
            this.EmployeeCombo.LabelLength = global::Resources.IntConstants.ReadInt(246632);
            this.EmployeeCombo.LabelText = "Từ ngày";
            this.EmployeeCombo.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246636), global::Resources.IntConstants.ReadInt(246640));
            this.EmployeeCombo.Name = "garreriaSingleComboCom1";
            this.EmployeeCombo.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246644), global::Resources.IntConstants.ReadInt(246648));
            this.EmployeeCombo.TabIndex = global::Resources.IntConstants.ReadInt(246652);
            this.EmployeeCombo.Text = "Từ ngày";
            this.EmployeeCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // StartNumeric
            // 
            this.StartNumeric.BackColor = System.Drawing.Color.Transparent;
            this.StartNumeric.HelpText = "";
            this.StartNumeric.IsChanged = false;
            this.StartNumeric.LabelLength = global::Resources.IntConstants.ReadInt(246660);
            this.StartNumeric.LabelText = "Đến ngày";
            this.StartNumeric.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246664), global::Resources.IntConstants.ReadInt(246668));
            this.StartNumeric.Max = new decimal(global::Resources.IntArrayFactory.Create(global::Resources.IntConstants.ReadInt(246672)));
            this.StartNumeric.Min = new decimal(global::Resources.IntArrayFactory.Create(global::Resources.IntConstants.ReadInt(246676)));
            this.StartNumeric.Name = "garreriaNumericCom2";
            this.StartNumeric.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246680), global::Resources.IntConstants.ReadInt(246684));
            this.StartNumeric.TabIndex = global::Resources.IntConstants.ReadInt(246688);
            this.StartNumeric.Text = "Đến ngày";
            // 
            // EndNumeric
            // 
            this.EndNumeric.BackColor = System.Drawing.Color.Transparent;
            this.EndNumeric.HelpText = "";
            this.EndNumeric.IsChanged = false;
            this.EndNumeric.LabelLength = global::Resources.IntConstants.ReadInt(246696);
            this.EndNumeric.LabelText = "Năm";
            this.EndNumeric.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246700), global::Resources.IntConstants.ReadInt(246704));
            this.EndNumeric.Max = new decimal(global::Resources.IntArrayFactory.Create(global::Resources.IntConstants.ReadInt(246708)));
            this.EndNumeric.Min = new decimal(global::Resources.IntArrayFactory.Create(global::Resources.IntConstants.ReadInt(246712)));
            this.EndNumeric.Name = "garreriaNumericCom1";
            this.EndNumeric.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246716), global::Resources.IntConstants.ReadInt(246720));
            this.EndNumeric.TabIndex = global::Resources.IntConstants.ReadInt(246724);
            this.EndNumeric.Text = "Năm";
            // 
            // ShiftTypeCombo
            // 
            this.ShiftTypeCombo.BackColor = System.Drawing.Color.Transparent;
            this.ShiftTypeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ShiftTypeCombo.HelpText = "";
            this.ShiftTypeCombo.IsChanged = false;
            this.ShiftTypeCombo.LabelLength = global::Resources.IntConstants.ReadInt(246732);
            this.ShiftTypeCombo.LabelText = "Loại Đạt";
            this.ShiftTypeCombo.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246736), global::Resources.IntConstants.ReadInt(246740));
            this.ShiftTypeCombo.Name = "cbHr_true_type";
            this.ShiftTypeCombo.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246744), global::Resources.IntConstants.ReadInt(246748));
            this.ShiftTypeCombo.TabIndex = global::Resources.IntConstants.ReadInt(246752);
            this.ShiftTypeCombo.Text = "Loại Đạt";
            // 
            // ApplyButton
            // 
            this.ApplyButton.HelpText = "";
            this.ApplyButton.Image = ((System.Drawing.Image)(resources.GetObject("btnTempLog.Image")));
            this.ApplyButton.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246756), global::Resources.IntConstants.ReadInt(246760));
            this.ApplyButton.Name = "btnTempLog";
            this.ApplyButton.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246764), global::Resources.IntConstants.ReadInt(246768));
            this.ApplyButton.TabIndex = global::Resources.IntConstants.ReadInt(246772);
            this.ApplyButton.Text = "Chấm CC";
            this.ApplyButton.Click += new System.EventHandler(this.GenerateAllMonthsPlan);
            // 
            // BrowseFileButton
            // 
            this.BrowseFileButton.HelpText = "";
            this.BrowseFileButton.Image = ((System.Drawing.Image)(resources.GetObject("btnCalTimeSheet.Image")));
            this.BrowseFileButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.BrowseFileButton.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246780), global::Resources.IntConstants.ReadInt(246784));
            this.BrowseFileButton.Name = "btnCalTimeSheet";
            this.BrowseFileButton.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246788), global::Resources.IntConstants.ReadInt(246792));
            this.BrowseFileButton.TabIndex = global::Resources.IntConstants.ReadInt(246796);
            this.BrowseFileButton.Text = "TỔNG HỢP";
            this.BrowseFileButton.ToolTip = "Tổng hợp đi làm";
            this.BrowseFileButton.Click += new System.EventHandler(this.ApplyShiftToSelectedRows);
            // 
            // CancelButton
            // 
            this.CancelButton.HelpText = "";
            this.CancelButton.Image = ((System.Drawing.Image)(resources.GetObject("btnAddShift.Image")));
            this.CancelButton.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246800), global::Resources.IntConstants.ReadInt(246804));
            this.CancelButton.Name = "btnAddShift";
            this.CancelButton.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246808), global::Resources.IntConstants.ReadInt(246812));
            this.CancelButton.TabIndex = global::Resources.IntConstants.ReadInt(246816);
            this.CancelButton.Text = "Lưu Lịch";
            this.CancelButton.ToolTip = "Lưu lịch trình";
            this.CancelButton.Click += new System.EventHandler(this.OpenLockForm);
            // 
            // GridContextMenu
            // 
            this.GridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GridMenuItem});
            this.GridContextMenu.Name = "contextMenuStrip1";
            this.GridContextMenu.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246828), global::Resources.IntConstants.ReadInt(246832));
            // 
            // GridMenuItem
            // 
            this.GridMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("expandAllRowToolStripMenuItem.Image")));
            this.GridMenuItem.Name = "expandAllRowToolStripMenuItem";
            this.GridMenuItem.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246836), global::Resources.IntConstants.ReadInt(246840));
            this.GridMenuItem.Tag = "Mở rộng tất cả";
            this.GridMenuItem.Text = "Mở rộng tất cả";
            this.GridMenuItem.Click += new System.EventHandler(this.BatchEditGridColumn);
            // 
            // FilterPanel
            // 
            this.FilterPanel.TopZIndexControls.AddRange(new string[] {
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl"});
            // 
            // WorkGroupCombo
            // 
            this.WorkGroupCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.WorkGroupCombo.HelpText = "";
            this.WorkGroupCombo.IsChanged = false;
            this.WorkGroupCombo.LabelText = "Nhân viên";
            this.WorkGroupCombo.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(246872), global::Resources.IntConstants.ReadInt(246876));
            this.WorkGroupCombo.Name = "cbEmployee_id";
            this.WorkGroupCombo.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246880), global::Resources.IntConstants.ReadInt(246884));
            this.WorkGroupCombo.TabIndex = global::Resources.IntConstants.ReadInt(246888);
            this.WorkGroupCombo.Text = "Nhân viên";
            // 
            // FrmHr_Shift_Plan_V3_Editlist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(global::Resources.IntConstants.ReadFloat(246892), global::Resources.IntConstants.ReadFloat(246896));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(246904), global::Resources.IntConstants.ReadInt(246908));
            this.Name = "Lịch";
            this.Text = "Lịch";
            this.Controls.SetChildIndex(this.groupTop, global::Resources.IntConstants.ReadInt(246912));
            this.Controls.SetChildIndex(this.groupBox, global::Resources.IntConstants.ReadInt(246916));
            this.Controls.SetChildIndex(this.groupGrid, global::Resources.IntConstants.ReadInt(246920));
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.GridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FilterPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
