using System;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Contract_Provider : GARRERIA.Base.Forms.FrmBase2
    {
        private void InitializeComponent()
        {
            this.notesMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.actionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.headerGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.statusCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.taxNoText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.taxAddressText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.contractNoText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.providerCodeText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.contactText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.bankNameText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.accountText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.providerNameText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.contractTitleText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.remarksText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.referenceText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.detailGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.addressText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.phoneText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.bankAccountPicker = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.ibanText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.swiftText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.branchText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.termsGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.attachmentGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.documentText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.browseButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.printButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.scheduleGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.termCodeText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.termDescriptionText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.addTermButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.effectiveDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.expiryDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.weightNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.limitText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.minimumText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.maximumText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.rateNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.quantityNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.amountNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.discountNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.startDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.endDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.signedDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.commentsMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.paymentGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cityText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.stateText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.saveButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.deleteButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.refreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.postalCodeText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.currencyText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.countryText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.emailText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.reviewDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.approvalDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.exchangeText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.closingDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.issueDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.renewalDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.initialFocusText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.descriptionMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.searchText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerGroup)).BeginInit();
            this.headerGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailGroup)).BeginInit();
            this.detailGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.termsGroup)).BeginInit();
            this.termsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentGroup)).BeginInit();
            this.attachmentGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleGroup)).BeginInit();
            this.scheduleGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentGroup)).BeginInit();
            this.paymentGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(97956, 33574);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(73, 640);
            this.groupBottom.Size = new System.Drawing.Size(86081, 25276);
            // 
            // groupBottom0
            // 
            this.groupBottom0.Location = new System.Drawing.Point(19, 602);
            this.groupBottom0.Size = new System.Drawing.Size(99075, 26110);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.paymentGroup);
            this.groupHeader.Controls.Add(this.termsGroup);
            this.groupHeader.Controls.Add(this.exportButton);
            this.groupHeader.Controls.Add(this.referenceText);
            this.groupHeader.Controls.Add(this.initialFocusText);
            this.groupHeader.Controls.Add(this.remarksText);
            this.groupHeader.Controls.Add(this.detailGroup);
            this.groupHeader.Controls.Add(this.branchText);
            this.groupHeader.Controls.Add(this.swiftText);
            this.groupHeader.Controls.Add(this.ibanText);
            this.groupHeader.Controls.Add(this.headerGroup);
            this.groupHeader.Controls.Add(this.notesMemo);
            this.groupHeader.Location = new System.Drawing.Point(16, 43);
            this.groupHeader.Size = new System.Drawing.Size(808, 561);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(19, 43);
            this.groupGrid.Size = new System.Drawing.Size(99075, 26110);
            // 
            // palExtTop
            // 
            this.palExtTop.Size = new System.Drawing.Size(97956, 33574);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(829, 616);
            this.palRight.Size = new System.Drawing.Size(829, 616);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(800, 485);
            // 
            // notesMemo
            // 
            this.notesMemo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.notesMemo.HelpText = "";
            this.notesMemo.LabelLength = 120;
            this.notesMemo.LabelText = "备注";
            this.notesMemo.Location = new System.Drawing.Point(15, 442);
            this.notesMemo.Name = "notesMemo";
            this.notesMemo.Size = new System.Drawing.Size(776, 42);
            this.notesMemo.TabIndex = 6;
            this.notesMemo.Text = "备注";
            // 
            // actionButton
            // 
            this.actionButton.HelpText = "";
            this.actionButton.Location = new System.Drawing.Point(114, 22);
            this.actionButton.Name = "actionButton";
            this.actionButton.Size = new System.Drawing.Size(75, 31);
            this.actionButton.TabIndex = 2;
            this.actionButton.Text = "添加(&A)";
            this.actionButton.Click += new System.EventHandler(this.OnBrowseFileClickOne);
            // 
            // headerGroup
            // 
            this.headerGroup.Controls.Add(this.statusCombo);
            this.headerGroup.Controls.Add(this.taxNoText);
            this.headerGroup.Controls.Add(this.taxAddressText);
            this.headerGroup.Controls.Add(this.contractNoText);
            this.headerGroup.Controls.Add(this.providerCodeText);
            this.headerGroup.Controls.Add(this.contactText);
            this.headerGroup.Controls.Add(this.bankNameText);
            this.headerGroup.Controls.Add(this.accountText);
            this.headerGroup.Controls.Add(this.providerNameText);
            this.headerGroup.Controls.Add(this.contractTitleText);
            this.headerGroup.Location = new System.Drawing.Point(9, 183);
            this.headerGroup.Name = "headerGroup";
            this.headerGroup.Size = new System.Drawing.Size(795, 255);
            this.headerGroup.TabIndex = 5;
            this.headerGroup.Text = "个人信息";
            // 
            // statusCombo
            // 
            this.statusCombo.BackColor = System.Drawing.Color.Transparent;
            this.statusCombo.HelpText = "";
            this.statusCombo.IsChanged = true;
            this.statusCombo.LabelText = "类型";
            this.statusCombo.Location = new System.Drawing.Point(20, 34);
            this.statusCombo.Name = "statusCombo";
            this.statusCombo.Size = new System.Drawing.Size(379, 36);
            this.statusCombo.TabIndex = 1;
            this.statusCombo.Text = "类型";
            // 
            // taxNoText
            // 
            this.taxNoText.AccessibleName = "";
            this.taxNoText.BackColor = System.Drawing.Color.Transparent;
            this.taxNoText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.taxNoText.HelpText = "";
            this.taxNoText.LabelText = "姓名";
            this.taxNoText.Location = new System.Drawing.Point(409, 34);
            this.taxNoText.Name = "taxNoText";
            this.taxNoText.Size = new System.Drawing.Size(372, 42);
            this.taxNoText.TabIndex = 2;
            this.taxNoText.Text = "姓名";
            // 
            // taxAddressText
            // 
            this.taxAddressText.BackColor = System.Drawing.Color.Transparent;
            this.taxAddressText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.taxAddressText.HelpText = "";
            this.taxAddressText.LabelText = "邮编";
            this.taxAddressText.Location = new System.Drawing.Point(20, 121);
            this.taxAddressText.Name = "taxAddressText";
            this.taxAddressText.Size = new System.Drawing.Size(375, 42);
            this.taxAddressText.TabIndex = 5;
            this.taxAddressText.Text = "邮编";
            // 
            // contractNoText
            // 
            this.contractNoText.BackColor = System.Drawing.Color.Transparent;
            this.contractNoText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.contractNoText.HelpText = "";
            this.contractNoText.LabelText = "电话";
            this.contractNoText.Location = new System.Drawing.Point(409, 76);
            this.contractNoText.Name = "contractNoText";
            this.contractNoText.Size = new System.Drawing.Size(372, 42);
            this.contractNoText.TabIndex = 3;
            this.contractNoText.Text = "电话";
            // 
            // providerCodeText
            // 
            this.providerCodeText.BackColor = System.Drawing.Color.Transparent;
            this.providerCodeText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.providerCodeText.HelpText = "";
            this.providerCodeText.LabelText = "地址";
            this.providerCodeText.Location = new System.Drawing.Point(22, 164);
            this.providerCodeText.Name = "providerCodeText";
            this.providerCodeText.Size = new System.Drawing.Size(375, 42);
            this.providerCodeText.TabIndex = 6;
            this.providerCodeText.Text = "地址";
            // 
            // contactText
            // 
            this.contactText.AccessibleName = "";
            this.contactText.BackColor = System.Drawing.Color.Transparent;
            this.contactText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.contactText.HelpText = "";
            this.contactText.LabelText = "质量认证";
            this.contactText.Location = new System.Drawing.Point(11, 207);
            this.contactText.Name = "contactText";
            this.contactText.Size = new System.Drawing.Size(784, 42);
            this.contactText.TabIndex = 7;
            this.contactText.Text = "质量认证";
            // 
            // bankNameText
            // 
            this.bankNameText.AccessibleDescription = "";
            this.bankNameText.AccessibleName = "";
            this.bankNameText.BackColor = System.Drawing.Color.Transparent;
            this.bankNameText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.bankNameText.HelpText = "";
            this.bankNameText.LabelText = "资格证书等级";
            this.bankNameText.Location = new System.Drawing.Point(1, 121);
            this.bankNameText.Name = "bankNameText";
            this.bankNameText.Size = new System.Drawing.Size(368, 42);
            this.bankNameText.TabIndex = 4;
            this.bankNameText.Text = "资格证书等级";
            // 
            // accountText
            // 
            this.accountText.AccessibleDescription = "";
            this.accountText.AccessibleName = "";
            this.accountText.BackColor = System.Drawing.Color.Transparent;
            this.accountText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.accountText.HelpText = "";
            this.accountText.LabelText = "业务时间（年）";
            this.accountText.Location = new System.Drawing.Point(417, 120);
            this.accountText.Name = "accountText";
            this.accountText.Size = new System.Drawing.Size(368, 42);
            this.accountText.TabIndex = 3;
            this.accountText.Text = "业务时间（年）";
            // 
            // providerNameText
            // 
            this.providerNameText.AccessibleName = "";
            this.providerNameText.BackColor = System.Drawing.Color.Transparent;
            this.providerNameText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.providerNameText.HelpText = "";
            this.providerNameText.LabelText = "传真";
            this.providerNameText.Location = new System.Drawing.Point(412, 164);
            this.providerNameText.Name = "providerNameText";
            this.providerNameText.Size = new System.Drawing.Size(378, 42);
            this.providerNameText.TabIndex = 7;
            this.providerNameText.Text = "传真";
            // 
            // contractTitleText
            // 
            this.contractTitleText.BackColor = System.Drawing.Color.Transparent;
            this.contractTitleText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.contractTitleText.HelpText = "";
            this.contractTitleText.LabelText = "主营业务";
            this.contractTitleText.Location = new System.Drawing.Point(9, 78);
            this.contractTitleText.Name = "contractTitleText";
            this.contractTitleText.Size = new System.Drawing.Size(382, 37);
            this.contractTitleText.TabIndex = 2;
            this.contractTitleText.Text = "主营业务";
            // 
            // remarksText
            // 
            this.remarksText.AccessibleName = "";
            this.remarksText.BackColor = System.Drawing.Color.Transparent;
            this.remarksText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.remarksText.HelpText = "";
            this.remarksText.LabelLength = 120;
            this.remarksText.LabelText = "单位性质";
            this.remarksText.Location = new System.Drawing.Point(33, 44);
            this.remarksText.Name = "remarksText";
            this.remarksText.Size = new System.Drawing.Size(369, 42);
            this.remarksText.TabIndex = 2;
            this.remarksText.Text = "单位性质";
            // 
            // referenceText
            // 
            this.referenceText.AccessibleName = "";
            this.referenceText.BackColor = System.Drawing.Color.Transparent;
            this.referenceText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.referenceText.HelpText = "";
            this.referenceText.LabelText = "编号";
            this.referenceText.Location = new System.Drawing.Point(401, 32);
            this.referenceText.Name = "referenceText";
            this.referenceText.Size = new System.Drawing.Size(382, 56);
            this.referenceText.TabIndex = 3;
            this.referenceText.Text = "编号";
            // 
            // detailGroup
            // 
            this.detailGroup.Controls.Add(this.addressText);
            this.detailGroup.Controls.Add(this.phoneText);
            this.detailGroup.Controls.Add(this.bankAccountPicker);
            this.detailGroup.Location = new System.Drawing.Point(9, 65);
            this.detailGroup.Name = "detailGroup";
            this.detailGroup.Size = new System.Drawing.Size(795, 115);
            this.detailGroup.TabIndex = 3;
            this.detailGroup.Text = "合同信息";
            // 
            // addressText
            // 
            this.addressText.AccessibleDescription = "";
            this.addressText.AccessibleName = "";
            this.addressText.BackColor = System.Drawing.Color.Transparent;
            this.addressText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.addressText.HelpText = "";
            this.addressText.LabelLength = 120;
            this.addressText.LabelText = "地址";
            this.addressText.Location = new System.Drawing.Point(32, 70);
            this.addressText.Name = "addressText";
            this.addressText.Size = new System.Drawing.Size(370, 44);
            this.addressText.TabIndex = 2;
            this.addressText.Text = "地址";
            // 
            // phoneText
            // 
            this.phoneText.AccessibleDescription = "";
            this.phoneText.AccessibleName = "";
            this.phoneText.BackColor = System.Drawing.Color.Transparent;
            this.phoneText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.phoneText.HelpText = "";
            this.phoneText.LabelLength = 120;
            this.phoneText.LabelText = "聘用类别";
            this.phoneText.Location = new System.Drawing.Point(30, 31);
            this.phoneText.Name = "phoneText";
            this.phoneText.Size = new System.Drawing.Size(372, 38);
            this.phoneText.TabIndex = 1;
            this.phoneText.Text = "聘用类别";
            // 
            // bankAccountPicker
            // 
            this.bankAccountPicker.AccessibleDescription = "";
            this.bankAccountPicker.BackColor = System.Drawing.Color.Transparent;
            this.bankAccountPicker.DisplayName = "";
            this.bankAccountPicker.HelpText = "";
            this.bankAccountPicker.IsChanged = true;
            this.bankAccountPicker.LabelText = "聘用部门";
            this.bankAccountPicker.Location = new System.Drawing.Point(401, 36);
            this.bankAccountPicker.Name = "bankAccountPicker";
            this.bankAccountPicker.Size = new System.Drawing.Size(381, 34);
            this.bankAccountPicker.TabIndex = 2;
            this.bankAccountPicker.Text = "聘用部门";
            this.bankAccountPicker.TextIDLength = 120;
            this.bankAccountPicker.TextNameLength = 120;
            this.bankAccountPicker.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.RunLookupAndRefresh);
            this.bankAccountPicker.Leave += new System.EventHandler(this.RunProcessAndRefresh);
            // 
            // ibanText
            // 
            this.ibanText.AccessibleDescription = "";
            this.ibanText.AccessibleName = "";
            this.ibanText.BackColor = System.Drawing.Color.Transparent;
            this.ibanText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ibanText.HelpText = "";
            this.ibanText.LabelLength = 120;
            this.ibanText.LabelText = "部门经理";
            this.ibanText.Location = new System.Drawing.Point(28, 133);
            this.ibanText.Name = "ibanText";
            this.ibanText.Size = new System.Drawing.Size(375, 41);
            this.ibanText.TabIndex = 3;
            this.ibanText.Text = "部门经理";
            // 
            // swiftText
            // 
            this.swiftText.AccessibleDescription = "";
            this.swiftText.AccessibleName = "";
            this.swiftText.BackColor = System.Drawing.Color.Transparent;
            this.swiftText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.swiftText.HelpText = "";
            this.swiftText.LabelLength = 120;
            this.swiftText.LabelText = "联系方式";
            this.swiftText.Location = new System.Drawing.Point(401, 134);
            this.swiftText.Name = "swiftText";
            this.swiftText.Size = new System.Drawing.Size(382, 42);
            this.swiftText.TabIndex = 4;
            this.swiftText.Text = "联系方式";
            // 
            // branchText
            // 
            this.branchText.AccessibleDescription = "";
            this.branchText.AccessibleName = "";
            this.branchText.BackColor = System.Drawing.Color.Transparent;
            this.branchText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.branchText.HelpText = "";
            this.branchText.LabelLength = 120;
            this.branchText.LabelText = "冷选编号";
            this.branchText.Location = new System.Drawing.Point(32, 185);
            this.branchText.Name = "branchText";
            this.branchText.Size = new System.Drawing.Size(371, 42);
            this.branchText.TabIndex = 6;
            this.branchText.Text = "冷选编号";
            // 
            // termsGroup
            // 
            this.termsGroup.Controls.Add(this.attachmentGroup);
            this.termsGroup.Controls.Add(this.scheduleGroup);
            this.termsGroup.Controls.Add(this.limitText);
            this.termsGroup.Controls.Add(this.minimumText);
            this.termsGroup.Controls.Add(this.maximumText);
            this.termsGroup.Controls.Add(this.rateNumeric);
            this.termsGroup.Controls.Add(this.quantityNumeric);
            this.termsGroup.Controls.Add(this.amountNumeric);
            this.termsGroup.Controls.Add(this.discountNumeric);
            this.termsGroup.Controls.Add(this.actionButton);
            this.termsGroup.Controls.Add(this.startDate);
            this.termsGroup.Controls.Add(this.endDate);
            this.termsGroup.Controls.Add(this.signedDate);
            this.termsGroup.Controls.Add(this.commentsMemo);
            this.termsGroup.Location = new System.Drawing.Point(0, 0);
            this.termsGroup.Name = "termsGroup";
            this.termsGroup.Size = new System.Drawing.Size(810, 329);
            this.termsGroup.TabIndex = 1;
            this.termsGroup.Text = "付款设置";
            // 
            // attachmentGroup
            // 
            this.attachmentGroup.Controls.Add(this.documentText);
            this.attachmentGroup.Controls.Add(this.browseButton);
            this.attachmentGroup.Controls.Add(this.printButton);
            this.attachmentGroup.Location = new System.Drawing.Point(17, 12);
            this.attachmentGroup.Name = "attachmentGroup";
            this.attachmentGroup.Size = new System.Drawing.Size(399, 68);
            this.attachmentGroup.TabIndex = 1;
            this.attachmentGroup.Text = "编号";
            // 
            // documentText
            // 
            this.documentText.AccessibleDescription = "";
            this.documentText.AccessibleName = "";
            this.documentText.BackColor = System.Drawing.Color.Transparent;
            this.documentText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.documentText.HelpText = "";
            this.documentText.LabelLength = 120;
            this.documentText.LabelText = "编号";
            this.documentText.Location = new System.Drawing.Point(2, 24);
            this.documentText.Name = "documentText";
            this.documentText.Size = new System.Drawing.Size(268, 40);
            this.documentText.TabIndex = 6;
            this.documentText.Text = "编号";
            // 
            // browseButton
            // 
            this.browseButton.HelpText = "";
            this.browseButton.Location = new System.Drawing.Point(303, 24);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 31);
            this.browseButton.TabIndex = 10;
            this.browseButton.Text = "册除(&D)";
            this.browseButton.Click += new System.EventHandler(this.HandleEmptyClick);
            // 
            // printButton
            // 
            this.printButton.HelpText = "";
            this.printButton.Location = new System.Drawing.Point(215, 24);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(75, 31);
            this.printButton.TabIndex = 9;
            this.printButton.Text = "添加(&A)";
            this.printButton.Click += new System.EventHandler(this.OnBrowseFileClickThree);
            // 
            // scheduleGroup
            // 
            this.scheduleGroup.Controls.Add(this.termCodeText);
            this.scheduleGroup.Controls.Add(this.termDescriptionText);
            this.scheduleGroup.Controls.Add(this.addTermButton);
            this.scheduleGroup.Controls.Add(this.effectiveDate);
            this.scheduleGroup.Controls.Add(this.expiryDate);
            this.scheduleGroup.Controls.Add(this.weightNumeric);
            this.scheduleGroup.Location = new System.Drawing.Point(419, 4);
            this.scheduleGroup.Name = "scheduleGroup";
            this.scheduleGroup.Size = new System.Drawing.Size(386, 76);
            this.scheduleGroup.TabIndex = 2;
            this.scheduleGroup.Text = "预付金";
            // 
            // termCodeText
            // 
            this.termCodeText.AccessibleDescription = "";
            this.termCodeText.AccessibleName = "";
            this.termCodeText.BackColor = System.Drawing.Color.Transparent;
            this.termCodeText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.termCodeText.HelpText = "";
            this.termCodeText.LabelLength = 120;
            this.termCodeText.LabelText = "税前金额";
            this.termCodeText.Location = new System.Drawing.Point(4, 15);
            this.termCodeText.Name = "termCodeText";
            this.termCodeText.Size = new System.Drawing.Size(180, 38);
            this.termCodeText.TabIndex = 6;
            this.termCodeText.Text = "税前金额";
            // 
            // termDescriptionText
            // 
            this.termDescriptionText.AccessibleDescription = "";
            this.termDescriptionText.AccessibleName = "";
            this.termDescriptionText.BackColor = System.Drawing.Color.Transparent;
            this.termDescriptionText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.termDescriptionText.HelpText = "";
            this.termDescriptionText.LabelLength = 120;
            this.termDescriptionText.LabelText = "税后金额";
            this.termDescriptionText.Location = new System.Drawing.Point(209, 15);
            this.termDescriptionText.Name = "termDescriptionText";
            this.termDescriptionText.Size = new System.Drawing.Size(169, 40);
            this.termDescriptionText.TabIndex = 7;
            this.termDescriptionText.Text = "税后金额";
            // 
            // addTermButton
            // 
            this.addTermButton.HelpText = "";
            this.addTermButton.Location = new System.Drawing.Point(303, 53);
            this.addTermButton.Name = "addTermButton";
            this.addTermButton.Size = new System.Drawing.Size(75, 31);
            this.addTermButton.TabIndex = 12;
            this.addTermButton.Text = "添加(&A)";
            this.addTermButton.Click += new System.EventHandler(this.OnBrowseFileClickTwo);
            // 
            // effectiveDate
            // 
            this.effectiveDate.AccessibleDescription = "";
            this.effectiveDate.BackColor = System.Drawing.Color.Transparent;
            this.effectiveDate.HelpText = "";
            this.effectiveDate.IsChanged = true;
            this.effectiveDate.LabelLength = 120;
            this.effectiveDate.LabelText = "提交日期";
            this.effectiveDate.Location = new System.Drawing.Point(13, 58);
            this.effectiveDate.Name = "effectiveDate";
            this.effectiveDate.Size = new System.Drawing.Size(285, 39);
            this.effectiveDate.TabIndex = 10;
            this.effectiveDate.Text = "提交日期";
            // 
            // expiryDate
            // 
            this.expiryDate.AccessibleDescription = "";
            this.expiryDate.BackColor = System.Drawing.Color.Transparent;
            this.expiryDate.HelpText = "";
            this.expiryDate.IsChanged = true;
            this.expiryDate.LabelLength = 120;
            this.expiryDate.LabelText = "到期日";
            this.expiryDate.Location = new System.Drawing.Point(212, 57);
            this.expiryDate.Name = "expiryDate";
            this.expiryDate.Size = new System.Drawing.Size(165, 40);
            this.expiryDate.TabIndex = 11;
            this.expiryDate.Text = "到期日";
            // 
            // weightNumeric
            // 
            this.weightNumeric.AccessibleDescription = "";
            this.weightNumeric.BackColor = System.Drawing.Color.Transparent;
            this.weightNumeric.HelpText = "";
            this.weightNumeric.IsChanged = true;
            this.weightNumeric.LabelLength = 120;
            this.weightNumeric.LabelText = "付款比例";
            this.weightNumeric.Location = new System.Drawing.Point(16, 35);
            this.weightNumeric.Max = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.weightNumeric.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.weightNumeric.Name = "weightNumeric";
            this.weightNumeric.Size = new System.Drawing.Size(184, 40);
            this.weightNumeric.TabIndex = 8;
            this.weightNumeric.Text = "付款比例";
            // 
            // limitText
            // 
            this.limitText.AccessibleDescription = "";
            this.limitText.AccessibleName = "";
            this.limitText.BackColor = System.Drawing.Color.Transparent;
            this.limitText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.limitText.HelpText = "";
            this.limitText.LabelText = "聘用类别";
            this.limitText.Location = new System.Drawing.Point(360, 246);
            this.limitText.Name = "limitText";
            this.limitText.Size = new System.Drawing.Size(409, 42);
            this.limitText.TabIndex = 9;
            this.limitText.Text = "聘用类别";
            // 
            // minimumText
            // 
            this.minimumText.AccessibleName = "";
            this.minimumText.BackColor = System.Drawing.Color.Transparent;
            this.minimumText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.minimumText.HelpText = "";
            this.minimumText.LabelLength = 120;
            this.minimumText.LabelText = "创建人";
            this.minimumText.Location = new System.Drawing.Point(16, 174);
            this.minimumText.Name = "minimumText";
            this.minimumText.Size = new System.Drawing.Size(352, 42);
            this.minimumText.TabIndex = 6;
            this.minimumText.Text = "创建人";
            // 
            // maximumText
            // 
            this.maximumText.AccessibleDescription = "";
            this.maximumText.AccessibleName = "";
            this.maximumText.BackColor = System.Drawing.Color.Transparent;
            this.maximumText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.maximumText.HelpText = "";
            this.maximumText.LabelLength = 120;
            this.maximumText.LabelText = "状态";
            this.maximumText.Location = new System.Drawing.Point(358, 207);
            this.maximumText.Name = "maximumText";
            this.maximumText.Size = new System.Drawing.Size(408, 42);
            this.maximumText.TabIndex = 8;
            this.maximumText.Text = "状态";
            // 
            // rateNumeric
            // 
            this.rateNumeric.AccessibleDescription = "";
            this.rateNumeric.BackColor = System.Drawing.Color.Transparent;
            this.rateNumeric.HelpText = "";
            this.rateNumeric.IsChanged = true;
            this.rateNumeric.LabelLength = 120;
            this.rateNumeric.LabelText = "保证金额";
            this.rateNumeric.Location = new System.Drawing.Point(12, 125);
            this.rateNumeric.Max = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.rateNumeric.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.rateNumeric.Name = "rateNumeric";
            this.rateNumeric.Size = new System.Drawing.Size(182, 40);
            this.rateNumeric.TabIndex = 14;
            this.rateNumeric.Text = "保证金额";
            // 
            // quantityNumeric
            // 
            this.quantityNumeric.AccessibleDescription = "";
            this.quantityNumeric.BackColor = System.Drawing.Color.Transparent;
            this.quantityNumeric.HelpText = "";
            this.quantityNumeric.IsChanged = true;
            this.quantityNumeric.LabelLength = 120;
            this.quantityNumeric.LabelText = "返保金";
            this.quantityNumeric.Location = new System.Drawing.Point(212, 125);
            this.quantityNumeric.Max = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.quantityNumeric.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.quantityNumeric.Name = "quantityNumeric";
            this.quantityNumeric.Size = new System.Drawing.Size(177, 40);
            this.quantityNumeric.TabIndex = 15;
            this.quantityNumeric.Text = "返保金";
            // 
            // amountNumeric
            // 
            this.amountNumeric.AccessibleDescription = "";
            this.amountNumeric.BackColor = System.Drawing.Color.Transparent;
            this.amountNumeric.HelpText = "";
            this.amountNumeric.IsChanged = true;
            this.amountNumeric.LabelLength = 120;
            this.amountNumeric.LabelText = "首款";
            this.amountNumeric.Location = new System.Drawing.Point(10, 88);
            this.amountNumeric.Max = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.amountNumeric.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.amountNumeric.Name = "amountNumeric";
            this.amountNumeric.Size = new System.Drawing.Size(184, 40);
            this.amountNumeric.TabIndex = 13;
            this.amountNumeric.Text = "首款";
            // 
            // discountNumeric
            // 
            this.discountNumeric.AccessibleDescription = "";
            this.discountNumeric.BackColor = System.Drawing.Color.Transparent;
            this.discountNumeric.HelpText = "";
            this.discountNumeric.IsChanged = true;
            this.discountNumeric.LabelLength = 120;
            this.discountNumeric.LabelText = "质保金";
            this.discountNumeric.Location = new System.Drawing.Point(212, 88);
            this.discountNumeric.Max = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.discountNumeric.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.discountNumeric.Name = "discountNumeric";
            this.discountNumeric.Size = new System.Drawing.Size(177, 40);
            this.discountNumeric.TabIndex = 16;
            this.discountNumeric.Text = "质保金";
            // 
            // startDate
            // 
            this.startDate.AccessibleDescription = "";
            this.startDate.BackColor = System.Drawing.Color.Transparent;
            this.startDate.HelpText = "";
            this.startDate.IsChanged = true;
            this.startDate.LabelLength = 120;
            this.startDate.LabelText = "采购通知书";
            this.startDate.Location = new System.Drawing.Point(11, 283);
            this.startDate.Name = "startDate";
            this.startDate.Size = new System.Drawing.Size(338, 39);
            this.startDate.TabIndex = 10;
            this.startDate.Text = "采购通知书";
            // 
            // endDate
            // 
            this.endDate.AccessibleDescription = "";
            this.endDate.BackColor = System.Drawing.Color.Transparent;
            this.endDate.HelpText = "";
            this.endDate.IsChanged = true;
            this.endDate.LabelLength = 120;
            this.endDate.LabelText = "合同签订日";
            this.endDate.Location = new System.Drawing.Point(360, 283);
            this.endDate.Name = "endDate";
            this.endDate.Size = new System.Drawing.Size(408, 39);
            this.endDate.TabIndex = 12;
            this.endDate.Text = "合同签订日";
            // 
            // signedDate
            // 
            this.signedDate.AccessibleDescription = "";
            this.signedDate.BackColor = System.Drawing.Color.Transparent;
            this.signedDate.HelpText = "";
            this.signedDate.IsChanged = true;
            this.signedDate.LabelLength = 120;
            this.signedDate.LabelText = "采购合同";
            this.signedDate.Location = new System.Drawing.Point(10, 246);
            this.signedDate.Name = "signedDate";
            this.signedDate.Size = new System.Drawing.Size(338, 40);
            this.signedDate.TabIndex = 11;
            this.signedDate.Text = "采购合同";
            // 
            // commentsMemo
            // 
            this.commentsMemo.AccessibleDescription = "";
            this.commentsMemo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.commentsMemo.HelpText = "";
            this.commentsMemo.LabelLength = 120;
            this.commentsMemo.LabelText = "备注";
            this.commentsMemo.Location = new System.Drawing.Point(11, 201);
            this.commentsMemo.Name = "commentsMemo";
            this.commentsMemo.Size = new System.Drawing.Size(781, 37);
            this.commentsMemo.TabIndex = 7;
            this.commentsMemo.Text = "备注";
            // 
            // paymentGroup
            // 
            this.paymentGroup.Controls.Add(this.cityText);
            this.paymentGroup.Controls.Add(this.stateText);
            this.paymentGroup.Controls.Add(this.saveButton);
            this.paymentGroup.Controls.Add(this.deleteButton);
            this.paymentGroup.Controls.Add(this.refreshButton);
            this.paymentGroup.Controls.Add(this.closeButton);
            this.paymentGroup.Controls.Add(this.postalCodeText);
            this.paymentGroup.Controls.Add(this.currencyText);
            this.paymentGroup.Controls.Add(this.countryText);
            this.paymentGroup.Controls.Add(this.searchText);
            this.paymentGroup.Controls.Add(this.emailText);
            this.paymentGroup.Controls.Add(this.reviewDate);
            this.paymentGroup.Controls.Add(this.approvalDate);
            this.paymentGroup.Controls.Add(this.exchangeText);
            this.paymentGroup.Controls.Add(this.closingDate);
            this.paymentGroup.Controls.Add(this.descriptionMemo);
            this.paymentGroup.Controls.Add(this.issueDate);
            this.paymentGroup.Controls.Add(this.renewalDate);
            this.paymentGroup.Location = new System.Drawing.Point(0, 336);
            this.paymentGroup.Name = "paymentGroup";
            this.paymentGroup.Size = new System.Drawing.Size(806, 300);
            this.paymentGroup.TabIndex = 0;
            this.paymentGroup.Text = "付款申请";
            // 
            // cityText
            // 
            this.cityText.AccessibleDescription = "";
            this.cityText.AccessibleName = "";
            this.cityText.BackColor = System.Drawing.Color.Transparent;
            this.cityText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cityText.HelpText = "";
            this.cityText.LabelLength = 120;
            this.cityText.LabelText = "提交金额";
            this.cityText.Location = new System.Drawing.Point(13, 121);
            this.cityText.Name = "cityText";
            this.cityText.Size = new System.Drawing.Size(374, 41);
            this.cityText.TabIndex = 6;
            this.cityText.Text = "提交金额";
            // 
            // stateText
            // 
            this.stateText.AccessibleDescription = "";
            this.stateText.AccessibleName = "";
            this.stateText.BackColor = System.Drawing.Color.Transparent;
            this.stateText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.stateText.HelpText = "";
            this.stateText.LabelLength = 120;
            this.stateText.LabelText = "扣款原因";
            this.stateText.Location = new System.Drawing.Point(10, 38);
            this.stateText.Name = "stateText";
            this.stateText.Size = new System.Drawing.Size(776, 41);
            this.stateText.TabIndex = 1;
            this.stateText.Text = "扣款原因";
            // 
            // saveButton
            // 
            this.saveButton.HelpText = "";
            this.saveButton.Location = new System.Drawing.Point(339, 19);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 31);
            this.saveButton.TabIndex = 20;
            this.saveButton.Text = "添加(&A)";
            this.saveButton.Click += new System.EventHandler(this.OnBrowseFileClickFour);
            // 
            // deleteButton
            // 
            this.deleteButton.HelpText = "";
            this.deleteButton.Location = new System.Drawing.Point(390, 19);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 31);
            this.deleteButton.TabIndex = 22;
            this.deleteButton.Text = "添加(&A)";
            this.deleteButton.Click += new System.EventHandler(this.OnBrowseFileClickFive);
            // 
            // refreshButton
            // 
            this.refreshButton.AccessibleDescription = "";
            this.refreshButton.HelpText = "";
            this.refreshButton.Location = new System.Drawing.Point(614, 18);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(75, 31);
            this.refreshButton.TabIndex = 4;
            this.refreshButton.Text = "添加(&A)";
            this.refreshButton.Click += new System.EventHandler(this.OnBrowseFileClickSix);
            // 
            // postalCodeText
            // 
            this.postalCodeText.AccessibleDescription = "";
            this.postalCodeText.AccessibleName = "";
            this.postalCodeText.BackColor = System.Drawing.Color.Transparent;
            this.postalCodeText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.postalCodeText.HelpText = "";
            this.postalCodeText.LabelLength = 120;
            this.postalCodeText.LabelText = "审批人";
            this.postalCodeText.Location = new System.Drawing.Point(13, 227);
            this.postalCodeText.Name = "postalCodeText";
            this.postalCodeText.Size = new System.Drawing.Size(374, 40);
            this.postalCodeText.TabIndex = 10;
            this.postalCodeText.Text = "审批人";
            // 
            // currencyText
            // 
            this.currencyText.AccessibleDescription = "";
            this.currencyText.AccessibleName = "";
            this.currencyText.BackColor = System.Drawing.Color.Transparent;
            this.currencyText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.currencyText.HelpText = "";
            this.currencyText.LabelLength = 120;
            this.currencyText.LabelText = "当时应付金额";
            this.currencyText.Location = new System.Drawing.Point(12, 259);
            this.currencyText.Name = "currencyText";
            this.currencyText.Size = new System.Drawing.Size(374, 40);
            this.currencyText.TabIndex = 11;
            this.currencyText.Text = "当时应付金额";
            // 
            // countryText
            // 
            this.countryText.AccessibleDescription = "";
            this.countryText.AccessibleName = "";
            this.countryText.BackColor = System.Drawing.Color.Transparent;
            this.countryText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.countryText.HelpText = "";
            this.countryText.LabelLength = 120;
            this.countryText.LabelText = "付款类型";
            this.countryText.Location = new System.Drawing.Point(392, 227);
            this.countryText.Name = "countryText";
            this.countryText.Size = new System.Drawing.Size(374, 40);
            this.countryText.TabIndex = 12;
            this.countryText.Text = "付款类型";
            // 
            // emailText
            // 
            this.emailText.AccessibleDescription = "";
            this.emailText.AccessibleName = "";
            this.emailText.BackColor = System.Drawing.Color.Transparent;
            this.emailText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.emailText.HelpText = "";
            this.emailText.LabelLength = 120;
            this.emailText.LabelText = "申请单号";
            this.emailText.Location = new System.Drawing.Point(392, 259);
            this.emailText.Name = "emailText";
            this.emailText.Size = new System.Drawing.Size(374, 40);
            this.emailText.TabIndex = 13;
            this.emailText.Text = "申请单号";
            // 
            // reviewDate
            // 
            this.reviewDate.AccessibleDescription = "";
            this.reviewDate.BackColor = System.Drawing.Color.Transparent;
            this.reviewDate.HelpText = "";
            this.reviewDate.IsChanged = true;
            this.reviewDate.LabelLength = 120;
            this.reviewDate.LabelText = "建议付款日期";
            this.reviewDate.Location = new System.Drawing.Point(12, 288);
            this.reviewDate.Name = "reviewDate";
            this.reviewDate.Size = new System.Drawing.Size(338, 40);
            this.reviewDate.TabIndex = 14;
            this.reviewDate.Text = "建议付款日期";
            // 
            // approvalDate
            // 
            this.approvalDate.AccessibleDescription = "";
            this.approvalDate.BackColor = System.Drawing.Color.Transparent;
            this.approvalDate.HelpText = "";
            this.approvalDate.IsChanged = true;
            this.approvalDate.LabelLength = 120;
            this.approvalDate.LabelText = "审批时间";
            this.approvalDate.Location = new System.Drawing.Point(390, 290);
            this.approvalDate.Name = "approvalDate";
            this.approvalDate.Size = new System.Drawing.Size(338, 40);
            this.approvalDate.TabIndex = 15;
            this.approvalDate.Text = "审批时间";
            // 
            // exchangeText
            // 
            this.exchangeText.AccessibleDescription = "";
            this.exchangeText.AccessibleName = "";
            this.exchangeText.BackColor = System.Drawing.Color.Transparent;
            this.exchangeText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.exchangeText.HelpText = "";
            this.exchangeText.LabelLength = 120;
            this.exchangeText.LabelText = "采购合同扣款单";
            this.exchangeText.Location = new System.Drawing.Point(11, 321);
            this.exchangeText.Name = "exchangeText";
            this.exchangeText.Size = new System.Drawing.Size(366, 42);
            this.exchangeText.TabIndex = 23;
            this.exchangeText.Text = "采购合同扣款单";
            // 
            // closingDate
            // 
            this.closingDate.AccessibleDescription = "";
            this.closingDate.BackColor = System.Drawing.Color.Transparent;
            this.closingDate.HelpText = "";
            this.closingDate.IsChanged = true;
            this.closingDate.LabelLength = 120;
            this.closingDate.LabelText = "收货日期";
            this.closingDate.Location = new System.Drawing.Point(392, 323);
            this.closingDate.Name = "closingDate";
            this.closingDate.Size = new System.Drawing.Size(338, 40);
            this.closingDate.TabIndex = 24;
            this.closingDate.Text = "收货日期";
            // 
            // issueDate
            // 
            this.issueDate.AccessibleDescription = "";
            this.issueDate.BackColor = System.Drawing.Color.Transparent;
            this.issueDate.HelpText = "";
            this.issueDate.IsChanged = true;
            this.issueDate.LabelLength = 120;
            this.issueDate.LabelText = "申请日期";
            this.issueDate.Location = new System.Drawing.Point(12, 356);
            this.issueDate.Name = "issueDate";
            this.issueDate.Size = new System.Drawing.Size(338, 42);
            this.issueDate.TabIndex = 25;
            this.issueDate.Text = "申请日期";
            // 
            // renewalDate
            // 
            this.renewalDate.AccessibleDescription = "";
            this.renewalDate.BackColor = System.Drawing.Color.Transparent;
            this.renewalDate.HelpText = "";
            this.renewalDate.IsChanged = true;
            this.renewalDate.LabelLength = 120;
            this.renewalDate.LabelText = "实际付款日期";
            this.renewalDate.Location = new System.Drawing.Point(389, 357);
            this.renewalDate.Name = "renewalDate";
            this.renewalDate.Size = new System.Drawing.Size(379, 41);
            this.renewalDate.TabIndex = 26;
            this.renewalDate.Text = "实际付款日期";
            // 
            // initialFocusText
            // 
            this.initialFocusText.AccessibleName = "";
            this.initialFocusText.BackColor = System.Drawing.Color.Transparent;
            this.initialFocusText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.initialFocusText.HelpText = "";
            this.initialFocusText.LabelLength = 120;
            this.initialFocusText.LabelText = "供应商";
            this.initialFocusText.Location = new System.Drawing.Point(33, 10);
            this.initialFocusText.Name = "initialFocusText";
            this.initialFocusText.Size = new System.Drawing.Size(369, 42);
            this.initialFocusText.TabIndex = 1;
            this.initialFocusText.Text = "供应商";
            // 
            // exportButton
            // 
            this.exportButton.HelpText = "";
            this.exportButton.Location = new System.Drawing.Point(736, 21);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 31);
            this.exportButton.TabIndex = 5;
            this.exportButton.Text = "添加(&A)";
            this.exportButton.Click += new System.EventHandler(this.SelectBuilding);
            // 
            // descriptionMemo
            // 
            this.descriptionMemo.AccessibleDescription = "";
            this.descriptionMemo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.descriptionMemo.HelpText = "";
            this.descriptionMemo.LabelLength = 120;
            this.descriptionMemo.LabelText = "备注";
            this.descriptionMemo.Location = new System.Drawing.Point(11, 179);
            this.descriptionMemo.Name = "descriptionMemo";
            this.descriptionMemo.Size = new System.Drawing.Size(781, 42);
            this.descriptionMemo.TabIndex = 7;
            this.descriptionMemo.Text = "备注";
            // 
            // searchText
            // 
            this.searchText.AccessibleDescription = "";
            this.searchText.AccessibleName = "";
            this.searchText.BackColor = System.Drawing.Color.Transparent;
            this.searchText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.searchText.HelpText = "";
            this.searchText.LabelLength = 120;
            this.searchText.LabelText = "申请部门编码";
            this.searchText.Location = new System.Drawing.Point(392, 292);
            this.searchText.Name = "searchText";
            this.searchText.Size = new System.Drawing.Size(374, 38);
            this.searchText.TabIndex = 16;
            this.searchText.Text = "申请部门编码";
            // 
            // closeButton
            // 
            this.closeButton.HelpText = "";
            this.closeButton.Location = new System.Drawing.Point(702, 18);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 31);
            this.closeButton.TabIndex = 18;
            this.closeButton.Text = "添加(&A)";
            this.closeButton.Click += new System.EventHandler(this.OnBrowseFileClickSeven);
            // 
            // FrmHr_Contract_Provider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 639);
            this.Name = "FrmContract_Provider";
            this.Text = "供应商";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerGroup)).EndInit();
            this.headerGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailGroup)).EndInit();
            this.detailGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.termsGroup)).EndInit();
            this.termsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.attachmentGroup)).EndInit();
            this.attachmentGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scheduleGroup)).EndInit();
            this.scheduleGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paymentGroup)).EndInit();
            this.paymentGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
