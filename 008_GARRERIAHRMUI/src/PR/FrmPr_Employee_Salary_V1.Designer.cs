namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_V1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_V1));
            this.calculatorEditor = new GARRERIA.Base.Controls.GARRERIACalculatorCom();
            this.actionButton5 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton42 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.toggleButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton4 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton3 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton32 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.deleteButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton22 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItemSeven = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemTwelve = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemThirteen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemFourteen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparatorFour = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItemEight = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemNine = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemTen = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemEleven = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItemThree = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemOne = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemTwo = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItemFour = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemFive = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemSix = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparatorThree = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItemFifteen = new System.Windows.Forms.ToolStripMenuItem();
            this.previousButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.firstButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.nextButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.infoTextBox = new GARRERIA.Base.Controls.GARRERIATextBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(54, 166);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.groupGrid.Size = new System.Drawing.Size(1973, 947);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.infoTextBox);
            this.groupBox.Controls.Add(this.periodCombo);
            this.groupBox.Controls.Add(this.firstButton);
            this.groupBox.Controls.Add(this.previousButton);
            this.groupBox.Controls.Add(this.actionButton3);
            this.groupBox.Controls.Add(this.calculatorEditor);
            this.groupBox.Controls.Add(this.actionButton2);
            this.groupBox.Controls.Add(this.actionButton1);
            this.groupBox.Controls.Add(this.actionButton4);
            this.groupBox.Controls.Add(this.actionButton5);
            this.groupBox.Controls.Add(this.actionButton32);
            this.groupBox.Controls.Add(this.actionButton22);
            this.groupBox.Controls.Add(this.nextButton);
            this.groupBox.Controls.Add(this.toggleButton);
            this.groupBox.Controls.Add(this.actionButton42);
            this.groupBox.Controls.Add(this.deleteButton);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox.Location = new System.Drawing.Point(0, 166);
            this.groupBox.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.groupBox.Size = new System.Drawing.Size(54, 947);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.split.Size = new System.Drawing.Size(2027, 955);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.groupTop.Size = new System.Drawing.Size(2027, 166);
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.HandleGetActiveObjectInfo);
            // 
            // calculatorEditor
            // 
            this.calculatorEditor.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular);
            this.calculatorEditor.ForeColor = System.Drawing.Color.Magenta;
            this.calculatorEditor.HelpText = "";
            this.calculatorEditor.IsChanged = false;
            this.calculatorEditor.LabelText = "Tính";
            this.calculatorEditor.Location = new System.Drawing.Point(10, 222);
            this.calculatorEditor.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.calculatorEditor.Name = "calc";
            this.calculatorEditor.Size = new System.Drawing.Size(36, 36);
            this.calculatorEditor.TabIndex = 0;
            this.calculatorEditor.Text = "Tính";
            // 
            // actionButton5
            // 
            this.actionButton5.HelpText = "";
            this.actionButton5.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.actionButton5.Location = new System.Drawing.Point(10, 11);
            this.actionButton5.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.actionButton5.Name = "btnAdd";
            this.actionButton5.Size = new System.Drawing.Size(35, 35);
            this.actionButton5.TabIndex = 1;
            this.actionButton5.Text = "Thêm";
            this.actionButton5.ToolTip = "Thêm";
            this.actionButton5.Click += new System.EventHandler(this.ValidateSalaryFormulas);
            // 
            // actionButton42
            // 
            this.actionButton42.HelpText = "";
            this.actionButton42.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.actionButton42.Location = new System.Drawing.Point(10, 53);
            this.actionButton42.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.actionButton42.Name = "btnEdit";
            this.actionButton42.Size = new System.Drawing.Size(35, 35);
            this.actionButton42.TabIndex = 2;
            this.actionButton42.Text = "Sửa";
            this.actionButton42.ToolTip = "Sửa";
            this.actionButton42.Click += new System.EventHandler(this.HandleCalculateClick);
            // 
            // toggleButton
            // 
            this.toggleButton.HelpText = "";
            this.toggleButton.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.toggleButton.Location = new System.Drawing.Point(10, 95);
            this.toggleButton.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.toggleButton.Name = "btnDelete";
            this.toggleButton.Size = new System.Drawing.Size(35, 35);
            this.toggleButton.TabIndex = 3;
            this.toggleButton.ToolTip = "Xóa";
            this.toggleButton.Visible = false;
            this.toggleButton.Click += new System.EventHandler(this.OnToggleFilterClick);
            // 
            // actionButton4
            // 
            this.actionButton4.HelpText = "";
            this.actionButton4.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.actionButton4.Location = new System.Drawing.Point(10, 349);
            this.actionButton4.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.actionButton4.Name = "btnPrint";
            this.actionButton4.Size = new System.Drawing.Size(35, 35);
            this.actionButton4.TabIndex = 4;
            this.actionButton4.Text = global::Resources.StringTable.Get(389056);
            this.actionButton4.ToolTip = "In bảng lương ( Ctrl + P )";
            this.actionButton4.Visible = false;
            this.actionButton4.Click += new System.EventHandler(this.ApplyWorkingDaysTax);
            // 
            // actionButton3
            // 
            this.actionButton3.HelpText = "";
            this.actionButton3.Image = ((System.Drawing.Image)(resources.GetObject("btnAddDecision.Image")));
            this.actionButton3.Location = new System.Drawing.Point(10, 516);
            this.actionButton3.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.actionButton3.Name = "btnAddDecision";
            this.actionButton3.Size = new System.Drawing.Size(35, 35);
            this.actionButton3.TabIndex = 5;
            this.actionButton3.Text = global::Resources.StringTable.Get(381760);
            this.actionButton3.ToolTip = "Thêm nhân viên vào quyết định";
            this.actionButton3.Visible = false;
            this.actionButton3.Click += new System.EventHandler(this.SetWorkingDays_Click);
            // 
            // actionButton2
            // 
            this.actionButton2.HelpText = "";
            this.actionButton2.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteDecision.Image")));
            this.actionButton2.Location = new System.Drawing.Point(10, 558);
            this.actionButton2.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.actionButton2.Name = "btnDeleteDecision";
            this.actionButton2.Size = new System.Drawing.Size(35, 35);
            this.actionButton2.TabIndex = 6;
            this.actionButton2.Text = global::Resources.StringTable.Get(389414);
            this.actionButton2.ToolTip = "Xóa nhân viên khỏi quyết định";
            this.actionButton2.Click += new System.EventHandler(this.CalcTimeSheet_Click);
            // 
            // actionButton32
            // 
            this.actionButton32.HelpText = "";
            this.actionButton32.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateDecision.Image")));
            this.actionButton32.Location = new System.Drawing.Point(10, 474);
            this.actionButton32.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.actionButton32.Name = "btnCreateDecision";
            this.actionButton32.Size = new System.Drawing.Size(35, 35);
            this.actionButton32.TabIndex = 7;
            this.actionButton32.ToolTip = "Tạo mới quyết định lương";
            this.actionButton32.Click += new System.EventHandler(this.OnEditSettingsClick);
            // 
            // deleteButton
            // 
            this.deleteButton.HelpText = "";
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("btnPageSetup.Image")));
            this.deleteButton.Location = new System.Drawing.Point(10, 432);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.deleteButton.Name = "btnPageSetup";
            this.deleteButton.Size = new System.Drawing.Size(35, 35);
            this.deleteButton.TabIndex = 8;
            this.deleteButton.ToolTip = "Chỉnh sửa in";
            this.deleteButton.Click += new System.EventHandler(this.PrintSalary_Click);
            // 
            // actionButton22
            // 
            this.actionButton22.HelpText = "";
            this.actionButton22.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(57143))));
            this.actionButton22.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(176252), global::Resources.IntConstants.ReadInt(176256));
            this.actionButton22.Margin = new System.Windows.Forms.Padding(global::Resources.IntConstants.ReadInt(176260));
            this.actionButton22.Name = global::Resources.StringTable.Get(57184);
            this.actionButton22.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(176264), global::Resources.IntConstants.ReadInt(176268));
            this.actionButton22.TabIndex = global::Resources.IntConstants.ReadInt(176272);
            this.actionButton22.Text = global::Resources.StringTable.Get(57213);
            this.actionButton22.ToolTip = global::Resources.StringTable.Get(289871);
            this.actionButton22.Click += new System.EventHandler(this.OnSalaryLockClick);
            // 
            // actionButton1
            // 
            this.actionButton1.HelpText = "";
            this.actionButton1.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(389716))));
            this.actionButton1.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(176276), global::Resources.IntConstants.ReadInt(176280));
            this.actionButton1.Margin = new System.Windows.Forms.Padding(global::Resources.IntConstants.ReadInt(176284));
            this.actionButton1.Name = global::Resources.StringTable.Get(305258);
            this.actionButton1.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(176288), global::Resources.IntConstants.ReadInt(176292));
            this.actionButton1.TabIndex = global::Resources.IntConstants.ReadInt(176296);
            this.actionButton1.Text = global::Resources.StringTable.Get(305277);
            this.actionButton1.ToolTip = global::Resources.StringTable.Get(389747);
            this.actionButton1.Click += new System.EventHandler(this.OnSalarySaveClick);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItemSeven,
            this.contextMenuItemTwelve,
            this.contextMenuItemThirteen,
            this.contextMenuItemFourteen,
            this.contextSeparatorFour,
            this.contextMenuItemEight,
            this.contextMenuItemNine,
            this.contextMenuItemTen,
            this.contextMenuItemEleven,
            this.contextSeparatorOne,
            this.contextMenuItemThree,
            this.contextMenuItemOne,
            this.contextMenuItemTwo,
            this.contextSeparatorTwo,
            this.contextMenuItemFour,
            this.contextMenuItemFive,
            this.contextMenuItemSix,
            this.contextSeparatorThree,
            this.contextMenuItemFifteen});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(872, 520);
            // 
            // contextMenuItemSeven
            // 
            this.contextMenuItemSeven.Image = ((System.Drawing.Image)(resources.GetObject("tổngToànTrườngToolStripMenuItem.Image")));
            this.contextMenuItemSeven.Name = "tổngToànTrườngToolStripMenuItem";
            this.contextMenuItemSeven.Size = new System.Drawing.Size(871, 36);
            this.contextMenuItemSeven.Text = "Tổng tòan trường";
            this.contextMenuItemSeven.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextMenuItemTwelve
            // 
            this.contextMenuItemTwelve.Image = ((System.Drawing.Image)(resources.GetObject("tổngToànVănPhòngToolStripMenuItem.Image")));
            this.contextMenuItemTwelve.Name = "tổngToànVănPhòngToolStripMenuItem";
            this.contextMenuItemTwelve.Size = new System.Drawing.Size(871, 36);
            this.contextMenuItemTwelve.Text = "Tổng tòan văn phòng";
            this.contextMenuItemTwelve.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextMenuItemThirteen
            // 
            this.contextMenuItemThirteen.Image = ((System.Drawing.Image)(resources.GetObject("tổngToànTrungTâmToolStripMenuItem.Image")));
            this.contextMenuItemThirteen.Name = "tổngToànTrungTâmToolStripMenuItem";
            this.contextMenuItemThirteen.Size = new System.Drawing.Size(871, 36);
            this.contextMenuItemThirteen.Text = "Tổng tòan trung tâm";
            this.contextMenuItemThirteen.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextMenuItemFourteen
            // 
            this.contextMenuItemFourteen.Image = ((System.Drawing.Image)(resources.GetObject("tổngToànKhoaKiếnTrúcToolStripMenuItem.Image")));
            this.contextMenuItemFourteen.Name = "tổngToànKhoaKiếnTrúcToolStripMenuItem";
            this.contextMenuItemFourteen.Size = new System.Drawing.Size(871, 36);
            this.contextMenuItemFourteen.Text = "Tổng tòan khoa kiến trúc";
            this.contextMenuItemFourteen.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextSeparatorFour
            // 
            this.contextSeparatorFour.Name = "toolStripSeparator1";
            this.contextSeparatorFour.Size = new System.Drawing.Size(868, 6);
            // 
            // contextMenuItemEight
            // 
            this.contextMenuItemEight.Image = ((System.Drawing.Image)(resources.GetObject("lươngMớiTrìnhLãnhĐạoKýToolStripMenuItem.Image")));
            this.contextMenuItemEight.Name = "lươngMớiTrìnhLãnhĐạoKýToolStripMenuItem";
            this.contextMenuItemEight.Size = new System.Drawing.Size(871, 36);
            this.contextMenuItemEight.Text = "Lương mới trình lãnh đạo ký";
            this.contextMenuItemEight.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextMenuItemNine
            // 
            this.contextMenuItemNine.Image = ((System.Drawing.Image)(resources.GetObject("quyếtĐịnhLươngMớiToolStripMenuItem.Image")));
            this.contextMenuItemNine.Name = "quyếtĐịnhLươngMớiToolStripMenuItem";
            this.contextMenuItemNine.Size = new System.Drawing.Size(871, 36);
            this.contextMenuItemNine.Text = "Quyết định lương mới trước 01/10/2015";
            this.contextMenuItemNine.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextMenuItemTen
            // 
            this.contextMenuItemTen.Image = ((System.Drawing.Image)(resources.GetObject("quyếtĐịnhLươngMớiVănPhòngToolStripMenuItem.Image")));
            this.contextMenuItemTen.Name = "quyếtĐịnhLươngMớiVănPhòngToolStripMenuItem";
            this.contextMenuItemTen.Size = new System.Drawing.Size(871, 36);
            this.contextMenuItemTen.Text = "Quyết định lương mới Văn Phòng";
            this.contextMenuItemTen.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextMenuItemEleven
            // 
            this.contextMenuItemEleven.Image = ((System.Drawing.Image)(resources.GetObject("quyếtĐịnhLươngMớiTheoTháng2015ToolStripMenuItem.Image")));
            this.contextMenuItemEleven.Name = "quyếtĐịnhLươngMớiTheoTháng2015ToolStripMenuItem";
            this.contextMenuItemEleven.Size = new System.Drawing.Size(871, 36);
            this.contextMenuItemEleven.Text = "Quyết định lương mới 2020";
            this.contextMenuItemEleven.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextSeparatorOne
            // 
            this.contextSeparatorOne.Name = global::Resources.StringTable.Get(27105);
            this.contextSeparatorOne.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(176468), global::Resources.IntConstants.ReadInt(176472));
            // 
            // contextMenuItemThree
            // 
            this.contextMenuItemThree.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(390956))));
            this.contextMenuItemThree.Name = global::Resources.StringTable.Get(384893);
            this.contextMenuItemThree.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(176476), global::Resources.IntConstants.ReadInt(176480));
            this.contextMenuItemThree.Text = global::Resources.StringTable.Get(391017);
            this.contextMenuItemThree.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextMenuItemOne
            // 
            this.contextMenuItemOne.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(391084))));
            this.contextMenuItemOne.Name = global::Resources.StringTable.Get(384793);
            this.contextMenuItemOne.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(176484), global::Resources.IntConstants.ReadInt(176488));
            this.contextMenuItemOne.Text = global::Resources.StringTable.Get(391147);
            this.contextMenuItemOne.Visible = false;
            this.contextMenuItemOne.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextMenuItemTwo
            // 
            this.contextMenuItemTwo.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(391196))));
            this.contextMenuItemTwo.Name = global::Resources.StringTable.Get(385077);
            this.contextMenuItemTwo.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(176496), global::Resources.IntConstants.ReadInt(176500));
            this.contextMenuItemTwo.Text = global::Resources.StringTable.Get(391241);
            this.contextMenuItemTwo.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextSeparatorTwo
            // 
            this.contextSeparatorTwo.Name = global::Resources.StringTable.Get(27244);
            this.contextSeparatorTwo.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(176504), global::Resources.IntConstants.ReadInt(176508));
            // 
            // contextMenuItemFour
            // 
            this.contextMenuItemFour.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(391372))));
            this.contextMenuItemFour.Name = global::Resources.StringTable.Get(385214);
            this.contextMenuItemFour.Size = new System.Drawing.Size(global::Resources.IntConstants.ReadInt(176512), global::Resources.IntConstants.ReadInt(176516));
            this.contextMenuItemFour.Text = global::Resources.StringTable.Get(391441);
            this.contextMenuItemFour.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextMenuItemFive
            // 
            this.contextMenuItemFive.Image = ((System.Drawing.Image)(resources.GetObject("tăngLươngĐịnhKìTheoNghịQuyếtToolStripMenuItem.Image")));
            this.contextMenuItemFive.Name = "tăngLươngĐịnhKìTheoNghịQuyếtToolStripMenuItem";
            this.contextMenuItemFive.Size = new System.Drawing.Size(871, 36);
            this.contextMenuItemFive.Text = "Tăng lương định kì theo nghị quyết";
            this.contextMenuItemFive.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextMenuItemSix
            // 
            this.contextMenuItemSix.Image = ((System.Drawing.Image)(resources.GetObject("bangHSLuongTaoMoiPhatSinhHSLuong687VaDanhSachCapToolStripMenuItem.Image")));
            this.contextMenuItemSix.Name = "bangHSLuongTaoMoiPhatSinhHSLuong687VaDanhSachCapToolStripMenuItem";
            this.contextMenuItemSix.Size = new System.Drawing.Size(871, 36);
            this.contextMenuItemSix.Text = "Bảng HS lương tạo mới. Phát sinh HS lương 6-8-7VÀ Danh sách cấp";
            this.contextMenuItemSix.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // contextSeparatorThree
            // 
            this.contextSeparatorThree.Name = "toolStripSeparator2";
            this.contextSeparatorThree.Size = new System.Drawing.Size(868, 6);
            // 
            // contextMenuItemFifteen
            // 
            this.contextMenuItemFifteen.Name = "lươngMớiTăngThêmTheoThángToolStripMenuItem";
            this.contextMenuItemFifteen.Size = new System.Drawing.Size(871, 36);
            this.contextMenuItemFifteen.Text = "Lương mới tăng thêm";
            this.contextMenuItemFifteen.Click += new System.EventHandler(this.tổngToànTrườngToolStripMenuItem_Click);
            // 
            // previousButton
            // 
            this.previousButton.HelpText = "";
            this.previousButton.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.previousButton.Location = new System.Drawing.Point(10, 139);
            this.previousButton.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.previousButton.Name = "btnPreview";
            this.previousButton.Size = new System.Drawing.Size(35, 35);
            this.previousButton.TabIndex = 9;
            this.previousButton.ToolTip = "Xem trước khi in ( Ctrl + I )";
            this.previousButton.Click += new System.EventHandler(this.EmptyRefresh_Click);
            // 
            // firstButton
            // 
            this.firstButton.HelpText = "";
            this.firstButton.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.firstButton.Location = new System.Drawing.Point(10, 583);
            this.firstButton.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.firstButton.Name = "btnSearch";
            this.firstButton.Size = new System.Drawing.Size(35, 35);
            this.firstButton.TabIndex = 11;
            this.firstButton.ToolTip = "Tìm kiếm nhân viên theo quyết định";
            this.firstButton.Click += new System.EventHandler(this.ShowSalaryWarning);
            // 
            // nextButton
            // 
            this.nextButton.HelpText = "";
            this.nextButton.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(433953))));
            this.nextButton.Location = new System.Drawing.Point(10, 264);
            this.nextButton.Margin = new System.Windows.Forms.Padding(7, 4, 7, 4);
            this.nextButton.Name = "btnExcel";
            this.nextButton.Size = new System.Drawing.Size(36, 36);
            this.nextButton.TabIndex = 15;
            this.nextButton.ToolTip = "Xuất ra file Excel";
            this.nextButton.Visible = false;
            this.nextButton.Click += new System.EventHandler(this.ShowValidationMessage);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular);
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 100;
            this.periodCombo.LabelText = "Thời gian";
            this.periodCombo.Location = new System.Drawing.Point(107, 183);
            this.periodCombo.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.periodCombo.Name = "garreRiaSingleComboCom2";
            this.periodCombo.Size = new System.Drawing.Size(435, 35);
            this.periodCombo.TabIndex = 12;
            this.periodCombo.Text = "Thời gian";
            // 
            // infoTextBox
            // 
            this.infoTextBox.EnterMoveNextControl = true;
            this.infoTextBox.HelpText = "";
            this.infoTextBox.Location = new System.Drawing.Point(561, 183);
            this.infoTextBox.Name = "txtFilter";
            this.infoTextBox.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.infoTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
            this.infoTextBox.Text = "";
            this.infoTextBox.Size = new System.Drawing.Size(179, 34);
            this.infoTextBox.TabIndex = 13;
            // 
            // FrmPr_Employee_Salary_V1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(2027, 1121);
            this.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.Name = "FrmPr_Employee_Salary_V1";
            this.Text = "FrmPr_Employee_Salary_V1";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
