namespace GARRERIA.HRMUI.PR
{
    partial class FrmPr_Employee_Salary_New_Print
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_New_Print));
            this.OptionThreeCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionTwoCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionOneCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionFourCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.PreviewButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.PrintButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.CloseButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ShadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.ExtraNumericOne = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ExtraNumericTwo = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ExtraNumericThree = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ExtraNumericFour = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.EmployeeGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.SelectedEmployeeGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.DetailGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.DetailGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.SearchButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.FirstNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.SecondNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ProcessButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ThirdNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.RefreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShadowPanel)).BeginInit();
            this.ShadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).BeginInit();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EmployeeGroupBox)).BeginInit();
            this.EmployeeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelectedEmployeeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGroupBox)).BeginInit();
            this.DetailGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.ItemHeight = 13;
            this.listReport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listReport.Size = new System.Drawing.Size(276, 160);
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(78, 504);
            this.txtNoCopy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Controls.Add(this.RefreshButton);
            this.groupCommand.Controls.Add(this.ThirdNumericBox);
            this.groupCommand.Controls.Add(this.ProcessButton);
            this.groupCommand.Controls.Add(this.SecondNumericBox);
            this.groupCommand.Controls.Add(this.FirstNumericBox);
            this.groupCommand.Controls.Add(this.SearchButton);
            this.groupCommand.Controls.Add(this.PreviewButton);
            this.groupCommand.Controls.Add(this.PrintButton);
            this.groupCommand.Controls.Add(this.CloseButton);
            this.groupCommand.Controls.Add(this.OptionThreeCheck);
            this.groupCommand.Controls.Add(this.OptionTwoCheck);
            this.groupCommand.Controls.Add(this.OptionOneCheck);
            this.groupCommand.Controls.Add(this.OptionFourCheck);
            this.groupCommand.Location = new System.Drawing.Point(4, 62);
            this.groupCommand.Margin = new System.Windows.Forms.Padding(4);
            this.groupCommand.Size = new System.Drawing.Size(1580, 47);
            this.groupCommand.Controls.SetChildIndex(this.cmdPrint, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdPreview, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdDelete, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdImport, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdExport, 0);
            this.groupCommand.Controls.SetChildIndex(this.txtNoCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.OptionFourCheck, 0);
            this.groupCommand.Controls.SetChildIndex(this.OptionOneCheck, 0);
            this.groupCommand.Controls.SetChildIndex(this.OptionTwoCheck, 0);
            this.groupCommand.Controls.SetChildIndex(this.OptionThreeCheck, 0);
            this.groupCommand.Controls.SetChildIndex(this.CloseButton, 0);
            this.groupCommand.Controls.SetChildIndex(this.PrintButton, 0);
            this.groupCommand.Controls.SetChildIndex(this.PreviewButton, 0);
            this.groupCommand.Controls.SetChildIndex(this.SearchButton, 0);
            this.groupCommand.Controls.SetChildIndex(this.FirstNumericBox, 0);
            this.groupCommand.Controls.SetChildIndex(this.SecondNumericBox, 0);
            this.groupCommand.Controls.SetChildIndex(this.ProcessButton, 0);
            this.groupCommand.Controls.SetChildIndex(this.ThirdNumericBox, 0);
            this.groupCommand.Controls.SetChildIndex(this.RefreshButton, 0);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            this.cmdPrint.Appearance.Options.UseTextOptions = true;
            this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdPrint.Location = new System.Drawing.Point(434, 4);
            this.cmdPrint.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPrint.Size = new System.Drawing.Size(105, 40);
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            this.cmdPreview.Appearance.Options.UseTextOptions = true;
            this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdPreview.Location = new System.Drawing.Point(321, 4);
            this.cmdPreview.Margin = new System.Windows.Forms.Padding(4);
            this.cmdPreview.Size = new System.Drawing.Size(105, 40);
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            this.cmdCopy.Appearance.Options.UseTextOptions = true;
            this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdCopy.Location = new System.Drawing.Point(547, 4);
            this.cmdCopy.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCopy.Size = new System.Drawing.Size(105, 40);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            this.cmdDelete.Appearance.Options.UseTextOptions = true;
            this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdDelete.Location = new System.Drawing.Point(660, 4);
            this.cmdDelete.Margin = new System.Windows.Forms.Padding(4);
            this.cmdDelete.Size = new System.Drawing.Size(105, 40);
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            this.cmdImport.Appearance.Options.UseTextOptions = true;
            this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdImport.Location = new System.Drawing.Point(775, 4);
            this.cmdImport.Margin = new System.Windows.Forms.Padding(4);
            this.cmdImport.Size = new System.Drawing.Size(105, 40);
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            this.cmdExport.Appearance.Options.UseTextOptions = true;
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdExport.Location = new System.Drawing.Point(887, 4);
            this.cmdExport.Margin = new System.Windows.Forms.Padding(4);
            this.cmdExport.Size = new System.Drawing.Size(105, 40);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.MainSplitContainer);
            this.groupBox.Controls.Add(this.ShadowPanel);
            this.groupBox.Location = new System.Drawing.Point(4, 120);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1580, 617);
            // 
            // OptionThreeCheck
            // 
            this.OptionThreeCheck.BackColor = System.Drawing.Color.Transparent;
            this.OptionThreeCheck.HelpText = "Số nguyên";
            this.OptionThreeCheck.LabelLenght = 150;
            this.OptionThreeCheck.LabelText = " Loại bỏ nhân viên không của kỳ tính lương";
            this.OptionThreeCheck.Location = new System.Drawing.Point(1062, 5);
            this.OptionThreeCheck.Margin = new System.Windows.Forms.Padding(4);
            this.OptionThreeCheck.Name = "chkInactive_Year";
            this.OptionThreeCheck.Size = new System.Drawing.Size(178, 37);
            this.OptionThreeCheck.TabIndex = 31;
            this.OptionThreeCheck.Text = " Loại bỏ nhân viên không của kỳ tính lương";
            // 
            // OptionTwoCheck
            // 
            this.OptionTwoCheck.BackColor = System.Drawing.Color.Transparent;
            this.OptionTwoCheck.HelpText = "Số nguyên";
            this.OptionTwoCheck.LabelLenght = 150;
            this.OptionTwoCheck.LabelText = "Chỉ đọc bảng lương";
            this.OptionTwoCheck.Location = new System.Drawing.Point(1252, 5);
            this.OptionTwoCheck.Margin = new System.Windows.Forms.Padding(4);
            this.OptionTwoCheck.Name = "chkActive_Read_Only";
            this.OptionTwoCheck.Size = new System.Drawing.Size(137, 36);
            this.OptionTwoCheck.TabIndex = 132;
            this.OptionTwoCheck.Text = "Chỉ đọc bảng lương";
            // 
            // OptionOneCheck
            // 
            this.OptionOneCheck.BackColor = System.Drawing.Color.Transparent;
            this.OptionOneCheck.HelpText = "Số nguyên";
            this.OptionOneCheck.LabelLenght = 150;
            this.OptionOneCheck.LabelText = " Load dữ liệu không chặn        ";
            this.OptionOneCheck.Location = new System.Drawing.Point(1380, 5);
            this.OptionOneCheck.Margin = new System.Windows.Forms.Padding(4);
            this.OptionOneCheck.Name = "chkActive_Status";
            this.OptionOneCheck.Size = new System.Drawing.Size(157, 31);
            this.OptionOneCheck.TabIndex = 131;
            this.OptionOneCheck.Text = " Load dữ liệu không chặn        ";
            // 
            // OptionFourCheck
            // 
            this.OptionFourCheck.BackColor = System.Drawing.Color.Transparent;
            this.OptionFourCheck.HelpText = "Số nguyên";
            this.OptionFourCheck.LabelLenght = 150;
            this.OptionFourCheck.LabelText = " Thêm bản ghi mới bản từ dòng trên";
            this.OptionFourCheck.Location = new System.Drawing.Point(1524, 7);
            this.OptionFourCheck.Margin = new System.Windows.Forms.Padding(4);
            this.OptionFourCheck.Name = "chkAuto_Status";
            this.OptionFourCheck.Size = new System.Drawing.Size(188, 30);
            this.OptionFourCheck.TabIndex = 130;
            this.OptionFourCheck.Text = " Thêm bản ghi mới bản từ dòng trên";
            // 
            // PreviewButton
            // 
            this.PreviewButton.HelpText = "";
            this.PreviewButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdIntalment.ImageOptions.Image")));
            this.PreviewButton.Location = new System.Drawing.Point(106, 4);
            this.PreviewButton.Margin = new System.Windows.Forms.Padding(4);
            this.PreviewButton.Name = "cmdIntalment";
            this.PreviewButton.Size = new System.Drawing.Size(105, 40);
            this.PreviewButton.TabIndex = 142;
            this.PreviewButton.Text = "Tạm ứng";
            this.PreviewButton.ToolTip = "Phát sinh tạm ứng";
            this.PreviewButton.Click += new System.EventHandler(this.ConfirmProcessAll);
            // 
            // PrintButton
            // 
            this.PrintButton.HelpText = "";
            this.PrintButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdEmployeeSalary.ImageOptions.Image")));
            this.PrintButton.Location = new System.Drawing.Point(218, 4);
            this.PrintButton.Margin = new System.Windows.Forms.Padding(4);
            this.PrintButton.Name = "cmdEmployeeSalary";
            this.PrintButton.Size = new System.Drawing.Size(105, 40);
            this.PrintButton.TabIndex = 142;
            this.PrintButton.Text = "Lương NV";
            this.PrintButton.ToolTip = "Nhiều nhân viên";
            this.PrintButton.Click += new System.EventHandler(this.ConfirmAndProcessSelected);
            // 
            // CloseButton
            // 
            this.CloseButton.HelpText = "";
            this.CloseButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdRegister.ImageOptions.Image")));
            this.CloseButton.Location = new System.Drawing.Point(4, 4);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(4);
            this.CloseButton.Name = "cmdRegister";
            this.CloseButton.Size = new System.Drawing.Size(98, 40);
            this.CloseButton.TabIndex = 142;
            this.CloseButton.Text = "Tạm ứng";
            this.CloseButton.ToolTip = "Phát sinh tạm ứng";
            this.CloseButton.Click += new System.EventHandler(this.ConfirmProcessWithoutFilter);
            // 
            // ShadowPanel
            // 
            this.ShadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.ShadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ShadowPanel.Controls.Add(this.ExtraNumericOne);
            this.ShadowPanel.Controls.Add(this.ExtraNumericTwo);
            this.ShadowPanel.Controls.Add(this.ExtraNumericThree);
            this.ShadowPanel.Controls.Add(this.ExtraNumericFour);
            this.ShadowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ShadowPanel.Location = new System.Drawing.Point(4, 23);
            this.ShadowPanel.Margin = new System.Windows.Forms.Padding(4);
            this.ShadowPanel.Name = "shadowPanel1";
            this.ShadowPanel.NoBorderColor = false;
            this.ShadowPanel.ShowCaption = false;
            this.ShadowPanel.Size = new System.Drawing.Size(1572, 38);
            this.ShadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.ShadowPanel.TabIndex = 0;
            this.ShadowPanel.Text = "shadowPanel1";
            // 
            // ExtraNumericOne
            // 
            this.ExtraNumericOne.HelpText = "";
            this.ExtraNumericOne.IsChanged = false;
            this.ExtraNumericOne.LabelLength = 190;
            this.ExtraNumericOne.LabelText = "Bộ phận";
            this.ExtraNumericOne.Location = new System.Drawing.Point(430, 5);
            this.ExtraNumericOne.Margin = new System.Windows.Forms.Padding(4);
            this.ExtraNumericOne.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ExtraNumericOne.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ExtraNumericOne.Name = "rtxNameFormat2";
            this.ExtraNumericOne.Size = new System.Drawing.Size(428, 30);
            this.ExtraNumericOne.TabIndex = 191;
            this.ExtraNumericOne.Text = "Bộ phận";
            // 
            // ExtraNumericTwo
            // 
            this.ExtraNumericTwo.HelpText = "";
            this.ExtraNumericTwo.IsChanged = false;
            this.ExtraNumericTwo.LabelLength = 100;
            this.ExtraNumericTwo.LabelText = "Mức đóng SH %";
            this.ExtraNumericTwo.Location = new System.Drawing.Point(216, 5);
            this.ExtraNumericTwo.Margin = new System.Windows.Forms.Padding(4);
            this.ExtraNumericTwo.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ExtraNumericTwo.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ExtraNumericTwo.Name = "txtGARRERIANumericComBox21";
            this.ExtraNumericTwo.Size = new System.Drawing.Size(203, 30);
            this.ExtraNumericTwo.TabIndex = 190;
            this.ExtraNumericTwo.Text = "Mức đóng SH %";
            // 
            // ExtraNumericThree
            // 
            this.ExtraNumericThree.HelpText = "";
            this.ExtraNumericThree.IsChanged = false;
            this.ExtraNumericThree.LabelLength = 200;
            this.ExtraNumericThree.LabelText = "Loại nhân viên (0:Cả hai/1:Biến động/2:Ổn định)";
            this.ExtraNumericThree.Location = new System.Drawing.Point(864, 5);
            this.ExtraNumericThree.Margin = new System.Windows.Forms.Padding(4);
            this.ExtraNumericThree.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ExtraNumericThree.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ExtraNumericThree.Name = "rtxNameFormat3";
            this.ExtraNumericThree.Size = new System.Drawing.Size(478, 30);
            this.ExtraNumericThree.TabIndex = 187;
            this.ExtraNumericThree.Text = "Loại nhân viên (0:Cả hai/1:Biến động/2:Ổn định)";
            // 
            // ExtraNumericFour
            // 
            this.ExtraNumericFour.HelpText = "";
            this.ExtraNumericFour.IsChanged = false;
            this.ExtraNumericFour.LabelLength = 100;
            this.ExtraNumericFour.LabelText = "Số ngày KCKL";
            this.ExtraNumericFour.Location = new System.Drawing.Point(4, 5);
            this.ExtraNumericFour.Margin = new System.Windows.Forms.Padding(4);
            this.ExtraNumericFour.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ExtraNumericFour.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ExtraNumericFour.Name = "txtGARRERIANumericComBox31";
            this.ExtraNumericFour.Size = new System.Drawing.Size(203, 30);
            this.ExtraNumericFour.TabIndex = 186;
            this.ExtraNumericFour.Text = "Số ngày KCKL";
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.Location = new System.Drawing.Point(4, 23);
            this.MainSplitContainer.Margin = new System.Windows.Forms.Padding(4);
            this.MainSplitContainer.Name = "splitContainerControl2";
            // 
            // MainSplitContainer.Panel1
            // 
            this.MainSplitContainer.Panel1.Controls.Add(this.EmployeeGroupBox);
            // 
            // MainSplitContainer.Panel2
            // 
            this.MainSplitContainer.Panel2.Controls.Add(this.DetailGroupBox);
            this.MainSplitContainer.Size = new System.Drawing.Size(1572, 590);
            this.MainSplitContainer.SplitterDistance = 526;
            this.MainSplitContainer.TabIndex = 183;
            // 
            // EmployeeGroupBox
            // 
            this.EmployeeGroupBox.Controls.Add(this.SelectedEmployeeGrid);
            this.EmployeeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EmployeeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.EmployeeGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.EmployeeGroupBox.Name = "GARRERIAGroupBoxRegistry";
            this.EmployeeGroupBox.Size = new System.Drawing.Size(526, 590);
            this.EmployeeGroupBox.TabIndex = 0;
            this.EmployeeGroupBox.Text = "Kê khai lao động";
            // 
            // SelectedEmployeeGrid
            // 
            this.SelectedEmployeeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectedEmployeeGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.SelectedEmployeeGrid.Location = new System.Drawing.Point(2, 19);
            this.SelectedEmployeeGrid.Margin = new System.Windows.Forms.Padding(4);
            this.SelectedEmployeeGrid.Name = "grdRegistry";
            this.SelectedEmployeeGrid.Size = new System.Drawing.Size(522, 569);
            this.SelectedEmployeeGrid.TabIndex = 0;
            // 
            // DetailGroupBox
            // 
            this.DetailGroupBox.Controls.Add(this.DetailGrid);
            this.DetailGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DetailGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.DetailGroupBox.Name = "garreriaGroupBox2";
            this.DetailGroupBox.Size = new System.Drawing.Size(1041, 590);
            this.DetailGroupBox.TabIndex = 0;
            this.DetailGroupBox.Text = "Bản lương";
            // 
            // DetailGrid
            // 
            this.DetailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.DetailGrid.Location = new System.Drawing.Point(2, 19);
            this.DetailGrid.Margin = new System.Windows.Forms.Padding(4);
            this.DetailGrid.Name = "dataGridSalary";
            this.DetailGrid.Size = new System.Drawing.Size(1037, 569);
            this.DetailGrid.TabIndex = 0;
            // 
            // SearchButton
            // 
            this.SearchButton.HelpText = "";
            this.SearchButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdClearRoudning.ImageOptions.Image")));
            this.SearchButton.Location = new System.Drawing.Point(967, 4);
            this.SearchButton.Margin = new System.Windows.Forms.Padding(4);
            this.SearchButton.Name = "cmdClearRoudning";
            this.SearchButton.Size = new System.Drawing.Size(107, 40);
            this.SearchButton.TabIndex = 142;
            this.SearchButton.Text = "Xóa làm tròn";
            this.SearchButton.ToolTip = "Phát sinh bảng lương";
            this.SearchButton.Click += new System.EventHandler(this.ConfirmPrint);
            // 
            // FirstNumericBox
            // 
            this.FirstNumericBox.HelpText = "";
            this.FirstNumericBox.IsChanged = false;
            this.FirstNumericBox.LabelLength = 150;
            this.FirstNumericBox.LabelText = "KCKL mới (Bỏ ngoài KCKL)";
            this.FirstNumericBox.Location = new System.Drawing.Point(1283, 12);
            this.FirstNumericBox.Margin = new System.Windows.Forms.Padding(4);
            this.FirstNumericBox.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FirstNumericBox.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FirstNumericBox.Name = "rtxnew_record";
            this.FirstNumericBox.Size = new System.Drawing.Size(204, 30);
            this.FirstNumericBox.TabIndex = 143;
            this.FirstNumericBox.Text = "KCKL mới (Bỏ ngoài KCKL)";
            // 
            // SecondNumericBox
            // 
            this.SecondNumericBox.HelpText = "";
            this.SecondNumericBox.IsChanged = false;
            this.SecondNumericBox.LabelLength = 150;
            this.SecondNumericBox.LabelText = "KCKL mới (Bỏ ngoài KCKL)";
            this.SecondNumericBox.Location = new System.Drawing.Point(1283, 12);
            this.SecondNumericBox.Margin = new System.Windows.Forms.Padding(4);
            this.SecondNumericBox.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SecondNumericBox.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SecondNumericBox.Name = "rtxNumberPayslip";
            this.SecondNumericBox.Size = new System.Drawing.Size(204, 30);
            this.SecondNumericBox.TabIndex = 195;
            this.SecondNumericBox.Text = "KCKL mới (Bỏ ngoài KCKL)";
            // 
            // ProcessButton
            // 
            this.ProcessButton.HelpText = "";
            this.ProcessButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdPriceRounding.ImageOptions.Image")));
            this.ProcessButton.Location = new System.Drawing.Point(868, 4);
            this.ProcessButton.Margin = new System.Windows.Forms.Padding(4);
            this.ProcessButton.Name = "cmdPriceRounding";
            this.ProcessButton.Size = new System.Drawing.Size(105, 40);
            this.ProcessButton.TabIndex = 142;
            this.ProcessButton.Text = "Làm tròn";
            this.ProcessButton.ToolTip = "";
            this.ProcessButton.Click += new System.EventHandler(this.SaveSalarySendRecords);
            // 
            // ThirdNumericBox
            // 
            this.ThirdNumericBox.HelpText = "";
            this.ThirdNumericBox.IsChanged = false;
            this.ThirdNumericBox.LabelLength = 150;
            this.ThirdNumericBox.LabelText = "KCKL mới (Bỏ ngoài KCKL)";
            this.ThirdNumericBox.Location = new System.Drawing.Point(1283, 12);
            this.ThirdNumericBox.Margin = new System.Windows.Forms.Padding(4);
            this.ThirdNumericBox.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ThirdNumericBox.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ThirdNumericBox.Name = "rtxPriceRoudning";
            this.ThirdNumericBox.Size = new System.Drawing.Size(204, 30);
            this.ThirdNumericBox.TabIndex = 196;
            this.ThirdNumericBox.Text = "KCKL mới (Bỏ ngoài KCKL)";
            this.toolTipController.SetTitle(this.ThirdNumericBox, "Làm tròn 9,500 làm giá trị > 9.5 thành 10");
            // 
            // RefreshButton
            // 
            this.RefreshButton.HelpText = "";
            this.RefreshButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdLockKCKL.ImageOptions.Image")));
            this.RefreshButton.Location = new System.Drawing.Point(992, 5);
            this.RefreshButton.Margin = new System.Windows.Forms.Padding(4);
            this.RefreshButton.Name = "cmdLockKCKL";
            this.RefreshButton.Size = new System.Drawing.Size(137, 38);
            this.RefreshButton.TabIndex = 196;
            this.RefreshButton.Text = "CHẶN KCKL NV";
            this.RefreshButton.Click += new System.EventHandler(this.SendSalaryByZalo);
            // 
            // FrmPr_Employee_Salary_New_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1587, 741);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmPr_Employee_Salary_New_Print";
            this.Text = "FrmPr_Employee_Salary_New_Print";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ShadowPanel)).EndInit();
            this.ShadowPanel.ResumeLayout(false);
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).EndInit();
            this.MainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EmployeeGroupBox)).EndInit();
            this.EmployeeGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SelectedEmployeeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGroupBox)).EndInit();
            this.DetailGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIACheckCom OptionThreeCheck;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionTwoCheck;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionOneCheck;
        private GARRERIA.Base.Controls.GARRERIACheckCom OptionFourCheck;
        private GARRERIA.Base.Controls.GARRERIAButton PreviewButton;
        private GARRERIA.Base.Controls.GARRERIAButton PrintButton;
        private GARRERIA.Base.Controls.GARRERIAButton CloseButton;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel ShadowPanel;
        private GARRERIA.Base.Controls.GARRERIANumericCom ExtraNumericOne;
        private GARRERIA.Base.Controls.GARRERIANumericCom ExtraNumericTwo;
        private GARRERIA.Base.Controls.GARRERIANumericCom ExtraNumericThree;
        private GARRERIA.Base.Controls.GARRERIANumericCom ExtraNumericFour;
        private System.Windows.Forms.SplitContainer MainSplitContainer;
        private GARRERIA.Base.Controls.GARRERIAGroupBox EmployeeGroupBox;
        private GARRERIA.Base.Controls.GARRERIADataGrid SelectedEmployeeGrid;
        private GARRERIA.Base.Controls.GARRERIAGroupBox DetailGroupBox;
        private GARRERIA.Base.Controls.GARRERIADataGrid DetailGrid;
        private GARRERIA.Base.Controls.GARRERIAButton SearchButton;
        private GARRERIA.Base.Controls.GARRERIANumericCom FirstNumericBox;
        private GARRERIA.Base.Controls.GARRERIANumericCom ThirdNumericBox;
        private GARRERIA.Base.Controls.GARRERIAButton ProcessButton;
        private GARRERIA.Base.Controls.GARRERIANumericCom SecondNumericBox;
        private GARRERIA.Base.Controls.GARRERIAButton RefreshButton;
    }
}
