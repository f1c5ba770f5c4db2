namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPr_Pit_Final : GARRERIA.Base.Forms.FrmDataEditList
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Pit_Final));
            this.printButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.createButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.calculateButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.yearCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.getSalaryButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.printTypeComboBox = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.refreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.filterGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.actionGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.printGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.yearGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterGroupBox)).BeginInit();
            this.filterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionGroupBox)).BeginInit();
            this.actionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printGroupBox)).BeginInit();
            this.printGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yearGroupBox)).BeginInit();
            this.yearGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 207);
            this.groupGrid.Size = new System.Drawing.Size(784, 205);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(784, 561);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(784, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.yearGroupBox);
            this.groupTop.Controls.Add(this.printGroupBox);
            this.groupTop.Controls.Add(this.actionGroupBox);
            this.groupTop.Controls.Add(this.filterGroupBox);
            this.groupTop.Size = new System.Drawing.Size(784, 202);
            // 
            // printButton
            // 
            this.printButton.HelpText = "";
            this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("cmdLoadPayroll.Image")));
            this.printButton.Location = new System.Drawing.Point(89, 15);
            this.printButton.Name = "cmdLoadPayroll";
            this.printButton.Size = new System.Drawing.Size(66, 22);
            this.printButton.TabIndex = 1;
            this.printButton.Text = "Quyết toán";
            this.printButton.ToolTip = "Quyết toán";
            this.printButton.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // createButton
            // 
            this.createButton.HelpText = "";
            this.createButton.Image = ((System.Drawing.Image)(resources.GetObject("cmdAdd.Image")));
            this.createButton.Location = new System.Drawing.Point(8, 15);
            this.createButton.Name = "cmdAdd";
            this.createButton.Size = new System.Drawing.Size(75, 22);
            this.createButton.TabIndex = 0;
            this.createButton.Text = "Khởi tạo";
            this.createButton.ToolTip = "Khơi tạo danh sách quyết toán theo lương";
            this.createButton.Click += new System.EventHandler(this.OnCalculateClick);
            // 
            // calculateButton
            // 
            this.calculateButton.HelpText = "";
            this.calculateButton.Image = ((System.Drawing.Image)(resources.GetObject("cmdRefresh.Image")));
            this.calculateButton.Location = new System.Drawing.Point(8, 40);
            this.calculateButton.Name = "cmdRefresh";
            this.calculateButton.Size = new System.Drawing.Size(66, 22);
            this.calculateButton.TabIndex = 2;
            this.calculateButton.Text = "Làm mới";
            this.calculateButton.Click += new System.EventHandler(this.OnRefreshClick);
            // 
            // yearCombo
            // 
            this.yearCombo.BackColor = System.Drawing.Color.Transparent;
            this.yearCombo.HelpText = "";
            this.yearCombo.LabelLength = 48;
            this.yearCombo.LabelText = "Nhân viên";
            this.yearCombo.Location = new System.Drawing.Point(8, 67);
            this.yearCombo.Name = "cboEmployeeSelectCombo";
            this.yearCombo.Size = new System.Drawing.Size(272, 20);
            this.yearCombo.TabIndex = 6;
            this.yearCombo.Text = "Nhân viên";
            // 
            // getSalaryButton
            // 
            this.getSalaryButton.HelpText = "";
            this.getSalaryButton.Image = ((System.Drawing.Image)(resources.GetObject("cmdSampleExcel.Image")));
            this.getSalaryButton.Location = new System.Drawing.Point(88, 40);
            this.getSalaryButton.Name = "cmdSampleExcel";
            this.getSalaryButton.Size = new System.Drawing.Size(98, 22);
            this.getSalaryButton.TabIndex = 3;
            this.getSalaryButton.Text = "Mẫu excel";
            this.getSalaryButton.ToolTip = "Tải mẫu excel";
            this.getSalaryButton.Click += new System.EventHandler(this.OnCreateClick);
            // 
            // printTypeComboBox
            // 
            this.printTypeComboBox.BackColor = System.Drawing.Color.Transparent;
            this.printTypeComboBox.HelpText = "";
            this.printTypeComboBox.LabelLength = 48;
            this.printTypeComboBox.LabelText = "Phòng ban";
            this.printTypeComboBox.Location = new System.Drawing.Point(8, 17);
            this.printTypeComboBox.Name = "cboDepartmentSelectCombo";
            this.printTypeComboBox.Size = new System.Drawing.Size(272, 20);
            this.printTypeComboBox.TabIndex = 5;
            this.printTypeComboBox.Text = "Phòng ban";
            // 
            // refreshButton
            // 
            this.refreshButton.HelpText = "";
            this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("cmdExcute.Image")));
            this.refreshButton.Location = new System.Drawing.Point(8, 91);
            this.refreshButton.Name = "cmdExcute";
            this.refreshButton.Size = new System.Drawing.Size(68, 22);
            this.refreshButton.TabIndex = 4;
            this.refreshButton.Text = "Tìm kiếm";
            this.refreshButton.ToolTip = "Tìm kiếm";
            this.refreshButton.Click += new System.EventHandler(this.OnExportClick);
            // 
            // filterGroupBox
            // 
            this.filterGroupBox.Controls.Add(this.yearCombo);
            this.filterGroupBox.Controls.Add(this.calculateButton);
            this.filterGroupBox.Controls.Add(this.getSalaryButton);
            this.filterGroupBox.Location = new System.Drawing.Point(186, 0);
            this.filterGroupBox.Name = "fraTop";
            this.filterGroupBox.Size = new System.Drawing.Size(288, 121);
            this.filterGroupBox.TabIndex = 7;
            this.filterGroupBox.Text = "Điều kiện chung";
            // 
            // actionGroupBox
            // 
            this.actionGroupBox.Controls.Add(this.closeButton);
            this.actionGroupBox.Location = new System.Drawing.Point(96, 0);
            this.actionGroupBox.Name = "fraFunction2";
            this.actionGroupBox.Size = new System.Drawing.Size(92, 121);
            this.actionGroupBox.TabIndex = 1;
            this.actionGroupBox.Text = "Chức năng 2";
            // 
            // closeButton
            // 
            this.closeButton.HelpText = "";
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("cmdExport.Image")));
            this.closeButton.Location = new System.Drawing.Point(89, 40);
            this.closeButton.Name = "cmdExport";
            this.closeButton.Size = new System.Drawing.Size(66, 22);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "Xuất file";
            this.closeButton.ToolTip = "Chọn phòng ban và xử lý";
            this.closeButton.Click += new System.EventHandler(this.ConfirmAndUpdatePitInfo);
            // 
            // printGroupBox
            // 
            this.printGroupBox.Controls.Add(this.createButton);
            this.printGroupBox.Location = new System.Drawing.Point(0, 0);
            this.printGroupBox.Name = "fraFunction";
            this.printGroupBox.Size = new System.Drawing.Size(92, 121);
            this.printGroupBox.TabIndex = 0;
            this.printGroupBox.Text = "Chức năng 1";
            // 
            // yearGroupBox
            // 
            this.yearGroupBox.Controls.Add(this.printTypeComboBox);
            this.yearGroupBox.Controls.Add(this.refreshButton);
            this.yearGroupBox.Controls.Add(this.printButton);
            this.yearGroupBox.Location = new System.Drawing.Point(483, 0);
            this.yearGroupBox.Name = "fraSearch";
            this.yearGroupBox.Size = new System.Drawing.Size(120, 70);
            this.yearGroupBox.TabIndex = 8;
            this.yearGroupBox.Text = "Tình trạng";
            // 
            // FrmPr_Pit_Final
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Name = "FrmPr_Pit_Final";
            this.Text = "FrmPr_Pit_Final";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterGroupBox)).EndInit();
            this.filterGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionGroupBox)).EndInit();
            this.actionGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.printGroupBox)).EndInit();
            this.printGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.yearGroupBox)).EndInit();
            this.yearGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Base.Controls.GARRERIAGroupBox filterGroupBox;
        private Base.Controls.GARRERIAGroupBox yearGroupBox;
        private Base.Controls.GARRERIAButton printButton;
        private Base.Controls.GARRERIAButton createButton;
        private Base.Controls.GARRERIAButton calculateButton;
        private Base.Controls.GARRERIASingleComboCom yearCombo;
        private Base.Controls.GARRERIAButton getSalaryButton;
        private Base.Controls.GARRERIASingleComboCom printTypeComboBox;
        private Base.Controls.GARRERIAButton refreshButton;
        private Base.Controls.GARRERIAGroupBox actionGroupBox;
        private Base.Controls.GARRERIAGroupBox printGroupBox;
        private Base.Controls.GARRERIAButton closeButton;
    }
}
