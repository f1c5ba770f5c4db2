using GARRERIA.Base.Controls;
using System.Drawing;
namespace GARRERIA.ShareUI.HRM
{
    partial class FrmHr_Recruitment_Request_New_V2_EditDetail
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Recruitment_Request_New_V2_EditDetail));
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.headerGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.remarkMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.actionButton = new System.Windows.Forms.Button();
            this.ckIs_Request_Year = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.browseButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaTextCom2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.gradeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dateInput = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.levelCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.statusCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.departmentCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtRecruitment_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.requestGroupBox = new System.Windows.Forms.GroupBox();
            this.captionLabel = new System.Windows.Forms.Label();
            this.MainGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.closeButton = new System.Windows.Forms.Button();
            this.mainTabControl = new GARRERIA.Base.Controls.GARRERIATabControl();
            this.firstTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.firstTabGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.secondTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.secondTabGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.bottomGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.approveButton = new System.Windows.Forms.Button();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.previewButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.detailGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.rejectButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerGroupBox)).BeginInit();
            this.headerGroupBox.SuspendLayout();
            this.statusGroupBox.SuspendLayout();
            this.requestGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
            this.mainTabControl.SuspendLayout();
            this.firstTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firstTabGroupBox)).BeginInit();
            this.firstTabGroupBox.SuspendLayout();
            this.secondTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondTabGroupBox)).BeginInit();
            this.secondTabGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomGroupBox)).BeginInit();
            this.bottomGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.toolbar.Size = new System.Drawing.Size(1098, 32);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.mainTabControl);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1106, 548);
            // 
            // txtTran_No
            // 
            this.txtTran_No.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelLength = 100;
            this.txtTran_No.LabelText = "txtTran_No";
            this.txtTran_No.Location = new System.Drawing.Point(12, 19);
            this.txtTran_No.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(484, 22);
            this.txtTran_No.TabIndex = 0;
            this.txtTran_No.Text = "txtTran_No";
            // 
            // headerGroupBox
            // 
            this.headerGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headerGroupBox.Controls.Add(this.statusGroupBox);
            this.headerGroupBox.Controls.Add(this.requestGroupBox);
            this.headerGroupBox.Location = new System.Drawing.Point(1, 2);
            this.headerGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.headerGroupBox.Name = "garreriaGroupBox1";
            this.headerGroupBox.Size = new System.Drawing.Size(1100, 523);
            this.headerGroupBox.TabIndex = 0;
            this.headerGroupBox.Text = "garreriaGroupBox1";
            // 
            // statusGroupBox
            // 
            this.statusGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusGroupBox.Controls.Add(this.remarkMemo);
            this.statusGroupBox.Controls.Add(this.actionButton);
            this.statusGroupBox.Controls.Add(this.ckIs_Request_Year);
            this.statusGroupBox.Controls.Add(this.browseButton);
            this.statusGroupBox.Controls.Add(this.garreriaTextCom2);
            this.statusGroupBox.Controls.Add(this.txtTran_No);
            this.statusGroupBox.Controls.Add(this.gradeCombo);
            this.statusGroupBox.Controls.Add(this.dateInput);
            this.statusGroupBox.Controls.Add(this.levelCombo);
            this.statusGroupBox.Controls.Add(this.statusCombo);
            this.statusGroupBox.Controls.Add(this.departmentCombo);
            this.statusGroupBox.Controls.Add(this.txtRecruitment_Name);
            this.statusGroupBox.Location = new System.Drawing.Point(12, 20);
            this.statusGroupBox.Name = "groupBox1";
            this.statusGroupBox.Size = new System.Drawing.Size(1088, 331);
            this.statusGroupBox.TabIndex = 0;
            this.statusGroupBox.TabStop = false;
            // 
            // remarkMemo
            // 
            this.remarkMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.remarkMemo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.remarkMemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.remarkMemo.HelpText = "";
            this.remarkMemo.IsEnterBreakLine = false;
            this.remarkMemo.LabelLength = 100;
            this.remarkMemo.LabelText = "Reason";
            this.remarkMemo.Location = new System.Drawing.Point(12, 135);
            this.remarkMemo.Margin = new System.Windows.Forms.Padding(0);
            this.remarkMemo.Name = "garreriaMemoCom1";
            this.remarkMemo.Size = new System.Drawing.Size(484, 66);
            this.remarkMemo.TabIndex = 0;
            this.remarkMemo.Text = "Reason";
            // 
            // actionButton
            // 
            this.actionButton.Location = new System.Drawing.Point(195, 61);
            this.actionButton.Name = "btn_CreateJD_Cancel";
            this.actionButton.Size = new System.Drawing.Size(144, 27);
            this.actionButton.TabIndex = 12;
            this.actionButton.Text = "Add";
            this.actionButton.UseVisualStyleBackColor = true;
            this.actionButton.Click += new System.EventHandler(this.OnActionClick);
            // 
            // ckIs_Request_Year
            // 
            this.ckIs_Request_Year.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ckIs_Request_Year.BackColor = System.Drawing.Color.Transparent;
            this.ckIs_Request_Year.HelpText = "";
            this.ckIs_Request_Year.LabelLenght = 100;
            this.ckIs_Request_Year.LabelText = "Is Request Year";
            this.ckIs_Request_Year.Location = new System.Drawing.Point(12, 249);
            this.ckIs_Request_Year.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ckIs_Request_Year.Name = "ckIs_Request_Year";
            this.ckIs_Request_Year.Size = new System.Drawing.Size(484, 22);
            this.ckIs_Request_Year.TabIndex = 0;
            this.ckIs_Request_Year.Text = "Is Request Year";
            this.ckIs_Request_Year.CheckedChanged += new System.EventHandler(this.OnRequestYearChanged);
            // 
            // browseButton
            // 
            this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.browseButton.HelpText = "";
            this.browseButton.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.Image")));
            this.browseButton.Location = new System.Drawing.Point(22, 56);
            this.browseButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.browseButton.Name = "garreriaButton1";
            this.browseButton.Size = new System.Drawing.Size(44, 40);
            this.browseButton.TabIndex = 0;
            this.browseButton.ToolTip = "New";
            this.browseButton.Click += new System.EventHandler(this.OnCustomizeClick);
            // 
            // garreriaTextCom2
            // 
            this.garreriaTextCom2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.garreriaTextCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom2.HelpText = "";
            this.garreriaTextCom2.LabelLength = 100;
            this.garreriaTextCom2.LabelText = "garreriaTextCom2";
            this.garreriaTextCom2.Location = new System.Drawing.Point(12, 216);
            this.garreriaTextCom2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.garreriaTextCom2.Name = "garreriaTextCom2";
            this.garreriaTextCom2.Size = new System.Drawing.Size(484, 22);
            this.garreriaTextCom2.TabIndex = 0;
            this.garreriaTextCom2.Text = "garreriaTextCom2";
            // 
            // gradeCombo
            // 
            this.gradeCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gradeCombo.BackColor = System.Drawing.Color.Transparent;
            this.gradeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.gradeCombo.HelpText = "";
            this.gradeCombo.IsChanged = false;
            this.gradeCombo.LabelLength = 100;
            this.gradeCombo.LabelText = "cboDepartment_ID";
            this.gradeCombo.Location = new System.Drawing.Point(12, 85);
            this.gradeCombo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gradeCombo.Name = "cboDepartment_ID";
            this.gradeCombo.Size = new System.Drawing.Size(484, 22);
            this.gradeCombo.TabIndex = 0;
            this.gradeCombo.Text = "cboDepartment_ID";
            // 
            // dateInput
            // 
            this.dateInput.AccessibleDescription = "";
            this.dateInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateInput.BackColor = System.Drawing.Color.Transparent;
            this.dateInput.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateInput.HelpText = "";
            this.dateInput.IsChanged = false;
            this.dateInput.LabelLength = 100;
            this.dateInput.LabelText = "cboDate_Request";
            this.dateInput.Location = new System.Drawing.Point(12, 52);
            this.dateInput.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateInput.Name = "cboDate_Request";
            this.dateInput.Size = new System.Drawing.Size(484, 22);
            this.dateInput.TabIndex = 0;
            this.dateInput.Text = "cboDate_Request";
            // 
            // levelCombo
            // 
            this.levelCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.levelCombo.BackColor = System.Drawing.Color.Transparent;
            this.levelCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.levelCombo.HelpText = "";
            this.levelCombo.IsChanged = false;
            this.levelCombo.LabelLength = 100;
            this.levelCombo.LabelText = "cboRequest_Type_ID";
            this.levelCombo.Location = new System.Drawing.Point(12, 118);
            this.levelCombo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.levelCombo.Name = "cboRequest_Type_ID";
            this.levelCombo.Size = new System.Drawing.Size(484, 22);
            this.levelCombo.TabIndex = 0;
            this.levelCombo.Text = "cboRequest_Type_ID";
            // 
            // statusCombo
            // 
            this.statusCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusCombo.BackColor = System.Drawing.Color.Transparent;
            this.statusCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.statusCombo.HelpText = "";
            this.statusCombo.IsChanged = false;
            this.statusCombo.LabelLength = 100;
            this.statusCombo.LabelText = "cboRequest_Level";
            this.statusCombo.Location = new System.Drawing.Point(12, 281);
            this.statusCombo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.statusCombo.Name = "cboRequest_Level";
            this.statusCombo.Size = new System.Drawing.Size(484, 22);
            this.statusCombo.TabIndex = 0;
            this.statusCombo.Text = "cboRequest_Level";
            // 
            // departmentCombo
            // 
            this.departmentCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.departmentCombo.BackColor = System.Drawing.Color.Transparent;
            this.departmentCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.departmentCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.departmentCombo.HelpText = "";
            this.departmentCombo.IsChanged = false;
            this.departmentCombo.LabelLength = 100;
            this.departmentCombo.LabelText = "Kết quả nhân sự";
            this.departmentCombo.Location = new System.Drawing.Point(12, 202);
            this.departmentCombo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.departmentCombo.Name = "cboHuman_Cost_Result_ID";
            this.departmentCombo.Size = new System.Drawing.Size(484, 25);
            this.departmentCombo.TabIndex = 0;
            this.departmentCombo.Text = "Kết quả nhân sự";
            this.departmentCombo.ComboChange += new System.EventHandler(this.StepComboChanged);
            // 
            // txtRecruitment_Name
            // 
            this.txtRecruitment_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecruitment_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtRecruitment_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRecruitment_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRecruitment_Name.HelpText = "";
            this.txtRecruitment_Name.LabelLength = 100;
            this.txtRecruitment_Name.LabelText = "txtRecruitment_Name";
            this.txtRecruitment_Name.Location = new System.Drawing.Point(12, 1);
            this.txtRecruitment_Name.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtRecruitment_Name.Name = "txtRecruitment_Name";
            this.txtRecruitment_Name.Size = new System.Drawing.Size(770, 22);
            this.txtRecruitment_Name.TabIndex = 0;
            this.txtRecruitment_Name.Text = "txtRecruitment_Name";
            // 
            // requestGroupBox
            // 
            this.requestGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.requestGroupBox.Controls.Add(this.captionLabel);
            this.requestGroupBox.Controls.Add(this.MainGrid);
            this.requestGroupBox.Location = new System.Drawing.Point(15, 360);
            this.requestGroupBox.Name = "groupBox2";
            this.requestGroupBox.Size = new System.Drawing.Size(1085, 160);
            this.requestGroupBox.TabIndex = 0;
            this.requestGroupBox.TabStop = false;
            // 
            // captionLabel
            // 
            this.captionLabel.AutoSize = true;
            this.captionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.captionLabel.Location = new System.Drawing.Point(15, 1);
            this.captionLabel.Name = "label1";
            this.captionLabel.Size = new System.Drawing.Size(108, 13);
            this.captionLabel.TabIndex = 7;
            this.captionLabel.Text = "Recruitment Before";
            // 
            // MainGrid
            // 
            this.MainGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.MainGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MainGrid.Location = new System.Drawing.Point(15, 21);
            this.MainGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MainGrid.MinimumSize = new System.Drawing.Size(280, 240);
            this.MainGrid.Name = "dgBefore";
            this.MainGrid.Size = new System.Drawing.Size(1055, 136);
            this.MainGrid.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(132, 2);
            this.closeButton.Name = "Detail_Delete_Before";
            this.closeButton.Size = new System.Drawing.Size(61, 23);
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = "Delete";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.WithdrawRequest);
            // 
            // mainTabControl
            // 
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(4, 4);
            this.mainTabControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mainTabControl.Name = "garreriaTabControl1";
            this.mainTabControl.SelectedTabPage = this.firstTabPage;
            this.mainTabControl.Size = new System.Drawing.Size(1098, 540);
            this.mainTabControl.TabIndex = 0;
            this.mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.firstTabPage,
            this.secondTabPage});
            // 
            // firstTabPage
            // 
            this.firstTabPage.Controls.Add(this.firstTabGroupBox);
            this.firstTabPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.firstTabPage.Name = "xtraTabPageMain";
            this.firstTabPage.Size = new System.Drawing.Size(1092, 510);
            this.firstTabPage.Text = "xtraTabPageMain";
            // 
            // firstTabGroupBox
            // 
            this.firstTabGroupBox.Controls.Add(this.headerGroupBox);
            this.firstTabGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstTabGroupBox.Location = new System.Drawing.Point(0, 0);
            this.firstTabGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 4, 4);
            this.firstTabGroupBox.Name = "garreriaContainerMasterControl1";
            this.firstTabGroupBox.ShowCaption = false;
            this.firstTabGroupBox.Size = new System.Drawing.Size(1092, 510);
            this.firstTabGroupBox.TabIndex = 0;
            this.firstTabGroupBox.Text = "garreriaContainerMasterControl1";
            // 
            // secondTabPage
            // 
            this.secondTabPage.Controls.Add(this.secondTabGroupBox);
            this.secondTabPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.secondTabPage.Name = "xtraTabPage2";
            this.secondTabPage.Size = new System.Drawing.Size(1092, 510);
            this.secondTabPage.Text = "Detail";
            // 
            // secondTabGroupBox
            // 
            this.secondTabGroupBox.Controls.Add(this.bottomGroupBox);
            this.secondTabGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secondTabGroupBox.Location = new System.Drawing.Point(0, 0);
            this.secondTabGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 4, 4);
            this.secondTabGroupBox.Name = "garreriaContainerControl3Detail";
            this.secondTabGroupBox.ShowCaption = false;
            this.secondTabGroupBox.Size = new System.Drawing.Size(1092, 510);
            this.secondTabGroupBox.TabIndex = 0;
            this.secondTabGroupBox.Text = "garreriaContainerMasterControl1";
            // 
            // bottomGroupBox
            // 
            this.bottomGroupBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bottomGroupBox.Controls.Add(this.approveButton);
            this.bottomGroupBox.Controls.Add(this.exportButton);
            this.bottomGroupBox.Controls.Add(this.previewButton);
            this.bottomGroupBox.Controls.Add(this.printButton);
            this.bottomGroupBox.Controls.Add(this.detailGrid);
            this.bottomGroupBox.Location = new System.Drawing.Point(0, 0);
            this.bottomGroupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bottomGroupBox.Name = "garreriaContainerControl1Files";
            this.bottomGroupBox.Size = new System.Drawing.Size(1082, 503);
            this.bottomGroupBox.TabIndex = 0;
            this.bottomGroupBox.Text = "garreriaContainerControl1Files";
            // 
            // approveButton
            // 
            this.approveButton.Location = new System.Drawing.Point(501, 2);
            this.approveButton.Name = "btnCreateJD";
            this.approveButton.Size = new System.Drawing.Size(157, 23);
            this.approveButton.TabIndex = 11;
            this.approveButton.Text = "Create JD";
            this.approveButton.UseVisualStyleBackColor = true;
            this.approveButton.Click += new System.EventHandler(this.DeleteSelectedRows);
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.HelpText = "";
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton3.Image")));
            this.exportButton.Location = new System.Drawing.Point(350, 2);
            this.exportButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.exportButton.Name = "garreriaButton3";
            this.exportButton.Size = new System.Drawing.Size(95, 23);
            this.exportButton.TabIndex = 10;
            this.exportButton.ToolTip = "New";
            this.exportButton.Click += new System.EventHandler(this.OnCustomizeClick);
            // 
            // previewButton
            // 
            this.previewButton.Location = new System.Drawing.Point(195, 2);
            this.previewButton.Name = "Detail_Add_Before";
            this.previewButton.Size = new System.Drawing.Size(53, 23);
            this.previewButton.TabIndex = 9;
            this.previewButton.Text = "Add";
            this.previewButton.UseVisualStyleBackColor = true;
            this.previewButton.Click += new System.EventHandler(this.SaveDetails);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(70, 2);
            this.printButton.Name = "Detail_New_Before";
            this.printButton.Size = new System.Drawing.Size(53, 23);
            this.printButton.TabIndex = 7;
            this.printButton.Text = "New";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.AddNewDetail);
            // 
            // detailGrid
            // 
            this.detailGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.detailGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.detailGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.detailGrid.Location = new System.Drawing.Point(0, 28);
            this.detailGrid.Margin = new System.Windows.Forms.Padding(4);
            this.detailGrid.MinimumSize = new System.Drawing.Size(280, 240);
            this.detailGrid.Name = "dgDetail";
            this.detailGrid.Size = new System.Drawing.Size(1077, 470);
            this.detailGrid.TabIndex = 0;
            // 
            // rejectButton
            // 
            this.rejectButton.Location = new System.Drawing.Point(3, 2);
            this.rejectButton.Name = "Add_Note";
            this.rejectButton.Size = new System.Drawing.Size(61, 23);
            this.rejectButton.TabIndex = 12;
            this.rejectButton.Text = "Notes";
            this.rejectButton.UseVisualStyleBackColor = true;
            this.rejectButton.Click += new System.EventHandler(this.OnSubmitClick);
            // 
            // FrmHr_Recruitment_Request_New_V2_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1098, 543);
            this.Controls.Add(this.rejectButton);
            this.Controls.Add(this.closeButton);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Recruitment_Request_New_V2_EditDetail";
            this.Text = "FrmHr_Recruitment_Request_New_V2_EditDetail";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.closeButton, 0);
            this.Controls.SetChildIndex(this.rejectButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerGroupBox)).EndInit();
            this.headerGroupBox.ResumeLayout(false);
            this.statusGroupBox.ResumeLayout(false);
            this.requestGroupBox.ResumeLayout(false);
            this.requestGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.firstTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.firstTabGroupBox)).EndInit();
            this.firstTabGroupBox.ResumeLayout(false);
            this.secondTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.secondTabGroupBox)).EndInit();
            this.secondTabGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomGroupBox)).EndInit();
            this.bottomGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
