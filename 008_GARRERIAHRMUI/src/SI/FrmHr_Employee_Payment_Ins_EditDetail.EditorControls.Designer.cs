using GARRERIA.Base.Controls;
namespace GARRERIA.HRMUI.SI {
    partial class FrmHr_Employee_Payment_Ins_EditDetail {
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Payment_Ins_EditDetail));
            this.groupBasicInfo = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.textCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.numericHours = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.shadowPanelFooter = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.numericAllowance = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.buttonSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.numericTotal = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.buttonCalculate = new GARRERIA.Base.Controls.GARRERIAButton();
            this.numericTaxAmount = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericBaseAmount = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericDeduction = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericBonus = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericNetAmount = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.shadowPanelHeader = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.comboDepartment = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.textDescription = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.comboCurrency = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.datePayment = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.shadowPanelBody = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.textRemarks = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textReference = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dateCreated = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.comboPayCycle = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.comboEmployee = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dateEffective = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.comboPaymentType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.groupAmounts = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.numericRate = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.textAuthor = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textApprover = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.employeeSearchId = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.textNote = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.comboJobTitle = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.numericOvertime = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.dateStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateApproved = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateCombo = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.comboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.comboCategory = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.employeeCombo = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.comboBankAccount = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.comboPayMethod = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.textTitle = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.numericFinalAmount = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericAdjustment = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBasicInfo)).BeginInit();
            this.groupBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelFooter)).BeginInit();
            this.shadowPanelFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelHeader)).BeginInit();
            this.shadowPanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelBody)).BeginInit();
            this.shadowPanelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAmounts)).BeginInit();
            this.groupAmounts.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(976, 33);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.groupAmounts);
            this.palMain.Controls.Add(this.groupBasicInfo);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(976, 418);
            // 
            // groupBasicInfo
            // 
            this.groupBasicInfo.Controls.Add(this.textCode);
            this.groupBasicInfo.Controls.Add(this.numericHours);
            this.groupBasicInfo.Controls.Add(this.shadowPanelFooter);
            this.groupBasicInfo.Controls.Add(this.shadowPanelHeader);
            this.groupBasicInfo.Controls.Add(this.shadowPanelBody);
            this.groupBasicInfo.Controls.Add(this.comboPayCycle);
            this.groupBasicInfo.Controls.Add(this.comboEmployee);
            this.groupBasicInfo.Controls.Add(this.dateEffective);
            this.groupBasicInfo.Controls.Add(this.comboPaymentType);
            this.groupBasicInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBasicInfo.Location = new System.Drawing.Point(0, 0);
            this.groupBasicInfo.Name = "garreRiaGroupBox1";
            this.groupBasicInfo.Size = new System.Drawing.Size(976, 253);
            this.groupBasicInfo.TabIndex = 0;
            this.groupBasicInfo.Text = "Lương";
            // 
            // textCode
            // 
            this.textCode.BackColor = System.Drawing.Color.Transparent;
            this.textCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textCode.HelpText = "";
            this.textCode.LabelText = "Lý do:";
            this.textCode.Location = new System.Drawing.Point(0, 294);
            this.textCode.Name = "garreRiaTextCom1";
            this.textCode.Size = new System.Drawing.Size(969, 25);
            this.textCode.TabIndex = 131;
            this.textCode.Text = "Lý do:";
            // 
            // numericHours
            // 
            this.numericHours.BackColor = System.Drawing.Color.Transparent;
            this.numericHours.HelpText = "";
            this.numericHours.IsChanged = true;
            this.numericHours.LabelLength = 150;
            this.numericHours.LabelText = "Mức\'BHYT";
            this.numericHours.Location = new System.Drawing.Point(0, 269);
            this.numericHours.Max = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericHours.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericHours.Name = "garreRiaNumericCom3";
            this.numericHours.Size = new System.Drawing.Size(969, 25);
            this.numericHours.TabIndex = 103;
            this.numericHours.Text = "Mức'BHYT";
            // 
            // shadowPanelFooter
            // 
            this.shadowPanelFooter.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.shadowPanelFooter.Appearance.Options.UseBackColor = true;
            this.shadowPanelFooter.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanelFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanelFooter.Controls.Add(this.numericAllowance);
            this.shadowPanelFooter.Controls.Add(this.buttonSearch);
            this.shadowPanelFooter.Controls.Add(this.numericTotal);
            this.shadowPanelFooter.Controls.Add(this.buttonCalculate);
            this.shadowPanelFooter.Controls.Add(this.numericTaxAmount);
            this.shadowPanelFooter.Controls.Add(this.numericBaseAmount);
            this.shadowPanelFooter.Controls.Add(this.numericDeduction);
            this.shadowPanelFooter.Controls.Add(this.numericBonus);
            this.shadowPanelFooter.Controls.Add(this.numericNetAmount);
            this.shadowPanelFooter.Location = new System.Drawing.Point(487, 28);
            this.shadowPanelFooter.Name = "garreRiaShadowPanel3";
            this.shadowPanelFooter.NoBorderColor = true;
            this.shadowPanelFooter.Size = new System.Drawing.Size(489, 244);
            this.shadowPanelFooter.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanelFooter.TabIndex = 2;
            // 
            // numericAllowance
            // 
            this.numericAllowance.BackColor = System.Drawing.Color.Transparent;
            this.numericAllowance.HelpText = "";
            this.numericAllowance.IsChanged = true;
            this.numericAllowance.LabelLength = 150;
            this.numericAllowance.LabelText = "Mức\'BH xã hội";
            this.numericAllowance.Location = new System.Drawing.Point(3, 12);
            this.numericAllowance.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericAllowance.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericAllowance.Name = "garreRiaNumericCom2";
            this.numericAllowance.Size = new System.Drawing.Size(474, 25);
            this.numericAllowance.TabIndex = 76;
            this.numericAllowance.Text = "Mức\'BH xã hội";
            // 
            // buttonSearch
            // 
            this.buttonSearch.HelpText = "";
            this.buttonSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectLocation.Image")));
            this.buttonSearch.Location = new System.Drawing.Point(440, 129);
            this.buttonSearch.Name = "btnSelectLocation";
            this.buttonSearch.Size = new System.Drawing.Size(37, 23);
            this.buttonSearch.TabIndex = 151;
            this.buttonSearch.Text = "AA";
            this.buttonSearch.Click += new System.EventHandler(this.ShowInsuranceHistory);
            // 
            // numericTotal
            // 
            this.numericTotal.BackColor = System.Drawing.Color.Transparent;
            this.numericTotal.HelpText = "";
            this.numericTotal.IsChanged = true;
            this.numericTotal.LabelLength = 150;
            this.numericTotal.LabelText = "Giảm\'trừ\'bản\'thân";
            this.numericTotal.Location = new System.Drawing.Point(3, 188);
            this.numericTotal.Max = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.numericTotal.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericTotal.Name = "garreRiaNumericCom8";
            this.numericTotal.Size = new System.Drawing.Size(474, 25);
            this.numericTotal.TabIndex = 107;
            this.numericTotal.Text = "Giảm\'trừ\'bản\'thân";
            // 
            // buttonCalculate
            // 
            this.buttonCalculate.HelpText = "";
            this.buttonCalculate.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectLocation2.Image")));
            this.buttonCalculate.Location = new System.Drawing.Point(440, 158);
            this.buttonCalculate.Name = "btnSelectLocation2";
            this.buttonCalculate.Size = new System.Drawing.Size(37, 23);
            this.buttonCalculate.TabIndex = 150;
            this.buttonCalculate.Text = "AA";
            this.buttonCalculate.Click += new System.EventHandler(this.OnCalculateInsuranceAmount);
            // 
            // numericTaxAmount
            // 
            this.numericTaxAmount.BackColor = System.Drawing.Color.Transparent;
            this.numericTaxAmount.HelpText = "";
            this.numericTaxAmount.IsChanged = true;
            this.numericTaxAmount.LabelLength = 150;
            this.numericTaxAmount.LabelText = "Giảm\'trừ\'NPT";
            this.numericTaxAmount.Location = new System.Drawing.Point(3, 217);
            this.numericTaxAmount.Max = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.numericTaxAmount.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericTaxAmount.Name = "garreRiaNumericCom7";
            this.numericTaxAmount.Size = new System.Drawing.Size(474, 25);
            this.numericTaxAmount.TabIndex = 106;
            this.numericTaxAmount.Text = "Giảm\'trừ\'NPT";
            // 
            // numericBaseAmount
            // 
            this.numericBaseAmount.BackColor = System.Drawing.Color.Transparent;
            this.numericBaseAmount.HelpText = "";
            this.numericBaseAmount.IsChanged = true;
            this.numericBaseAmount.LabelLength = 150;
            this.numericBaseAmount.LabelText = "Giảm\'trừ\'(Gia\'cảnh)";
            this.numericBaseAmount.Location = new System.Drawing.Point(3, 159);
            this.numericBaseAmount.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericBaseAmount.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericBaseAmount.Name = "garreRiaNumericCom6";
            this.numericBaseAmount.Size = new System.Drawing.Size(474, 25);
            this.numericBaseAmount.TabIndex = 101;
            this.numericBaseAmount.Text = "Giảm\'trừ\'(Gia\'cảnh)";
            // 
            // numericDeduction
            // 
            this.numericDeduction.BackColor = System.Drawing.Color.Transparent;
            this.numericDeduction.HelpText = "";
            this.numericDeduction.IsChanged = true;
            this.numericDeduction.LabelLength = 150;
            this.numericDeduction.LabelText = "Quỹ\'công\'đoàn";
            this.numericDeduction.Location = new System.Drawing.Point(3, 130);
            this.numericDeduction.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericDeduction.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericDeduction.Name = "garreRiaNumericCom5";
            this.numericDeduction.Size = new System.Drawing.Size(432, 25);
            this.numericDeduction.TabIndex = 79;
            this.numericDeduction.Text = "Quỹ\'công\'đoàn";
            // 
            // numericBonus
            // 
            this.numericBonus.BackColor = System.Drawing.Color.Transparent;
            this.numericBonus.HelpText = "";
            this.numericBonus.IsChanged = true;
            this.numericBonus.LabelLength = 150;
            this.numericBonus.LabelText = "Bảo\'hiểm\'thất\'nghiệp";
            this.numericBonus.Location = new System.Drawing.Point(3, 101);
            this.numericBonus.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericBonus.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericBonus.Name = "garreRiaNumericCom4";
            this.numericBonus.Size = new System.Drawing.Size(432, 25);
            this.numericBonus.TabIndex = 78;
            this.numericBonus.Text = "Bảo\'hiểm\'thất\'nghiệp";
            // 
            // numericNetAmount
            // 
            this.numericNetAmount.BackColor = System.Drawing.Color.Transparent;
            this.numericNetAmount.HelpText = "";
            this.numericNetAmount.IsChanged = true;
            this.numericNetAmount.LabelLength = 150;
            this.numericNetAmount.LabelText = "Tỷ\'lệ\'giảm\'trừ\'(%)";
            this.numericNetAmount.Location = new System.Drawing.Point(3, 42);
            this.numericNetAmount.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericNetAmount.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericNetAmount.Name = "garreRiaNumericCom1";
            this.numericNetAmount.Size = new System.Drawing.Size(432, 25);
            this.numericNetAmount.TabIndex = 17;
            this.numericNetAmount.Text = "Tỷ\'lệ\'giảm\'trừ\'(%)";
            // 
            // shadowPanelHeader
            // 
            this.shadowPanelHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.shadowPanelHeader.Appearance.Options.UseBackColor = true;
            this.shadowPanelHeader.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanelHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanelHeader.Controls.Add(this.comboDepartment);
            this.shadowPanelHeader.Controls.Add(this.textDescription);
            this.shadowPanelHeader.Controls.Add(this.comboCurrency);
            this.shadowPanelHeader.Controls.Add(this.datePayment);
            this.shadowPanelHeader.Controls.Add(this.dateEnd);
            this.shadowPanelHeader.Location = new System.Drawing.Point(0, 28);
            this.shadowPanelHeader.Name = "garreRiaShadowPanel2";
            this.shadowPanelHeader.NoBorderColor = true;
            this.shadowPanelHeader.Size = new System.Drawing.Size(481, 244);
            this.shadowPanelHeader.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanelHeader.TabIndex = 1;
            // 
            // comboDepartment
            // 
            this.comboDepartment.BackColor = System.Drawing.Color.Transparent;
            this.comboDepartment.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboDepartment.HelpText = "";
            this.comboDepartment.IsChanged = true;
            this.comboDepartment.LabelText = "Áp\'dụng\'mức\'BH\'xã\'hội";
            this.comboDepartment.Location = new System.Drawing.Point(0, 0);
            this.comboDepartment.Name = "garreRiaComboCom3";
            this.comboDepartment.Size = new System.Drawing.Size(969, 25);
            this.comboDepartment.TabIndex = 150;
            this.comboDepartment.Text = "Áp\'dụng\'mức\'BH\'xã\'hội";
            // 
            // textDescription
            // 
            this.textDescription.BackColor = System.Drawing.Color.Transparent;
            this.textDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textDescription.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textDescription.HelpText = "";
            this.textDescription.LabelText = "";
            this.textDescription.Location = new System.Drawing.Point(116, 12);
            this.textDescription.Name = "garreRiaTextCom3";
            this.textDescription.Size = new System.Drawing.Size(353, 25);
            this.textDescription.TabIndex = 129;
            this.textDescription.Text = "";
            // 
            // comboCurrency
            // 
            this.comboCurrency.BackColor = System.Drawing.Color.Transparent;
            this.comboCurrency.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboCurrency.HelpText = "";
            this.comboCurrency.IsChanged = true;
            this.comboCurrency.LabelText = "Áp\'dụng\'BHYT";
            this.comboCurrency.Location = new System.Drawing.Point(0, 28);
            this.comboCurrency.Name = "garreRiaComboCom2";
            this.comboCurrency.Size = new System.Drawing.Size(969, 25);
            this.comboCurrency.TabIndex = 151;
            this.comboCurrency.Text = "Áp\'dụng\'BHYT";
            // 
            // datePayment
            // 
            this.datePayment.BackColor = System.Drawing.Color.Transparent;
            this.datePayment.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.datePayment.HelpText = "";
            this.datePayment.IsChanged = true;
            this.datePayment.LabelText = "";
            this.datePayment.Location = new System.Drawing.Point(0, 0);
            this.datePayment.Name = "garreRiaDateCom2";
            this.datePayment.Size = new System.Drawing.Size(469, 25);
            this.datePayment.TabIndex = 127;
            this.datePayment.Text = "";
            // 
            // dateEnd
            // 
            this.dateEnd.BackColor = System.Drawing.Color.Transparent;
            this.dateEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateEnd.HelpText = "";
            this.dateEnd.IsChanged = true;
            this.dateEnd.LabelText = "";
            this.dateEnd.Location = new System.Drawing.Point(0, 0);
            this.dateEnd.Name = "garreRiaDateCom3";
            this.dateEnd.Size = new System.Drawing.Size(481, 25);
            this.dateEnd.TabIndex = 128;
            this.dateEnd.Text = "";
            // 
            // shadowPanelBody
            // 
            this.shadowPanelBody.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.shadowPanelBody.Appearance.Options.UseBackColor = true;
            this.shadowPanelBody.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanelBody.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanelBody.Controls.Add(this.numericAdjustment);
            this.shadowPanelBody.Controls.Add(this.numericFinalAmount);
            this.shadowPanelBody.Controls.Add(this.textTitle);
            this.shadowPanelBody.Controls.Add(this.textRemarks);
            this.shadowPanelBody.Controls.Add(this.textReference);
            this.shadowPanelBody.Controls.Add(this.dateCreated);
            this.shadowPanelBody.Location = new System.Drawing.Point(0, 28);
            this.shadowPanelBody.Name = "garreRiaShadowPanel1";
            this.shadowPanelBody.NoBorderColor = true;
            this.shadowPanelBody.Size = new System.Drawing.Size(976, 244);
            this.shadowPanelBody.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanelBody.TabIndex = 0;
            // 
            // textRemarks
            // 
            this.textRemarks.BackColor = System.Drawing.Color.Transparent;
            this.textRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textRemarks.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textRemarks.HelpText = "";
            this.textRemarks.LabelText = "Ph\'thuộc/đơn\'vị:";
            this.textRemarks.Location = new System.Drawing.Point(3, 41);
            this.textRemarks.Name = "garreRiaTextCom9";
            this.textRemarks.Size = new System.Drawing.Size(349, 25);
            this.textRemarks.TabIndex = 138;
            this.textRemarks.Text = "Ph\'thuộc/đơn\'vị:";
            // 
            // textReference
            // 
            this.textReference.BackColor = System.Drawing.Color.Transparent;
            this.textReference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textReference.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textReference.HelpText = "";
            this.textReference.LabelText = "Nơi\'nhận:";
            this.textReference.Location = new System.Drawing.Point(0, 212);
            this.textReference.Name = "garreRiaTextCom8";
            this.textReference.Size = new System.Drawing.Size(469, 25);
            this.textReference.TabIndex = 128;
            this.textReference.Text = "Nơi\'nhận:";
            // 
            // dateCreated
            // 
            this.dateCreated.BackColor = System.Drawing.Color.Transparent;
            this.dateCreated.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCreated.HelpText = "";
            this.dateCreated.IsChanged = true;
            this.dateCreated.LabelText = "";
            this.dateCreated.Location = new System.Drawing.Point(0, 0);
            this.dateCreated.Name = "garreRiaDateCom1";
            this.dateCreated.Size = new System.Drawing.Size(481, 25);
            this.dateCreated.TabIndex = 134;
            this.dateCreated.Text = "";
            // 
            // comboPayCycle
            // 
            this.comboPayCycle.BackColor = System.Drawing.Color.Transparent;
            this.comboPayCycle.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboPayCycle.HelpText = "";
            this.comboPayCycle.IsChanged = true;
            this.comboPayCycle.LabelText = "Giảm\'trừ\'NPT";
            this.comboPayCycle.Location = new System.Drawing.Point(3, 82);
            this.comboPayCycle.Name = "garreRiaComboCom10";
            this.comboPayCycle.Size = new System.Drawing.Size(431, 25);
            this.comboPayCycle.TabIndex = 131;
            this.comboPayCycle.Text = "Giảm\'trừ\'NPT";
            // 
            // comboEmployee
            // 
            this.comboEmployee.BackColor = System.Drawing.Color.Transparent;
            this.comboEmployee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboEmployee.HelpText = "";
            this.comboEmployee.IsChanged = true;
            this.comboEmployee.LabelText = "Áp\'dụng\'BHTN";
            this.comboEmployee.Location = new System.Drawing.Point(3, 54);
            this.comboEmployee.Name = "garreRiaComboCom9";
            this.comboEmployee.Size = new System.Drawing.Size(431, 25);
            this.comboEmployee.TabIndex = 154;
            this.comboEmployee.Text = "Áp\'dụng\'BHTN";
            // 
            // dateEffective
            // 
            this.dateEffective.BackColor = System.Drawing.Color.Transparent;
            this.dateEffective.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateEffective.HelpText = "";
            this.dateEffective.IsChanged = true;
            this.dateEffective.LabelText = "";
            this.dateEffective.Location = new System.Drawing.Point(0, 0);
            this.dateEffective.Name = "garreRiaDateCom4";
            this.dateEffective.Size = new System.Drawing.Size(481, 25);
            this.dateEffective.TabIndex = 135;
            this.dateEffective.Text = "";
            // 
            // comboPaymentType
            // 
            this.comboPaymentType.BackColor = System.Drawing.Color.Transparent;
            this.comboPaymentType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboPaymentType.HelpText = "";
            this.comboPaymentType.IsChanged = true;
            this.comboPaymentType.LabelText = "Áp\'dụng\'BHXH";
            this.comboPaymentType.Location = new System.Drawing.Point(0, 0);
            this.comboPaymentType.Name = "garreRiaComboCom8";
            this.comboPaymentType.Size = new System.Drawing.Size(969, 25);
            this.comboPaymentType.TabIndex = 151;
            this.comboPaymentType.Text = "Áp\'dụng\'BHXH";
            // 
            // groupAmounts
            // 
            this.groupAmounts.Controls.Add(this.numericRate);
            this.groupAmounts.Controls.Add(this.textAuthor);
            this.groupAmounts.Controls.Add(this.textApprover);
            this.groupAmounts.Controls.Add(this.employeeSearchId);
            this.groupAmounts.Controls.Add(this.textNote);
            this.groupAmounts.Controls.Add(this.comboJobTitle);
            this.groupAmounts.Controls.Add(this.numericOvertime);
            this.groupAmounts.Controls.Add(this.dateStart);
            this.groupAmounts.Controls.Add(this.dateApproved);
            this.groupAmounts.Controls.Add(this.dateCombo);
            this.groupAmounts.Controls.Add(this.comboStatus);
            this.groupAmounts.Controls.Add(this.comboCategory);
            this.groupAmounts.Controls.Add(this.employeeCombo);
            this.groupAmounts.Controls.Add(this.comboBankAccount);
            this.groupAmounts.Controls.Add(this.comboPayMethod);
            this.groupAmounts.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupAmounts.Location = new System.Drawing.Point(0, 253);
            this.groupAmounts.Name = "garreRiaGroupBox2";
            this.groupAmounts.Size = new System.Drawing.Size(976, 192);
            this.groupAmounts.TabIndex = 1;
            this.groupAmounts.Text = "Bổ\'sung";
            // 
            // numericRate
            // 
            this.numericRate.BackColor = System.Drawing.Color.Transparent;
            this.numericRate.HelpText = "";
            this.numericRate.IsChanged = true;
            this.numericRate.LabelText = "NTNN";
            this.numericRate.Location = new System.Drawing.Point(3, 34);
            this.numericRate.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericRate.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericRate.Name = "garreRiaNumericCom12";
            this.numericRate.Size = new System.Drawing.Size(477, 25);
            this.numericRate.TabIndex = 107;
            this.numericRate.Text = "NTNN";
            // 
            // textAuthor
            // 
            this.textAuthor.BackColor = System.Drawing.Color.Transparent;
            this.textAuthor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textAuthor.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textAuthor.HelpText = "";
            this.textAuthor.LabelLength = 0;
            this.textAuthor.LabelText = "";
            this.textAuthor.Location = new System.Drawing.Point(3, 136);
            this.textAuthor.Name = "garreRiaTextCom18";
            this.textAuthor.Size = new System.Drawing.Size(954, 25);
            this.textAuthor.TabIndex = 132;
            // 
            // textApprover
            // 
            this.textApprover.BackColor = System.Drawing.Color.Transparent;
            this.textApprover.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textApprover.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textApprover.HelpText = "";
            this.textApprover.LabelLength = 0;
            this.textApprover.LabelText = "";
            this.textApprover.Location = new System.Drawing.Point(483, 111);
            this.textApprover.Name = "garreRiaTextCom5";
            this.textApprover.Size = new System.Drawing.Size(409, 25);
            this.textApprover.TabIndex = 121;
            // 
            // employeeSearchId
            // 
            this.employeeSearchId.BackColor = System.Drawing.Color.Transparent;
            this.employeeSearchId.DisplayName = "";
            this.employeeSearchId.HelpText = "";
            this.employeeSearchId.IsChanged = true;
            this.employeeSearchId.LabelText = "Ng\'phụ\'thuộc:";
            this.employeeSearchId.Location = new System.Drawing.Point(483, 57);
            this.employeeSearchId.Name = "garreRiaNameIDCom2";
            this.employeeSearchId.Size = new System.Drawing.Size(469, 25);
            this.employeeSearchId.TabIndex = 126;
            this.employeeSearchId.Text = "Ng\'phụ\'thuộc:";
            this.employeeSearchId.TextIDLength = 0;
            this.employeeSearchId.TextNameLength = 0;
            this.employeeSearchId.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnEmployeeIdValidated);
            // 
            // textNote
            // 
            this.textNote.BackColor = System.Drawing.Color.Transparent;
            this.textNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textNote.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textNote.HelpText = "";
            this.textNote.LabelText = "Mã\'số\'thuế:";
            this.textNote.Location = new System.Drawing.Point(0, 111);
            this.textNote.Name = "garreRiaTextCom4";
            this.textNote.Size = new System.Drawing.Size(477, 25);
            this.textNote.TabIndex = 132;
            this.textNote.Text = "Mã\'số\'thuế:";
            // 
            // comboJobTitle
            // 
            this.comboJobTitle.BackColor = System.Drawing.Color.Transparent;
            this.comboJobTitle.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboJobTitle.HelpText = "";
            this.comboJobTitle.IsChanged = true;
            this.comboJobTitle.LabelText = "Lựa\'chọn\'GTGC";
            this.comboJobTitle.Location = new System.Drawing.Point(3, 5);
            this.comboJobTitle.Name = "garreRiaComboCom7";
            this.comboJobTitle.Size = new System.Drawing.Size(477, 25);
            this.comboJobTitle.TabIndex = 127;
            this.comboJobTitle.Text = "Lựa\'chọn\'GTGC";
            // 
            // numericOvertime
            // 
            this.numericOvertime.BackColor = System.Drawing.Color.Transparent;
            this.numericOvertime.HelpText = "";
            this.numericOvertime.IsChanged = true;
            this.numericOvertime.LabelLength = 150;
            this.numericOvertime.LabelText = "Tiền\'PCCV";
            this.numericOvertime.Location = new System.Drawing.Point(3, 63);
            this.numericOvertime.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericOvertime.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericOvertime.Name = "garreRiaNumericCom11";
            this.numericOvertime.Size = new System.Drawing.Size(477, 25);
            this.numericOvertime.TabIndex = 108;
            this.numericOvertime.Text = "Tiền\'PCCV";
            // 
            // dateStart
            // 
            this.dateStart.BackColor = System.Drawing.Color.Transparent;
            this.dateStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateStart.HelpText = "";
            this.dateStart.IsChanged = true;
            this.dateStart.LabelText = "Ngày\'cấp\'mã\'số\'thuế:";
            this.dateStart.Location = new System.Drawing.Point(0, 84);
            this.dateStart.Name = "garreRiaDateCom6";
            this.dateStart.Size = new System.Drawing.Size(477, 25);
            this.dateStart.TabIndex = 124;
            this.dateStart.Text = "Ngày\'cấp\'mã\'số\'thuế:";
            this.dateStart.Leave += new System.EventHandler(this.OnLeaveDateChanged);
            // 
            // dateApproved
            // 
            this.dateApproved.BackColor = System.Drawing.Color.Transparent;
            this.dateApproved.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateApproved.HelpText = "";
            this.dateApproved.IsChanged = true;
            this.dateApproved.LabelText = "Ngày\'đăng\'ký\'GTGC:";
            this.dateApproved.Location = new System.Drawing.Point(3, 57);
            this.dateApproved.Name = "garreRiaDateCom5";
            this.dateApproved.Size = new System.Drawing.Size(477, 25);
            this.dateApproved.TabIndex = 125;
            this.dateApproved.Text = "Ngày\'đăng\'ký\'GTGC:";
            this.dateApproved.Leave += new System.EventHandler(this.OnLeaveDateChanged);
            // 
            // dateCombo
            // 
            this.dateCombo.BackColor = System.Drawing.Color.Transparent;
            this.dateCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCombo.HelpText = "";
            this.dateCombo.IsChanged = true;
            this.dateCombo.LabelText = "Ngày\'cấp\'CMND:";
            this.dateCombo.Location = new System.Drawing.Point(483, 84);
            this.dateCombo.Name = "garreRiaDateCom7";
            this.dateCombo.Size = new System.Drawing.Size(469, 25);
            this.dateCombo.TabIndex = 129;
            this.dateCombo.Text = "Ngày\'cấp\'CMND:";
            // 
            // comboStatus
            // 
            this.comboStatus.BackColor = System.Drawing.Color.Transparent;
            this.comboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboStatus.HelpText = "";
            this.comboStatus.IsChanged = true;
            this.comboStatus.LabelLength = 150;
            this.comboStatus.LabelText = "Lựa\'chọn\'NPT";
            this.comboStatus.Location = new System.Drawing.Point(483, 5);
            this.comboStatus.Name = "garreRiaComboCom1";
            this.comboStatus.Size = new System.Drawing.Size(469, 25);
            this.comboStatus.TabIndex = 130;
            this.comboStatus.Text = "Lựa\'chọn\'NPT";
            // 
            // comboCategory
            // 
            this.comboCategory.BackColor = System.Drawing.Color.Transparent;
            this.comboCategory.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboCategory.HelpText = "";
            this.comboCategory.IsChanged = true;
            this.comboCategory.LabelText = "Địa\'chỉ\'hiện\'tại";
            this.comboCategory.Location = new System.Drawing.Point(0, 82);
            this.comboCategory.Name = "garreRiaComboCom6";
            this.comboCategory.Size = new System.Drawing.Size(477, 25);
            this.comboCategory.TabIndex = 130;
            this.comboCategory.Text = "Địa\'chỉ\'hiện\'tại";
            // 
            // employeeCombo
            // 
            this.employeeCombo.BackColor = System.Drawing.Color.Transparent;
            this.employeeCombo.DisplayName = "";
            this.employeeCombo.HelpText = "";
            this.employeeCombo.IsChanged = true;
            this.employeeCombo.LabelText = "Người\'phê\'duyệt:";
            this.employeeCombo.Location = new System.Drawing.Point(0, 57);
            this.employeeCombo.Name = "garreRiaNameIDCom1";
            this.employeeCombo.Size = new System.Drawing.Size(477, 25);
            this.employeeCombo.TabIndex = 128;
            this.employeeCombo.Text = "Người\'phê\'duyệt:";
            this.employeeCombo.TextIDLength = 20;
            this.employeeCombo.TextNameLength = 0;
            this.employeeCombo.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnEmployeeIdChanged);
            // 
            // comboBankAccount
            // 
            this.comboBankAccount.BackColor = System.Drawing.Color.Transparent;
            this.comboBankAccount.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboBankAccount.HelpText = "";
            this.comboBankAccount.IsChanged = true;
            this.comboBankAccount.LabelText = "";
            this.comboBankAccount.Location = new System.Drawing.Point(652, 30);
            this.comboBankAccount.Name = "garreRiaComboCom4";
            this.comboBankAccount.Size = new System.Drawing.Size(300, 25);
            this.comboBankAccount.TabIndex = 133;
            this.comboBankAccount.Text = "";
            // 
            // comboPayMethod
            // 
            this.comboPayMethod.BackColor = System.Drawing.Color.Transparent;
            this.comboPayMethod.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboPayMethod.HelpText = "";
            this.comboPayMethod.IsChanged = true;
            this.comboPayMethod.LabelText = "";
            this.comboPayMethod.Location = new System.Drawing.Point(483, 30);
            this.comboPayMethod.Name = "garreRiaComboCom5";
            this.comboPayMethod.Size = new System.Drawing.Size(492, 25);
            this.comboPayMethod.TabIndex = 132;
            this.comboPayMethod.Text = "";
            this.comboPayMethod.ComboChange += new System.EventHandler(this.OnPaymentReasonChanged);
            // 
            // textTitle
            // 
            this.textTitle.BackColor = System.Drawing.Color.Transparent;
            this.textTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textTitle.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textTitle.HelpText = "";
            this.textTitle.LabelLength = 150;
            this.textTitle.LabelText = "ksdklfklsdkfs:";
            this.textTitle.Location = new System.Drawing.Point(0, 86);
            this.textTitle.Name = "garreRiaTextCom17";
            this.textTitle.Size = new System.Drawing.Size(477, 25);
            this.textTitle.TabIndex = 133;
            this.textTitle.Text = "ksdklfklsdkfs:";
            // 
            // numericFinalAmount
            // 
            this.numericFinalAmount.BackColor = System.Drawing.Color.Transparent;
            this.numericFinalAmount.HelpText = "";
            this.numericFinalAmount.IsChanged = true;
            this.numericFinalAmount.LabelText = "Hygh";
            this.numericFinalAmount.Location = new System.Drawing.Point(483, 30);
            this.numericFinalAmount.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericFinalAmount.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericFinalAmount.Name = "garreRiaNumericCom16";
            this.numericFinalAmount.Size = new System.Drawing.Size(469, 25);
            this.numericFinalAmount.TabIndex = 134;
            this.numericFinalAmount.Text = "Hygh";
            // 
            // numericAdjustment
            // 
            this.numericAdjustment.BackColor = System.Drawing.Color.Transparent;
            this.numericAdjustment.HelpText = "";
            this.numericAdjustment.IsChanged = true;
            this.numericAdjustment.LabelLength = 150;
            this.numericAdjustment.LabelText = "khsh";
            this.numericAdjustment.Location = new System.Drawing.Point(0, 30);
            this.numericAdjustment.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericAdjustment.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericAdjustment.Name = "garreRiaNumericCom15";
            this.numericAdjustment.Size = new System.Drawing.Size(477, 25);
            this.numericAdjustment.TabIndex = 133;
            this.numericAdjustment.Text = "khsh";
            // 
            // FrmHr_Employee_Payment_Ins_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 418);
            this.Name = "FrmHr_Employee_Payment_Ins_EditDetail";
            this.Text = "FrmHr_Employee_Payment_Ins_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBasicInfo)).EndInit();
            this.groupBasicInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelFooter)).EndInit();
            this.shadowPanelFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelHeader)).EndInit();
            this.shadowPanelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanelBody)).EndInit();
            this.shadowPanelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupAmounts)).EndInit();
            this.groupAmounts.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
