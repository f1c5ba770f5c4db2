namespace GARRERIA.HRMUI.Recruitment
{
    partial class FrmHr_Recruitment_New_EditDetail
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRERIA.HRMUI.Recruitment.FrmHr_Recruitment_New_EditDetail));
            this.textBoxTitle = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxRequester = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemRemarks = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxRequestNo = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemRequirements = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateEditRequestDate = new GARRERIA.Base.Controls.GARRERIADateEdit();
            this.layoutItemDuties = new DevExpress.XtraLayout.LayoutControlItem();
            this.firstTextBox = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxSkills = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemDepartment = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxExperience = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemPosition = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxQualification = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemGrade = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxGrade = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemQualification = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxPosition = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemExperience = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxDepartment = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemSkills = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxLocation = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemBenefits = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxDuties = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemVacancies = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxRequirements = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemMinAge = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxRemarks = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemMaxAge = new DevExpress.XtraLayout.LayoutControlItem();
            this.numericSalaryMax = new GARRERIA.Base.Controls.GARRERIANumericTextBox();
            this.layoutItemSalaryMin = new DevExpress.XtraLayout.LayoutControlItem();
            this.numericSalaryMin = new GARRERIA.Base.Controls.GARRERIANumericTextBox();
            this.layoutItemSalaryMax = new DevExpress.XtraLayout.LayoutControlItem();
            this.numericMaxAge = new GARRERIA.Base.Controls.GARRERIANumericTextBox();
            this.layoutItemStartDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.numericMinAge = new GARRERIA.Base.Controls.GARRERIANumericTextBox();
            this.layoutItemEndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.numericVacancies = new GARRERIA.Base.Controls.GARRERIANumericTextBox();
            this.layoutItemPostedDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkComboRemote = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItemClosingDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkComboPublished = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItemInterviewDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkComboApproved = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItemUrgent = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkComboActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItemActive = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkComboUrgent = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutItemApproved = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateEditInterview = new GARRERIA.Base.Controls.GARRERIADateEdit();
            this.layoutItemPublished = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateEditClosing = new GARRERIA.Base.Controls.GARRERIADateEdit();
            this.layoutItemRemote = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateEditPosted = new GARRERIA.Base.Controls.GARRERIADateEdit();
            this.layoutItemRequestDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateEditEnd = new GARRERIA.Base.Controls.GARRERIADateEdit();
            this.layoutItemRequestNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateEditStart = new GARRERIA.Base.Controls.GARRERIADateEdit();
            this.layoutItemRequester = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxNote = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.layoutItemNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutItemStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxCategory = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.layoutItemCategory = new DevExpress.XtraLayout.LayoutControlItem();
            this.buttonSelect = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl_Detail)).BeginInit();
            this.layoutControl_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_groupHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRequester.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRequestNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRequirements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditRequestDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditRequestDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDuties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSkills.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxExperience.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxQualification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxGrade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemQualification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemExperience)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSkills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBenefits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDuties.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemVacancies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRequirements.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMinAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMaxAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSalaryMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSalaryMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSalaryMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSalaryMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxAge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinAge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVacancies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPostedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemClosingDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemInterviewDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemUrgent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemApproved)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditInterview.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditInterview.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPublished)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditClosing.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditClosing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRemote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditPosted.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditPosted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRequestDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRequestNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRequester)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCategory)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            ((System.Windows.Forms.Control)(this.toolbar)).Size = new System.Drawing.Size(1606, 20);
            // 
            // groupBottom
            // 
            ((System.Windows.Forms.Control)(this.groupBottom)).Controls.Add(this.buttonSelect);
            this.groupBottom.Location = new System.Drawing.Point(0, 874);
            ((System.Windows.Forms.Control)(this.groupBottom)).Size = new System.Drawing.Size(1606, 40);
            // 
            // groupBottom0
            // 
            this.groupBottom0.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBottom0.Location = new System.Drawing.Point(5, 5);
            ((System.Windows.Forms.Control)(this.groupBottom0)).Size = new System.Drawing.Size(1606, 40);
            // 
            // groupHeader
            // 
            ((System.Windows.Forms.Control)(this.groupHeader)).Size = new System.Drawing.Size(1606, 854);
            // 
            // groupGrid
            // 
            ((System.Windows.Forms.Control)(this.groupGrid)).Location = new System.Drawing.Point(647, 0);
            ((System.Windows.Forms.Control)(this.groupGrid)).Size = new System.Drawing.Size(959, 854);
            // 
            // palRight
            // 
            this.palRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            ((System.Windows.Forms.Control)(this.palRight)).Location = new System.Drawing.Point(8, 129);
            ((System.Windows.Forms.Control)(this.palRight)).Size = new System.Drawing.Size(319, 711);
            // 
            // split
            // 
            ((System.Windows.Forms.Control)(this.split)).Size = new System.Drawing.Size(4, 854);
            // 
            // layoutControl_Detail
            // 
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.comboBoxCategory);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.comboBoxStatus);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxTitle);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxRequester);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxRequestNo);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.dateEditRequestDate);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxNote);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.firstTextBox);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxSkills);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxQualification);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxGrade);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxPosition);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxExperience);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxDepartment);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxLocation);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxDuties);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxRequirements);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.textBoxRemarks);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.numericSalaryMax);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.numericSalaryMin);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.numericMaxAge);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.numericMinAge);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.numericVacancies);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.checkComboRemote);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.checkComboPublished);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.checkComboApproved);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.checkComboActive);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.checkComboUrgent);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.dateEditInterview);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.dateEditClosing);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.dateEditPosted);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.dateEditEnd);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add(this.dateEditStart);
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Size = new System.Drawing.Size(319, 711);
            // 
            // layoutControlGroup_groupHeader
            // 
            this.layoutControlGroup_groupHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemTitle,
            this.layoutItemRemarks,
            this.layoutItemRequirements,
            this.layoutItemDuties,
            this.layoutItemLocation,
            this.layoutItemDepartment,
            this.layoutItemPosition,
            this.layoutItemGrade,
            this.layoutItemQualification,
            this.layoutItemExperience,
            this.layoutItemSkills,
            this.layoutItemBenefits,
            this.layoutItemVacancies,
            this.layoutItemMinAge,
            this.layoutItemMaxAge,
            this.layoutItemSalaryMin,
            this.layoutItemSalaryMax,
            this.layoutItemStartDate,
            this.layoutItemEndDate,
            this.layoutItemPostedDate,
            this.layoutItemClosingDate,
            this.layoutItemInterviewDate,
            this.layoutItemUrgent,
            this.layoutItemActive,
            this.layoutItemApproved,
            this.layoutItemPublished,
            this.layoutItemRemote,
            this.layoutItemRequestDate,
            this.layoutItemRequestNo,
            this.layoutItemRequester,
            this.layoutItemNote,
            this.layoutItemStatus,
            this.layoutItemCategory});
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup_groupHeader)).Size = new System.Drawing.Size(319, 711);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.EnterMoveNextControl = false;
            this.textBoxTitle.HelpText = "";
            this.textBoxTitle.Location = new System.Drawing.Point(65, 5);
            this.textBoxTitle.Name = "ftstxCode";
            this.textBoxTitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxTitle.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxTitle.Text = "";
            this.textBoxTitle.Size = new System.Drawing.Size(249, 20);
            this.textBoxTitle.StyleController = this.layoutControl_Detail;
            this.textBoxTitle.TabIndex = 0;
            // 
            // layoutItemTitle
            // 
            this.layoutItemTitle.Control = this.textBoxTitle;
            this.layoutItemTitle.CustomizationFormText = "* Mã ứng viên";
            this.layoutItemTitle.Location = new System.Drawing.Point(0, 0);
            this.layoutItemTitle.Name = "layoutControlItem3";
            this.layoutItemTitle.Size = new System.Drawing.Size(50, 23);
            this.layoutItemTitle.Text = "* Mã ứng viên";
            this.layoutItemTitle.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxRequester
            // 
            this.textBoxRequester.EnterMoveNextControl = false;
            this.textBoxRequester.HelpText = "";
            this.textBoxRequester.Location = new System.Drawing.Point(65, 29);
            this.textBoxRequester.Name = "ftstxNameVN";
            this.textBoxRequester.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxRequester.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxRequester.Text = "";
            this.textBoxRequester.Size = new System.Drawing.Size(249, 20);
            this.textBoxRequester.StyleController = this.layoutControl_Detail;
            this.textBoxRequester.TabIndex = 1;
            // 
            // layoutItemRemarks
            // 
            this.layoutItemRemarks.Control = this.textBoxRequester;
            this.layoutItemRemarks.CustomizationFormText = "layoutControlItem4";
            this.layoutItemRemarks.Location = new System.Drawing.Point(0, 24);
            this.layoutItemRemarks.Name = "layoutControlItem4";
            this.layoutItemRemarks.Size = new System.Drawing.Size(50, 23);
            this.layoutItemRemarks.Text = "* Họ tên tiếng Việt";
            this.layoutItemRemarks.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxRequestNo
            // 
            this.textBoxRequestNo.EnterMoveNextControl = false;
            this.textBoxRequestNo.HelpText = "";
            this.textBoxRequestNo.Location = new System.Drawing.Point(65, 53);
            this.textBoxRequestNo.Name = "ftstxNameEN";
            this.textBoxRequestNo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxRequestNo.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxRequestNo.Text = "";
            this.textBoxRequestNo.Size = new System.Drawing.Size(249, 20);
            this.textBoxRequestNo.StyleController = this.layoutControl_Detail;
            this.textBoxRequestNo.TabIndex = 2;
            // 
            // layoutItemRequirements
            // 
            this.layoutItemRequirements.Control = this.textBoxRequestNo;
            this.layoutItemRequirements.CustomizationFormText = "layoutControlItem5";
            this.layoutItemRequirements.Location = new System.Drawing.Point(0, 48);
            this.layoutItemRequirements.Name = "layoutControlItem5";
            this.layoutItemRequirements.Size = new System.Drawing.Size(50, 23);
            this.layoutItemRequirements.Text = "* Họ tên tiếng Anh";
            this.layoutItemRequirements.TextSize = new System.Drawing.Size(50, 20);
            // 
            // dateEditRequestDate
            // 
            this.dateEditRequestDate.EditValue = new System.DateTime(2019, 1, 28, 11, 22, 5, 161);
            this.dateEditRequestDate.EnterMoveNextControl = false;
            this.dateEditRequestDate.HelpText = "";
            this.dateEditRequestDate.Location = new System.Drawing.Point(65, 77);
            this.dateEditRequestDate.Name = "ftsdteBirthday";
            this.dateEditRequestDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dateEditRequestDate.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dateEditRequestDate.Text = "";
            this.dateEditRequestDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditRequestDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditRequestDate.Size = new System.Drawing.Size(249, 20);
            this.dateEditRequestDate.StyleController = this.layoutControl_Detail;
            this.dateEditRequestDate.TabIndex = 3;
            // 
            // layoutItemDuties
            // 
            this.layoutItemDuties.Control = this.dateEditRequestDate;
            this.layoutItemDuties.CustomizationFormText = "layoutControlItem_Birthday";
            this.layoutItemDuties.Location = new System.Drawing.Point(0, 72);
            this.layoutItemDuties.Name = "layoutControlItem_Birthday";
            this.layoutItemDuties.Size = new System.Drawing.Size(50, 23);
            this.layoutItemDuties.Text = "* Ngày sinh";
            this.layoutItemDuties.TextSize = new System.Drawing.Size(50, 20);
            // 
            // firstTextBox
            // 
            this.firstTextBox.EnterMoveNextControl = false;
            this.firstTextBox.HelpText = "";
            this.firstTextBox.Location = new System.Drawing.Point(65, 101);
            this.firstTextBox.Name = "ftstxAddress";
            this.firstTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.firstTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
            this.firstTextBox.Text = "";
            this.firstTextBox.Size = new System.Drawing.Size(249, 20);
            this.firstTextBox.StyleController = this.layoutControl_Detail;
            this.firstTextBox.TabIndex = 4;
            // 
            // layoutItemLocation
            // 
            this.layoutItemLocation.Control = this.firstTextBox;
            this.layoutItemLocation.CustomizationFormText = "layoutControlItem_Address";
            this.layoutItemLocation.Location = new System.Drawing.Point(0, 96);
            this.layoutItemLocation.Name = "layoutControlItem_Address";
            this.layoutItemLocation.Size = new System.Drawing.Size(50, 23);
            this.layoutItemLocation.Text = "* Địa chỉ";
            this.layoutItemLocation.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxSkills
            // 
            this.textBoxSkills.EnterMoveNextControl = false;
            this.textBoxSkills.HelpText = "";
            this.textBoxSkills.Location = new System.Drawing.Point(65, 125);
            this.textBoxSkills.Name = "ftstxPhoneNumber";
            this.textBoxSkills.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxSkills.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxSkills.Text = "";
            this.textBoxSkills.Size = new System.Drawing.Size(249, 20);
            this.textBoxSkills.StyleController = this.layoutControl_Detail;
            this.textBoxSkills.TabIndex = 5;
            // 
            // layoutItemDepartment
            // 
            this.layoutItemDepartment.Control = this.textBoxSkills;
            this.layoutItemDepartment.CustomizationFormText = "layoutControlItem_PhoneNumber";
            this.layoutItemDepartment.Location = new System.Drawing.Point(0, 120);
            this.layoutItemDepartment.Name = "layoutControlItem_PhoneNumber";
            this.layoutItemDepartment.Size = new System.Drawing.Size(50, 23);
            this.layoutItemDepartment.Text = "* Điện thoại";
            this.layoutItemDepartment.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxExperience
            // 
            this.textBoxExperience.EnterMoveNextControl = false;
            this.textBoxExperience.HelpText = "";
            this.textBoxExperience.Location = new System.Drawing.Point(65, 149);
            this.textBoxExperience.Name = "ftstxEmail";
            this.textBoxExperience.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxExperience.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxExperience.Text = "";
            this.textBoxExperience.Size = new System.Drawing.Size(249, 20);
            this.textBoxExperience.StyleController = this.layoutControl_Detail;
            this.textBoxExperience.TabIndex = 6;
            // 
            // layoutItemPosition
            // 
            this.layoutItemPosition.Control = this.textBoxExperience;
            this.layoutItemPosition.CustomizationFormText = "layoutControlItem_Email";
            this.layoutItemPosition.Location = new System.Drawing.Point(0, 144);
            this.layoutItemPosition.Name = "layoutControlItem_Email";
            this.layoutItemPosition.Size = new System.Drawing.Size(50, 23);
            this.layoutItemPosition.Text = "* Email";
            this.layoutItemPosition.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxQualification
            // 
            this.textBoxQualification.EnterMoveNextControl = false;
            this.textBoxQualification.HelpText = "";
            this.textBoxQualification.Location = new System.Drawing.Point(65, 173);
            this.textBoxQualification.Name = "ftstxIDNO";
            this.textBoxQualification.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxQualification.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxQualification.Text = "";
            this.textBoxQualification.Size = new System.Drawing.Size(249, 20);
            this.textBoxQualification.StyleController = this.layoutControl_Detail;
            this.textBoxQualification.TabIndex = 7;
            // 
            // layoutItemGrade
            // 
            this.layoutItemGrade.Control = this.textBoxQualification;
            this.layoutItemGrade.CustomizationFormText = "layoutControlItem_IDNO";
            this.layoutItemGrade.Location = new System.Drawing.Point(0, 168);
            this.layoutItemGrade.Name = "layoutControlItem_IDNO";
            this.layoutItemGrade.Size = new System.Drawing.Size(50, 23);
            this.layoutItemGrade.Text = "* CMND";
            this.layoutItemGrade.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxGrade
            // 
            this.textBoxGrade.EnterMoveNextControl = false;
            this.textBoxGrade.HelpText = "";
            this.textBoxGrade.Location = new System.Drawing.Point(65, 197);
            this.textBoxGrade.Name = "ftstxDegree";
            this.textBoxGrade.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxGrade.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxGrade.Text = "";
            this.textBoxGrade.Size = new System.Drawing.Size(249, 20);
            this.textBoxGrade.StyleController = this.layoutControl_Detail;
            this.textBoxGrade.TabIndex = 8;
            // 
            // layoutItemQualification
            // 
            this.layoutItemQualification.Control = this.textBoxGrade;
            this.layoutItemQualification.CustomizationFormText = "layoutControlItem_Degree";
            this.layoutItemQualification.Location = new System.Drawing.Point(0, 192);
            this.layoutItemQualification.Name = "layoutControlItem_Degree";
            this.layoutItemQualification.Size = new System.Drawing.Size(50, 23);
            this.layoutItemQualification.Text = "* Bằng cấp";
            this.layoutItemQualification.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxPosition
            // 
            this.textBoxPosition.EnterMoveNextControl = false;
            this.textBoxPosition.HelpText = "";
            this.textBoxPosition.Location = new System.Drawing.Point(65, 221);
            this.textBoxPosition.Name = "ftstxMajor";
            this.textBoxPosition.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxPosition.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxPosition.Text = "";
            this.textBoxPosition.Size = new System.Drawing.Size(249, 20);
            this.textBoxPosition.StyleController = this.layoutControl_Detail;
            this.textBoxPosition.TabIndex = 9;
            // 
            // layoutItemExperience
            // 
            this.layoutItemExperience.Control = this.textBoxPosition;
            this.layoutItemExperience.CustomizationFormText = "layoutControlItem_Major";
            this.layoutItemExperience.Location = new System.Drawing.Point(0, 216);
            this.layoutItemExperience.Name = "layoutControlItem_Major";
            this.layoutItemExperience.Size = new System.Drawing.Size(50, 23);
            this.layoutItemExperience.Text = "* Chuyên ngành";
            this.layoutItemExperience.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxDepartment
            // 
            this.textBoxDepartment.EnterMoveNextControl = false;
            this.textBoxDepartment.HelpText = "";
            this.textBoxDepartment.Location = new System.Drawing.Point(65, 269);
            this.textBoxDepartment.Name = "ftstxSchool";
            this.textBoxDepartment.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxDepartment.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxDepartment.Text = "";
            this.textBoxDepartment.Size = new System.Drawing.Size(249, 20);
            this.textBoxDepartment.StyleController = this.layoutControl_Detail;
            this.textBoxDepartment.TabIndex = 10;
            // 
            // layoutItemSkills
            // 
            this.layoutItemSkills.Control = this.textBoxDepartment;
            this.layoutItemSkills.CustomizationFormText = "layoutControlItem_School";
            this.layoutItemSkills.Location = new System.Drawing.Point(0, 264);
            this.layoutItemSkills.Name = "layoutControlItem_School";
            this.layoutItemSkills.Size = new System.Drawing.Size(50, 23);
            this.layoutItemSkills.Text = "layoutControlItem_School";
            this.layoutItemSkills.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.EnterMoveNextControl = false;
            this.textBoxLocation.HelpText = "";
            this.textBoxLocation.Location = new System.Drawing.Point(65, 245);
            this.textBoxLocation.Name = "ftstxCareerObject";
            this.textBoxLocation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxLocation.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxLocation.Text = "";
            this.textBoxLocation.Size = new System.Drawing.Size(249, 20);
            this.textBoxLocation.StyleController = this.layoutControl_Detail;
            this.textBoxLocation.TabIndex = 11;
            // 
            // layoutItemBenefits
            // 
            this.layoutItemBenefits.Control = this.textBoxLocation;
            this.layoutItemBenefits.CustomizationFormText = "layoutControlItem_CareerObject";
            this.layoutItemBenefits.Location = new System.Drawing.Point(0, 240);
            this.layoutItemBenefits.Name = "layoutControlItem_CareerObject";
            this.layoutItemBenefits.Size = new System.Drawing.Size(50, 23);
            this.layoutItemBenefits.Text = "layoutControlItem_CareerObject";
            this.layoutItemBenefits.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxDuties
            // 
            this.textBoxDuties.EnterMoveNextControl = false;
            this.textBoxDuties.HelpText = "";
            this.textBoxDuties.Location = new System.Drawing.Point(65, 293);
            this.textBoxDuties.Name = "ftstxWorkSkill";
            this.textBoxDuties.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxDuties.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxDuties.Text = "";
            this.textBoxDuties.Size = new System.Drawing.Size(249, 20);
            this.textBoxDuties.StyleController = this.layoutControl_Detail;
            this.textBoxDuties.TabIndex = 12;
            // 
            // layoutItemVacancies
            // 
            this.layoutItemVacancies.Control = this.textBoxDuties;
            this.layoutItemVacancies.CustomizationFormText = "layoutControlItem_WorkSkill";
            this.layoutItemVacancies.Location = new System.Drawing.Point(0, 288);
            this.layoutItemVacancies.Name = "layoutControlItem_WorkSkill";
            this.layoutItemVacancies.Size = new System.Drawing.Size(50, 23);
            this.layoutItemVacancies.Text = "layoutControlItem_WorkSkill";
            this.layoutItemVacancies.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxRequirements
            // 
            this.textBoxRequirements.EnterMoveNextControl = false;
            this.textBoxRequirements.HelpText = "";
            this.textBoxRequirements.Location = new System.Drawing.Point(65, 317);
            this.textBoxRequirements.Name = "ftstxLanguageSkill";
            this.textBoxRequirements.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxRequirements.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxRequirements.Text = "";
            this.textBoxRequirements.Size = new System.Drawing.Size(249, 20);
            this.textBoxRequirements.StyleController = this.layoutControl_Detail;
            this.textBoxRequirements.TabIndex = 13;
            // 
            // layoutItemMinAge
            // 
            this.layoutItemMinAge.Control = this.textBoxRequirements;
            this.layoutItemMinAge.CustomizationFormText = "layoutControlItem_LanguageSkill";
            this.layoutItemMinAge.Location = new System.Drawing.Point(0, 312);
            this.layoutItemMinAge.Name = "layoutControlItem_LanguageSkill";
            this.layoutItemMinAge.Size = new System.Drawing.Size(50, 23);
            this.layoutItemMinAge.Text = "layoutControlItem_LanguageSkill";
            this.layoutItemMinAge.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxRemarks
            // 
            this.textBoxRemarks.EnterMoveNextControl = false;
            this.textBoxRemarks.HelpText = "";
            this.textBoxRemarks.Location = new System.Drawing.Point(65, 341);
            this.textBoxRemarks.Name = "ftstxCertificateSkill";
            this.textBoxRemarks.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxRemarks.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxRemarks.Text = "";
            this.textBoxRemarks.Size = new System.Drawing.Size(249, 20);
            this.textBoxRemarks.StyleController = this.layoutControl_Detail;
            this.textBoxRemarks.TabIndex = 14;
            // 
            // layoutItemMaxAge
            // 
            this.layoutItemMaxAge.Control = this.textBoxRemarks;
            this.layoutItemMaxAge.CustomizationFormText = "layoutControlItem_CertificationSkill";
            this.layoutItemMaxAge.Location = new System.Drawing.Point(0, 336);
            this.layoutItemMaxAge.Name = "layoutControlItem_CertificationSkill";
            this.layoutItemMaxAge.Size = new System.Drawing.Size(50, 23);
            this.layoutItemMaxAge.Text = "layoutControlItem_CertificationSkill";
            this.layoutItemMaxAge.TextSize = new System.Drawing.Size(50, 20);
            // 
            // numericSalaryMax
            // 
            this.numericSalaryMax.Location = new System.Drawing.Point(65, 365);
            this.numericSalaryMax.Name = "ftsntxtSalaryGrossMin";
            this.numericSalaryMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.numericSalaryMax.ForeColor = System.Drawing.SystemColors.GrayText;
            this.numericSalaryMax.Text = "";
            this.numericSalaryMax.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numericSalaryMax.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.numericSalaryMax.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numericSalaryMax.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numericSalaryMax.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.numericSalaryMax.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.numericSalaryMax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.numericSalaryMax.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.numericSalaryMax.Properties.Mask.EditMask = "C0";
            this.numericSalaryMax.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.numericSalaryMax.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.numericSalaryMax.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.numericSalaryMax.Size = new System.Drawing.Size(249, 20);
            this.numericSalaryMax.StyleController = this.layoutControl_Detail;
            this.numericSalaryMax.TabIndex = 15;
            // 
            // layoutItemSalaryMin
            // 
            this.layoutItemSalaryMin.Control = this.numericSalaryMax;
            this.layoutItemSalaryMin.CustomizationFormText = "layoutControlItem_SalaryGrossMin";
            this.layoutItemSalaryMin.Location = new System.Drawing.Point(0, 360);
            this.layoutItemSalaryMin.Name = "layoutControlItem_SalaryGrossMin";
            this.layoutItemSalaryMin.Size = new System.Drawing.Size(50, 23);
            this.layoutItemSalaryMin.Text = "layoutControlItem_SalaryGrossMin";
            this.layoutItemSalaryMin.TextSize = new System.Drawing.Size(50, 20);
            // 
            // numericSalaryMin
            // 
            this.numericSalaryMin.Location = new System.Drawing.Point(65, 389);
            this.numericSalaryMin.Name = "ftsntxtSalaryGrossMax";
            this.numericSalaryMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.numericSalaryMin.ForeColor = System.Drawing.SystemColors.GrayText;
            this.numericSalaryMin.Text = "";
            this.numericSalaryMin.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numericSalaryMin.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.numericSalaryMin.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numericSalaryMin.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numericSalaryMin.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.numericSalaryMin.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.numericSalaryMin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.numericSalaryMin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.numericSalaryMin.Properties.Mask.EditMask = "C0";
            this.numericSalaryMin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.numericSalaryMin.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.numericSalaryMin.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.numericSalaryMin.Size = new System.Drawing.Size(249, 20);
            this.numericSalaryMin.StyleController = this.layoutControl_Detail;
            this.numericSalaryMin.TabIndex = 16;
            // 
            // layoutItemSalaryMax
            // 
            this.layoutItemSalaryMax.Control = this.numericSalaryMin;
            this.layoutItemSalaryMax.CustomizationFormText = "layoutControlItem_SalaryGrossMax";
            this.layoutItemSalaryMax.Location = new System.Drawing.Point(0, 384);
            this.layoutItemSalaryMax.Name = "layoutControlItem_SalaryGrossMax";
            this.layoutItemSalaryMax.Size = new System.Drawing.Size(50, 23);
            this.layoutItemSalaryMax.Text = "layoutControlItem_SalaryGrossMax";
            this.layoutItemSalaryMax.TextSize = new System.Drawing.Size(50, 20);
            // 
            // numericMaxAge
            // 
            this.numericMaxAge.Location = new System.Drawing.Point(65, 413);
            this.numericMaxAge.Name = "ftsntxtSalaryGrossAgreed";
            this.numericMaxAge.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.numericMaxAge.ForeColor = System.Drawing.SystemColors.GrayText;
            this.numericMaxAge.Text = "";
            this.numericMaxAge.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numericMaxAge.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.numericMaxAge.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numericMaxAge.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numericMaxAge.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.numericMaxAge.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.numericMaxAge.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.numericMaxAge.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.numericMaxAge.Properties.Mask.EditMask = "C0";
            this.numericMaxAge.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.numericMaxAge.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.numericMaxAge.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.numericMaxAge.Size = new System.Drawing.Size(249, 20);
            this.numericMaxAge.StyleController = this.layoutControl_Detail;
            this.numericMaxAge.TabIndex = 17;
            // 
            // layoutItemStartDate
            // 
            this.layoutItemStartDate.Control = this.numericMaxAge;
            this.layoutItemStartDate.CustomizationFormText = "layoutControlItem_SalaryGrossAgreed";
            this.layoutItemStartDate.Location = new System.Drawing.Point(0, 408);
            this.layoutItemStartDate.Name = "layoutControlItem_SalaryGrossAgreed";
            this.layoutItemStartDate.Size = new System.Drawing.Size(50, 23);
            this.layoutItemStartDate.Text = "layoutControlItem_SalaryGrossAgreed";
            this.layoutItemStartDate.TextSize = new System.Drawing.Size(50, 20);
            // 
            // numericMinAge
            // 
            this.numericMinAge.Location = new System.Drawing.Point(65, 437);
            this.numericMinAge.Name = "ftsntxtOtherIncome";
            this.numericMinAge.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.numericMinAge.ForeColor = System.Drawing.SystemColors.GrayText;
            this.numericMinAge.Text = "";
            this.numericMinAge.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numericMinAge.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.numericMinAge.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numericMinAge.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numericMinAge.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.numericMinAge.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.numericMinAge.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.numericMinAge.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.numericMinAge.Properties.Mask.EditMask = "C0";
            this.numericMinAge.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.numericMinAge.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.numericMinAge.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.numericMinAge.Size = new System.Drawing.Size(249, 20);
            this.numericMinAge.StyleController = this.layoutControl_Detail;
            this.numericMinAge.TabIndex = 18;
            // 
            // layoutItemEndDate
            // 
            this.layoutItemEndDate.Control = this.numericMinAge;
            this.layoutItemEndDate.CustomizationFormText = "layoutControlItem_OtherIncome";
            this.layoutItemEndDate.Location = new System.Drawing.Point(0, 432);
            this.layoutItemEndDate.Name = "layoutControlItem_OtherIncome";
            this.layoutItemEndDate.Size = new System.Drawing.Size(50, 23);
            this.layoutItemEndDate.Text = "layoutControlItem_OtherIncome";
            this.layoutItemEndDate.TextSize = new System.Drawing.Size(50, 20);
            // 
            // numericVacancies
            // 
            this.numericVacancies.Location = new System.Drawing.Point(65, 749);
            this.numericVacancies.Name = "numericVacancies";
            this.numericVacancies.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.numericVacancies.ForeColor = System.Drawing.SystemColors.GrayText;
            this.numericVacancies.Text = "";
            this.numericVacancies.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numericVacancies.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.numericVacancies.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numericVacancies.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numericVacancies.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.numericVacancies.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.numericVacancies.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.numericVacancies.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.numericVacancies.Properties.Mask.EditMask = "C0";
            this.numericVacancies.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.numericVacancies.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.numericVacancies.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.numericVacancies.Size = new System.Drawing.Size(249, 20);
            this.numericVacancies.StyleController = this.layoutControl_Detail;
            this.numericVacancies.TabIndex = 31;
            // 
            // layoutItemPostedDate
            // 
            this.layoutItemPostedDate.Control = this.numericVacancies;
            this.layoutItemPostedDate.CustomizationFormText = "layoutItemPostedDate";
            this.layoutItemPostedDate.Location = new System.Drawing.Point(0, 744);
            this.layoutItemPostedDate.Name = "layoutItemPostedDate";
            this.layoutItemPostedDate.Size = new System.Drawing.Size(50, 23);
            this.layoutItemPostedDate.Text = "layoutItemPostedDate";
            this.layoutItemPostedDate.TextSize = new System.Drawing.Size(50, 20);
            // 
            // checkComboRemote
            // 
            this.checkComboRemote.HelpText = "";
            this.checkComboRemote.LabelLenght = 160;
            this.checkComboRemote.LabelText = "text";
            this.checkComboRemote.Location = new System.Drawing.Point(5, 461);
            this.checkComboRemote.Name = "ftscboStatusMarried";
            this.checkComboRemote.Size = new System.Drawing.Size(309, 20);
            this.checkComboRemote.TabIndex = 19;
            this.checkComboRemote.Text = "text";
            // 
            // layoutItemClosingDate
            // 
            this.layoutItemClosingDate.Control = this.checkComboRemote;
            this.layoutItemClosingDate.CustomizationFormText = "layoutControlItem_StatusMarried";
            this.layoutItemClosingDate.Location = new System.Drawing.Point(0, 456);
            this.layoutItemClosingDate.Name = "layoutControlItem_StatusMarried";
            this.layoutItemClosingDate.Size = new System.Drawing.Size(313, 24);
            this.layoutItemClosingDate.Text = "layoutControlItem_StatusMarried";
            this.layoutItemClosingDate.TextSize = new System.Drawing.Size(50, 20);
            // 
            // checkComboPublished
            // 
            this.checkComboPublished.HelpText = "";
            this.checkComboPublished.LabelLenght = 160;
            this.checkComboPublished.LabelText = "text";
            this.checkComboPublished.Location = new System.Drawing.Point(5, 485);
            this.checkComboPublished.Name = "ftscboStatusUnion";
            this.checkComboPublished.Size = new System.Drawing.Size(309, 20);
            this.checkComboPublished.TabIndex = 20;
            this.checkComboPublished.Text = "text";
            // 
            // layoutItemInterviewDate
            // 
            this.layoutItemInterviewDate.Control = this.checkComboPublished;
            this.layoutItemInterviewDate.CustomizationFormText = "layoutControlItem_StatusUnion";
            this.layoutItemInterviewDate.Location = new System.Drawing.Point(0, 480);
            this.layoutItemInterviewDate.Name = "layoutControlItem_StatusUnion";
            this.layoutItemInterviewDate.Size = new System.Drawing.Size(313, 24);
            this.layoutItemInterviewDate.Text = "layoutControlItem_StatusUnion";
            this.layoutItemInterviewDate.TextSize = new System.Drawing.Size(50, 20);
            // 
            // checkComboApproved
            // 
            this.checkComboApproved.HelpText = "";
            this.checkComboApproved.LabelLenght = 160;
            this.checkComboApproved.LabelText = "text";
            this.checkComboApproved.Location = new System.Drawing.Point(5, 509);
            this.checkComboApproved.Name = "ftscboAccommodationCost";
            this.checkComboApproved.Size = new System.Drawing.Size(309, 20);
            this.checkComboApproved.TabIndex = 21;
            this.checkComboApproved.Text = "text";
            // 
            // layoutItemUrgent
            // 
            this.layoutItemUrgent.Control = this.checkComboApproved;
            this.layoutItemUrgent.CustomizationFormText = "layoutControlItem_AccommodationCost";
            this.layoutItemUrgent.Location = new System.Drawing.Point(0, 504);
            this.layoutItemUrgent.Name = "layoutControlItem_AccommodationCost";
            this.layoutItemUrgent.Size = new System.Drawing.Size(313, 24);
            this.layoutItemUrgent.Text = "layoutControlItem_AccommodationCost";
            this.layoutItemUrgent.TextSize = new System.Drawing.Size(50, 20);
            // 
            // checkComboActive
            // 
            this.checkComboActive.HelpText = "";
            this.checkComboActive.LabelLenght = 160;
            this.checkComboActive.LabelText = "text";
            this.checkComboActive.Location = new System.Drawing.Point(5, 533);
            this.checkComboActive.Name = "ftscboTravelLeave";
            this.checkComboActive.Size = new System.Drawing.Size(309, 20);
            this.checkComboActive.TabIndex = 22;
            this.checkComboActive.Text = "text";
            // 
            // layoutItemActive
            // 
            this.layoutItemActive.Control = this.checkComboActive;
            this.layoutItemActive.CustomizationFormText = "layoutControlItem_TravelLeave";
            this.layoutItemActive.Location = new System.Drawing.Point(0, 528);
            this.layoutItemActive.Name = "layoutControlItem_TravelLeave";
            this.layoutItemActive.Size = new System.Drawing.Size(313, 24);
            this.layoutItemActive.Text = "layoutControlItem_TravelLeave";
            this.layoutItemActive.TextSize = new System.Drawing.Size(50, 20);
            // 
            // checkComboUrgent
            // 
            this.checkComboUrgent.HelpText = "";
            this.checkComboUrgent.LabelLenght = 160;
            this.checkComboUrgent.LabelText = "text";
            this.checkComboUrgent.Location = new System.Drawing.Point(5, 773);
            this.checkComboUrgent.Name = "checkComboUrgent";
            this.checkComboUrgent.Size = new System.Drawing.Size(309, 20);
            this.checkComboUrgent.TabIndex = 32;
            this.checkComboUrgent.Text = "text";
            // 
            // layoutItemApproved
            // 
            this.layoutItemApproved.Control = this.checkComboUrgent;
            this.layoutItemApproved.CustomizationFormText = "layoutItemApproved";
            this.layoutItemApproved.Location = new System.Drawing.Point(0, 768);
            this.layoutItemApproved.Name = "layoutItemApproved";
            this.layoutItemApproved.Size = new System.Drawing.Size(313, 24);
            this.layoutItemApproved.Text = "layoutItemApproved";
            this.layoutItemApproved.TextSize = new System.Drawing.Size(50, 20);
            // 
            // dateEditInterview
            // 
            this.dateEditInterview.EditValue = new System.DateTime(2019, 1, 28, 11, 22, 5, 161);
            this.dateEditInterview.EnterMoveNextControl = false;
            this.dateEditInterview.HelpText = "";
            this.dateEditInterview.Location = new System.Drawing.Point(65, 557);
            this.dateEditInterview.Name = "ftsdteOpenRecDate";
            this.dateEditInterview.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dateEditInterview.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dateEditInterview.Text = "";
            this.dateEditInterview.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditInterview.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditInterview.Size = new System.Drawing.Size(249, 20);
            this.dateEditInterview.StyleController = this.layoutControl_Detail;
            this.dateEditInterview.TabIndex = 23;
            // 
            // layoutItemPublished
            // 
            this.layoutItemPublished.Control = this.dateEditInterview;
            this.layoutItemPublished.CustomizationFormText = "layoutControlItem_OpenRecDate";
            this.layoutItemPublished.Location = new System.Drawing.Point(0, 552);
            this.layoutItemPublished.Name = "layoutControlItem_OpenRecDate";
            this.layoutItemPublished.Size = new System.Drawing.Size(50, 23);
            this.layoutItemPublished.Text = "layoutControlItem_OpenRecDate";
            this.layoutItemPublished.TextSize = new System.Drawing.Size(50, 20);
            // 
            // dateEditClosing
            // 
            this.dateEditClosing.EditValue = new System.DateTime(2019, 1, 28, 11, 22, 5, 161);
            this.dateEditClosing.EnterMoveNextControl = false;
            this.dateEditClosing.HelpText = "";
            this.dateEditClosing.Location = new System.Drawing.Point(65, 581);
            this.dateEditClosing.Name = "ftsdteFilterProfileStart";
            this.dateEditClosing.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dateEditClosing.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dateEditClosing.Text = "";
            this.dateEditClosing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditClosing.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditClosing.Size = new System.Drawing.Size(249, 20);
            this.dateEditClosing.StyleController = this.layoutControl_Detail;
            this.dateEditClosing.TabIndex = 24;
            // 
            // layoutItemRemote
            // 
            this.layoutItemRemote.Control = this.dateEditClosing;
            this.layoutItemRemote.CustomizationFormText = "Lọc HS (từ ngày)";
            this.layoutItemRemote.Location = new System.Drawing.Point(0, 576);
            this.layoutItemRemote.Name = "layoutControlItem_FilterProfileStart";
            this.layoutItemRemote.Size = new System.Drawing.Size(50, 23);
            this.layoutItemRemote.Text = "layoutControlItem_FilterProfileStart";
            this.layoutItemRemote.TextSize = new System.Drawing.Size(50, 20);
            // 
            // dateEditPosted
            // 
            this.dateEditPosted.EditValue = new System.DateTime(2019, 1, 28, 11, 22, 5, 161);
            this.dateEditPosted.EnterMoveNextControl = false;
            this.dateEditPosted.HelpText = "";
            this.dateEditPosted.Location = new System.Drawing.Point(65, 605);
            this.dateEditPosted.Name = "ftsdteAviationPhysicalExam";
            this.dateEditPosted.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dateEditPosted.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dateEditPosted.Text = "";
            this.dateEditPosted.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditPosted.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditPosted.Size = new System.Drawing.Size(249, 20);
            this.dateEditPosted.StyleController = this.layoutControl_Detail;
            this.dateEditPosted.TabIndex = 25;
            // 
            // layoutItemRequestDate
            // 
            this.layoutItemRequestDate.Control = this.dateEditPosted;
            this.layoutItemRequestDate.CustomizationFormText = "layoutControlItem_AviationPhysicalExamDate";
            this.layoutItemRequestDate.Location = new System.Drawing.Point(0, 600);
            this.layoutItemRequestDate.Name = "layoutControlItem_AviationPhysicalExamDate";
            this.layoutItemRequestDate.Size = new System.Drawing.Size(50, 23);
            this.layoutItemRequestDate.Text = "layoutControlItem_AviationPhysicalExamDate";
            this.layoutItemRequestDate.TextSize = new System.Drawing.Size(50, 20);
            // 
            // dateEditEnd
            // 
            this.dateEditEnd.EditValue = new System.DateTime(2019, 1, 28, 11, 22, 5, 161);
            this.dateEditEnd.EnterMoveNextControl = false;
            this.dateEditEnd.HelpText = "";
            this.dateEditEnd.Location = new System.Drawing.Point(65, 629);
            this.dateEditEnd.Name = "ftsdteSecurityCheck";
            this.dateEditEnd.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dateEditEnd.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dateEditEnd.Text = "";
            this.dateEditEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditEnd.Size = new System.Drawing.Size(249, 20);
            this.dateEditEnd.StyleController = this.layoutControl_Detail;
            this.dateEditEnd.TabIndex = 26;
            // 
            // layoutItemRequestNo
            // 
            this.layoutItemRequestNo.Control = this.dateEditEnd;
            this.layoutItemRequestNo.CustomizationFormText = "layoutControlItem_SecurityCheckDate";
            this.layoutItemRequestNo.Location = new System.Drawing.Point(0, 624);
            this.layoutItemRequestNo.Name = "layoutControlItem_SecurityCheckDate";
            this.layoutItemRequestNo.Size = new System.Drawing.Size(50, 23);
            this.layoutItemRequestNo.Text = "layoutControlItem_SecurityCheckDate";
            this.layoutItemRequestNo.TextSize = new System.Drawing.Size(50, 20);
            // 
            // dateEditStart
            // 
            this.dateEditStart.EditValue = new System.DateTime(2019, 1, 28, 11, 22, 5, 161);
            this.dateEditStart.EnterMoveNextControl = false;
            this.dateEditStart.HelpText = "";
            this.dateEditStart.Location = new System.Drawing.Point(65, 653);
            this.dateEditStart.Name = "ftsdteFilterProfileEnd";
            this.dateEditStart.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dateEditStart.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dateEditStart.Text = "";
            this.dateEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditStart.Size = new System.Drawing.Size(249, 20);
            this.dateEditStart.StyleController = this.layoutControl_Detail;
            this.dateEditStart.TabIndex = 27;
            // 
            // layoutItemRequester
            // 
            this.layoutItemRequester.Control = this.dateEditStart;
            this.layoutItemRequester.CustomizationFormText = "layoutControlItem_FilterProfileEnd";
            this.layoutItemRequester.Location = new System.Drawing.Point(0, 648);
            this.layoutItemRequester.Name = "layoutControlItem_FilterProfileEnd";
            this.layoutItemRequester.Size = new System.Drawing.Size(50, 23);
            this.layoutItemRequester.Text = "layoutControlItem_FilterProfileEnd";
            this.layoutItemRequester.TextSize = new System.Drawing.Size(50, 20);
            // 
            // textBoxNote
            // 
            this.textBoxNote.EnterMoveNextControl = false;
            this.textBoxNote.HelpText = "";
            this.textBoxNote.Location = new System.Drawing.Point(65, 677);
            this.textBoxNote.Name = "ftstxStatus";
            this.textBoxNote.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxNote.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxNote.Text = "";
            this.textBoxNote.Size = new System.Drawing.Size(249, 20);
            this.textBoxNote.StyleController = this.layoutControl_Detail;
            this.textBoxNote.TabIndex = 28;
            // 
            // layoutItemNote
            // 
            this.layoutItemNote.Control = this.textBoxNote;
            this.layoutItemNote.CustomizationFormText = "layoutControlItem_Status";
            this.layoutItemNote.Location = new System.Drawing.Point(0, 672);
            this.layoutItemNote.Name = "layoutControlItem_Status";
            this.layoutItemNote.Size = new System.Drawing.Size(50, 23);
            this.layoutItemNote.Text = "* Trạng thái";
            this.layoutItemNote.TextSize = new System.Drawing.Size(50, 20);
            // 
            // comboBoxStatus
            // 
            this.comboBoxStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboBoxStatus.HelpText = "";
            this.comboBoxStatus.IsChanged = false;
            this.comboBoxStatus.LabelLength = 160;
            this.comboBoxStatus.LabelText = "";
            this.comboBoxStatus.Location = new System.Drawing.Point(5, 701);
            this.comboBoxStatus.Name = "ftscboBankInformation";
            this.comboBoxStatus.Size = new System.Drawing.Size(309, 20);
            this.comboBoxStatus.TabIndex = 29;
            // 
            // layoutItemStatus
            // 
            this.layoutItemStatus.Control = this.comboBoxStatus;
            this.layoutItemStatus.CustomizationFormText = "layoutControlItem_BankInformation";
            this.layoutItemStatus.Location = new System.Drawing.Point(0, 696);
            this.layoutItemStatus.Name = "layoutControlItem_BankInformation";
            this.layoutItemStatus.Size = new System.Drawing.Size(313, 24);
            this.layoutItemStatus.Text = "layoutControlItem_BankInformation";
            this.layoutItemStatus.TextSize = new System.Drawing.Size(50, 20);
            // 
            // comboBoxCategory
            // 
            this.comboBoxCategory.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboBoxCategory.HelpText = "";
            this.comboBoxCategory.IsChanged = false;
            this.comboBoxCategory.LabelLength = 160;
            this.comboBoxCategory.LabelText = "";
            this.comboBoxCategory.Location = new System.Drawing.Point(5, 725);
            this.comboBoxCategory.Name = "ftscboHR_Requirement";
            this.comboBoxCategory.Size = new System.Drawing.Size(309, 20);
            this.comboBoxCategory.TabIndex = 30;
            // 
            // layoutItemCategory
            // 
            this.layoutItemCategory.Control = this.comboBoxCategory;
            this.layoutItemCategory.CustomizationFormText = "layoutControlItem_HR_Requirement";
            this.layoutItemCategory.Location = new System.Drawing.Point(0, 720);
            this.layoutItemCategory.Name = "layoutControlItem_HR_Requirement";
            this.layoutItemCategory.Size = new System.Drawing.Size(313, 24);
            this.layoutItemCategory.Text = "layoutControlItem_HR_Requirement";
            this.layoutItemCategory.TextSize = new System.Drawing.Size(50, 20);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Appearance.Options.UseTextOptions = true;
            this.buttonSelect.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.buttonSelect.HelpText = "";
            this.buttonSelect.Image = ((System.Drawing.Image)(resources.GetObject("ftsbtnButtonUpload.Image")));
            this.buttonSelect.Location = new System.Drawing.Point(1237, 5);
            this.buttonSelect.Name = "ftsbtnButtonUpload";
            this.buttonSelect.Size = new System.Drawing.Size(364, 30);
            this.buttonSelect.TabIndex = 9;
            this.buttonSelect.Text = "Tải hồ sơ đính kèm lên";
            this.buttonSelect.Click += new System.EventHandler(this.OnSelectRequestClicked);
            // 
            // FrmHr_Recruitment_New_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1606, 914);
            this.Name = "FrmHr_Recruitment_New_EditDetail";
            this.Text = "FrmHr_Recruitment_New_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl_Detail)).EndInit();
            this.layoutControl_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_groupHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRequester.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRequestNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRequirements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditRequestDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditRequestDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDuties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSkills.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxExperience.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxQualification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxGrade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemQualification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemExperience)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSkills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemBenefits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDuties.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemVacancies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRequirements.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMinAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemMaxAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSalaryMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSalaryMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSalaryMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSalaryMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxAge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinAge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVacancies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPostedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemClosingDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemInterviewDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemUrgent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemApproved)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditInterview.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditInterview.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPublished)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditClosing.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditClosing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRemote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditPosted.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditPosted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRequestDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRequestNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemRequester)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCategory)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private GARRERIA.Base.Controls.GARRERIATextBox textBoxTitle;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTitle;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxRequester;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemRemarks;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxRequestNo;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemRequirements;
        private GARRERIA.Base.Controls.GARRERIADateEdit dateEditRequestDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemDuties;
        private GARRERIA.Base.Controls.GARRERIATextBox firstTextBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemLocation;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxSkills;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemDepartment;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxExperience;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemPosition;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxQualification;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemGrade;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxGrade;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemQualification;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxPosition;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemExperience;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxDepartment;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemSkills;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemBenefits;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxDuties;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemVacancies;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxRequirements;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemMinAge;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxRemarks;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemMaxAge;
        private GARRERIA.Base.Controls.GARRERIANumericTextBox numericSalaryMax;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemSalaryMin;
        private GARRERIA.Base.Controls.GARRERIANumericTextBox numericSalaryMin;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemSalaryMax;
        private GARRERIA.Base.Controls.GARRERIANumericTextBox numericMaxAge;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemStartDate;
        private GARRERIA.Base.Controls.GARRERIANumericTextBox numericMinAge;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemEndDate;
        private GARRERIA.Base.Controls.GARRERIANumericTextBox numericVacancies;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemPostedDate;
        private GARRERIA.Base.Controls.GARRERIACheckCom checkComboRemote;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemClosingDate;
        private GARRERIA.Base.Controls.GARRERIACheckCom checkComboPublished;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemInterviewDate;
        private GARRERIA.Base.Controls.GARRERIACheckCom checkComboApproved;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemUrgent;
        private GARRERIA.Base.Controls.GARRERIACheckCom checkComboActive;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemActive;
        private GARRERIA.Base.Controls.GARRERIACheckCom checkComboUrgent;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemApproved;
        private GARRERIA.Base.Controls.GARRERIADateEdit dateEditInterview;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemPublished;
        private GARRERIA.Base.Controls.GARRERIADateEdit dateEditClosing;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemRemote;
        private GARRERIA.Base.Controls.GARRERIADateEdit dateEditPosted;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemRequestDate;
        private GARRERIA.Base.Controls.GARRERIADateEdit dateEditEnd;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemRequestNo;
        private GARRERIA.Base.Controls.GARRERIADateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemRequester;
        private GARRERIA.Base.Controls.GARRERIATextBox textBoxNote;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemNote;
        private GARRERIA.Base.Controls.GARRERIAButton buttonSelect;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboBoxStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemStatus;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboBoxCategory;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCategory;
    }
}
