namespace GARRERIA.Base.Business
{
    partial class FrmDm_Pr_Detail_EditDetail
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.txtBank_Branch = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtBank_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtBank_Account = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTax_File_Number = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupPaymentInfo = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtFax = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtContact_Person = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupContact = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.txtYouthMemberCard = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkIs_Youth_Member = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtAddress_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress_Lot = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtStreet_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtIndustrial_Zone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCommune = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboRegion_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboProvince_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboDistrict_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtCommune_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtHamlet_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtStreet_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cmdShippingAddress = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtPassword = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkIs_Admin = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboPr_Detail_Class_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPr_Detail_Type_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtPr_Detail_Name_En = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Detail_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtRec_Pr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboPr_Account_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPrice_Level_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.groupGeneral = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cboIndustry_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtRef_Pr_Detail_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmployee_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.chkIs_None_Vat = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtCreate_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPaymentInfo)).BeginInit();
            this.groupPaymentInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupContact)).BeginInit();
            this.groupContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGeneral)).BeginInit();
            this.groupGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.toolbar.Size = new System.Drawing.Size(1071, 37);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.groupGeneral);
            this.palMain.Controls.Add(this.groupContact);
            this.palMain.Controls.Add(this.groupPaymentInfo);
            this.palMain.Location = new System.Drawing.Point(0, 37);
            this.palMain.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(1071, 859);
            this.palMain.TabIndex = 1;
            // 
            // txtBank_Branch
            // 
            this.txtBank_Branch.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Branch.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Branch.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBank_Branch.HelpText = "";
            this.txtBank_Branch.LabelLength = 120;
            this.txtBank_Branch.LabelText = "Chi nhánh:";
            this.txtBank_Branch.Location = new System.Drawing.Point(9, 118);
            this.txtBank_Branch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtBank_Branch.Name = "txtBank_Branch";
            this.txtBank_Branch.Size = new System.Drawing.Size(591, 31);
            this.txtBank_Branch.TabIndex = 3;
            this.txtBank_Branch.Text = "Chi nhánh:";
            // 
            // txtBank_Name
            // 
            this.txtBank_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBank_Name.HelpText = "";
            this.txtBank_Name.LabelLength = 120;
            this.txtBank_Name.LabelText = "Ngân hàng:";
            this.txtBank_Name.Location = new System.Drawing.Point(9, 78);
            this.txtBank_Name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtBank_Name.Name = "txtBank_Name";
            this.txtBank_Name.Size = new System.Drawing.Size(746, 31);
            this.txtBank_Name.TabIndex = 2;
            this.txtBank_Name.Text = "Ngân hàng:";
            // 
            // txtBank_Account
            // 
            this.txtBank_Account.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Account.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Account.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBank_Account.HelpText = "";
            this.txtBank_Account.LabelLength = 120;
            this.txtBank_Account.LabelText = "Số tài khoản:";
            this.txtBank_Account.Location = new System.Drawing.Point(9, 42);
            this.txtBank_Account.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtBank_Account.Name = "txtBank_Account";
            this.txtBank_Account.Size = new System.Drawing.Size(423, 31);
            this.txtBank_Account.TabIndex = 1;
            this.txtBank_Account.Text = "Số tài khoản:";
            // 
            // txtTax_File_Number
            // 
            this.txtTax_File_Number.BackColor = System.Drawing.Color.Transparent;
            this.txtTax_File_Number.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTax_File_Number.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTax_File_Number.HelpText = "";
            this.txtTax_File_Number.LabelLength = 120;
            this.txtTax_File_Number.LabelText = "Mã số thuế:";
            this.txtTax_File_Number.Location = new System.Drawing.Point(519, 163);
            this.txtTax_File_Number.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtTax_File_Number.Name = "txtTax_File_Number";
            this.txtTax_File_Number.Size = new System.Drawing.Size(483, 31);
            this.txtTax_File_Number.TabIndex = 0;
            this.txtTax_File_Number.Text = "Mã số thuế:";
            // 
            // groupPaymentInfo
            // 
            this.groupPaymentInfo.Controls.Add(this.txtBank_Account);
            this.groupPaymentInfo.Controls.Add(this.txtBank_Name);
            this.groupPaymentInfo.Controls.Add(this.txtBank_Branch);
            this.groupPaymentInfo.Location = new System.Drawing.Point(16, 681);
            this.groupPaymentInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupPaymentInfo.Name = "groupPaymentInfo";
            this.groupPaymentInfo.Size = new System.Drawing.Size(1036, 162);
            this.groupPaymentInfo.TabIndex = 9;
            this.groupPaymentInfo.Text = "Thông tin thanh toán";
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmail.HelpText = "";
            this.txtEmail.LabelLength = 120;
            this.txtEmail.LabelText = "Email:";
            this.txtEmail.Location = new System.Drawing.Point(500, 303);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(315, 31);
            this.txtEmail.TabIndex = 4;
            this.txtEmail.Text = "Email:";
            // 
            // txtFax
            // 
            this.txtFax.BackColor = System.Drawing.Color.Transparent;
            this.txtFax.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFax.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFax.HelpText = "";
            this.txtFax.LabelLength = 120;
            this.txtFax.LabelText = "Fax:";
            this.txtFax.Location = new System.Drawing.Point(9, 303);
            this.txtFax.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(483, 31);
            this.txtFax.TabIndex = 3;
            this.txtFax.Text = "Fax:";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelLength = 120;
            this.txtPhone.LabelText = "Số điện thoại:";
            this.txtPhone.Location = new System.Drawing.Point(500, 271);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(315, 31);
            this.txtPhone.TabIndex = 2;
            this.txtPhone.Text = "Số điện thoại:";
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.BackColor = System.Drawing.Color.Transparent;
            this.txtContact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContact_Person.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContact_Person.HelpText = "";
            this.txtContact_Person.LabelLength = 120;
            this.txtContact_Person.LabelText = "Người liên hệ:";
            this.txtContact_Person.Location = new System.Drawing.Point(9, 271);
            this.txtContact_Person.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(483, 31);
            this.txtContact_Person.TabIndex = 1;
            this.txtContact_Person.Text = "Người liên hệ:";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelLength = 120;
            this.txtAddress.LabelText = "Địa chỉ:";
            this.txtAddress.Location = new System.Drawing.Point(9, 234);
            this.txtAddress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(993, 31);
            this.txtAddress.TabIndex = 0;
            this.txtAddress.Text = "Địa chỉ:";
            // 
            // groupContact
            // 
            this.groupContact.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupContact.Appearance.Options.UseFont = true;
            this.groupContact.Controls.Add(this.txtYouthMemberCard);
            this.groupContact.Controls.Add(this.chkIs_Youth_Member);
            this.groupContact.Controls.Add(this.txtAddress_No);
            this.groupContact.Controls.Add(this.txtAddress_Lot);
            this.groupContact.Controls.Add(this.txtStreet_Name);
            this.groupContact.Controls.Add(this.txtIndustrial_Zone);
            this.groupContact.Controls.Add(this.txtCommune);
            this.groupContact.Controls.Add(this.cboRegion_Id);
            this.groupContact.Controls.Add(this.cboProvince_ID);
            this.groupContact.Controls.Add(this.cboDistrict_Id);
            this.groupContact.Controls.Add(this.txtCommune_Id);
            this.groupContact.Controls.Add(this.txtHamlet_Id);
            this.groupContact.Controls.Add(this.txtStreet_Id);
            this.groupContact.Controls.Add(this.txtAddress);
            this.groupContact.Controls.Add(this.txtContact_Person);
            this.groupContact.Controls.Add(this.txtPhone);
            this.groupContact.Controls.Add(this.txtFax);
            this.groupContact.Controls.Add(this.txtEmail);
            this.groupContact.Controls.Add(this.cmdShippingAddress);
            this.groupContact.Controls.Add(this.txtPassword);
            this.groupContact.Controls.Add(this.chkIs_Admin);
            this.groupContact.Location = new System.Drawing.Point(18, 263);
            this.groupContact.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupContact.Name = "groupContact";
            this.groupContact.Size = new System.Drawing.Size(1035, 410);
            this.groupContact.TabIndex = 8;
            this.groupContact.Text = "Thông tin liên hệ";
            // 
            // txtYouthMemberCard
            // 
            this.txtYouthMemberCard.BackColor = System.Drawing.Color.Transparent;
            this.txtYouthMemberCard.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtYouthMemberCard.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtYouthMemberCard.HelpText = "";
            this.txtYouthMemberCard.LabelLength = 240;
            this.txtYouthMemberCard.LabelText = "Số thẻ đoàn viên";
            this.txtYouthMemberCard.Location = new System.Drawing.Point(250, 337);
            this.txtYouthMemberCard.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtYouthMemberCard.Name = "txtYouthMemberCard";
            this.txtYouthMemberCard.Size = new System.Drawing.Size(752, 31);
            this.txtYouthMemberCard.TabIndex = 22;
            this.txtYouthMemberCard.Text = "Số thẻ đoàn viên";
            // 
            // chkIs_Youth_Member
            // 
            this.chkIs_Youth_Member.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Youth_Member.HelpText = "";
            this.chkIs_Youth_Member.LabelLenght = 193;
            this.chkIs_Youth_Member.LabelText = "Đoàn viên ĐTNCSHCM";
            this.chkIs_Youth_Member.Location = new System.Drawing.Point(6, 335);
            this.chkIs_Youth_Member.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkIs_Youth_Member.Name = "chkIs_Youth_Member";
            this.chkIs_Youth_Member.Size = new System.Drawing.Size(213, 31);
            this.chkIs_Youth_Member.TabIndex = 21;
            this.chkIs_Youth_Member.Text = "Đoàn viên ĐTNCSHCM";
            this.chkIs_Youth_Member.Visible = false;
            // 
            // txtAddress_No
            // 
            this.txtAddress_No.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress_No.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress_No.HelpText = "";
            this.txtAddress_No.LabelLength = 120;
            this.txtAddress_No.LabelText = "Số nhà";
            this.txtAddress_No.Location = new System.Drawing.Point(9, 38);
            this.txtAddress_No.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAddress_No.Name = "txtAddress_No";
            this.txtAddress_No.Size = new System.Drawing.Size(234, 31);
            this.txtAddress_No.TabIndex = 8;
            this.txtAddress_No.Text = "Số nhà";
            // 
            // txtAddress_Lot
            // 
            this.txtAddress_Lot.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress_Lot.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress_Lot.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress_Lot.HelpText = "";
            this.txtAddress_Lot.LabelLength = 120;
            this.txtAddress_Lot.LabelText = "Lô";
            this.txtAddress_Lot.Location = new System.Drawing.Point(246, 38);
            this.txtAddress_Lot.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAddress_Lot.Name = "txtAddress_Lot";
            this.txtAddress_Lot.Size = new System.Drawing.Size(246, 31);
            this.txtAddress_Lot.TabIndex = 9;
            this.txtAddress_Lot.Text = "Lô";
            // 
            // txtStreet_Name
            // 
            this.txtStreet_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtStreet_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtStreet_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStreet_Name.HelpText = "";
            this.txtStreet_Name.LabelLength = 120;
            this.txtStreet_Name.LabelText = "Tên đuờng";
            this.txtStreet_Name.Location = new System.Drawing.Point(519, 38);
            this.txtStreet_Name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtStreet_Name.Name = "txtStreet_Name";
            this.txtStreet_Name.Size = new System.Drawing.Size(483, 31);
            this.txtStreet_Name.TabIndex = 10;
            this.txtStreet_Name.Text = "Tên đuờng";
            // 
            // txtIndustrial_Zone
            // 
            this.txtIndustrial_Zone.BackColor = System.Drawing.Color.Transparent;
            this.txtIndustrial_Zone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtIndustrial_Zone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIndustrial_Zone.HelpText = "";
            this.txtIndustrial_Zone.LabelLength = 120;
            this.txtIndustrial_Zone.LabelText = "Khu công nghiệp";
            this.txtIndustrial_Zone.Location = new System.Drawing.Point(9, 75);
            this.txtIndustrial_Zone.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtIndustrial_Zone.Name = "txtIndustrial_Zone";
            this.txtIndustrial_Zone.Size = new System.Drawing.Size(483, 31);
            this.txtIndustrial_Zone.TabIndex = 11;
            this.txtIndustrial_Zone.Text = "Khu công nghiệp";
            // 
            // txtCommune
            // 
            this.txtCommune.BackColor = System.Drawing.Color.Transparent;
            this.txtCommune.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCommune.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCommune.HelpText = "";
            this.txtCommune.LabelLength = 120;
            this.txtCommune.LabelText = "Xã, phường";
            this.txtCommune.Location = new System.Drawing.Point(519, 78);
            this.txtCommune.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCommune.Name = "txtCommune";
            this.txtCommune.Size = new System.Drawing.Size(483, 31);
            this.txtCommune.TabIndex = 12;
            this.txtCommune.Text = "Xã, phường";
            // 
            // cboRegion_Id
            // 
            this.cboRegion_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboRegion_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboRegion_Id.HelpText = "";
            this.cboRegion_Id.IsChanged = false;
            this.cboRegion_Id.LabelLength = 120;
            this.cboRegion_Id.LabelText = "Vùng, miền";
            this.cboRegion_Id.Location = new System.Drawing.Point(9, 115);
            this.cboRegion_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboRegion_Id.Name = "cboRegion_Id";
            this.cboRegion_Id.Size = new System.Drawing.Size(483, 31);
            this.cboRegion_Id.TabIndex = 7;
            this.cboRegion_Id.Text = "Vùng, miền";
            // 
            // cboProvince_ID
            // 
            this.cboProvince_ID.BackColor = System.Drawing.Color.Transparent;
            this.cboProvince_ID.Condition = "";
            this.cboProvince_ID.DisplayName = "";
            this.cboProvince_ID.HelpText = "";
            this.cboProvince_ID.IsChanged = false;
            this.cboProvince_ID.LabelLength = 120;
            this.cboProvince_ID.LabelText = "Tỉnh/Thành:";
            this.cboProvince_ID.Location = new System.Drawing.Point(519, 115);
            this.cboProvince_ID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboProvince_ID.Name = "cboProvince_ID";
            this.cboProvince_ID.Size = new System.Drawing.Size(483, 31);
            this.cboProvince_ID.TabIndex = 6;
            this.cboProvince_ID.Text = "Tỉnh/Thành:";
            this.cboProvince_ID.TextIDLength = 120;
            this.cboProvince_ID.TextNameLength = 243;
            this.cboProvince_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.cboProvince_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboDistrict_Id
            // 
            this.cboDistrict_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboDistrict_Id.Condition = "";
            this.cboDistrict_Id.DisplayName = "";
            this.cboDistrict_Id.HelpText = "";
            this.cboDistrict_Id.IsChanged = false;
            this.cboDistrict_Id.LabelLength = 120;
            this.cboDistrict_Id.LabelText = "Quận,huyện";
            this.cboDistrict_Id.Location = new System.Drawing.Point(8, 155);
            this.cboDistrict_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboDistrict_Id.Name = "cboDistrict_Id";
            this.cboDistrict_Id.Size = new System.Drawing.Size(483, 31);
            this.cboDistrict_Id.TabIndex = 7;
            this.cboDistrict_Id.Text = "Quận,huyện";
            this.cboDistrict_Id.TextIDLength = 120;
            this.cboDistrict_Id.TextNameLength = 243;
            this.cboDistrict_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.cboDistrict_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtCommune_Id
            // 
            this.txtCommune_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCommune_Id.Condition = "";
            this.txtCommune_Id.DisplayName = "";
            this.txtCommune_Id.HelpText = "";
            this.txtCommune_Id.IsChanged = false;
            this.txtCommune_Id.LabelLength = 120;
            this.txtCommune_Id.LabelText = "Mã phường,xã:";
            this.txtCommune_Id.Location = new System.Drawing.Point(519, 155);
            this.txtCommune_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCommune_Id.Name = "txtCommune_Id";
            this.txtCommune_Id.Size = new System.Drawing.Size(483, 31);
            this.txtCommune_Id.TabIndex = 14;
            this.txtCommune_Id.Text = "Mã phường,xã:";
            this.txtCommune_Id.TextIDLength = 120;
            this.txtCommune_Id.TextNameLength = 243;
            this.txtCommune_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtCommune_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtHamlet_Id
            // 
            this.txtHamlet_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtHamlet_Id.Condition = "";
            this.txtHamlet_Id.DisplayName = "";
            this.txtHamlet_Id.HelpText = "";
            this.txtHamlet_Id.IsChanged = false;
            this.txtHamlet_Id.LabelLength = 120;
            this.txtHamlet_Id.LabelText = "Mã thôn, tổ:";
            this.txtHamlet_Id.Location = new System.Drawing.Point(3, 194);
            this.txtHamlet_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtHamlet_Id.Name = "txtHamlet_Id";
            this.txtHamlet_Id.Size = new System.Drawing.Size(483, 31);
            this.txtHamlet_Id.TabIndex = 15;
            this.txtHamlet_Id.Text = "Mã thôn, tổ:";
            this.txtHamlet_Id.TextIDLength = 120;
            this.txtHamlet_Id.TextNameLength = 243;
            this.txtHamlet_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtHamlet_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtStreet_Id
            // 
            this.txtStreet_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtStreet_Id.Condition = "";
            this.txtStreet_Id.DisplayName = "";
            this.txtStreet_Id.HelpText = "";
            this.txtStreet_Id.IsChanged = false;
            this.txtStreet_Id.LabelLength = 120;
            this.txtStreet_Id.LabelText = "Mã đường,phố:";
            this.txtStreet_Id.Location = new System.Drawing.Point(519, 194);
            this.txtStreet_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtStreet_Id.Name = "txtStreet_Id";
            this.txtStreet_Id.Size = new System.Drawing.Size(483, 31);
            this.txtStreet_Id.TabIndex = 16;
            this.txtStreet_Id.Text = "Mã đường,phố:";
            this.txtStreet_Id.TextIDLength = 120;
            this.txtStreet_Id.TextNameLength = 243;
            this.txtStreet_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtStreet_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cmdShippingAddress
            // 
            this.cmdShippingAddress.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.cmdShippingAddress.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdShippingAddress.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdShippingAddress.Appearance.Options.UseBackColor = true;
            this.cmdShippingAddress.Appearance.Options.UseFont = true;
            this.cmdShippingAddress.Appearance.Options.UseForeColor = true;
            this.cmdShippingAddress.HelpText = "";
            this.cmdShippingAddress.Location = new System.Drawing.Point(828, 297);
            this.cmdShippingAddress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdShippingAddress.Name = "cmdShippingAddress";
            this.cmdShippingAddress.Size = new System.Drawing.Size(154, 37);
            this.cmdShippingAddress.TabIndex = 13;
            this.cmdShippingAddress.Text = "Địa chỉ giao hàng";
            this.cmdShippingAddress.Click += new System.EventHandler(this.cmdShippingAddress_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.Transparent;
            this.txtPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPassword.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPassword.HelpText = "";
            this.txtPassword.LabelLength = 120;
            this.txtPassword.LabelText = "Mật khẩu:";
            this.txtPassword.Location = new System.Drawing.Point(9, 372);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(483, 31);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.Text = "Mật khẩu:";
            // 
            // chkIs_Admin
            // 
            this.chkIs_Admin.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Admin.HelpText = "";
            this.chkIs_Admin.LabelLenght = 193;
            this.chkIs_Admin.LabelText = "Is admin web tra cứu";
            this.chkIs_Admin.Location = new System.Drawing.Point(500, 372);
            this.chkIs_Admin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkIs_Admin.Name = "chkIs_Admin";
            this.chkIs_Admin.Size = new System.Drawing.Size(213, 31);
            this.chkIs_Admin.TabIndex = 22;
            this.chkIs_Admin.Text = "Is admin web tra cứu";
            this.chkIs_Admin.Visible = false;
            // 
            // cboPr_Detail_Class_Id
            // 
            this.cboPr_Detail_Class_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Detail_Class_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Detail_Class_Id.HelpText = "";
            this.cboPr_Detail_Class_Id.IsChanged = false;
            this.cboPr_Detail_Class_Id.LabelLength = 120;
            this.cboPr_Detail_Class_Id.LabelText = "Nhóm đối tượng:";
            this.cboPr_Detail_Class_Id.Location = new System.Drawing.Point(519, 123);
            this.cboPr_Detail_Class_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboPr_Detail_Class_Id.Name = "cboPr_Detail_Class_Id";
            this.cboPr_Detail_Class_Id.Size = new System.Drawing.Size(483, 31);
            this.cboPr_Detail_Class_Id.TabIndex = 5;
            this.cboPr_Detail_Class_Id.Text = "Nhóm đối tượng:";
            // 
            // cboPr_Detail_Type_Id
            // 
            this.cboPr_Detail_Type_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Detail_Type_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Detail_Type_Id.HelpText = "";
            this.cboPr_Detail_Type_Id.IsChanged = false;
            this.cboPr_Detail_Type_Id.LabelLength = 120;
            this.cboPr_Detail_Type_Id.LabelText = "Loại đối tượng:";
            this.cboPr_Detail_Type_Id.Location = new System.Drawing.Point(9, 123);
            this.cboPr_Detail_Type_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboPr_Detail_Type_Id.Name = "cboPr_Detail_Type_Id";
            this.cboPr_Detail_Type_Id.Size = new System.Drawing.Size(501, 31);
            this.cboPr_Detail_Type_Id.TabIndex = 4;
            this.cboPr_Detail_Type_Id.Text = "Loại đối tượng:";
            // 
            // txtPr_Detail_Name_En
            // 
            this.txtPr_Detail_Name_En.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name_En.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name_En.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name_En.HelpText = "";
            this.txtPr_Detail_Name_En.LabelLength = 180;
            this.txtPr_Detail_Name_En.LabelText = "Tên đối tượng (En):";
            this.txtPr_Detail_Name_En.Location = new System.Drawing.Point(9, 83);
            this.txtPr_Detail_Name_En.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPr_Detail_Name_En.Name = "txtPr_Detail_Name_En";
            this.txtPr_Detail_Name_En.Size = new System.Drawing.Size(652, 31);
            this.txtPr_Detail_Name_En.TabIndex = 6;
            this.txtPr_Detail_Name_En.Text = "Tên đối tượng (En):";
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelLength = 120;
            this.txtPr_Detail_Name.LabelText = "Tên đối tượng:";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(9, 83);
            this.txtPr_Detail_Name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(993, 31);
            this.txtPr_Detail_Name.TabIndex = 3;
            this.txtPr_Detail_Name.Text = "Tên đối tượng:";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 88;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(890, 43);
            this.chkActive.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(108, 31);
            this.chkActive.TabIndex = 1;
            this.chkActive.Text = "Active";
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.LabelLength = 120;
            this.txtPr_Detail_Id.LabelText = "Mã đối tượng:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(9, 43);
            this.txtPr_Detail_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(316, 31);
            this.txtPr_Detail_Id.TabIndex = 0;
            this.txtPr_Detail_Id.Text = "Mã đối tượng:";
            // 
            // txtRec_Pr_Detail_Id
            // 
            this.txtRec_Pr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtRec_Pr_Detail_Id.Condition = "";
            this.txtRec_Pr_Detail_Id.DisplayName = "";
            this.txtRec_Pr_Detail_Id.HelpText = "";
            this.txtRec_Pr_Detail_Id.IsChanged = false;
            this.txtRec_Pr_Detail_Id.LabelLength = 120;
            this.txtRec_Pr_Detail_Id.LabelText = "Đối tượng cnợ:";
            this.txtRec_Pr_Detail_Id.Location = new System.Drawing.Point(339, 43);
            this.txtRec_Pr_Detail_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRec_Pr_Detail_Id.Name = "txtRec_Pr_Detail_Id";
            this.txtRec_Pr_Detail_Id.Size = new System.Drawing.Size(525, 31);
            this.txtRec_Pr_Detail_Id.TabIndex = 10;
            this.txtRec_Pr_Detail_Id.Text = "Đối tượng cnợ:";
            this.txtRec_Pr_Detail_Id.TextIDLength = 150;
            this.txtRec_Pr_Detail_Id.TextNameLength = 255;
            this.txtRec_Pr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtRec_Pr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboPr_Account_Id
            // 
            this.cboPr_Account_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Account_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPr_Account_Id.HelpText = "";
            this.cboPr_Account_Id.IsChanged = false;
            this.cboPr_Account_Id.LabelLength = 120;
            this.cboPr_Account_Id.LabelText = "Tk cnợ:";
            this.cboPr_Account_Id.Location = new System.Drawing.Point(9, 202);
            this.cboPr_Account_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboPr_Account_Id.Name = "cboPr_Account_Id";
            this.cboPr_Account_Id.Size = new System.Drawing.Size(234, 31);
            this.cboPr_Account_Id.TabIndex = 17;
            this.cboPr_Account_Id.Text = "Tk cnợ:";
            // 
            // cboPrice_Level_Id
            // 
            this.cboPrice_Level_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPrice_Level_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPrice_Level_Id.HelpText = "";
            this.cboPrice_Level_Id.IsChanged = false;
            this.cboPrice_Level_Id.LabelLength = 120;
            this.cboPrice_Level_Id.LabelText = "Cấp giá:";
            this.cboPrice_Level_Id.Location = new System.Drawing.Point(246, 200);
            this.cboPrice_Level_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboPrice_Level_Id.Name = "cboPrice_Level_Id";
            this.cboPrice_Level_Id.Size = new System.Drawing.Size(266, 31);
            this.cboPrice_Level_Id.TabIndex = 17;
            this.cboPrice_Level_Id.Text = "Cấp giá:";
            // 
            // groupGeneral
            // 
            this.groupGeneral.Controls.Add(this.txtPr_Detail_Id);
            this.groupGeneral.Controls.Add(this.txtRec_Pr_Detail_Id);
            this.groupGeneral.Controls.Add(this.chkActive);
            this.groupGeneral.Controls.Add(this.txtPr_Detail_Name);
            this.groupGeneral.Controls.Add(this.txtPr_Detail_Name_En);
            this.groupGeneral.Controls.Add(this.cboPr_Detail_Type_Id);
            this.groupGeneral.Controls.Add(this.cboPr_Detail_Class_Id);
            this.groupGeneral.Controls.Add(this.cboIndustry_Id);
            this.groupGeneral.Controls.Add(this.txtTax_File_Number);
            this.groupGeneral.Controls.Add(this.cboPr_Account_Id);
            this.groupGeneral.Controls.Add(this.cboPrice_Level_Id);
            this.groupGeneral.Controls.Add(this.txtRef_Pr_Detail_Id);
            this.groupGeneral.Controls.Add(this.txtEmployee_Id);
            this.groupGeneral.Controls.Add(this.chkIs_None_Vat);
            this.groupGeneral.Controls.Add(this.txtCreate_Date);
            this.groupGeneral.Location = new System.Drawing.Point(16, 9);
            this.groupGeneral.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupGeneral.Name = "groupGeneral";
            this.groupGeneral.Size = new System.Drawing.Size(1036, 242);
            this.groupGeneral.TabIndex = 19;
            this.groupGeneral.Text = "Thông tin chung";
            // 
            // cboIndustry_Id
            // 
            this.cboIndustry_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboIndustry_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboIndustry_Id.HelpText = "";
            this.cboIndustry_Id.IsChanged = false;
            this.cboIndustry_Id.LabelLength = 120;
            this.cboIndustry_Id.LabelText = "Loại hình:";
            this.cboIndustry_Id.Location = new System.Drawing.Point(9, 163);
            this.cboIndustry_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboIndustry_Id.Name = "cboIndustry_Id";
            this.cboIndustry_Id.Size = new System.Drawing.Size(502, 31);
            this.cboIndustry_Id.TabIndex = 19;
            this.cboIndustry_Id.Text = "Loại hình:";
            // 
            // txtRef_Pr_Detail_Id
            // 
            this.txtRef_Pr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtRef_Pr_Detail_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRef_Pr_Detail_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRef_Pr_Detail_Id.HelpText = "";
            this.txtRef_Pr_Detail_Id.LabelLength = 120;
            this.txtRef_Pr_Detail_Id.LabelText = "Mã tham chiếu:";
            this.txtRef_Pr_Detail_Id.Location = new System.Drawing.Point(519, 197);
            this.txtRef_Pr_Detail_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRef_Pr_Detail_Id.Name = "txtRef_Pr_Detail_Id";
            this.txtRef_Pr_Detail_Id.Size = new System.Drawing.Size(273, 31);
            this.txtRef_Pr_Detail_Id.TabIndex = 21;
            this.txtRef_Pr_Detail_Id.Text = "Mã tham chiếu:";
            this.txtRef_Pr_Detail_Id.Visible = false;
            // 
            // txtEmployee_Id
            // 
            this.txtEmployee_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Id.Condition = "";
            this.txtEmployee_Id.DisplayName = "";
            this.txtEmployee_Id.HelpText = "";
            this.txtEmployee_Id.IsChanged = false;
            this.txtEmployee_Id.LabelLength = 150;
            this.txtEmployee_Id.LabelText = "Nhân viên:";
            this.txtEmployee_Id.Location = new System.Drawing.Point(8, 458);
            this.txtEmployee_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtEmployee_Id.Name = "txtEmployee_Id";
            this.txtEmployee_Id.Size = new System.Drawing.Size(498, 31);
            this.txtEmployee_Id.TabIndex = 28;
            this.txtEmployee_Id.Text = "Nhân viên:";
            this.txtEmployee_Id.TextIDLength = 120;
            this.txtEmployee_Id.TextNameLength = 228;
            this.txtEmployee_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtSale_Manager_Id_Lookup);
            this.txtEmployee_Id.Leave += new System.EventHandler(this.txtSale_Manager_Id_Leave);
            // 
            // chkIs_None_Vat
            // 
            this.chkIs_None_Vat.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_None_Vat.HelpText = "";
            this.chkIs_None_Vat.LabelLenght = 138;
            this.chkIs_None_Vat.LabelText = "Không chịu thuế";
            this.chkIs_None_Vat.Location = new System.Drawing.Point(844, 202);
            this.chkIs_None_Vat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkIs_None_Vat.Name = "chkIs_None_Vat";
            this.chkIs_None_Vat.Size = new System.Drawing.Size(158, 31);
            this.chkIs_None_Vat.TabIndex = 20;
            this.chkIs_None_Vat.Text = "Không chịu thuế";
            this.chkIs_None_Vat.Visible = false;
            // 
            // txtCreate_Date
            // 
            this.txtCreate_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtCreate_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCreate_Date.HelpText = "";
            this.txtCreate_Date.IsChanged = false;
            this.txtCreate_Date.LabelLength = 120;
            this.txtCreate_Date.LabelText = "Ngày tạo mới:";
            this.txtCreate_Date.Location = new System.Drawing.Point(381, 105);
            this.txtCreate_Date.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCreate_Date.Name = "txtCreate_Date";
            this.txtCreate_Date.Size = new System.Drawing.Size(273, 31);
            this.txtCreate_Date.TabIndex = 29;
            this.txtCreate_Date.Text = "Ngày tạo mới:";
            this.txtCreate_Date.Visible = false;
            // 
            // FrmDm_Pr_Detail_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.ClientSize = new System.Drawing.Size(1071, 896);
            this.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.Name = "FrmDm_Pr_Detail_EditDetail";
            this.Text = "FrmDm_Pr_Detail_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPaymentInfo)).EndInit();
            this.groupPaymentInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupContact)).EndInit();
            this.groupContact.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGeneral)).EndInit();
            this.groupGeneral.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Name_En;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPr_Detail_Type_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPr_Detail_Class_Id;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupContact;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress;
        private GARRERIA.Base.Controls.GARRERIATextCom txtContact_Person;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFax;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmail;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupPaymentInfo;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTax_File_Number;
        private GARRERIA.Base.Controls.GARRERIATextCom txtBank_Account;
        private GARRERIA.Base.Controls.GARRERIATextCom txtBank_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtBank_Branch;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtRec_Pr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPrice_Level_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPr_Account_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom cboProvince_ID;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupGeneral;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboIndustry_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCommune;
        private GARRERIA.Base.Controls.GARRERIATextCom txtIndustrial_Zone;
        private GARRERIA.Base.Controls.GARRERIATextCom txtStreet_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress_Lot;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress_No;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboRegion_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom cboDistrict_Id;
        private GARRERIA.Base.Controls.GARRERIAButton cmdShippingAddress;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_None_Vat;
        private GARRERIA.Base.Controls.GARRERIATextCom txtRef_Pr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtStreet_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtHamlet_Id;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtCommune_Id;
        private GARRERIA.Base.Controls.GARRERIADateCom txtCreate_Date;
        private GARRERIA.Base.Controls.GARRERIATextCom txtYouthMemberCard;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Youth_Member;
        protected GARRERIA.Base.Controls.GARRERIATextCom txtPassword;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Admin;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtEmployee_Id;
    }
}
