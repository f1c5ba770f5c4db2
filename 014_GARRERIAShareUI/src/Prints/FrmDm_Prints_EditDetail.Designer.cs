namespace GARRERIA.ShareUI.Prints
{
    partial class FrmDm_Prints_EditDetail
    {
        private System.ComponentModel.IContainer components = null;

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
            this.txtPrintsId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPrintsName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboPrintsTypeId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboUnit = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboAccount_Id_Cost = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtPrints_Value = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtSample_Template_Prints = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPrint_Type_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboReport_Name = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnPreview = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtPrints_Serie = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTax_File_Number = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Detail_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtFax = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtWebsite = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtBank_Account = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtBank_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupPrints = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cboEInv_Form = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboTemplate_Prints = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkIs_Page = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboXml_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtUser_Sign = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPassword_Sign = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtKey_Cert = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Detail_Name_En = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdGetcert = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkIs_Convert = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cmdSave_File = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdImportFileCert = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtChar_Break = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtNum_One_Page = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtNum_Multi_Page = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtChar_BreakVB = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtNum_One_PageVB = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtNum_Multi_PageVB = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.groupPrdetail = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdOrgList = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtPr_Detail_Name2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTax_File_Number_Sent = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPrints)).BeginInit();
            this.groupPrints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPrdetail)).BeginInit();
            this.groupPrdetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.toolbar.Size = new System.Drawing.Size(926, 32);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.groupPrdetail);
            this.palMain.Controls.Add(this.groupPrints);
            this.palMain.Dock = System.Windows.Forms.DockStyle.None;
            this.palMain.Location = new System.Drawing.Point(0, 36);
            this.palMain.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(919, 615);
            // 
            // txtPrintsId
            // 
            this.txtPrintsId.BackColor = System.Drawing.Color.Transparent;
            this.txtPrintsId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPrintsId.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPrintsId.HelpText = "";
            this.txtPrintsId.LabelLength = 107;
            this.txtPrintsId.LabelText = "Prints ID :";
            this.txtPrintsId.Location = new System.Drawing.Point(7, 69);
            this.txtPrintsId.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrintsId.Name = "txtPrintsId";
            this.txtPrintsId.Size = new System.Drawing.Size(311, 25);
            this.txtPrintsId.TabIndex = 0;
            this.txtPrintsId.Text = "Prints ID :";
            // 
            // txtPrintsName
            // 
            this.txtPrintsName.BackColor = System.Drawing.Color.Transparent;
            this.txtPrintsName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPrintsName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPrintsName.HelpText = "";
            this.txtPrintsName.LabelLength = 107;
            this.txtPrintsName.LabelText = "Prints Name :";
            this.txtPrintsName.Location = new System.Drawing.Point(5, 38);
            this.txtPrintsName.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrintsName.Name = "txtPrintsName";
            this.txtPrintsName.Size = new System.Drawing.Size(887, 25);
            this.txtPrintsName.TabIndex = 1;
            this.txtPrintsName.Text = "Prints Name :";
            // 
            // cboPrintsTypeId
            // 
            this.cboPrintsTypeId.BackColor = System.Drawing.Color.Transparent;
            this.cboPrintsTypeId.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPrintsTypeId.HelpText = "";
            this.cboPrintsTypeId.IsChanged = false;
            this.cboPrintsTypeId.LabelLength = 107;
            this.cboPrintsTypeId.LabelText = "Prints Type Id :";
            this.cboPrintsTypeId.Location = new System.Drawing.Point(5, 258);
            this.cboPrintsTypeId.Margin = new System.Windows.Forms.Padding(4);
            this.cboPrintsTypeId.Name = "cboPrintsTypeId";
            this.cboPrintsTypeId.Size = new System.Drawing.Size(311, 25);
            this.cboPrintsTypeId.TabIndex = 2;
            this.cboPrintsTypeId.Text = "Prints Type Id :";
            // 
            // cboUnit
            // 
            this.cboUnit.BackColor = System.Drawing.Color.Transparent;
            this.cboUnit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboUnit.HelpText = "";
            this.cboUnit.IsChanged = false;
            this.cboUnit.LabelLength = 107;
            this.cboUnit.LabelText = "Unit ID :";
            this.cboUnit.Location = new System.Drawing.Point(5, 133);
            this.cboUnit.Margin = new System.Windows.Forms.Padding(4);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(311, 25);
            this.cboUnit.TabIndex = 4;
            this.cboUnit.Text = "Unit ID :";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 49;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(641, 7);
            this.chkActive.Margin = new System.Windows.Forms.Padding(4);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(69, 25);
            this.chkActive.TabIndex = 6;
            this.chkActive.Text = "Active";
            // 
            // cboAccount_Id_Cost
            // 
            this.cboAccount_Id_Cost.BackColor = System.Drawing.Color.Transparent;
            this.cboAccount_Id_Cost.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboAccount_Id_Cost.HelpText = "";
            this.cboAccount_Id_Cost.IsChanged = false;
            this.cboAccount_Id_Cost.LabelLength = 107;
            this.cboAccount_Id_Cost.LabelText = "Tk giá vốn:";
            this.cboAccount_Id_Cost.Location = new System.Drawing.Point(4, 290);
            this.cboAccount_Id_Cost.Margin = new System.Windows.Forms.Padding(4);
            this.cboAccount_Id_Cost.Name = "cboAccount_Id_Cost";
            this.cboAccount_Id_Cost.Size = new System.Drawing.Size(312, 25);
            this.cboAccount_Id_Cost.TabIndex = 17;
            this.cboAccount_Id_Cost.Text = "Tk giá vốn:";
            // 
            // txtPrints_Value
            // 
            this.txtPrints_Value.BackColor = System.Drawing.Color.Transparent;
            this.txtPrints_Value.HelpText = "";
            this.txtPrints_Value.IsChanged = false;
            this.txtPrints_Value.LabelLength = 107;
            this.txtPrints_Value.LabelText = "Mệnh giá:";
            this.txtPrints_Value.Location = new System.Drawing.Point(5, 165);
            this.txtPrints_Value.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrints_Value.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrints_Value.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrints_Value.Name = "txtPrints_Value";
            this.txtPrints_Value.Size = new System.Drawing.Size(311, 25);
            this.txtPrints_Value.TabIndex = 18;
            this.txtPrints_Value.Text = "Mệnh giá:";
            // 
            // txtSample_Template_Prints
            // 
            this.txtSample_Template_Prints.BackColor = System.Drawing.Color.Transparent;
            this.txtSample_Template_Prints.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSample_Template_Prints.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSample_Template_Prints.HelpText = "";
            this.txtSample_Template_Prints.LabelLength = 107;
            this.txtSample_Template_Prints.LabelText = "Ký hiệu mẫu:";
            this.txtSample_Template_Prints.Location = new System.Drawing.Point(5, 228);
            this.txtSample_Template_Prints.Margin = new System.Windows.Forms.Padding(4);
            this.txtSample_Template_Prints.Name = "txtSample_Template_Prints";
            this.txtSample_Template_Prints.Size = new System.Drawing.Size(311, 25);
            this.txtSample_Template_Prints.TabIndex = 19;
            this.txtSample_Template_Prints.Text = "Ký hiệu mẫu:";
            // 
            // txtPrint_Type_Name
            // 
            this.txtPrint_Type_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPrint_Type_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPrint_Type_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPrint_Type_Name.HelpText = "";
            this.txtPrint_Type_Name.LabelLength = 107;
            this.txtPrint_Type_Name.LabelText = "Tên loại ấn chỉ:";
            this.txtPrint_Type_Name.Location = new System.Drawing.Point(5, 101);
            this.txtPrint_Type_Name.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrint_Type_Name.Name = "txtPrint_Type_Name";
            this.txtPrint_Type_Name.Size = new System.Drawing.Size(887, 25);
            this.txtPrint_Type_Name.TabIndex = 20;
            this.txtPrint_Type_Name.Text = "Tên loại ấn chỉ:";
            // 
            // cboReport_Name
            // 
            this.cboReport_Name.BackColor = System.Drawing.Color.Transparent;
            this.cboReport_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboReport_Name.HelpText = "";
            this.cboReport_Name.IsChanged = false;
            this.cboReport_Name.LabelLength = 107;
            this.cboReport_Name.LabelText = "Chọn mẫu HĐ:";
            this.cboReport_Name.Location = new System.Drawing.Point(4, 348);
            this.cboReport_Name.Margin = new System.Windows.Forms.Padding(4);
            this.cboReport_Name.Name = "cboReport_Name";
            this.cboReport_Name.Size = new System.Drawing.Size(389, 25);
            this.cboReport_Name.TabIndex = 22;
            this.cboReport_Name.Text = "Chọn mẫu HĐ:";
            this.cboReport_Name.ComboChange += new System.EventHandler(this.cboReport_ComboChange);
            // 
            // btnPreview
            // 
            this.btnPreview.HelpText = "";
            this.btnPreview.Location = new System.Drawing.Point(670, 348);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(4);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(100, 28);
            this.btnPreview.TabIndex = 40;
            this.btnPreview.Text = "Xem mẫu";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // txtPrints_Serie
            // 
            this.txtPrints_Serie.BackColor = System.Drawing.Color.Transparent;
            this.txtPrints_Serie.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPrints_Serie.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPrints_Serie.HelpText = "";
            this.txtPrints_Serie.LabelLength = 107;
            this.txtPrints_Serie.LabelText = "Ký hiệu HĐ:";
            this.txtPrints_Serie.Location = new System.Drawing.Point(5, 197);
            this.txtPrints_Serie.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrints_Serie.Name = "txtPrints_Serie";
            this.txtPrints_Serie.Size = new System.Drawing.Size(311, 25);
            this.txtPrints_Serie.TabIndex = 20;
            this.txtPrints_Serie.Text = "Ký hiệu HĐ:";
            this.txtPrints_Serie.Validated += new System.EventHandler(this.txtPrints_Serie_Validated);
            // 
            // txtTax_File_Number
            // 
            this.txtTax_File_Number.BackColor = System.Drawing.Color.Transparent;
            this.txtTax_File_Number.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTax_File_Number.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTax_File_Number.HelpText = "";
            this.txtTax_File_Number.LabelLength = 107;
            this.txtTax_File_Number.LabelText = "Mã số thuế :";
            this.txtTax_File_Number.Location = new System.Drawing.Point(5, 30);
            this.txtTax_File_Number.Margin = new System.Windows.Forms.Padding(4);
            this.txtTax_File_Number.Name = "txtTax_File_Number";
            this.txtTax_File_Number.Size = new System.Drawing.Size(311, 25);
            this.txtTax_File_Number.TabIndex = 1;
            this.txtTax_File_Number.Text = "Mã số thuế :";
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelLength = 107;
            this.txtPr_Detail_Name.LabelText = "Tên đơn vị :";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(324, 30);
            this.txtPr_Detail_Name.Margin = new System.Windows.Forms.Padding(4);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(567, 25);
            this.txtPr_Detail_Name.TabIndex = 2;
            this.txtPr_Detail_Name.Text = "Tên đơn vị :";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelLength = 107;
            this.txtAddress.LabelText = "Địa chỉ :";
            this.txtAddress.Location = new System.Drawing.Point(5, 59);
            this.txtAddress.Margin = new System.Windows.Forms.Padding(4);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(592, 25);
            this.txtAddress.TabIndex = 3;
            this.txtAddress.Text = "Địa chỉ :";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelLength = 107;
            this.txtPhone.LabelText = "Điện thoại :";
            this.txtPhone.Location = new System.Drawing.Point(5, 88);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(4);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(311, 25);
            this.txtPhone.TabIndex = 2;
            this.txtPhone.Text = "Điện thoại :";
            // 
            // txtFax
            // 
            this.txtFax.BackColor = System.Drawing.Color.Transparent;
            this.txtFax.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFax.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFax.HelpText = "";
            this.txtFax.LabelLength = 107;
            this.txtFax.LabelText = "Fax :";
            this.txtFax.Location = new System.Drawing.Point(324, 88);
            this.txtFax.Margin = new System.Windows.Forms.Padding(4);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(261, 25);
            this.txtFax.TabIndex = 3;
            this.txtFax.Text = "Fax :";
            // 
            // txtWebsite
            // 
            this.txtWebsite.BackColor = System.Drawing.Color.Transparent;
            this.txtWebsite.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtWebsite.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtWebsite.HelpText = "";
            this.txtWebsite.LabelLength = 107;
            this.txtWebsite.LabelText = "Website :";
            this.txtWebsite.Location = new System.Drawing.Point(594, 88);
            this.txtWebsite.Margin = new System.Windows.Forms.Padding(4);
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new System.Drawing.Size(297, 25);
            this.txtWebsite.TabIndex = 3;
            this.txtWebsite.Text = "Website :";
            // 
            // txtBank_Account
            // 
            this.txtBank_Account.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Account.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Account.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBank_Account.HelpText = "";
            this.txtBank_Account.LabelLength = 107;
            this.txtBank_Account.LabelText = "TK ngân hàng :";
            this.txtBank_Account.Location = new System.Drawing.Point(5, 119);
            this.txtBank_Account.Margin = new System.Windows.Forms.Padding(4);
            this.txtBank_Account.Name = "txtBank_Account";
            this.txtBank_Account.Size = new System.Drawing.Size(311, 25);
            this.txtBank_Account.TabIndex = 3;
            this.txtBank_Account.Text = "TK ngân hàng :";
            // 
            // txtBank_Name
            // 
            this.txtBank_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtBank_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBank_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBank_Name.HelpText = "";
            this.txtBank_Name.LabelLength = 107;
            this.txtBank_Name.LabelText = "Tên ngân hàng :";
            this.txtBank_Name.Location = new System.Drawing.Point(324, 119);
            this.txtBank_Name.Margin = new System.Windows.Forms.Padding(4);
            this.txtBank_Name.Name = "txtBank_Name";
            this.txtBank_Name.Size = new System.Drawing.Size(567, 25);
            this.txtBank_Name.TabIndex = 4;
            this.txtBank_Name.Text = "Tên ngân hàng :";
            // 
            // groupPrints
            // 
            this.groupPrints.BorderColor = System.Drawing.Color.Empty;
            this.groupPrints.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupPrints.Controls.Add(this.cboEInv_Form);
            this.groupPrints.Controls.Add(this.cboTemplate_Prints);
            this.groupPrints.Controls.Add(this.chkActive);
            this.groupPrints.Controls.Add(this.chkIs_Page);
            this.groupPrints.Controls.Add(this.txtPrintsName);
            this.groupPrints.Controls.Add(this.txtPrints_Serie);
            this.groupPrints.Controls.Add(this.cboXml_Type);
            this.groupPrints.Controls.Add(this.txtPrintsId);
            this.groupPrints.Controls.Add(this.cboPrintsTypeId);
            this.groupPrints.Controls.Add(this.txtPrint_Type_Name);
            this.groupPrints.Controls.Add(this.cboUnit);
            this.groupPrints.Controls.Add(this.txtPrints_Value);
            this.groupPrints.Controls.Add(this.txtSample_Template_Prints);
            this.groupPrints.Controls.Add(this.cboAccount_Id_Cost);
            this.groupPrints.Controls.Add(this.txtUser_Sign);
            this.groupPrints.Controls.Add(this.txtPassword_Sign);
            this.groupPrints.Controls.Add(this.txtKey_Cert);
            this.groupPrints.Controls.Add(this.txtPr_Detail_Name_En);
            this.groupPrints.Controls.Add(this.cmdGetcert);
            this.groupPrints.Controls.Add(this.cboReport_Name);
            this.groupPrints.Controls.Add(this.chkIs_Convert);
            this.groupPrints.Controls.Add(this.cmdSave_File);
            this.groupPrints.Controls.Add(this.btnPreview);
            this.groupPrints.Controls.Add(this.cmdImportFileCert);
            this.groupPrints.Controls.Add(this.txtChar_Break);
            this.groupPrints.Controls.Add(this.txtNum_One_Page);
            this.groupPrints.Controls.Add(this.txtNum_Multi_Page);
            this.groupPrints.Controls.Add(this.txtChar_BreakVB);
            this.groupPrints.Controls.Add(this.txtNum_One_PageVB);
            this.groupPrints.Controls.Add(this.txtNum_Multi_PageVB);
            this.groupPrints.Location = new System.Drawing.Point(12, 166);
            this.groupPrints.Margin = new System.Windows.Forms.Padding(4);
            this.groupPrints.Name = "groupPrints";
            this.groupPrints.ShowCaption = false;
            this.groupPrints.Size = new System.Drawing.Size(899, 440);
            this.groupPrints.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPrints.TabIndex = 43;
            this.groupPrints.Text = "Thông tin hóa đơn";
            // 
            // cboEInv_Form
            // 
            this.cboEInv_Form.BackColor = System.Drawing.Color.Transparent;
            this.cboEInv_Form.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboEInv_Form.HelpText = "";
            this.cboEInv_Form.IsChanged = false;
            this.cboEInv_Form.LabelLength = 107;
            this.cboEInv_Form.LabelText = "Loại HĐơn:";
            this.cboEInv_Form.Location = new System.Drawing.Point(5, 7);
            this.cboEInv_Form.Margin = new System.Windows.Forms.Padding(4);
            this.cboEInv_Form.Name = "cboEInv_Form";
            this.cboEInv_Form.Size = new System.Drawing.Size(248, 25);
            this.cboEInv_Form.TabIndex = 45;
            this.cboEInv_Form.Text = "Loại HĐơn:";
            this.cboEInv_Form.ComboChange += new System.EventHandler(this.cboEInv_Form_ComboChange);
            // 
            // cboTemplate_Prints
            // 
            this.cboTemplate_Prints.BackColor = System.Drawing.Color.Transparent;
            this.cboTemplate_Prints.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTemplate_Prints.HelpText = "";
            this.cboTemplate_Prints.IsChanged = false;
            this.cboTemplate_Prints.LabelLength = 107;
            this.cboTemplate_Prints.LabelText = "Mẫu sô:";
            this.cboTemplate_Prints.Location = new System.Drawing.Point(261, 7);
            this.cboTemplate_Prints.Margin = new System.Windows.Forms.Padding(4);
            this.cboTemplate_Prints.Name = "cboTemplate_Prints";
            this.cboTemplate_Prints.Size = new System.Drawing.Size(311, 25);
            this.cboTemplate_Prints.TabIndex = 46;
            this.cboTemplate_Prints.Text = "Mẫu sô:";
            this.cboTemplate_Prints.ComboChange += new System.EventHandler(this.cboTemplate_Prints_ComboChange);
            // 
            // chkIs_Page
            // 
            this.chkIs_Page.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Page.HelpText = "";
            this.chkIs_Page.LabelLenght = 94;
            this.chkIs_Page.LabelText = "Cấu hình Page";
            this.chkIs_Page.Location = new System.Drawing.Point(767, 7);
            this.chkIs_Page.Margin = new System.Windows.Forms.Padding(4);
            this.chkIs_Page.Name = "chkIs_Page";
            this.chkIs_Page.Size = new System.Drawing.Size(114, 25);
            this.chkIs_Page.TabIndex = 48;
            this.chkIs_Page.Text = "Cấu hình Page";
            // 
            // cboXml_Type
            // 
            this.cboXml_Type.BackColor = System.Drawing.Color.Transparent;
            this.cboXml_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboXml_Type.HelpText = "";
            this.cboXml_Type.IsChanged = false;
            this.cboXml_Type.LabelLength = 107;
            this.cboXml_Type.LabelText = "Loại XML:";
            this.cboXml_Type.Location = new System.Drawing.Point(326, 69);
            this.cboXml_Type.Margin = new System.Windows.Forms.Padding(4);
            this.cboXml_Type.Name = "cboXml_Type";
            this.cboXml_Type.Size = new System.Drawing.Size(294, 25);
            this.cboXml_Type.TabIndex = 44;
            this.cboXml_Type.Text = "Loại XML:";
            // 
            // txtUser_Sign
            // 
            this.txtUser_Sign.BackColor = System.Drawing.Color.Transparent;
            this.txtUser_Sign.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUser_Sign.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUser_Sign.HelpText = "";
            this.txtUser_Sign.LabelLength = 107;
            this.txtUser_Sign.LabelText = "Tài khoản:";
            this.txtUser_Sign.Location = new System.Drawing.Point(323, 228);
            this.txtUser_Sign.Margin = new System.Windows.Forms.Padding(4);
            this.txtUser_Sign.Name = "txtUser_Sign";
            this.txtUser_Sign.Size = new System.Drawing.Size(311, 25);
            this.txtUser_Sign.TabIndex = 3;
            this.txtUser_Sign.Text = "Tài khoản:";
            // 
            // txtPassword_Sign
            // 
            this.txtPassword_Sign.BackColor = System.Drawing.Color.Transparent;
            this.txtPassword_Sign.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPassword_Sign.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPassword_Sign.HelpText = "";
            this.txtPassword_Sign.LabelLength = 107;
            this.txtPassword_Sign.LabelText = "Password:";
            this.txtPassword_Sign.Location = new System.Drawing.Point(323, 258);
            this.txtPassword_Sign.Margin = new System.Windows.Forms.Padding(4);
            this.txtPassword_Sign.Name = "txtPassword_Sign";
            this.txtPassword_Sign.Size = new System.Drawing.Size(311, 25);
            this.txtPassword_Sign.TabIndex = 2;
            this.txtPassword_Sign.Text = "Password:";
            // 
            // txtKey_Cert
            // 
            this.txtKey_Cert.BackColor = System.Drawing.Color.Transparent;
            this.txtKey_Cert.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtKey_Cert.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtKey_Cert.HelpText = "";
            this.txtKey_Cert.LabelLength = 107;
            this.txtKey_Cert.LabelText = "Key cert:";
            this.txtKey_Cert.Location = new System.Drawing.Point(323, 290);
            this.txtKey_Cert.Margin = new System.Windows.Forms.Padding(4);
            this.txtKey_Cert.Name = "txtKey_Cert";
            this.txtKey_Cert.Size = new System.Drawing.Size(311, 25);
            this.txtKey_Cert.TabIndex = 1;
            this.txtKey_Cert.Text = "Key cert:";
            // 
            // txtPr_Detail_Name_En
            // 
            this.txtPr_Detail_Name_En.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name_En.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name_En.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name_En.Enabled = false;
            this.txtPr_Detail_Name_En.HelpText = "";
            this.txtPr_Detail_Name_En.LabelLength = 107;
            this.txtPr_Detail_Name_En.LabelText = "Tên cert:";
            this.txtPr_Detail_Name_En.Location = new System.Drawing.Point(4, 318);
            this.txtPr_Detail_Name_En.Margin = new System.Windows.Forms.Padding(4);
            this.txtPr_Detail_Name_En.Name = "txtPr_Detail_Name_En";
            this.txtPr_Detail_Name_En.Size = new System.Drawing.Size(766, 25);
            this.txtPr_Detail_Name_En.TabIndex = 2;
            this.txtPr_Detail_Name_En.Text = "Tên cert:";
            // 
            // cmdGetcert
            // 
            this.cmdGetcert.HelpText = "";
            this.cmdGetcert.Location = new System.Drawing.Point(777, 315);
            this.cmdGetcert.Margin = new System.Windows.Forms.Padding(4);
            this.cmdGetcert.Name = "cmdGetcert";
            this.cmdGetcert.Size = new System.Drawing.Size(28, 28);
            this.cmdGetcert.TabIndex = 43;
            this.cmdGetcert.Text = "...";
            this.cmdGetcert.Click += new System.EventHandler(this.cmdGetcert_Click);
            // 
            // chkIs_Convert
            // 
            this.chkIs_Convert.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Convert.HelpText = "";
            this.chkIs_Convert.LabelLenght = 136;
            this.chkIs_Convert.LabelText = "Mẫu chuyển đổi giấy";
            this.chkIs_Convert.Location = new System.Drawing.Point(400, 348);
            this.chkIs_Convert.Margin = new System.Windows.Forms.Padding(4);
            this.chkIs_Convert.Name = "chkIs_Convert";
            this.chkIs_Convert.Size = new System.Drawing.Size(156, 25);
            this.chkIs_Convert.TabIndex = 7;
            this.chkIs_Convert.Text = "Mẫu chuyển đổi giấy";
            // 
            // cmdSave_File
            // 
            this.cmdSave_File.HelpText = "";
            this.cmdSave_File.Location = new System.Drawing.Point(563, 348);
            this.cmdSave_File.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSave_File.Name = "cmdSave_File";
            this.cmdSave_File.Size = new System.Drawing.Size(100, 28);
            this.cmdSave_File.TabIndex = 41;
            this.cmdSave_File.Text = "Chọn mẫu";
            this.cmdSave_File.Click += new System.EventHandler(this.cmdSave_File_Click);
            // 
            // cmdImportFileCert
            // 
            this.cmdImportFileCert.HelpText = "";
            this.cmdImportFileCert.Location = new System.Drawing.Point(777, 348);
            this.cmdImportFileCert.Margin = new System.Windows.Forms.Padding(4);
            this.cmdImportFileCert.Name = "cmdImportFileCert";
            this.cmdImportFileCert.Size = new System.Drawing.Size(100, 28);
            this.cmdImportFileCert.TabIndex = 42;
            this.cmdImportFileCert.Text = "Nhận file Cert";
            this.cmdImportFileCert.Click += new System.EventHandler(this.cmdImportFileCert_Click);
            // 
            // txtChar_Break
            // 
            this.txtChar_Break.BackColor = System.Drawing.Color.Transparent;
            this.txtChar_Break.HelpText = "";
            this.txtChar_Break.IsChanged = false;
            this.txtChar_Break.LabelLength = 107;
            this.txtChar_Break.LabelText = "Số ký tự:";
            this.txtChar_Break.Location = new System.Drawing.Point(4, 381);
            this.txtChar_Break.Margin = new System.Windows.Forms.Padding(4);
            this.txtChar_Break.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtChar_Break.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtChar_Break.Name = "txtChar_Break";
            this.txtChar_Break.Size = new System.Drawing.Size(232, 25);
            this.txtChar_Break.TabIndex = 45;
            this.txtChar_Break.Text = "Số ký tự:";
            // 
            // txtNum_One_Page
            // 
            this.txtNum_One_Page.BackColor = System.Drawing.Color.Transparent;
            this.txtNum_One_Page.HelpText = "";
            this.txtNum_One_Page.IsChanged = false;
            this.txtNum_One_Page.LabelLength = 120;
            this.txtNum_One_Page.LabelText = "Số dòng 1 trang:";
            this.txtNum_One_Page.Location = new System.Drawing.Point(243, 381);
            this.txtNum_One_Page.Margin = new System.Windows.Forms.Padding(4);
            this.txtNum_One_Page.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum_One_Page.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum_One_Page.Name = "txtNum_One_Page";
            this.txtNum_One_Page.Size = new System.Drawing.Size(249, 25);
            this.txtNum_One_Page.TabIndex = 46;
            this.txtNum_One_Page.Text = "Số dòng 1 trang:";
            // 
            // txtNum_Multi_Page
            // 
            this.txtNum_Multi_Page.BackColor = System.Drawing.Color.Transparent;
            this.txtNum_Multi_Page.HelpText = "";
            this.txtNum_Multi_Page.IsChanged = false;
            this.txtNum_Multi_Page.LabelLength = 120;
            this.txtNum_Multi_Page.LabelText = "Số dòng n trang:";
            this.txtNum_Multi_Page.Location = new System.Drawing.Point(527, 382);
            this.txtNum_Multi_Page.Margin = new System.Windows.Forms.Padding(4);
            this.txtNum_Multi_Page.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum_Multi_Page.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum_Multi_Page.Name = "txtNum_Multi_Page";
            this.txtNum_Multi_Page.Size = new System.Drawing.Size(243, 25);
            this.txtNum_Multi_Page.TabIndex = 47;
            this.txtNum_Multi_Page.Text = "Số dòng n trang:";
            // 
            // txtChar_BreakVB
            // 
            this.txtChar_BreakVB.BackColor = System.Drawing.Color.Transparent;
            this.txtChar_BreakVB.HelpText = "";
            this.txtChar_BreakVB.IsChanged = false;
            this.txtChar_BreakVB.LabelLength = 107;
            this.txtChar_BreakVB.LabelText = "Số ký tự VB:";
            this.txtChar_BreakVB.Location = new System.Drawing.Point(4, 411);
            this.txtChar_BreakVB.Margin = new System.Windows.Forms.Padding(4);
            this.txtChar_BreakVB.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtChar_BreakVB.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtChar_BreakVB.Name = "txtChar_BreakVB";
            this.txtChar_BreakVB.Size = new System.Drawing.Size(232, 25);
            this.txtChar_BreakVB.TabIndex = 49;
            this.txtChar_BreakVB.Text = "Số ký tự VB:";
            // 
            // txtNum_One_PageVB
            // 
            this.txtNum_One_PageVB.BackColor = System.Drawing.Color.Transparent;
            this.txtNum_One_PageVB.HelpText = "";
            this.txtNum_One_PageVB.IsChanged = false;
            this.txtNum_One_PageVB.LabelLength = 120;
            this.txtNum_One_PageVB.LabelText = "Số dòng 1 trang VB:";
            this.txtNum_One_PageVB.Location = new System.Drawing.Point(243, 411);
            this.txtNum_One_PageVB.Margin = new System.Windows.Forms.Padding(4);
            this.txtNum_One_PageVB.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum_One_PageVB.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum_One_PageVB.Name = "txtNum_One_PageVB";
            this.txtNum_One_PageVB.Size = new System.Drawing.Size(249, 25);
            this.txtNum_One_PageVB.TabIndex = 50;
            this.txtNum_One_PageVB.Text = "Số dòng 1 trang VB:";
            // 
            // txtNum_Multi_PageVB
            // 
            this.txtNum_Multi_PageVB.BackColor = System.Drawing.Color.Transparent;
            this.txtNum_Multi_PageVB.HelpText = "";
            this.txtNum_Multi_PageVB.IsChanged = false;
            this.txtNum_Multi_PageVB.LabelLength = 120;
            this.txtNum_Multi_PageVB.LabelText = "Số dòng n trang VB:";
            this.txtNum_Multi_PageVB.Location = new System.Drawing.Point(527, 412);
            this.txtNum_Multi_PageVB.Margin = new System.Windows.Forms.Padding(4);
            this.txtNum_Multi_PageVB.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum_Multi_PageVB.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum_Multi_PageVB.Name = "txtNum_Multi_PageVB";
            this.txtNum_Multi_PageVB.Size = new System.Drawing.Size(243, 25);
            this.txtNum_Multi_PageVB.TabIndex = 51;
            this.txtNum_Multi_PageVB.Text = "Số dòng n trang VB:";
            // 
            // groupPrdetail
            // 
            this.groupPrdetail.BorderColor = System.Drawing.Color.Empty;
            this.groupPrdetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupPrdetail.Controls.Add(this.txtOrganization_Id);
            this.groupPrdetail.Controls.Add(this.cmdOrgList);
            this.groupPrdetail.Controls.Add(this.txtTax_File_Number);
            this.groupPrdetail.Controls.Add(this.txtPr_Detail_Name);
            this.groupPrdetail.Controls.Add(this.txtPr_Detail_Name2);
            this.groupPrdetail.Controls.Add(this.txtAddress);
            this.groupPrdetail.Controls.Add(this.txtTax_File_Number_Sent);
            this.groupPrdetail.Controls.Add(this.txtPhone);
            this.groupPrdetail.Controls.Add(this.txtFax);
            this.groupPrdetail.Controls.Add(this.txtWebsite);
            this.groupPrdetail.Controls.Add(this.txtBank_Account);
            this.groupPrdetail.Controls.Add(this.txtBank_Name);
            this.groupPrdetail.Location = new System.Drawing.Point(14, 6);
            this.groupPrdetail.Margin = new System.Windows.Forms.Padding(4);
            this.groupPrdetail.Name = "groupPrdetail";
            this.groupPrdetail.ShowCaption = false;
            this.groupPrdetail.Size = new System.Drawing.Size(899, 151);
            this.groupPrdetail.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPrdetail.TabIndex = 44;
            this.groupPrdetail.Text = "Thông tin đơn vị";
            // 
            // txtOrganization_Id
            // 
            this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtOrganization_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization_Id.HelpText = "";
            this.txtOrganization_Id.LabelLength = 107;
            this.txtOrganization_Id.LabelText = "Đơn vị áp dụng:";
            this.txtOrganization_Id.Location = new System.Drawing.Point(5, 2);
            this.txtOrganization_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrganization_Id.Name = "txtOrganization_Id";
            this.txtOrganization_Id.Size = new System.Drawing.Size(839, 25);
            this.txtOrganization_Id.TabIndex = 3;
            this.txtOrganization_Id.Text = "Đơn vị áp dụng:";
            // 
            // cmdOrgList
            // 
            this.cmdOrgList.HelpText = "";
            this.cmdOrgList.Location = new System.Drawing.Point(848, 4);
            this.cmdOrgList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmdOrgList.Name = "cmdOrgList";
            this.cmdOrgList.Size = new System.Drawing.Size(43, 21);
            this.cmdOrgList.TabIndex = 5;
            this.cmdOrgList.Text = "...";
            this.cmdOrgList.Click += new System.EventHandler(this.cmdOrgList_Click);
            // 
            // txtPr_Detail_Name2
            // 
            this.txtPr_Detail_Name2.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name2.HelpText = "";
            this.txtPr_Detail_Name2.LabelLength = 107;
            this.txtPr_Detail_Name2.LabelText = "Tên đơn vị bh:";
            this.txtPr_Detail_Name2.Location = new System.Drawing.Point(0, 15);
            this.txtPr_Detail_Name2.Margin = new System.Windows.Forms.Padding(4);
            this.txtPr_Detail_Name2.Name = "txtPr_Detail_Name2";
            this.txtPr_Detail_Name2.Size = new System.Drawing.Size(885, 25);
            this.txtPr_Detail_Name2.TabIndex = 3;
            this.txtPr_Detail_Name2.Text = "Tên đơn vị bh:";
            // 
            // txtTax_File_Number_Sent
            // 
            this.txtTax_File_Number_Sent.BackColor = System.Drawing.Color.Transparent;
            this.txtTax_File_Number_Sent.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTax_File_Number_Sent.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTax_File_Number_Sent.HelpText = "";
            this.txtTax_File_Number_Sent.LabelLength = 107;
            this.txtTax_File_Number_Sent.LabelText = "Mã số thuế ng gửi :";
            this.txtTax_File_Number_Sent.Location = new System.Drawing.Point(605, 59);
            this.txtTax_File_Number_Sent.Margin = new System.Windows.Forms.Padding(4);
            this.txtTax_File_Number_Sent.Name = "txtTax_File_Number_Sent";
            this.txtTax_File_Number_Sent.Size = new System.Drawing.Size(286, 25);
            this.txtTax_File_Number_Sent.TabIndex = 2;
            this.txtTax_File_Number_Sent.Text = "Mã số thuế ng gửi :";
            // 
            // FrmDm_Prints_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 655);
            this.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.Name = "FrmDm_Prints_EditDetail";
            this.Text = "FrmDm_Prints_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPrints)).EndInit();
            this.groupPrints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPrdetail)).EndInit();
            this.groupPrdetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboUnit;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPrintsTypeId;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPrintsName;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPrintsId;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboAccount_Id_Cost;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtPrints_Value;
        private GARRERIA.Base.Controls.GARRERIATextCom txtSample_Template_Prints;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPrint_Type_Name;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboReport_Name;
        private GARRERIA.Base.Controls.GARRERIAButton btnPreview;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPrints_Serie;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTax_File_Number;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFax;
        private GARRERIA.Base.Controls.GARRERIATextCom txtWebsite;
        private GARRERIA.Base.Controls.GARRERIATextCom txtBank_Account;
        private GARRERIA.Base.Controls.GARRERIATextCom txtBank_Name;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupPrdetail;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupPrints;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSave_File;
        private GARRERIA.Base.Controls.GARRERIAButton cmdOrgList;
        private GARRERIA.Base.Controls.GARRERIATextCom txtOrganization_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom txtUser_Sign;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPassword_Sign;
        private GARRERIA.Base.Controls.GARRERIATextCom txtKey_Cert;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Name2;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Convert;
        private GARRERIA.Base.Controls.GARRERIAButton cmdImportFileCert;
        private GARRERIA.Base.Controls.GARRERIAButton cmdGetcert;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Name_En;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboXml_Type;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboEInv_Form;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtChar_Break;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtNum_One_Page;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtNum_Multi_Page;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTemplate_Prints;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Page;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtChar_BreakVB;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtNum_One_PageVB;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtNum_Multi_PageVB;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTax_File_Number_Sent;
    }
}
