namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva_N : GARRERIA.Base.Forms.FrmDataEditList
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Eva_N));
            this.salaryGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            this.amountCalculator = new GARRERIA.Base.Controls.GARRERIACalculatorCom();
            this.btnEdit = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnDelete = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCopy = new GARRERIA.Base.Controls.GARRERIAButton();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnExport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.formatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formatSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.resetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sumMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.averageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.countMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calcSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.configMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salaryGroupBox)).BeginInit();
            this.salaryGroupBox.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            this.SuspendLayout();
            //
            // groupGrid
            //
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 39);
            this.groupGrid.Size = new System.Drawing.Size(856, 412);
            //
            // groupBox
            //
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.salaryGroupBox);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(776, 34);
            //
            // split
            //
            this.split.Size = new System.Drawing.Size(858, 0);
            //
            // groupTop
            //
            this.groupTop.Size = new System.Drawing.Size(800, 30);
            //
            // salaryGroupBox
            //
            this.salaryGroupBox.Controls.Add(this.btnAdd);
            this.salaryGroupBox.Controls.Add(this.amountCalculator);
            this.salaryGroupBox.Controls.Add(this.btnEdit);
            this.salaryGroupBox.Controls.Add(this.btnDelete);
            this.salaryGroupBox.Controls.Add(this.btnCopy);
            this.salaryGroupBox.Controls.Add(this.exportButton);
            this.salaryGroupBox.Controls.Add(this.btnExport);
            this.salaryGroupBox.Controls.Add(this.periodCombo);
            this.salaryGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.salaryGroupBox.Location = new System.Drawing.Point(0, 0);
            this.salaryGroupBox.Name = "groupSearch";
            this.salaryGroupBox.ShowCaption = false;
            this.salaryGroupBox.Size = new System.Drawing.Size(776, 34);
            this.salaryGroupBox.TabIndex = 101;
            this.salaryGroupBox.Text = "groupSearch";
            //
            // btnAdd
            //
            this.btnAdd.HelpText = "";
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btn_show.Image")));
            this.btnAdd.Location = new System.Drawing.Point(498, 2);
            this.btnAdd.Name = "btn_show";
            this.btnAdd.Size = new System.Drawing.Size(67, 30);
            this.btnAdd.TabIndex = 97;
            this.btnAdd.Text = "      Loading";
            this.btnAdd.ToolTip = "Lấy dữ liệu sửa thông tin hiển thị trên Grid";
            this.btnAdd.Click += new System.EventHandler(this.OnCreateTimeSheetClick);
            //
            // amountCalculator
            //
            this.amountCalculator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.amountCalculator.ForeColor = System.Drawing.Color.Magenta;
            this.amountCalculator.HelpText = "Them dong moi ";
            this.amountCalculator.IsChanged = false;
            this.amountCalculator.LabelLength = 0;
            this.amountCalculator.LabelText = "Calculator ";
            this.amountCalculator.Location = new System.Drawing.Point(572, 3);
            this.amountCalculator.Name = "cb_calculator";
            this.amountCalculator.Size = new System.Drawing.Size(129, 29);
            this.amountCalculator.TabIndex = 0;
            this.amountCalculator.Text = "Calculator ";
            //
            // btnEdit
            //
            this.btnEdit.HelpText = "";
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btn_FormResized.Image")));
            this.btnEdit.Location = new System.Drawing.Point(709, 1);
            this.btnEdit.Name = "btn_FormResized";
            this.btnEdit.Size = new System.Drawing.Size(32, 31);
            this.btnEdit.TabIndex = 95;
            this.btnEdit.Text = "Menu";
            this.btnEdit.ToolTip = "Chỉnh lại kích thước của chương trình hiển thị hỗ trợ bộ gõ tiếng Việt";
            this.btnEdit.Click += new System.EventHandler(this.ReloadSalaryEvaClick);
            //
            // btnDelete
            //
            this.btnDelete.HelpText = "";
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.Image")));
            this.btnDelete.Location = new System.Drawing.Point(444, 3);
            this.btnDelete.Name = "garreriaButton1";
            this.btnDelete.Size = new System.Drawing.Size(49, 30);
            this.btnDelete.TabIndex = 92;
            this.btnDelete.Text = "Loading";
            this.btnDelete.ToolTip = "Click để lấy dữ liệu sửa thông tin hiển thị trên Grid";
            this.btnDelete.Click += new System.EventHandler(this.UpdateSalaryEvaClick);
            //
            // btnCopy
            //
            this.btnCopy.HelpText = "";
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton3.Image")));
            this.btnCopy.Location = new System.Drawing.Point(271, 3);
            this.btnCopy.Name = "garreriaButton3";
            this.btnCopy.Size = new System.Drawing.Size(32, 30);
            this.btnCopy.TabIndex = 90;
            this.btnCopy.ToolTip = "Gửi OTP để ký";
            this.btnCopy.Click += new System.EventHandler(this.OnEditConfigClick);
            //
            // exportButton
            //
            this.exportButton.HelpText = "";
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton4.Image")));
            this.exportButton.Location = new System.Drawing.Point(230, 3);
            this.exportButton.Name = "garreriaButton4";
            this.exportButton.Size = new System.Drawing.Size(32, 30);
            this.exportButton.TabIndex = 89;
            this.exportButton.ToolTip = "Upload file có chữ ký";
            this.exportButton.Click += new System.EventHandler(this.OnPrintSalaryClick);
            //
            // btnExport
            //
            this.btnExport.HelpText = "";
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton2.Image")));
            this.btnExport.Location = new System.Drawing.Point(108, 3);
            this.btnExport.Name = "garreriaButton2";
            this.btnExport.Size = new System.Drawing.Size(105, 32);
            this.btnExport.TabIndex = 38;
            this.btnExport.Text = "Download File (F)";
            this.btnExport.ToolTip = "Tải xuống file không chữ ký";
            this.btnExport.Click += new System.EventHandler(this.OnLockSalaryClick);
            //
            // periodCombo
            //
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 0;
            this.periodCombo.LabelText = "Bảng lương";
            this.periodCombo.Location = new System.Drawing.Point(5, 3);
            this.periodCombo.Name = "lgm_combo";
            this.periodCombo.Size = new System.Drawing.Size(97, 29);
            this.periodCombo.TabIndex = 0;
            this.periodCombo.Text = "Bảng lương";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            //
            // gridContextMenu
            //
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.formatMenuItem,
            this.formatSeparator,
            this.resetMenuItem,
            this.sumMenuItem,
            this.averageMenuItem,
            this.countMenuItem,
            this.viewSeparator,
            this.copyMenuItem,
            this.editSeparator,
            this.viewMenuItem,
            this.exportSeparator,
            this.editMenuItem,
            this.calcSeparator,
            this.printMenuItem,
            this.printSeparator,
            this.exportMenuItem,
            this.configSeparator,
            this.configMenuItem});
            this.gridContextMenu.Name = "cms_Right";
            this.gridContextMenu.Size = new System.Drawing.Size(150, 150);
            //
            // formatMenuItem
            //
            this.formatMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mniRefresh.Image")));
            this.formatMenuItem.Name = "mniRefresh";
            this.formatMenuItem.Size = new System.Drawing.Size(149, 22);
            this.formatMenuItem.Text = "Refresh";
            this.formatMenuItem.Click += new System.EventHandler(this.mniSub_Click);
            //
            // formatSeparator
            //
            this.formatSeparator.Name = "toolStripSeparator5";
            this.formatSeparator.Size = new System.Drawing.Size(146, 6);
            //
            // resetMenuItem
            //
            this.resetMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mni_Copy.Image")));
            this.resetMenuItem.Name = "mni_Copy";
            this.resetMenuItem.Size = new System.Drawing.Size(149, 22);
            this.resetMenuItem.Text = "Copy";
            this.resetMenuItem.Click += new System.EventHandler(this.mniSub_Click);
            //
            // sumMenuItem
            //
            this.sumMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mniInsert.Image")));
            this.sumMenuItem.Name = "mniInsert";
            this.sumMenuItem.Size = new System.Drawing.Size(149, 22);
            this.sumMenuItem.Text = "Insert";
            this.sumMenuItem.Click += new System.EventHandler(this.mniSub_Click);
            //
            // averageMenuItem
            //
            this.averageMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mniDelete.Image")));
            this.averageMenuItem.Name = "mniDelete";
            this.averageMenuItem.Size = new System.Drawing.Size(149, 22);
            this.averageMenuItem.Text = "Delete";
            this.averageMenuItem.Click += new System.EventHandler(this.mniSub_Click);
            //
            // countMenuItem
            //
            this.countMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mniSave.Image")));
            this.countMenuItem.Name = "mniSave";
            this.countMenuItem.Size = new System.Drawing.Size(149, 22);
            this.countMenuItem.Text = "Save";
            this.countMenuItem.Click += new System.EventHandler(this.mniSub_Click);
            //
            // viewSeparator
            //
            this.viewSeparator.Name = "toolStripSeparator4";
            this.viewSeparator.Size = new System.Drawing.Size(146, 6);
            //
            // copyMenuItem
            //
            this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mniDevice.Image")));
            this.copyMenuItem.Name = "mniDevice";
            this.copyMenuItem.Size = new System.Drawing.Size(149, 22);
            this.copyMenuItem.Text = "Device";
            this.copyMenuItem.Click += new System.EventHandler(this.mniSub_Click);
            //
            // editSeparator
            //
            this.editSeparator.Name = "toolStripSeparator3";
            this.editSeparator.Size = new System.Drawing.Size(146, 6);
            //
            // viewMenuItem
            //
            this.viewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mniExl.Image")));
            this.viewMenuItem.Name = "mniExl";
            this.viewMenuItem.Size = new System.Drawing.Size(149, 22);
            this.viewMenuItem.Text = "Export Excel";
            this.viewMenuItem.Click += new System.EventHandler(this.mniSub_Click);
            //
            // exportSeparator
            //
            this.exportSeparator.Name = "toolStripSeparator1";
            this.exportSeparator.Size = new System.Drawing.Size(146, 6);
            //
            // editMenuItem
            //
            this.editMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuHospital.Image")));
            this.editMenuItem.Name = "mnuHospital";
            this.editMenuItem.Size = new System.Drawing.Size(149, 22);
            this.editMenuItem.Text = "SBM Config";
            this.editMenuItem.Click += new System.EventHandler(this.mniSub_Click);
            //
            // calcSeparator
            //
            this.calcSeparator.Name = "toolStripSeparator2";
            this.calcSeparator.Size = new System.Drawing.Size(146, 6);
            //
            // printMenuItem
            //
            this.printMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mni_Hide.Image")));
            this.printMenuItem.Name = "mni_Hide";
            this.printMenuItem.Size = new System.Drawing.Size(149, 22);
            this.printMenuItem.Text = "Hide";
            this.printMenuItem.Click += new System.EventHandler(this.mniSub_Click);
            //
            // printSeparator
            //
            this.printSeparator.Name = "toolStripSeparator55";
            this.printSeparator.Size = new System.Drawing.Size(146, 6);
            //
            // exportMenuItem
            //
            this.exportMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mni_FormSize.Image")));
            this.exportMenuItem.Name = "mni_FormSize";
            this.exportMenuItem.Size = new System.Drawing.Size(149, 22);
            this.exportMenuItem.Text = "Form Size";
            this.exportMenuItem.Click += new System.EventHandler(this.mniSub_Click);
            //
            // configSeparator
            //
            this.configSeparator.Name = "toolStripSeparator6";
            this.configSeparator.Size = new System.Drawing.Size(146, 6);
            //
            // configMenuItem
            //
            this.configMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnu_SyncData.Image")));
            this.configMenuItem.Name = "mnu_SyncData";
            this.configMenuItem.Size = new System.Drawing.Size(149, 22);
            this.configMenuItem.Text = "Sync to HGrace";
            this.configMenuItem.Click += new System.EventHandler(this.mniSub_Click);
            //
            // FrmPr_Employee_Salary_Eva_N
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 451);
            this.Name = "FrmPr_Employee_Salary_Eva_N";
            this.Text = "FrmPr_Employee_Salary_Eva_N";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salaryGroupBox)).EndInit();
            this.salaryGroupBox.ResumeLayout(false);
            this.gridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Base.Controls.GARRERIAGroupBox salaryGroupBox;
        private Base.Controls.GARRERIAButton btnEdit;
        private Base.Controls.GARRERIAButton btnDelete;
        private Base.Controls.GARRERIAButton btnCopy;
        private Base.Controls.GARRERIAButton exportButton;
        private Base.Controls.GARRERIAButton btnExport;
        private Base.Controls.GARRERIASingleComboCom periodCombo;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem formatMenuItem;
        private System.Windows.Forms.ToolStripSeparator formatSeparator;
        private System.Windows.Forms.ToolStripMenuItem resetMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sumMenuItem;
        private System.Windows.Forms.ToolStripMenuItem averageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem countMenuItem;
        private System.Windows.Forms.ToolStripSeparator viewSeparator;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripSeparator editSeparator;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.ToolStripSeparator exportSeparator;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripSeparator calcSeparator;
        private System.Windows.Forms.ToolStripMenuItem printMenuItem;
        private System.Windows.Forms.ToolStripSeparator printSeparator;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripSeparator configSeparator;
        private System.Windows.Forms.ToolStripMenuItem configMenuItem;
        private Base.Controls.GARRERIACalculatorCom amountCalculator;
        private Base.Controls.GARRERIAButton btnAdd;
    }
}
