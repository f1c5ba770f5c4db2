namespace GARRERIA.HRMUI.HR
{
    partial class FrmHrMain_EditDetail_v1
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHrMain_EditDetail_v1));
            this.groupFamily = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            this.numSalary = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.photoEdit = new GARRERIA.Base.Controls.GARRERIAPictureEdit();
            this.cmbGender = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmbDepartment = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmbPosition = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmbStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmbEducation = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dtpJoinDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtpBirthDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtIdCard = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtRemark = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.employeeIdText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmployeeName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupAddress = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cmbBank = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtBankAccount = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtNote = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmbRegion = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.lookUpSupervisor = new GARRERIA.Base.Controls.GARRERIALookUpEdit();
            this.shadowPanelMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.groupSalary = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cmbLanguage = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtNationality = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupBasic = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.lookUpManager = new GARRERIA.Base.Controls.GARRERIALookUpEdit();
            this.cmbTrainingLevel = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtTrainingName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtContractNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmbContractType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.shadowPanelRight = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.groupSkills = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtCertName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtHistoryNote = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupCertificates = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtSkillName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dtpContractStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtpContractEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtContractRemark = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCertNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupHistory = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtFamilyName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dtpFamilyBirth = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtTitle = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.shadowPanelLeft = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.groupBank = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnAddRow = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dtpReportDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnDeleteRow = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtAttachmentName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dtpExpireDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cmbAttachmentType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.groupContract = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnBrowse = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnUpload = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtIssuer = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dtpIssueDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDocumentNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmbDocumentType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.groupTraining = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSave = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtPostCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCity = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmbProvince = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dtpCertDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupFamily)).BeginInit();
            this.groupFamily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupAddress)).BeginInit();
            this.groupAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpSupervisor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelMain)).BeginInit();
            this.shadowPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupSalary)).BeginInit();
            this.groupSalary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBasic)).BeginInit();
            this.groupBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpManager.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelRight)).BeginInit();
            this.shadowPanelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupSkills)).BeginInit();
            this.groupSkills.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCertificates)).BeginInit();
            this.groupCertificates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHistory)).BeginInit();
            this.groupHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelLeft)).BeginInit();
            this.shadowPanelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBank)).BeginInit();
            this.groupBank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupContract)).BeginInit();
            this.groupContract.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTraining)).BeginInit();
            this.groupTraining.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.toolbar.Size = new System.Drawing.Size(409, 48);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.shadowPanelLeft);
            this.palMain.Controls.Add(this.shadowPanelRight);
            this.palMain.Controls.Add(this.shadowPanelMain);
            this.palMain.Controls.Add(this.groupFamily);
            this.palMain.Location = new System.Drawing.Point(3, 44);
            this.palMain.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.palMain.Size = new System.Drawing.Size(405, 428);
            // 
            // groupFamily
            // 
            this.groupFamily.Controls.Add(this.btnRefresh);
            this.groupFamily.Controls.Add(this.btnPrint);
            this.groupFamily.Controls.Add(this.numSalary);
            this.groupFamily.Controls.Add(this.photoEdit);
            this.groupFamily.Controls.Add(this.cmbGender);
            this.groupFamily.Controls.Add(this.cmbDepartment);
            this.groupFamily.Controls.Add(this.cmbPosition);
            this.groupFamily.Controls.Add(this.cmbStatus);
            this.groupFamily.Controls.Add(this.cmbEducation);
            this.groupFamily.Controls.Add(this.dtpJoinDate);
            this.groupFamily.Controls.Add(this.dtpBirthDate);
            this.groupFamily.Controls.Add(this.txtIdCard);
            this.groupFamily.Controls.Add(this.txtPhone);
            this.groupFamily.Controls.Add(this.txtEmail);
            this.groupFamily.Controls.Add(this.txtRemark);
            this.groupFamily.Controls.Add(this.employeeIdText);
            this.groupFamily.Controls.Add(this.txtEmployeeName);
            this.groupFamily.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupFamily.Location = new System.Drawing.Point(3, 3);
            this.groupFamily.Name = "grpInfo";
            this.groupFamily.Size = new System.Drawing.Size(401, 530);
            this.groupFamily.TabIndex = 2;
            this.groupFamily.Text = "Thông tin cá nhân";
            // 
            // btnRefresh
            // 
            this.btnRefresh.HelpText = "";
            this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageOptions.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(216, 508);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnRefresh.Name = "btnCancel";
            this.btnRefresh.Size = new System.Drawing.Size(104, 22);
            this.btnRefresh.TabIndex = 40;
            this.btnRefresh.Text = "    Hủy bỏ";
            this.btnRefresh.Click += new System.EventHandler(this.OnNoOpClick);
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnPrint.Location = new System.Drawing.Point(106, 508);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnPrint.Name = "btnSave";
            this.btnPrint.Size = new System.Drawing.Size(106, 22);
            this.btnPrint.TabIndex = 39;
            this.btnPrint.Text = "    Đồng ý";
            this.btnPrint.ToolTip = "F9";
            this.btnPrint.Click += new System.EventHandler(this.ExportPhoto);
            // 
            // numSalary
            // 
            this.numSalary.HelpText = "";
            this.numSalary.IsChanged = false;
            this.numSalary.LabelLength = 117;
            this.numSalary.LabelText = "Số thẻ ATM";
            this.numSalary.Location = new System.Drawing.Point(9, 315);
            this.numSalary.Max = new decimal(new int[] {
            -727379968,
            232830643,
            0,
            0});
            this.numSalary.Min = new decimal(new int[] {
            -727379968,
            232830643,
            0,
            -2147483648});
            this.numSalary.Name = "BankCOde";
            this.numSalary.Size = new System.Drawing.Size(368, 22);
            this.numSalary.TabIndex = 28;
            this.numSalary.Text = "Số thẻ ATM";
            // 
            // photoEdit
            // 
            this.photoEdit.Location = new System.Drawing.Point(260, 15);
            this.photoEdit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.photoEdit.Name = "Picture1";
            this.photoEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip;
            this.photoEdit.Size = new System.Drawing.Size(118, 118);
            this.photoEdit.TabIndex = 26;
            this.photoEdit.ToolTip = "Hình đại diện";
            // 
            // cmbGender
            // 
            this.cmbGender.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbGender.HelpText = "";
            this.cmbGender.IsChanged = false;
            this.cmbGender.LabelText = "Giới tính";
            this.cmbGender.Location = new System.Drawing.Point(9, 83);
            this.cmbGender.Name = "Sex";
            this.cmbGender.Size = new System.Drawing.Size(227, 22);
            this.cmbGender.TabIndex = 1;
            this.cmbGender.Text = "Giới tính";
            // 
            // cmbDepartment
            // 
            this.cmbDepartment.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbDepartment.HelpText = "";
            this.cmbDepartment.IsChanged = false;
            this.cmbDepartment.LabelLength = 117;
            this.cmbDepartment.LabelText = "Tình trạng hôn nhân";
            this.cmbDepartment.Location = new System.Drawing.Point(9, 212);
            this.cmbDepartment.Name = "cboMStatus";
            this.cmbDepartment.Size = new System.Drawing.Size(368, 22);
            this.cmbDepartment.TabIndex = 18;
            this.cmbDepartment.Text = "Tình trạng hôn nhân";
            // 
            // cmbPosition
            // 
            this.cmbPosition.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbPosition.HelpText = "";
            this.cmbPosition.IsChanged = false;
            this.cmbPosition.LabelText = "Nơi cấp";
            this.cmbPosition.Location = new System.Drawing.Point(9, 127);
            this.cmbPosition.Name = "NationalIDPro";
            this.cmbPosition.Size = new System.Drawing.Size(227, 22);
            this.cmbPosition.TabIndex = 5;
            this.cmbPosition.Text = "Nơi cấp";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbStatus.HelpText = "";
            this.cmbStatus.IsChanged = false;
            this.cmbStatus.LabelText = "Ngày cấp";
            this.cmbStatus.Location = new System.Drawing.Point(9, 105);
            this.cmbStatus.Name = "NationalID";
            this.cmbStatus.Size = new System.Drawing.Size(227, 22);
            this.cmbStatus.TabIndex = 4;
            this.cmbStatus.Text = "Ngày cấp";
            // 
            // cmbEducation
            // 
            this.cmbEducation.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbEducation.HelpText = "";
            this.cmbEducation.IsChanged = false;
            this.cmbEducation.LabelLength = 117;
            this.cmbEducation.LabelText = "Quốc tịch";
            this.cmbEducation.Location = new System.Drawing.Point(8, 237);
            this.cmbEducation.Name = "cboCountry";
            this.cmbEducation.Size = new System.Drawing.Size(368, 22);
            this.cmbEducation.TabIndex = 19;
            this.cmbEducation.Text = "Quốc tịch";
            // 
            // dtpJoinDate
            // 
            this.dtpJoinDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpJoinDate.HelpText = "";
            this.dtpJoinDate.IsChanged = false;
            this.dtpJoinDate.LabelLength = Lookups.IntLookup.ReadInt(513508);
            this.dtpJoinDate.LabelText = "Ngày hết hạn hộ chiếu";
            this.dtpJoinDate.Location = new System.Drawing.Point(9, 279);
            this.dtpJoinDate.Name = "rdtNationalExpireDate";
            this.dtpJoinDate.Size = new System.Drawing.Size(227, 22);
            this.dtpJoinDate.TabIndex = 27;
            this.dtpJoinDate.Text = "Ngày hết hạn hộ chiếu";
            // 
            // dtpBirthDate
            // 
            this.dtpBirthDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpBirthDate.HelpText = "";
            this.dtpBirthDate.IsChanged = false;
            this.dtpBirthDate.LabelLength = Lookups.IntLookup.ReadInt(513536);
            this.dtpBirthDate.LabelText = "Ngày bắt đầu";
            this.dtpBirthDate.Location = new System.Drawing.Point(9, 235);
            this.dtpBirthDate.Name = "rdtNationalDate";
            this.dtpBirthDate.Size = new System.Drawing.Size(227, 22);
            this.dtpBirthDate.TabIndex = 25;
            this.dtpBirthDate.Text = "Ngày bắt đầu";
            // 
            // txtIdCard
            // 
            this.txtIdCard.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIdCard.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIdCard.HelpText = "";
            this.txtIdCard.LabelText = "Mả số thuế TNCN";
            this.txtIdCard.Location = new System.Drawing.Point(9, 353);
            this.txtIdCard.Name = "txtNationalAddress";
            this.txtIdCard.Size = new System.Drawing.Size(368, 22);
            this.txtIdCard.TabIndex = 29;
            this.txtIdCard.Text = "Mả số thuế TNCN";
            // 
            // txtPhone
            // 
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelText = "Số hộ chiếu";
            this.txtPhone.Location = new System.Drawing.Point(9, 257);
            this.txtPhone.Name = "NationalIDNum";
            this.txtPhone.Size = new System.Drawing.Size(227, 22);
            this.txtPhone.TabIndex = 26;
            this.txtPhone.Text = "Số hộ chiếu";
            // 
            // txtEmail
            // 
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEmail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmail.HelpText = "";
            this.txtEmail.LabelLength = 117;
            this.txtEmail.LabelText = "Họ tên bằng chữ";
            this.txtEmail.Location = new System.Drawing.Point(9, 187);
            this.txtEmail.Name = "txtForeignName";
            this.txtEmail.Size = new System.Drawing.Size(368, 22);
            this.txtEmail.TabIndex = 17;
            this.txtEmail.Text = "Họ tên bằng chữ";
            // 
            // txtRemark
            // 
            this.txtRemark.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemark.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRemark.HelpText = "";
            this.txtRemark.LabelLength = 117;
            this.txtRemark.LabelText = "Số tài khoản";
            this.txtRemark.Location = new System.Drawing.Point(9, 293);
            this.txtRemark.Name = "BankAccountNo";
            this.txtRemark.Size = new System.Drawing.Size(368, 22);
            this.txtRemark.TabIndex = 28;
            this.txtRemark.Text = "Số tài khoản";
            // 
            // employeeIdText
            // 
            this.employeeIdText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.employeeIdText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.employeeIdText.HelpText = "";
            this.employeeIdText.LabelText = "Mã nhân viên";
            this.employeeIdText.Location = new System.Drawing.Point(8, 32);
            this.employeeIdText.Name = "txtEmployeeId";
            this.employeeIdText.Size = new System.Drawing.Size(369, 22);
            this.employeeIdText.TabIndex = 30;
            this.employeeIdText.Text = "Mã nhân viên";
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployeeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEmployeeName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployeeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmployeeName.HelpText = "";
            this.txtEmployeeName.LabelLength = 117;
            this.txtEmployeeName.LabelText = "Số CMND";
            this.txtEmployeeName.Location = new System.Drawing.Point(9, 161);
            this.txtEmployeeName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtEmployeeName.Name = "txtNationalNo";
            this.txtEmployeeName.Size = new System.Drawing.Size(368, 22);
            this.txtEmployeeName.TabIndex = 16;
            this.txtEmployeeName.Text = "Số CMND";
            // 
            // groupAddress
            // 
            this.groupAddress.Controls.Add(this.cmbBank);
            this.groupAddress.Controls.Add(this.txtBankAccount);
            this.groupAddress.Controls.Add(this.txtNote);
            this.groupAddress.Controls.Add(this.cmbRegion);
            this.groupAddress.Controls.Add(this.lookUpSupervisor);
            this.groupAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupAddress.Location = new System.Drawing.Point(3, 25);
            this.groupAddress.Name = "timkiem";
            this.groupAddress.Size = new System.Drawing.Size(395, 130);
            this.groupAddress.TabIndex = 0;
            this.groupAddress.Text = "Tìm kiếm nhân viên";
            // 
            // cmbBank
            // 
            this.cmbBank.ComboChange += new System.EventHandler(this.SyncPrimaryFromSecondary);
            this.cmbBank.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbBank.HelpText = "";
            this.cmbBank.IsChanged = false;
            this.cmbBank.LabelText = "Tên nhân viên";
            this.cmbBank.Location = new System.Drawing.Point(8, 81);
            this.cmbBank.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cmbBank.Name = "cboEmployee";
            this.cmbBank.Size = new System.Drawing.Size(369, 22);
            this.cmbBank.TabIndex = 34;
            this.cmbBank.Text = "Tên nhân viên";
            // 
            // txtBankAccount
            // 
            this.txtBankAccount.BackColor = System.Drawing.Color.Transparent;
            this.txtBankAccount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBankAccount.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBankAccount.HelpText = "";
            this.txtBankAccount.LabelText = "Họ và tên";
            this.txtBankAccount.Location = new System.Drawing.Point(8, 102);
            this.txtBankAccount.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtBankAccount.Name = "txtName";
            this.txtBankAccount.Size = new System.Drawing.Size(369, 22);
            this.txtBankAccount.TabIndex = 31;
            this.txtBankAccount.Text = "Họ và tên";
            // 
            // txtNote
            // 
            this.txtNote.BackColor = System.Drawing.Color.Transparent;
            this.txtNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNote.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNote.HelpText = "";
            this.txtNote.LabelText = "Tên bằng chữ";
            this.txtNote.Location = new System.Drawing.Point(8, 124);
            this.txtNote.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtNote.Name = "txtNameEng";
            this.txtNote.Size = new System.Drawing.Size(369, 22);
            this.txtNote.TabIndex = 33;
            this.txtNote.Text = "Tên bằng chữ";
            // 
            // cmbRegion
            // 
            this.cmbRegion.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbRegion.HelpText = "";
            this.cmbRegion.IsChanged = Lookups.IntLookup.ReadInt(513844) != 0;
            this.cmbRegion.LabelText = Lookups.StringLookup.Get(1511792);
            this.cmbRegion.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(513848), Lookups.IntLookup.ReadInt(513852));
            this.cmbRegion.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(513856));
            this.cmbRegion.Name = Lookups.StringLookup.Get(932635);
            this.cmbRegion.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(513860), Lookups.IntLookup.ReadInt(513864));
            this.cmbRegion.TabIndex = Lookups.IntLookup.ReadInt(513868);
            this.cmbRegion.Text = Lookups.StringLookup.Get(1511792);
            this.cmbRegion.ComboChange += new System.EventHandler(this.LoadSecondaryCombo);
            // 
            // lookUpSupervisor
            // 
            this.lookUpSupervisor.HelpText = "";
            this.lookUpSupervisor.Location = new System.Drawing.Point(8, 55);
            this.lookUpSupervisor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lookUpSupervisor.Name = "lookUpEdit1";
            this.lookUpSupervisor.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lookUpSupervisor.Properties.Appearance.Options.UseForeColor = true;
            this.lookUpSupervisor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpSupervisor.Properties.NullText = "";
            this.lookUpSupervisor.Size = new System.Drawing.Size(221, 22);
            this.lookUpSupervisor.TabIndex = 29;
            this.lookUpSupervisor.Properties.EditValueChanged += new System.EventHandler(this.LoadPrimaryFromLookup);
            // 
            // shadowPanelMain
            // 
            this.shadowPanelMain.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanelMain.Controls.Add(this.groupSalary);
            this.shadowPanelMain.Controls.Add(this.groupBasic);
            this.shadowPanelMain.Controls.Add(this.groupAddress);
            this.shadowPanelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanelMain.Location = new System.Drawing.Point(3, 533);
            this.shadowPanelMain.Name = "shadowPanel2";
            this.shadowPanelMain.NoBorderColor = false;
            this.shadowPanelMain.ShowCaption = false;
            this.shadowPanelMain.Size = new System.Drawing.Size(401, 620);
            this.shadowPanelMain.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanelMain.TabIndex = 4;
            this.shadowPanelMain.Text = "shadowPanel2";
            // 
            // groupSalary
            // 
            this.groupSalary.Controls.Add(this.cmbLanguage);
            this.groupSalary.Controls.Add(this.txtNationality);
            this.groupSalary.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSalary.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(513952), Lookups.IntLookup.ReadInt(513956));
            this.groupSalary.Name = Lookups.StringLookup.Get(2275);
            this.groupSalary.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(513960), Lookups.IntLookup.ReadInt(513964));
            this.groupSalary.TabIndex = Lookups.IntLookup.ReadInt(513968);
            this.groupSalary.Text = Lookups.StringLookup.Get(1511854);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbLanguage.HelpText = "";
            this.cmbLanguage.IsChanged = Lookups.IntLookup.ReadInt(513972) != 0;
            this.cmbLanguage.LabelLength = Lookups.IntLookup.ReadInt(513976);
            this.cmbLanguage.LabelText = Lookups.StringLookup.Get(1511895);
            this.cmbLanguage.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(513980), Lookups.IntLookup.ReadInt(513984));
            this.cmbLanguage.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(513988));
            this.cmbLanguage.Name = Lookups.StringLookup.Get(1511930);
            this.cmbLanguage.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(513992), Lookups.IntLookup.ReadInt(513996));
            this.cmbLanguage.TabIndex = Lookups.IntLookup.ReadInt(514000);
            this.cmbLanguage.Text = Lookups.StringLookup.Get(1511895);
            // 
            // txtNationality
            // 
            this.txtNationality.BackColor = System.Drawing.Color.Transparent;
            this.txtNationality.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNationality.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNationality.Font = new System.Drawing.Font(Lookups.StringLookup.Get(760938), Lookups.IntLookup.ReadFloat(514008), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNationality.HelpText = "";
            this.txtNationality.LabelLength = Lookups.IntLookup.ReadInt(514024);
            this.txtNationality.LabelText = Lookups.StringLookup.Get(989019);
            this.txtNationality.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514028), Lookups.IntLookup.ReadInt(514032));
            this.txtNationality.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514036));
            this.txtNationality.Name = Lookups.StringLookup.Get(919524);
            this.txtNationality.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514040), Lookups.IntLookup.ReadInt(514044));
            this.txtNationality.TabIndex = Lookups.IntLookup.ReadInt(514048);
            this.txtNationality.Text = Lookups.StringLookup.Get(989019);
            // 
            // groupBasic
            // 
            this.groupBasic.Controls.Add(this.lookUpManager);
            this.groupBasic.Controls.Add(this.cmbTrainingLevel);
            this.groupBasic.Controls.Add(this.txtTrainingName);
            this.groupBasic.Controls.Add(this.txtContractNo);
            this.groupBasic.Controls.Add(this.cmbContractType);
            this.groupBasic.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBasic.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514056), Lookups.IntLookup.ReadInt(514060));
            this.groupBasic.Name = Lookups.StringLookup.Get(9782);
            this.groupBasic.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514064), Lookups.IntLookup.ReadInt(514068));
            this.groupBasic.TabIndex = Lookups.IntLookup.ReadInt(514072);
            this.groupBasic.Text = Lookups.StringLookup.Get(1511981);
            // 
            // lookUpManager
            // 
            this.lookUpManager.HelpText = "";
            this.lookUpManager.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514076), Lookups.IntLookup.ReadInt(514080));
            this.lookUpManager.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514084));
            this.lookUpManager.Name = Lookups.StringLookup.Get(1512032);
            this.lookUpManager.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lookUpManager.Properties.Appearance.Options.UseForeColor = Lookups.IntLookup.ReadInt(514088) != 0;
            this.lookUpManager.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpManager.Properties.NullText = "";
            this.lookUpManager.Properties.EditValueChanged += new System.EventHandler(this.LoadThirdAndFourthFromParent);
            this.lookUpManager.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514104), Lookups.IntLookup.ReadInt(514108));
            this.lookUpManager.TabIndex = Lookups.IntLookup.ReadInt(514112);
            // 
            // cmbTrainingLevel
            // 
            this.cmbTrainingLevel.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbTrainingLevel.HelpText = Lookups.StringLookup.Get(1487114);
            this.cmbTrainingLevel.IsChanged = Lookups.IntLookup.ReadInt(514116) != 0;
            this.cmbTrainingLevel.LabelText = Lookups.StringLookup.Get(1512077);
            this.cmbTrainingLevel.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514120), Lookups.IntLookup.ReadInt(514124));
            this.cmbTrainingLevel.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514128));
            this.cmbTrainingLevel.Name = Lookups.StringLookup.Get(931952);
            this.cmbTrainingLevel.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514132), Lookups.IntLookup.ReadInt(514136));
            this.cmbTrainingLevel.TabIndex = Lookups.IntLookup.ReadInt(514140);
            this.cmbTrainingLevel.Text = Lookups.StringLookup.Get(1512077);
            this.cmbTrainingLevel.ComboChange += new System.EventHandler(this.SyncThirdFromFourth);
            // 
            // txtTrainingName
            // 
            this.txtTrainingName.BackColor = System.Drawing.Color.Transparent;
            this.txtTrainingName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTrainingName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTrainingName.HelpText = "";
            this.txtTrainingName.LabelText = Lookups.StringLookup.Get(1511758);
            this.txtTrainingName.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514148), Lookups.IntLookup.ReadInt(514152));
            this.txtTrainingName.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514156));
            this.txtTrainingName.Name = Lookups.StringLookup.Get(931900);
            this.txtTrainingName.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514160), Lookups.IntLookup.ReadInt(514164));
            this.txtTrainingName.TabIndex = Lookups.IntLookup.ReadInt(514168);
            this.txtTrainingName.Text = Lookups.StringLookup.Get(1511758);
            // 
            // txtContractNo
            // 
            this.txtContractNo.BackColor = System.Drawing.Color.Transparent;
            this.txtContractNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContractNo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContractNo.Font = new System.Drawing.Font(Lookups.StringLookup.Get(760938), Lookups.IntLookup.ReadFloat(514176), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContractNo.HelpText = "";
            this.txtContractNo.LabelText = Lookups.StringLookup.Get(1512098);
            this.txtContractNo.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514192), Lookups.IntLookup.ReadInt(514196));
            this.txtContractNo.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514200));
            this.txtContractNo.Name = Lookups.StringLookup.Get(931830);
            this.txtContractNo.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514204), Lookups.IntLookup.ReadInt(514208));
            this.txtContractNo.TabIndex = Lookups.IntLookup.ReadInt(514212);
            this.txtContractNo.Text = Lookups.StringLookup.Get(1512098);
            // 
            // cmbContractType
            // 
            this.cmbContractType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbContractType.HelpText = "";
            this.cmbContractType.IsChanged = Lookups.IntLookup.ReadInt(514216) != 0;
            this.cmbContractType.LabelText = Lookups.StringLookup.Get(1511792);
            this.cmbContractType.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514220), Lookups.IntLookup.ReadInt(514224));
            this.cmbContractType.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514228));
            this.cmbContractType.Name = Lookups.StringLookup.Get(931993);
            this.cmbContractType.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514232), Lookups.IntLookup.ReadInt(514236));
            this.cmbContractType.TabIndex = Lookups.IntLookup.ReadInt(514240);
            this.cmbContractType.Text = Lookups.StringLookup.Get(1511792);
            this.cmbContractType.ComboChange += new System.EventHandler(this.ReloadLookups);
            // 
            // shadowPanelRight
            // 
            this.shadowPanelRight.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanelRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanelRight.Controls.Add(this.groupSkills);
            this.shadowPanelRight.Controls.Add(this.groupCertificates);
            this.shadowPanelRight.Controls.Add(this.groupHistory);
            this.shadowPanelRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanelRight.Location = new System.Drawing.Point(3, 1153);
            this.shadowPanelRight.Name = "shadowPanel3";
            this.shadowPanelRight.NoBorderColor = false;
            this.shadowPanelRight.ShowCaption = false;
            this.shadowPanelRight.Size = new System.Drawing.Size(401, 209);
            this.shadowPanelRight.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanelRight.TabIndex = 6;
            this.shadowPanelRight.Text = "shadowPanel2";
            // 
            // groupSkills
            // 
            this.groupSkills.Controls.Add(this.txtCertName);
            this.groupSkills.Controls.Add(this.txtHistoryNote);
            this.groupSkills.Controls.Add(this.txtAddress);
            this.groupSkills.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSkills.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514284), Lookups.IntLookup.ReadInt(514288));
            this.groupSkills.Name = Lookups.StringLookup.Get(46451);
            this.groupSkills.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514292), Lookups.IntLookup.ReadInt(514296));
            this.groupSkills.TabIndex = Lookups.IntLookup.ReadInt(514300);
            this.groupSkills.Text = Lookups.StringLookup.Get(1512117);
            // 
            // txtCertName
            // 
            this.txtCertName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCertName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCertName.HelpText = "";
            this.txtCertName.LabelLength = Lookups.IntLookup.ReadInt(514308);
            this.txtCertName.LabelText = Lookups.StringLookup.Get(1491223);
            this.txtCertName.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514312), Lookups.IntLookup.ReadInt(514316));
            this.txtCertName.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514320));
            this.txtCertName.Name = Lookups.StringLookup.Get(50358);
            this.txtCertName.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514324), Lookups.IntLookup.ReadInt(514328));
            this.txtCertName.TabIndex = Lookups.IntLookup.ReadInt(514332);
            this.txtCertName.Text = Lookups.StringLookup.Get(1491223);
            // 
            // txtHistoryNote
            // 
            this.txtHistoryNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHistoryNote.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtHistoryNote.HelpText = "";
            this.txtHistoryNote.LabelLength = Lookups.IntLookup.ReadInt(514340);
            this.txtHistoryNote.LabelText = Lookups.StringLookup.Get(1512176);
            this.txtHistoryNote.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514344), Lookups.IntLookup.ReadInt(514348));
            this.txtHistoryNote.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514352));
            this.txtHistoryNote.Name = Lookups.StringLookup.Get(50321);
            this.txtHistoryNote.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514356), Lookups.IntLookup.ReadInt(514360));
            this.txtHistoryNote.TabIndex = Lookups.IntLookup.ReadInt(514364);
            this.txtHistoryNote.Text = Lookups.StringLookup.Get(1512176);
            // 
            // txtAddress
            // 
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelLength = Lookups.IntLookup.ReadInt(514372);
            this.txtAddress.LabelText = Lookups.StringLookup.Get(1492050);
            this.txtAddress.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514376), Lookups.IntLookup.ReadInt(514380));
            this.txtAddress.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514384));
            this.txtAddress.Name = Lookups.StringLookup.Get(50383);
            this.txtAddress.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514388), Lookups.IntLookup.ReadInt(514392));
            this.txtAddress.TabIndex = Lookups.IntLookup.ReadInt(514396);
            this.txtAddress.Text = Lookups.StringLookup.Get(1492050);
            // 
            // groupCertificates
            // 
            this.groupCertificates.Controls.Add(this.txtSkillName);
            this.groupCertificates.Controls.Add(this.dtpContractStart);
            this.groupCertificates.Controls.Add(this.dtpContractEnd);
            this.groupCertificates.Controls.Add(this.txtContractRemark);
            this.groupCertificates.Controls.Add(this.txtCertNo);
            this.groupCertificates.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupCertificates.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514404), Lookups.IntLookup.ReadInt(514408));
            this.groupCertificates.Name = Lookups.StringLookup.Get(46711);
            this.groupCertificates.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514412), Lookups.IntLookup.ReadInt(514416));
            this.groupCertificates.TabIndex = Lookups.IntLookup.ReadInt(514420);
            this.groupCertificates.Text = Lookups.StringLookup.Get(1512187);
            // 
            // txtSkillName
            // 
            this.txtSkillName.BackColor = System.Drawing.Color.Transparent;
            this.txtSkillName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSkillName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSkillName.HelpText = "";
            this.txtSkillName.LabelText = Lookups.StringLookup.Get(1492719);
            this.txtSkillName.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514428), Lookups.IntLookup.ReadInt(514432));
            this.txtSkillName.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514436));
            this.txtSkillName.Name = Lookups.StringLookup.Get(1512224);
            this.txtSkillName.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514440), Lookups.IntLookup.ReadInt(514444));
            this.txtSkillName.TabIndex = Lookups.IntLookup.ReadInt(514448);
            this.txtSkillName.Text = Lookups.StringLookup.Get(1492719);
            // 
            // dtpContractStart
            // 
            this.dtpContractStart.BackColor = System.Drawing.Color.Transparent;
            this.dtpContractStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpContractStart.HelpText = "";
            this.dtpContractStart.IsChanged = Lookups.IntLookup.ReadInt(514452) != 0;
            this.dtpContractStart.LabelText = Lookups.StringLookup.Get(194734);
            this.dtpContractStart.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514456), Lookups.IntLookup.ReadInt(514460));
            this.dtpContractStart.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514464));
            this.dtpContractStart.Name = Lookups.StringLookup.Get(1512257);
            this.dtpContractStart.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514468), Lookups.IntLookup.ReadInt(514472));
            this.dtpContractStart.TabIndex = Lookups.IntLookup.ReadInt(514476);
            this.dtpContractStart.Text = Lookups.StringLookup.Get(194734);
            // 
            // dtpContractEnd
            // 
            this.dtpContractEnd.BackColor = System.Drawing.Color.Transparent;
            this.dtpContractEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpContractEnd.HelpText = "";
            this.dtpContractEnd.IsChanged = Lookups.IntLookup.ReadInt(514480) != 0;
            this.dtpContractEnd.LabelText = Lookups.StringLookup.Get(1492740);
            this.dtpContractEnd.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514484), Lookups.IntLookup.ReadInt(514488));
            this.dtpContractEnd.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514492));
            this.dtpContractEnd.Name = Lookups.StringLookup.Get(1512300);
            this.dtpContractEnd.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514496), Lookups.IntLookup.ReadInt(514500));
            this.dtpContractEnd.TabIndex = Lookups.IntLookup.ReadInt(514504);
            this.dtpContractEnd.Text = Lookups.StringLookup.Get(1492740);
            // 
            // txtContractRemark
            // 
            this.txtContractRemark.BackColor = System.Drawing.Color.Transparent;
            this.txtContractRemark.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContractRemark.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContractRemark.HelpText = "";
            this.txtContractRemark.LabelText = Lookups.StringLookup.Get(1512331);
            this.txtContractRemark.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514512), Lookups.IntLookup.ReadInt(514516));
            this.txtContractRemark.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514520));
            this.txtContractRemark.Name = Lookups.StringLookup.Get(1512342);
            this.txtContractRemark.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514524), Lookups.IntLookup.ReadInt(514528));
            this.txtContractRemark.TabIndex = Lookups.IntLookup.ReadInt(514532);
            this.txtContractRemark.Text = Lookups.StringLookup.Get(1512331);
            // 
            // txtCertNo
            // 
            this.txtCertNo.BackColor = System.Drawing.Color.Transparent;
            this.txtCertNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCertNo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCertNo.HelpText = "";
            this.txtCertNo.LabelText = Lookups.StringLookup.Get(918073);
            this.txtCertNo.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514540), Lookups.IntLookup.ReadInt(514544));
            this.txtCertNo.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514548));
            this.txtCertNo.Name = Lookups.StringLookup.Get(1512373);
            this.txtCertNo.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514552), Lookups.IntLookup.ReadInt(514556));
            this.txtCertNo.TabIndex = Lookups.IntLookup.ReadInt(514560);
            this.txtCertNo.Text = Lookups.StringLookup.Get(918073);
            // 
            // groupHistory
            // 
            this.groupHistory.Controls.Add(this.txtFamilyName);
            this.groupHistory.Controls.Add(this.dtpFamilyBirth);
            this.groupHistory.Controls.Add(this.txtTitle);
            this.groupHistory.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupHistory.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514568), Lookups.IntLookup.ReadInt(514572));
            this.groupHistory.Name = Lookups.StringLookup.Get(46916);
            this.groupHistory.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514576), Lookups.IntLookup.ReadInt(514580));
            this.groupHistory.TabIndex = Lookups.IntLookup.ReadInt(514584);
            this.groupHistory.Text = Lookups.StringLookup.Get(1512400);
            // 
            // txtFamilyName
            // 
            this.txtFamilyName.BackColor = System.Drawing.Color.Transparent;
            this.txtFamilyName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFamilyName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFamilyName.HelpText = "";
            this.txtFamilyName.LabelText = Lookups.StringLookup.Get(1493498);
            this.txtFamilyName.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514592), Lookups.IntLookup.ReadInt(514596));
            this.txtFamilyName.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514600));
            this.txtFamilyName.Name = Lookups.StringLookup.Get(1512429);
            this.txtFamilyName.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514604), Lookups.IntLookup.ReadInt(514608));
            this.txtFamilyName.TabIndex = Lookups.IntLookup.ReadInt(514612);
            this.txtFamilyName.Text = Lookups.StringLookup.Get(1493498);
            // 
            // dtpFamilyBirth
            // 
            this.dtpFamilyBirth.BackColor = System.Drawing.Color.Transparent;
            this.dtpFamilyBirth.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpFamilyBirth.HelpText = "";
            this.dtpFamilyBirth.IsChanged = Lookups.IntLookup.ReadInt(514616) != 0;
            this.dtpFamilyBirth.LabelText = Lookups.StringLookup.Get(1493521);
            this.dtpFamilyBirth.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514620), Lookups.IntLookup.ReadInt(514624));
            this.dtpFamilyBirth.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514628));
            this.dtpFamilyBirth.Name = Lookups.StringLookup.Get(988464);
            this.dtpFamilyBirth.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514632), Lookups.IntLookup.ReadInt(514636));
            this.dtpFamilyBirth.TabIndex = Lookups.IntLookup.ReadInt(514640);
            this.dtpFamilyBirth.Text = Lookups.StringLookup.Get(1493521);
            // 
            // txtTitle
            // 
            this.txtTitle.BackColor = System.Drawing.Color.Transparent;
            this.txtTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTitle.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTitle.HelpText = "";
            this.txtTitle.LabelText = Lookups.StringLookup.Get(1493546);
            this.txtTitle.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514648), Lookups.IntLookup.ReadInt(514652));
            this.txtTitle.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514656));
            this.txtTitle.Name = Lookups.StringLookup.Get(1512474);
            this.txtTitle.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514660), Lookups.IntLookup.ReadInt(514664));
            this.txtTitle.TabIndex = Lookups.IntLookup.ReadInt(514668);
            this.txtTitle.Text = Lookups.StringLookup.Get(1493546);
            // 
            // shadowPanelLeft
            // 
            this.shadowPanelLeft.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanelLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanelLeft.Controls.Add(this.groupBank);
            this.shadowPanelLeft.Controls.Add(this.groupContract);
            this.shadowPanelLeft.Controls.Add(this.groupTraining);
            this.shadowPanelLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanelLeft.Location = new System.Drawing.Point(3, 1362);
            this.shadowPanelLeft.Name = "shadowPanel4";
            this.shadowPanelLeft.NoBorderColor = false;
            this.shadowPanelLeft.ShowCaption = false;
            this.shadowPanelLeft.Size = new System.Drawing.Size(401, 211);
            this.shadowPanelLeft.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanelLeft.TabIndex = 7;
            this.shadowPanelLeft.Text = "shadowPanel2";
            // 
            // groupBank
            // 
            this.groupBank.Controls.Add(this.btnAddRow);
            this.groupBank.Controls.Add(this.dtpReportDate);
            this.groupBank.Controls.Add(this.btnDeleteRow);
            this.groupBank.Controls.Add(this.txtAttachmentName);
            this.groupBank.Controls.Add(this.dtpExpireDate);
            this.groupBank.Controls.Add(this.cmbAttachmentType);
            this.groupBank.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBank.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514712), Lookups.IntLookup.ReadInt(514716));
            this.groupBank.Name = Lookups.StringLookup.Get(1512501);
            this.groupBank.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514720), Lookups.IntLookup.ReadInt(514724));
            this.groupBank.TabIndex = Lookups.IntLookup.ReadInt(514728);
            this.groupBank.Text = Lookups.StringLookup.Get(1512526);
            // 
            // btnAddRow
            // 
            this.btnAddRow.HelpText = "";
            this.btnAddRow.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookups.StringLookup.Get(1491410))));
            this.btnAddRow.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514732), Lookups.IntLookup.ReadInt(514736));
            this.btnAddRow.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514740));
            this.btnAddRow.Name = Lookups.StringLookup.Get(1491483);
            this.btnAddRow.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514744), Lookups.IntLookup.ReadInt(514748));
            this.btnAddRow.TabIndex = Lookups.IntLookup.ReadInt(514752);
            this.btnAddRow.Text = Lookups.StringLookup.Get(1491518);
            this.btnAddRow.Click += new System.EventHandler(this.OpenContractEditorForEmployee);
            // 
            // dtpReportDate
            // 
            this.dtpReportDate.BackColor = System.Drawing.Color.Transparent;
            this.dtpReportDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpReportDate.HelpText = "";
            this.dtpReportDate.IsChanged = Lookups.IntLookup.ReadInt(514756) != 0;
            this.dtpReportDate.LabelText = Lookups.StringLookup.Get(188169);
            this.dtpReportDate.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514760), Lookups.IntLookup.ReadInt(514764));
            this.dtpReportDate.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514768));
            this.dtpReportDate.Name = Lookups.StringLookup.Get(1490792);
            this.dtpReportDate.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514772), Lookups.IntLookup.ReadInt(514776));
            this.dtpReportDate.TabIndex = Lookups.IntLookup.ReadInt(514780);
            this.dtpReportDate.Text = Lookups.StringLookup.Get(188169);
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.HelpText = "";
            this.btnDeleteRow.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookups.StringLookup.Get(1491664))));
            this.btnDeleteRow.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514784), Lookups.IntLookup.ReadInt(514788));
            this.btnDeleteRow.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514792));
            this.btnDeleteRow.Name = Lookups.StringLookup.Get(1491741);
            this.btnDeleteRow.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514796), Lookups.IntLookup.ReadInt(514800));
            this.btnDeleteRow.TabIndex = Lookups.IntLookup.ReadInt(514804);
            this.btnDeleteRow.Text = Lookups.StringLookup.Get(1491780);
            this.btnDeleteRow.Click += new System.EventHandler(this.OpenContractEditorForEmployee);
            // 
            // txtAttachmentName
            // 
            this.txtAttachmentName.BackColor = System.Drawing.Color.Transparent;
            this.txtAttachmentName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAttachmentName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAttachmentName.HelpText = "";
            this.txtAttachmentName.LabelText = Lookups.StringLookup.Get(918282);
            this.txtAttachmentName.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514812), Lookups.IntLookup.ReadInt(514816));
            this.txtAttachmentName.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514820));
            this.txtAttachmentName.Name = Lookups.StringLookup.Get(1490708);
            this.txtAttachmentName.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514824), Lookups.IntLookup.ReadInt(514828));
            this.txtAttachmentName.TabIndex = Lookups.IntLookup.ReadInt(514832);
            this.txtAttachmentName.Text = Lookups.StringLookup.Get(918282);
            // 
            // dtpExpireDate
            // 
            this.dtpExpireDate.BackColor = System.Drawing.Color.Transparent;
            this.dtpExpireDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpExpireDate.HelpText = "";
            this.dtpExpireDate.IsChanged = Lookups.IntLookup.ReadInt(514836) != 0;
            this.dtpExpireDate.LabelText = Lookups.StringLookup.Get(419826);
            this.dtpExpireDate.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514840), Lookups.IntLookup.ReadInt(514844));
            this.dtpExpireDate.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514848));
            this.dtpExpireDate.Name = Lookups.StringLookup.Get(1490743);
            this.dtpExpireDate.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514852), Lookups.IntLookup.ReadInt(514856));
            this.dtpExpireDate.TabIndex = Lookups.IntLookup.ReadInt(514860);
            this.dtpExpireDate.Text = Lookups.StringLookup.Get(419826);
            // 
            // cmbAttachmentType
            // 
            this.cmbAttachmentType.BackColor = System.Drawing.Color.Transparent;
            this.cmbAttachmentType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbAttachmentType.HelpText = "";
            this.cmbAttachmentType.IsChanged = Lookups.IntLookup.ReadInt(514864) != 0;
            this.cmbAttachmentType.LabelText = Lookups.StringLookup.Get(953365);
            this.cmbAttachmentType.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514868), Lookups.IntLookup.ReadInt(514872));
            this.cmbAttachmentType.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514876));
            this.cmbAttachmentType.Name = Lookups.StringLookup.Get(1491369);
            this.cmbAttachmentType.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514880), Lookups.IntLookup.ReadInt(514884));
            this.cmbAttachmentType.TabIndex = Lookups.IntLookup.ReadInt(514888);
            this.cmbAttachmentType.Text = Lookups.StringLookup.Get(953365);
            // 
            // groupContract
            // 
            this.groupContract.Controls.Add(this.btnBrowse);
            this.groupContract.Controls.Add(this.btnUpload);
            this.groupContract.Controls.Add(this.txtIssuer);
            this.groupContract.Controls.Add(this.dtpIssueDate);
            this.groupContract.Controls.Add(this.txtDocumentNo);
            this.groupContract.Controls.Add(this.cmbDocumentType);
            this.groupContract.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupContract.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514896), Lookups.IntLookup.ReadInt(514900));
            this.groupContract.Name = Lookups.StringLookup.Get(1512599);
            this.groupContract.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514904), Lookups.IntLookup.ReadInt(514908));
            this.groupContract.TabIndex = Lookups.IntLookup.ReadInt(514912);
            this.groupContract.Text = Lookups.StringLookup.Get(1512624);
            // 
            // btnBrowse
            // 
            this.btnBrowse.HelpText = "";
            this.btnBrowse.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookups.StringLookup.Get(1486977))));
            this.btnBrowse.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514916), Lookups.IntLookup.ReadInt(514920));
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514924));
            this.btnBrowse.Name = Lookups.StringLookup.Get(1487046);
            this.btnBrowse.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514928), Lookups.IntLookup.ReadInt(514932));
            this.btnBrowse.TabIndex = Lookups.IntLookup.ReadInt(514936);
            this.btnBrowse.Text = Lookups.StringLookup.Get(1487077);
            this.btnBrowse.Click += new System.EventHandler(this.OpenPositionEditorForEmployee);
            // 
            // btnUpload
            // 
            this.btnUpload.HelpText = "";
            this.btnUpload.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookups.StringLookup.Get(1490055))));
            this.btnUpload.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514940), Lookups.IntLookup.ReadInt(514944));
            this.btnUpload.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514948));
            this.btnUpload.Name = Lookups.StringLookup.Get(1490122);
            this.btnUpload.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514952), Lookups.IntLookup.ReadInt(514956));
            this.btnUpload.TabIndex = Lookups.IntLookup.ReadInt(514960);
            this.btnUpload.Text = Lookups.StringLookup.Get(1490151);
            this.btnUpload.Click += new System.EventHandler(this.OpenPositionEditor);
            // 
            // txtIssuer
            // 
            this.txtIssuer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIssuer.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIssuer.HelpText = "";
            this.txtIssuer.LabelText = Lookups.StringLookup.Get(1219755);
            this.txtIssuer.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514968), Lookups.IntLookup.ReadInt(514972));
            this.txtIssuer.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(514976));
            this.txtIssuer.Name = Lookups.StringLookup.Get(1488558);
            this.txtIssuer.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(514980), Lookups.IntLookup.ReadInt(514984));
            this.txtIssuer.TabIndex = Lookups.IntLookup.ReadInt(514988);
            this.txtIssuer.Text = Lookups.StringLookup.Get(1219755);
            // 
            // dtpIssueDate
            // 
            this.dtpIssueDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpIssueDate.HelpText = "";
            this.dtpIssueDate.IsChanged = Lookups.IntLookup.ReadInt(514992) != 0;
            this.dtpIssueDate.LabelText = Lookups.StringLookup.Get(24899);
            this.dtpIssueDate.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(514996), Lookups.IntLookup.ReadInt(515000));
            this.dtpIssueDate.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(515004));
            this.dtpIssueDate.Name = Lookups.StringLookup.Get(1489701);
            this.dtpIssueDate.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(515008), Lookups.IntLookup.ReadInt(515012));
            this.dtpIssueDate.TabIndex = Lookups.IntLookup.ReadInt(515016);
            this.dtpIssueDate.Text = Lookups.StringLookup.Get(24899);
            // 
            // txtDocumentNo
            // 
            this.txtDocumentNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDocumentNo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDocumentNo.HelpText = "";
            this.txtDocumentNo.LabelText = Lookups.StringLookup.Get(1489395);
            this.txtDocumentNo.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(515024), Lookups.IntLookup.ReadInt(515028));
            this.txtDocumentNo.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(515032));
            this.txtDocumentNo.Name = Lookups.StringLookup.Get(1489422);
            this.txtDocumentNo.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(515036), Lookups.IntLookup.ReadInt(515040));
            this.txtDocumentNo.TabIndex = Lookups.IntLookup.ReadInt(515044);
            this.txtDocumentNo.Text = Lookups.StringLookup.Get(1489395);
            // 
            // cmbDocumentType
            // 
            this.cmbDocumentType.BackColor = System.Drawing.Color.Transparent;
            this.cmbDocumentType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbDocumentType.HelpText = "";
            this.cmbDocumentType.IsChanged = Lookups.IntLookup.ReadInt(515048) != 0;
            this.cmbDocumentType.LabelText = Lookups.StringLookup.Get(1489746);
            this.cmbDocumentType.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(515052), Lookups.IntLookup.ReadInt(515056));
            this.cmbDocumentType.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(515060));
            this.cmbDocumentType.Name = Lookups.StringLookup.Get(1489767);
            this.cmbDocumentType.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(515064), Lookups.IntLookup.ReadInt(515068));
            this.cmbDocumentType.TabIndex = Lookups.IntLookup.ReadInt(515072);
            this.cmbDocumentType.Text = Lookups.StringLookup.Get(1489746);
            // 
            // groupTraining
            // 
            this.groupTraining.Controls.Add(this.btnCancel);
            this.groupTraining.Controls.Add(this.btnSave);
            this.groupTraining.Controls.Add(this.txtPostCode);
            this.groupTraining.Controls.Add(this.txtCity);
            this.groupTraining.Controls.Add(this.cmbProvince);
            this.groupTraining.Controls.Add(this.dtpCertDate);
            this.groupTraining.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupTraining.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(515080), Lookups.IntLookup.ReadInt(515084));
            this.groupTraining.Name = Lookups.StringLookup.Get(1512707);
            this.groupTraining.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(515088), Lookups.IntLookup.ReadInt(515092));
            this.groupTraining.TabIndex = Lookups.IntLookup.ReadInt(515096);
            this.groupTraining.Text = Lookups.StringLookup.Get(1512732);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookups.StringLookup.Get(1487627))));
            this.btnCancel.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(515100), Lookups.IntLookup.ReadInt(515104));
            this.btnCancel.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(515108));
            this.btnCancel.Name = Lookups.StringLookup.Get(1487708);
            this.btnCancel.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(515112), Lookups.IntLookup.ReadInt(515116));
            this.btnCancel.TabIndex = Lookups.IntLookup.ReadInt(515120);
            this.btnCancel.Text = Lookups.StringLookup.Get(1487608);
            this.btnCancel.Click += new System.EventHandler(this.OpenStatusEditor);
            // 
            // btnSave
            // 
            this.btnSave.HelpText = "";
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookups.StringLookup.Get(1502457))));
            this.btnSave.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(515124), Lookups.IntLookup.ReadInt(515128));
            this.btnSave.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(515132));
            this.btnSave.Name = Lookups.StringLookup.Get(1502532);
            this.btnSave.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(515136), Lookups.IntLookup.ReadInt(515140));
            this.btnSave.TabIndex = Lookups.IntLookup.ReadInt(515144);
            this.btnSave.Text = Lookups.StringLookup.Get(28544);
            this.btnSave.Click += new System.EventHandler(this.OpenStatusEditorForEmployee);
            // 
            // txtPostCode
            // 
            this.txtPostCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPostCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPostCode.HelpText = "";
            this.txtPostCode.LabelText = Lookups.StringLookup.Get(1219755);
            this.txtPostCode.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(515152), Lookups.IntLookup.ReadInt(515156));
            this.txtPostCode.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(515160));
            this.txtPostCode.Name = Lookups.StringLookup.Get(1487913);
            this.txtPostCode.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(515164), Lookups.IntLookup.ReadInt(515168));
            this.txtPostCode.TabIndex = Lookups.IntLookup.ReadInt(515172);
            this.txtPostCode.Text = Lookups.StringLookup.Get(1219755);
            // 
            // txtCity
            // 
            this.txtCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCity.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCity.HelpText = "";
            this.txtCity.LabelText = Lookups.StringLookup.Get(8800);
            this.txtCity.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(515180), Lookups.IntLookup.ReadInt(515184));
            this.txtCity.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(515188));
            this.txtCity.Name = Lookups.StringLookup.Get(1488165);
            this.txtCity.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(515192), Lookups.IntLookup.ReadInt(515196));
            this.txtCity.TabIndex = Lookups.IntLookup.ReadInt(515200);
            this.txtCity.Text = Lookups.StringLookup.Get(8800);
            // 
            // cmbProvince
            // 
            this.cmbProvince.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbProvince.HelpText = "";
            this.cmbProvince.IsChanged = Lookups.IntLookup.ReadInt(515204) != 0;
            this.cmbProvince.LabelText = Lookups.StringLookup.Get(2758);
            this.cmbProvince.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(515208), Lookups.IntLookup.ReadInt(515212));
            this.cmbProvince.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(515216));
            this.cmbProvince.Name = Lookups.StringLookup.Get(1489601);
            this.cmbProvince.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(515220), Lookups.IntLookup.ReadInt(515224));
            this.cmbProvince.TabIndex = Lookups.IntLookup.ReadInt(515228);
            this.cmbProvince.Text = Lookups.StringLookup.Get(2758);
            // 
            // dtpCertDate
            // 
            this.dtpCertDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpCertDate.HelpText = "";
            this.dtpCertDate.IsChanged = Lookups.IntLookup.ReadInt(515232) != 0;
            this.dtpCertDate.LabelText = Lookups.StringLookup.Get(24899);
            this.dtpCertDate.Location = new System.Drawing.Point(Lookups.IntLookup.ReadInt(515236), Lookups.IntLookup.ReadInt(515240));
            this.dtpCertDate.Margin = new System.Windows.Forms.Padding(Lookups.IntLookup.ReadInt(515244));
            this.dtpCertDate.Name = Lookups.StringLookup.Get(1489652);
            this.dtpCertDate.Size = new System.Drawing.Size(Lookups.IntLookup.ReadInt(515248), Lookups.IntLookup.ReadInt(515252));
            this.dtpCertDate.TabIndex = Lookups.IntLookup.ReadInt(515256);
            this.dtpCertDate.Text = Lookups.StringLookup.Get(24899);
            // 
            // FrmEmployeeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 530);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmEmployeeDetail";
            this.Text = "Nhân viên mới";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupFamily)).EndInit();
            this.groupFamily.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.photoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupAddress)).EndInit();
            this.groupAddress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpSupervisor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelMain)).EndInit();
            this.shadowPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupSalary)).EndInit();
            this.groupSalary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBasic)).EndInit();
            this.groupBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookUpManager.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelRight)).EndInit();
            this.shadowPanelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupSkills)).EndInit();
            this.groupSkills.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupCertificates)).EndInit();
            this.groupCertificates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupHistory)).EndInit();
            this.groupHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelLeft)).EndInit();
            this.shadowPanelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBank)).EndInit();
            this.groupBank.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupContract)).EndInit();
            this.groupContract.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTraining)).EndInit();
            this.groupTraining.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
