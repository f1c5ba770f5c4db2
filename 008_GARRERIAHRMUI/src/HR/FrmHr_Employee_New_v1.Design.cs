/*
 * Lays out the form's fields in a left-docked header group and three left-docked panels, and wires
 * combo, photo and lookup events.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_New_v1 : FrmDataEditDetail
    {
        #region Designer generated code
        /// <summary>
        /// Each container's layout is suspended before its children are added and resumed at the
        /// end, so it is not recalculated after every addition.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmHr_Employee_New_v1));
            groupBoxAddress = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            buttonSecond = new GARRERIA.Base.Controls.GARRERIAButton();
            buttonFirst = new GARRERIA.Base.Controls.GARRERIAButton();
            enrollNumberBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            photoPicture = new GARRERIA.Base.Controls.GARRERIAPictureEdit();
            comboBoxField1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            categoryCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            comboBoxField3 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            comboBoxField4 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            comboBoxField5 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            dateFieldTwo = new GARRERIA.Base.Controls.GARRERIADateCom();
            dateFieldOne = new GARRERIA.Base.Controls.GARRERIADateCom();
            textBoxField3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            textBoxField4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            textBoxField5 = new GARRERIA.Base.Controls.GARRERIATextCom();
            textBoxField6 = new GARRERIA.Base.Controls.GARRERIATextCom();
            contractNoBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            codeText = new GARRERIA.Base.Controls.GARRERIATextCom();
            groupBoxContact = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            cityCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            textBoxField7 = new GARRERIA.Base.Controls.GARRERIATextCom();
            textBoxField10 = new GARRERIA.Base.Controls.GARRERIATextCom();
            comboBoxField9 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            shadowPanelMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            groupBoxDetails = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            comboBoxField13 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            textBoxField23 = new GARRERIA.Base.Controls.GARRERIATextCom();
            groupBoxBasic = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            comboBoxField8 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            textBoxField9 = new GARRERIA.Base.Controls.GARRERIATextCom();
            textBoxField8 = new GARRERIA.Base.Controls.GARRERIATextCom();
            comboBoxField7 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            shadowPanelTertiary = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            groupBoxExtra4 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            textBoxField16 = new GARRERIA.Base.Controls.GARRERIATextCom();
            textBoxField17 = new GARRERIA.Base.Controls.GARRERIATextCom();
            textBoxField18 = new GARRERIA.Base.Controls.GARRERIATextCom();
            groupBoxExtra5 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            textBoxField13 = new GARRERIA.Base.Controls.GARRERIATextCom();
            dateFieldFour = new GARRERIA.Base.Controls.GARRERIADateCom();
            dateFieldFive = new GARRERIA.Base.Controls.GARRERIADateCom();
            textBoxField14 = new GARRERIA.Base.Controls.GARRERIATextCom();
            textBoxField15 = new GARRERIA.Base.Controls.GARRERIATextCom();
            groupBoxExtra6 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            textBoxField11 = new GARRERIA.Base.Controls.GARRERIATextCom();
            dateFieldThree = new GARRERIA.Base.Controls.GARRERIADateCom();
            noteBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            shadowPanelSecondary = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            groupBoxExtra1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            dateFieldNine = new GARRERIA.Base.Controls.GARRERIADateCom();
            textBoxField22 = new GARRERIA.Base.Controls.GARRERIATextCom();
            dateFieldEight = new GARRERIA.Base.Controls.GARRERIADateCom();
            comboBoxField12 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            groupBoxExtra2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            comboBoxField14 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            employeeIdLookup = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            textBoxField21 = new GARRERIA.Base.Controls.GARRERIATextCom();
            dateFieldSeven = new GARRERIA.Base.Controls.GARRERIADateCom();
            positionCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            groupBoxExtra3 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            textBoxField19 = new GARRERIA.Base.Controls.GARRERIATextCom();
            textBoxField20 = new GARRERIA.Base.Controls.GARRERIATextCom();
            comboBoxField10 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            dateFieldSix = new GARRERIA.Base.Controls.GARRERIADateCom();
            comboBoxField16 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            comboBoxField15 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxAddress).BeginInit();
            groupBoxAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)photoPicture.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupBoxContact).BeginInit();
            groupBoxContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)shadowPanelMain).BeginInit();
            shadowPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxDetails).BeginInit();
            groupBoxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxBasic).BeginInit();
            groupBoxBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)shadowPanelTertiary).BeginInit();
            shadowPanelTertiary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxExtra4).BeginInit();
            groupBoxExtra4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxExtra5).BeginInit();
            groupBoxExtra5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxExtra6).BeginInit();
            groupBoxExtra6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)shadowPanelSecondary).BeginInit();
            shadowPanelSecondary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxExtra1).BeginInit();
            groupBoxExtra1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxExtra2).BeginInit();
            groupBoxExtra2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupBoxExtra3).BeginInit();
            groupBoxExtra3.SuspendLayout();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.Margin = new Padding(2, 3, 2, 3);
            toolbar.Size = new Size(903, 25);
            // 
            // palMain
            // 
            palMain.Appearance.BackColor = SystemColors.Control;
            palMain.Appearance.Options.UseBackColor = true;
            palMain.Controls.Add(shadowPanelSecondary);
            palMain.Controls.Add(shadowPanelTertiary);
            palMain.Controls.Add(shadowPanelMain);
            palMain.Controls.Add(groupBoxAddress);
            palMain.Margin = new Padding(2, 3, 2, 3);
            palMain.Size = new Size(903, 484);
            // 
            // groupBoxAddress
            // 
            groupBoxAddress.Controls.Add(buttonSecond);
            groupBoxAddress.Controls.Add(buttonFirst);
            groupBoxAddress.Controls.Add(enrollNumberBox);
            groupBoxAddress.Controls.Add(photoPicture);
            groupBoxAddress.Controls.Add(comboBoxField1);
            groupBoxAddress.Controls.Add(categoryCombo);
            groupBoxAddress.Controls.Add(comboBoxField3);
            groupBoxAddress.Controls.Add(comboBoxField4);
            groupBoxAddress.Controls.Add(comboBoxField5);
            groupBoxAddress.Controls.Add(dateFieldTwo);
            groupBoxAddress.Controls.Add(dateFieldOne);
            groupBoxAddress.Controls.Add(textBoxField3);
            groupBoxAddress.Controls.Add(textBoxField4);
            groupBoxAddress.Controls.Add(textBoxField5);
            groupBoxAddress.Controls.Add(textBoxField6);
            groupBoxAddress.Controls.Add(contractNoBox);
            groupBoxAddress.Controls.Add(codeText);
            groupBoxAddress.Dock = DockStyle.Left;
            groupBoxAddress.Location = new Point(2, 3);
            groupBoxAddress.Name = "palHeaderInfo";
            groupBoxAddress.Size = new Size(272, 484);
            groupBoxAddress.TabIndex = 3;
            groupBoxAddress.Text = "header";
            // 
            // buttonSecond
            // 
            buttonSecond.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonSecond.HelpText = "";
            buttonSecond.ImageOptions.Image = (Image)resources.GetObject("btnEmail_Office.ImageOptions.Image");
            buttonSecond.Location = new Point(240, 177);
            buttonSecond.Margin = new Padding(2);
            buttonSecond.Name = "btnEmail_Office";
            buttonSecond.Size = new Size(28, 26);
            buttonSecond.TabIndex = 0;
            buttonSecond.Text = "garreriaButton1";
            buttonSecond.Click += OnNoOpClick;
            // 
            // buttonFirst
            // 
            buttonFirst.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonFirst.HelpText = "";
            buttonFirst.ImageOptions.Image = (Image)resources.GetObject("btnEmail_Private.ImageOptions.Image");
            buttonFirst.Location = new Point(240, 158);
            buttonFirst.Margin = new Padding(2);
            buttonFirst.Name = "btnEmail_Private";
            buttonFirst.Size = new Size(28, 26);
            buttonFirst.TabIndex = 0;
            buttonFirst.Text = "";
            buttonFirst.ToolTip = "Gởi đến Personal Email";
            buttonFirst.Click += OnSavePhotoClick;
            // 
            // enrollNumberBox
            // 
            enrollNumberBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            enrollNumberBox.HelpText = "";
            enrollNumberBox.IsChanged = false;
            enrollNumberBox.LabelLength = 158;
            enrollNumberBox.LabelText = "S\u1ed1 th\u1ebb b\u1ea3o hi\u1ec3m";
            enrollNumberBox.Location = new Point(2, 428);
            enrollNumberBox.Max = new decimal(new int[] { 9999999, 0, 0, 0 });
            enrollNumberBox.Min = new decimal(new int[] { 0, 0, 0, 0 });
            enrollNumberBox.Name = "tipInsNumber";
            enrollNumberBox.Size = new Size(267, 24);
            enrollNumberBox.TabIndex = 123;
            enrollNumberBox.Text = "S\u1ed1 th\u1ebb b\u1ea3o hi\u1ec3m";
            // 
            // photoPicture
            // 
            photoPicture.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            photoPicture.Location = new Point(175, 26);
            photoPicture.Margin = new Padding(2);
            photoPicture.Name = "imgEmployee";
            photoPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            photoPicture.Size = new Size(93, 110);
            photoPicture.TabIndex = 122;
            photoPicture.ToolTip = "Hình ảnh";
            photoPicture.DoubleClick += OnBrowsePhotoClick;
            // 
            // comboBoxField1
            // 
            comboBoxField1.DisableBackColor = Color.WhiteSmoke;
            comboBoxField1.HelpText = "";
            comboBoxField1.IsChanged = false;
            comboBoxField1.LabelText = "Tình tr\u1ea1ng h\u00f4n nhân";
            comboBoxField1.Location = new Point(2, 329);
            comboBoxField1.Name = "cboMaritalStatus";
            comboBoxField1.Size = new Size(267, 24);
            comboBoxField1.TabIndex = 11;
            comboBoxField1.Text = "Tình tr\u1ea1ng h\u00f4n nhân";
            // 
            // categoryCombo
            // 
            categoryCombo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            categoryCombo.DisableBackColor = Color.WhiteSmoke;
            categoryCombo.HelpText = "";
            categoryCombo.IsChanged = false;
            categoryCombo.LabelLength = 158;
            categoryCombo.LabelText = "Gi\u1edbi t\u00ednh";
            categoryCombo.Location = new Point(2, 310);
            categoryCombo.Name = "cboGenderID";
            categoryCombo.Size = new Size(267, 24);
            categoryCombo.TabIndex = 10;
            categoryCombo.Text = "Gi\u1edbi t\u00ednh";
            // 
            // comboBoxField3
            // 
            comboBoxField3.DisableBackColor = Color.WhiteSmoke;
            comboBoxField3.HelpText = "";
            comboBoxField3.IsChanged = false;
            comboBoxField3.LabelText = "B\u1ea3ng ch\u1ea5m c\u00f4ng";
            comboBoxField3.Location = new Point(2, 237);
            comboBoxField3.Name = "cboDepID";
            comboBoxField3.Size = new Size(267, 24);
            comboBoxField3.TabIndex = 8;
            comboBoxField3.Text = "B\u1ea3ng ch\u1ea5m c\u00f4ng";
            // 
            // comboBoxField4
            // 
            comboBoxField4.DisableBackColor = Color.WhiteSmoke;
            comboBoxField4.HelpText = "";
            comboBoxField4.IsChanged = false;
            comboBoxField4.LabelText = "Ch\u1ee9c danh";
            comboBoxField4.Location = new Point(2, 218);
            comboBoxField4.Name = "cboJobTitleID";
            comboBoxField4.Size = new Size(267, 24);
            comboBoxField4.TabIndex = 7;
            comboBoxField4.Text = "Ch\u1ee9c danh";
            // 
            // comboBoxField5
            // 
            comboBoxField5.DisableBackColor = Color.WhiteSmoke;
            comboBoxField5.HelpText = "";
            comboBoxField5.IsChanged = false;
            comboBoxField5.LabelLength = 158;
            comboBoxField5.LabelText = "Nh\u00f3m lao \u0111\u1ed9ng";
            comboBoxField5.Location = new Point(2, 199);
            comboBoxField5.Name = "cboEmployeeTypeID";
            comboBoxField5.Size = new Size(267, 24);
            comboBoxField5.TabIndex = 6;
            comboBoxField5.Text = "Nh\u00f3m lao \u0111\u1ed9ng";
            // 
            // dateFieldTwo
            // 
            dateFieldTwo.DisableBackColor = Color.WhiteSmoke;
            dateFieldTwo.HelpText = "";
            dateFieldTwo.IsChanged = false;
            dateFieldTwo.LabelLength = 158;
            dateFieldTwo.LabelText = "Ng\u00e0y v\u00e0o";
            dateFieldTwo.Location = new Point(2, 348);
            dateFieldTwo.Name = "dthJoinDate";
            dateFieldTwo.Size = new Size(267, 24);
            dateFieldTwo.TabIndex = 5;
            dateFieldTwo.Text = "Ng\u00e0y v\u00e0o";
            // 
            // dateFieldOne
            // 
            dateFieldOne.DisableBackColor = Color.WhiteSmoke;
            dateFieldOne.HelpText = "";
            dateFieldOne.IsChanged = false;
            dateFieldOne.LabelLength = 158;
            dateFieldOne.LabelText = "Ng\u00e0y sinh";
            dateFieldOne.Location = new Point(2, 367);
            dateFieldOne.Name = "dthBirthdate";
            dateFieldOne.Size = new Size(267, 24);
            dateFieldOne.TabIndex = 4;
            dateFieldOne.Text = "Ng\u00e0y sinh";
            // 
            // textBoxField3
            // 
            textBoxField3.CharacterCasing = CharacterCasing.Upper;
            textBoxField3.DisableBackColor = Color.WhiteSmoke;
            textBoxField3.HelpText = "";
            textBoxField3.LabelText = "Email C\u00f4ng ty";
            textBoxField3.Location = new Point(2, 177);
            textBoxField3.Name = "tipEmail_Office";
            textBoxField3.Size = new Size(239, 24);
            textBoxField3.TabIndex = 3;
            textBoxField3.Text = "Email C\u00f4ng ty";
            // 
            // textBoxField4
            // 
            textBoxField4.CharacterCasing = CharacterCasing.Upper;
            textBoxField4.DisableBackColor = Color.WhiteSmoke;
            textBoxField4.HelpText = "";
            textBoxField4.LabelText = "Email p\u1ea1m";
            textBoxField4.Location = new Point(2, 158);
            textBoxField4.Name = "tipEmail_Private";
            textBoxField4.Size = new Size(239, 24);
            textBoxField4.TabIndex = 2;
            textBoxField4.Text = "Email p\u1ea1m";
            // 
            // textBoxField5
            // 
            textBoxField5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            textBoxField5.CharacterCasing = CharacterCasing.Upper;
            textBoxField5.DisableBackColor = Color.WhiteSmoke;
            textBoxField5.HelpText = "";
            textBoxField5.LabelLength = 158;
            textBoxField5.LabelText = "M\u00e3 s\u1ed1 thu\u1ebf";
            textBoxField5.Location = new Point(2, 409);
            textBoxField5.Name = "txtTaxCode";
            textBoxField5.Size = new Size(267, 24);
            textBoxField5.TabIndex = 1;
            textBoxField5.Text = "M\u00e3 s\u1ed1 thu\u1ebf";
            // 
            // textBoxField6
            // 
            textBoxField6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            textBoxField6.CharacterCasing = CharacterCasing.Upper;
            textBoxField6.DisableBackColor = Color.WhiteSmoke;
            textBoxField6.HelpText = "";
            textBoxField6.LabelLength = 158;
            textBoxField6.LabelText = "S\u1ed1 S\u1ed5 b\u1ea3o hi\u1ec3m";
            textBoxField6.Location = new Point(2, 390);
            textBoxField6.Name = "txtInsNo";
            textBoxField6.Size = new Size(267, 24);
            textBoxField6.TabIndex = 1;
            textBoxField6.Text = "S\u1ed1 S\u1ed5 b\u1ea3o hi\u1ec3m";
            // 
            // contractNoBox
            // 
            contractNoBox.CharacterCasing = CharacterCasing.Upper;
            contractNoBox.DisableBackColor = Color.WhiteSmoke;
            contractNoBox.HelpText = "";
            contractNoBox.LabelText = "S\u1ed1 HID";
            contractNoBox.Location = new Point(2, 447);
            contractNoBox.Name = "txtHIDNo";
            contractNoBox.Size = new Size(267, 24);
            contractNoBox.TabIndex = 1;
            contractNoBox.Text = "S\u1ed1 HID";
            // 
            // codeText
            // 
            codeText.BackColor = Color.Transparent;
            codeText.CharacterCasing = CharacterCasing.Upper;
            codeText.DisableBackColor = Color.WhiteSmoke;
            codeText.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            codeText.HelpText = "";
            codeText.LabelLength = 158;
            codeText.LabelText = "S\u1ed1 th\u1ebb nh\u00e2n vi\u00ean";
            codeText.Location = new Point(2, 26);
            codeText.Margin = new Padding(2);
            codeText.Name = "lblCode";
            codeText.Size = new Size(168, 24);
            codeText.TabIndex = 0;
            codeText.Text = "S\u1ed1 th\u1ebb nh\u00e2n vi\u00ean";
            // 
            // groupBoxContact
            // 
            groupBoxContact.Controls.Add(comboBoxField16);
            groupBoxContact.Controls.Add(cityCombo);
            groupBoxContact.Controls.Add(textBoxField7);
            groupBoxContact.Controls.Add(textBoxField10);
            groupBoxContact.Controls.Add(comboBoxField9);
            groupBoxContact.Dock = DockStyle.Top;
            groupBoxContact.Location = new Point(752, 380);
            groupBoxContact.Name = "palIDPermanent";
            groupBoxContact.Size = new Size(151, 99);
            groupBoxContact.TabIndex = 6;
            groupBoxContact.Text = "Cư trú tại địa chỉ thường trú";
            // 
            // cityCombo
            // 
            cityCombo.DisableBackColor = Color.WhiteSmoke;
            cityCombo.HelpText = "";
            cityCombo.IsChanged = false;
            cityCombo.LabelText = "";
            cityCombo.Location = new Point(2, 91);
            cityCombo.Margin = new Padding(2);
            cityCombo.Name = "cityCombo";
            cityCombo.Size = new Size(267, 24);
            cityCombo.TabIndex = 11;
            cityCombo.Text = "";
            cityCombo.ComboChange += OnCityChanged;
            // 
            // textBoxField7
            // 
            textBoxField7.BackColor = Color.Transparent;
            textBoxField7.CharacterCasing = CharacterCasing.Upper;
            textBoxField7.DisableBackColor = Color.WhiteSmoke;
            textBoxField7.HelpText = "";
            textBoxField7.LabelText = "X\u00e3, ph\u01b0\u1eddng, th\u1ecb tr\u1ea5n";
            textBoxField7.Location = new Point(2, 72);
            textBoxField7.Margin = new Padding(2);
            textBoxField7.Name = "txtIDPermanentWard";
            textBoxField7.Size = new Size(278, 24);
            textBoxField7.TabIndex = 10;
            textBoxField7.Text = "X\u00e3, ph\u01b0\u1eddng, th\u1ecb tr\u1ea5n";
            // 
            // textBoxField10
            // 
            textBoxField10.BackColor = Color.Transparent;
            textBoxField10.CharacterCasing = CharacterCasing.Upper;
            textBoxField10.DisableBackColor = Color.WhiteSmoke;
            textBoxField10.HelpText = "";
            textBoxField10.LabelText = "T\u1ec9nh, Th\u00e0nh ph\u1ed1";
            textBoxField10.Location = new Point(2, 53);
            textBoxField10.Margin = new Padding(2);
            textBoxField10.Name = "txtIDPermanentCity";
            textBoxField10.Size = new Size(278, 24);
            textBoxField10.TabIndex = 9;
            textBoxField10.Text = "T\u1ec9nh, Th\u00e0nh ph\u1ed1";
            // 
            // comboBoxField9
            // 
            comboBoxField9.DisableBackColor = Color.WhiteSmoke;
            comboBoxField9.HelpText = "";
            comboBoxField9.IsChanged = false;
            comboBoxField9.LabelText = " N\u1ebfu l\u00e0 ng\u01b0\u1eddi Vi\u1ec7t Nam";
            comboBoxField9.Location = new Point(2, 34);
            comboBoxField9.Margin = new Padding(2);
            comboBoxField9.Name = "ceIDPermanentCountry";
            comboBoxField9.Size = new Size(267, 24);
            comboBoxField9.TabIndex = 8;
            comboBoxField9.Text = " N\u1ebfu l\u00e0 ng\u01b0\u1eddi Vi\u1ec7t Nam";
            comboBoxField9.ComboChange += OnLoadCityCombo;
            // 
            // shadowPanelMain
            // 
            shadowPanelMain.BorderColor = Color.Empty;
            shadowPanelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            shadowPanelMain.Controls.Add(groupBoxDetails);
            shadowPanelMain.Controls.Add(groupBoxBasic);
            shadowPanelMain.Controls.Add(groupBoxContact);
            shadowPanelMain.Dock = DockStyle.Left;
            shadowPanelMain.Location = new Point(274, 3);
            shadowPanelMain.Name = "shadowPanel1";
            shadowPanelMain.NoBorderColor = true;
            shadowPanelMain.ShowCaption = false;
            shadowPanelMain.Size = new Size(906, 484);
            shadowPanelMain.SkinBackColor = SystemColors.Control;
            shadowPanelMain.TabIndex = 9;
            shadowPanelMain.Text = "shadowPanel1";
            // 
            // groupBoxDetails
            // 
            groupBoxDetails.Controls.Add(comboBoxField13);
            groupBoxDetails.Controls.Add(textBoxField23);
            groupBoxDetails.Dock = DockStyle.Top;
            groupBoxDetails.Location = new Point(752, 3);
            groupBoxDetails.Name = "palForeigner";
            groupBoxDetails.Size = new Size(151, 68);
            groupBoxDetails.TabIndex = 5;
            groupBoxDetails.Text = "Người ngoài quức tich";
            // 
            // comboBoxField13
            // 
            comboBoxField13.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBoxField13.DisableBackColor = Color.WhiteSmoke;
            comboBoxField13.HelpText = "";
            comboBoxField13.IsChanged = false;
            comboBoxField13.LabelLength = 158;
            comboBoxField13.LabelText = "Nơi cấp";
            comboBoxField13.Location = new Point(2, 47);
            comboBoxField13.Margin = new Padding(2);
            comboBoxField13.Name = "lookSecurityPlaceIssue";
            comboBoxField13.Size = new Size(147, 24);
            comboBoxField13.TabIndex = 3;
            comboBoxField13.Text = "Nơi cấp";
            // 
            // textBoxField23
            // 
            textBoxField23.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxField23.BackColor = Color.Transparent;
            textBoxField23.CharacterCasing = CharacterCasing.Upper;
            textBoxField23.DisableBackColor = Color.WhiteSmoke;
            textBoxField23.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxField23.HelpText = "";
            textBoxField23.LabelLength = 158;
            textBoxField23.LabelText = "Hộ chiếu";
            textBoxField23.Location = new Point(2, 28);
            textBoxField23.Margin = new Padding(2);
            textBoxField23.Name = "txtPassportNo";
            textBoxField23.Size = new Size(147, 24);
            textBoxField23.TabIndex = 0;
            textBoxField23.Text = "Hộ chiếu";
            // 
            // groupBoxBasic
            // 
            groupBoxBasic.Controls.Add(comboBoxField15);
            groupBoxBasic.Controls.Add(comboBoxField8);
            groupBoxBasic.Controls.Add(textBoxField9);
            groupBoxBasic.Controls.Add(textBoxField8);
            groupBoxBasic.Controls.Add(comboBoxField7);
            groupBoxBasic.Dock = DockStyle.Top;
            groupBoxBasic.Location = new Point(752, 377);
            groupBoxBasic.Name = "palPermanent";
            groupBoxBasic.Size = new Size(151, 107);
            groupBoxBasic.TabIndex = 5;
            groupBoxBasic.Text = "Cư trú tại địa chỉ thường trú";
            // 
            // comboBoxField8
            // 
            comboBoxField8.DisableBackColor = Color.WhiteSmoke;
            comboBoxField8.HelpText = "";
            comboBoxField8.IsChanged = false;
            comboBoxField8.LabelText = "";
            comboBoxField8.Location = new Point(2, 42);
            comboBoxField8.Margin = new Padding(2);
            comboBoxField8.Name = "comboBoxField8";
            comboBoxField8.Size = new Size(267, 24);
            comboBoxField8.TabIndex = 12;
            comboBoxField8.Text = "";
            comboBoxField8.ComboChange += OnCountryChanged;
            // 
            // textBoxField9
            // 
            textBoxField9.BackColor = Color.Transparent;
            textBoxField9.CharacterCasing = CharacterCasing.Upper;
            textBoxField9.DisableBackColor = Color.WhiteSmoke;
            textBoxField9.HelpText = "";
            textBoxField9.LabelText = "X\u00e3, ph\u01b0\u1eddng, th\u1ecb tr\u1ea5n";
            textBoxField9.Location = new Point(2, 23);
            textBoxField9.Margin = new Padding(2);
            textBoxField9.Name = "txtPermanentWard";
            textBoxField9.Size = new Size(278, 24);
            textBoxField9.TabIndex = 11;
            textBoxField9.Text = "X\u00e3, ph\u01b0\u1eddng, th\u1ecb tr\u1ea5n";
            // 
            // textBoxField8
            // 
            textBoxField8.BackColor = Color.Transparent;
            textBoxField8.CharacterCasing = CharacterCasing.Upper;
            textBoxField8.DisableBackColor = Color.WhiteSmoke;
            textBoxField8.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxField8.HelpText = "";
            textBoxField8.LabelText = "T\u1ec9nh, Th\u00e0nh ph\u1ed1";
            textBoxField8.Location = new Point(2, 77);
            textBoxField8.Margin = new Padding(2);
            textBoxField8.Name = "txtPermanentCity";
            textBoxField8.Size = new Size(278, 24);
            textBoxField8.TabIndex = 10;
            textBoxField8.Text = "T\u1ec9nh, Th\u00e0nh ph\u1ed1";
            // 
            // comboBoxField7
            // 
            comboBoxField7.DisableBackColor = Color.WhiteSmoke;
            comboBoxField7.HelpText = "";
            comboBoxField7.IsChanged = false;
            comboBoxField7.LabelText = " N\u1ebfu l\u00e0 ng\u01b0\u1eddi Vi\u1ec7t Nam";
            comboBoxField7.Location = new Point(2, 61);
            comboBoxField7.Margin = new Padding(2);
            comboBoxField7.Name = "cboPermanentCountry";
            comboBoxField7.Size = new Size(267, 24);
            comboBoxField7.TabIndex = 124;
            comboBoxField7.Text = " N\u1ebfu l\u00e0 ng\u01b0\u1eddi Vi\u1ec7t Nam";
            comboBoxField7.ComboChange += OnLoadCountryCombo;
            // 
            // shadowPanelTertiary
            // 
            shadowPanelTertiary.BorderColor = Color.Empty;
            shadowPanelTertiary.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            shadowPanelTertiary.Controls.Add(groupBoxExtra4);
            shadowPanelTertiary.Controls.Add(groupBoxExtra5);
            shadowPanelTertiary.Controls.Add(groupBoxExtra6);
            shadowPanelTertiary.Dock = DockStyle.Left;
            shadowPanelTertiary.Location = new Point(274, 3);
            shadowPanelTertiary.Name = "picIDCard";
            shadowPanelTertiary.NoBorderColor = true;
            shadowPanelTertiary.ShowCaption = false;
            shadowPanelTertiary.Size = new Size(906, 484);
            shadowPanelTertiary.SkinBackColor = SystemColors.Control;
            shadowPanelTertiary.TabIndex = 9;
            shadowPanelTertiary.Text = "shadowPanel1";
            // 
            // groupBoxExtra4
            // 
            groupBoxExtra4.Controls.Add(textBoxField16);
            groupBoxExtra4.Controls.Add(textBoxField17);
            groupBoxExtra4.Controls.Add(textBoxField18);
            groupBoxExtra4.Dock = DockStyle.Top;
            groupBoxExtra4.Location = new Point(752, 3);
            groupBoxExtra4.Name = "palsecurity";
            groupBoxExtra4.Size = new Size(151, 98);
            groupBoxExtra4.TabIndex = 5;
            groupBoxExtra4.Text = "Giấy chứng minh";
            // 
            // textBoxField16
            // 
            textBoxField16.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxField16.CharacterCasing = CharacterCasing.Upper;
            textBoxField16.DisableBackColor = Color.WhiteSmoke;
            textBoxField16.HelpText = "";
            textBoxField16.LabelLength = 130;
            textBoxField16.LabelText = "CMTND/CCCD";
            textBoxField16.Location = new Point(2, 28);
            textBoxField16.Margin = new Padding(2);
            textBoxField16.Name = "txtIDNumber";
            textBoxField16.Size = new Size(147, 24);
            textBoxField16.TabIndex = 0;
            textBoxField16.Text = "CMTND/CCCD";
            // 
            // textBoxField17
            // 
            textBoxField17.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxField17.CharacterCasing = CharacterCasing.Upper;
            textBoxField17.DisableBackColor = Color.WhiteSmoke;
            textBoxField17.HelpText = "";
            textBoxField17.LabelLength = 130;
            textBoxField17.LabelText = "Nơi cấp";
            textBoxField17.Location = new Point(2, 66);
            textBoxField17.Margin = new Padding(2);
            textBoxField17.Name = "txtIDPlaceIssue";
            textBoxField17.Size = new Size(147, 24);
            textBoxField17.TabIndex = 2;
            textBoxField17.Text = "Nơi cấp";
            // 
            // textBoxField18
            // 
            textBoxField18.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxField18.CharacterCasing = CharacterCasing.Upper;
            textBoxField18.DisableBackColor = Color.WhiteSmoke;
            textBoxField18.HelpText = "";
            textBoxField18.LabelLength = 130;
            textBoxField18.LabelText = "";
            textBoxField18.Location = new Point(2, 47);
            textBoxField18.Margin = new Padding(2);
            textBoxField18.Name = "textBoxField18";
            textBoxField18.Size = new Size(147, 24);
            textBoxField18.TabIndex = 1;
            textBoxField18.Text = "";
            // 
            // groupBoxExtra5
            // 
            groupBoxExtra5.Controls.Add(textBoxField13);
            groupBoxExtra5.Controls.Add(dateFieldFour);
            groupBoxExtra5.Controls.Add(dateFieldFive);
            groupBoxExtra5.Controls.Add(textBoxField14);
            groupBoxExtra5.Controls.Add(textBoxField15);
            groupBoxExtra5.Dock = DockStyle.Top;
            groupBoxExtra5.Location = new Point(752, 107);
            groupBoxExtra5.Name = "palTempResidence";
            groupBoxExtra5.Size = new Size(151, 114);
            groupBoxExtra5.TabIndex = 6;
            groupBoxExtra5.Text = "Tạm trú";
            // 
            // textBoxField13
            // 
            textBoxField13.BackColor = Color.Transparent;
            textBoxField13.CharacterCasing = CharacterCasing.Upper;
            textBoxField13.DisableBackColor = Color.WhiteSmoke;
            textBoxField13.HelpText = "";
            textBoxField13.LabelText = "Số tạm trú";
            textBoxField13.Location = new Point(2, 54);
            textBoxField13.Margin = new Padding(2);
            textBoxField13.Name = "txtCardName";
            textBoxField13.Size = new Size(274, 24);
            textBoxField13.TabIndex = 12;
            textBoxField13.Text = "Số tạm trú";
            // 
            // dateFieldFour
            // 
            dateFieldFour.BackColor = Color.Transparent;
            dateFieldFour.DisableBackColor = Color.WhiteSmoke;
            dateFieldFour.HelpText = "";
            dateFieldFour.IsChanged = false;
            dateFieldFour.LabelText = "Ng\u00e0y c\u00f2n t\u1ea1m tr\u00fa";
            dateFieldFour.Location = new Point(2, 17);
            dateFieldFour.Margin = new Padding(2);
            dateFieldFour.Name = "ceTempResidenceDate";
            dateFieldFour.Size = new Size(267, 24);
            dateFieldFour.TabIndex = 8;
            dateFieldFour.Text = "Ng\u00e0y c\u00f2n t\u1ea1m tr\u00fa";
            // 
            // dateFieldFive
            // 
            dateFieldFive.BackColor = Color.Transparent;
            dateFieldFive.DisableBackColor = Color.WhiteSmoke;
            dateFieldFive.HelpText = "";
            dateFieldFive.IsChanged = false;
            dateFieldFive.LabelText = "Ng\u00e0y b\u1eaft \u0111\u1ea7u t\u1ea1m tr\u00fa";
            dateFieldFive.Location = new Point(2, 36);
            dateFieldFive.Margin = new Padding(2);
            dateFieldFive.Name = "ceStartingstayDate";
            dateFieldFive.Size = new Size(274, 24);
            dateFieldFive.TabIndex = 8;
            dateFieldFive.Text = "Ng\u00e0y b\u1eaft \u0111\u1ea7u t\u1ea1m tr\u00fa";
            // 
            // textBoxField14
            // 
            textBoxField14.BackColor = Color.Transparent;
            textBoxField14.CharacterCasing = CharacterCasing.Upper;
            textBoxField14.DisableBackColor = Color.WhiteSmoke;
            textBoxField14.HelpText = "";
            textBoxField14.LabelText = "X\u00e3, ph\u01b0\u1eddng, th\u1ecb tr\u1ea5n";
            textBoxField14.Location = new Point(2, 73);
            textBoxField14.Margin = new Padding(2);
            textBoxField14.Name = "txtTempStayWard";
            textBoxField14.Size = new Size(274, 24);
            textBoxField14.TabIndex = 10;
            textBoxField14.Text = "X\u00e3, ph\u01b0\u1eddng, th\u1ecb tr\u1ea5n";
            // 
            // textBoxField15
            // 
            textBoxField15.BackColor = Color.Transparent;
            textBoxField15.CharacterCasing = CharacterCasing.Upper;
            textBoxField15.DisableBackColor = Color.WhiteSmoke;
            textBoxField15.HelpText = "";
            textBoxField15.LabelText = "Nơi khai báo tạm trú";
            textBoxField15.Location = new Point(2, 92);
            textBoxField15.Margin = new Padding(2);
            textBoxField15.Name = "txtTempStayDeclare";
            textBoxField15.Size = new Size(145, 20);
            textBoxField15.TabIndex = 11;
            textBoxField15.Text = "Nơi khai báo tạm trú";
            // 
            // groupBoxExtra6
            // 
            groupBoxExtra6.Controls.Add(textBoxField11);
            groupBoxExtra6.Controls.Add(dateFieldThree);
            groupBoxExtra6.Controls.Add(noteBox);
            groupBoxExtra6.Dock = DockStyle.Top;
            groupBoxExtra6.Location = new Point(752, 243);
            groupBoxExtra6.Name = "palTempResidenceOVS";
            groupBoxExtra6.Size = new Size(151, 83);
            groupBoxExtra6.TabIndex = 6;
            groupBoxExtra6.Text = "Cư trú tại địa chỉ thường trú";
            // 
            // textBoxField11
            // 
            textBoxField11.BackColor = Color.Transparent;
            textBoxField11.CharacterCasing = CharacterCasing.Upper;
            textBoxField11.DisableBackColor = Color.WhiteSmoke;
            textBoxField11.HelpText = "";
            textBoxField11.LabelText = "";
            textBoxField11.Location = new Point(2, 16);
            textBoxField11.Margin = new Padding(2);
            textBoxField11.Name = "textBoxField11";
            textBoxField11.Size = new Size(147, 24);
            textBoxField11.TabIndex = 0;
            textBoxField11.Text = "";
            // 
            // dateFieldThree
            // 
            dateFieldThree.BackColor = Color.Transparent;
            dateFieldThree.DisableBackColor = Color.WhiteSmoke;
            dateFieldThree.HelpText = "";
            dateFieldThree.IsChanged = false;
            dateFieldThree.LabelText = "";
            dateFieldThree.Location = new Point(2, 35);
            dateFieldThree.Margin = new Padding(2);
            dateFieldThree.Name = "dateFieldThree";
            dateFieldThree.Size = new Size(147, 24);
            dateFieldThree.TabIndex = 1;
            dateFieldThree.Text = "";
            // 
            // noteBox
            // 
            noteBox.BackColor = Color.Transparent;
            noteBox.CharacterCasing = CharacterCasing.Upper;
            noteBox.DisableBackColor = Color.WhiteSmoke;
            noteBox.HelpText = "";
            noteBox.LabelText = "";
            noteBox.Location = new Point(2, 54);
            noteBox.Margin = new Padding(2);
            noteBox.Name = "noteBox";
            noteBox.Size = new Size(147, 24);
            noteBox.TabIndex = 2;
            noteBox.Text = "";
            // 
            // shadowPanelSecondary
            // 
            shadowPanelSecondary.BorderColor = Color.Empty;
            shadowPanelSecondary.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            shadowPanelSecondary.Controls.Add(groupBoxExtra1);
            shadowPanelSecondary.Controls.Add(groupBoxExtra2);
            shadowPanelSecondary.Controls.Add(groupBoxExtra3);
            shadowPanelSecondary.Dock = DockStyle.Left;
            shadowPanelSecondary.Location = new Point(274, 3);
            shadowPanelSecondary.Name = "shadowPanelSecondary";
            shadowPanelSecondary.NoBorderColor = true;
            shadowPanelSecondary.ShowCaption = false;
            shadowPanelSecondary.Size = new Size(906, 484);
            shadowPanelSecondary.SkinBackColor = SystemColors.Control;
            shadowPanelSecondary.TabIndex = 10;
            shadowPanelSecondary.Text = "shadowPanel1";
            // 
            // groupBoxExtra1
            // 
            groupBoxExtra1.Controls.Add(dateFieldNine);
            groupBoxExtra1.Controls.Add(textBoxField22);
            groupBoxExtra1.Controls.Add(dateFieldEight);
            groupBoxExtra1.Controls.Add(comboBoxField12);
            groupBoxExtra1.Dock = DockStyle.Top;
            groupBoxExtra1.Location = new Point(752, 243);
            groupBoxExtra1.Name = "palTempOverseas";
            groupBoxExtra1.Size = new Size(151, 75);
            groupBoxExtra1.TabIndex = 6;
            groupBoxExtra1.Text = "Tạm trú ở nước ngoài";
            // 
            // dateFieldNine
            // 
            dateFieldNine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dateFieldNine.BackColor = Color.Transparent;
            dateFieldNine.DisableBackColor = Color.WhiteSmoke;
            dateFieldNine.HelpText = "";
            dateFieldNine.IsChanged = false;
            dateFieldNine.LabelText = "Từ ngày";
            dateFieldNine.Location = new Point(2, 16);
            dateFieldNine.Margin = new Padding(2);
            dateFieldNine.Name = "dthTempOverseasFrom";
            dateFieldNine.Size = new Size(147, 24);
            dateFieldNine.TabIndex = 8;
            dateFieldNine.Text = "Từ ngày";
            // 
            // textBoxField22
            // 
            textBoxField22.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxField22.BackColor = Color.Transparent;
            textBoxField22.CharacterCasing = CharacterCasing.Upper;
            textBoxField22.DisableBackColor = Color.WhiteSmoke;
            textBoxField22.HelpText = "";
            textBoxField22.LabelText = "Tỉnh, thanh phố";
            textBoxField22.Location = new Point(2, 92);
            textBoxField22.Margin = new Padding(2);
            textBoxField22.Name = "txtTempOverseas";
            textBoxField22.Size = new Size(147, 20);
            textBoxField22.TabIndex = 9;
            textBoxField22.Text = "Tỉnh, thanh phố";
            // 
            // dateFieldEight
            // 
            dateFieldEight.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dateFieldEight.BackColor = Color.Transparent;
            dateFieldEight.DisableBackColor = Color.WhiteSmoke;
            dateFieldEight.HelpText = "";
            dateFieldEight.IsChanged = false;
            dateFieldEight.LabelText = "Đến ngày";
            dateFieldEight.Location = new Point(2, 35);
            dateFieldEight.Margin = new Padding(2);
            dateFieldEight.Name = "dthTempOverseasTo";
            dateFieldEight.Size = new Size(147, 24);
            dateFieldEight.TabIndex = 8;
            dateFieldEight.Text = "Đến ngày";
            // 
            // comboBoxField12
            // 
            comboBoxField12.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBoxField12.BackColor = Color.Transparent;
            comboBoxField12.DisableBackColor = Color.WhiteSmoke;
            comboBoxField12.HelpText = "";
            comboBoxField12.IsChanged = false;
            comboBoxField12.LabelText = "Nước";
            comboBoxField12.Location = new Point(2, 54);
            comboBoxField12.Margin = new Padding(2);
            comboBoxField12.Name = "cboTempCountry";
            comboBoxField12.Size = new Size(147, 24);
            comboBoxField12.TabIndex = 10;
            comboBoxField12.Text = "Nước";
            // 
            // groupBoxExtra2
            // 
            groupBoxExtra2.Controls.Add(comboBoxField14);
            groupBoxExtra2.Controls.Add(employeeIdLookup);
            groupBoxExtra2.Controls.Add(textBoxField21);
            groupBoxExtra2.Controls.Add(dateFieldSeven);
            groupBoxExtra2.Controls.Add(positionCombo);
            groupBoxExtra2.Dock = DockStyle.Top;
            groupBoxExtra2.Location = new Point(752, 318);
            groupBoxExtra2.Name = "groupBoxExtra2";
            groupBoxExtra2.Size = new Size(151, 118);
            groupBoxExtra2.TabIndex = 7;
            groupBoxExtra2.Text = "";
            // 
            // comboBoxField14
            // 
            comboBoxField14.BackColor = Color.Transparent;
            comboBoxField14.DisableBackColor = Color.WhiteSmoke;
            comboBoxField14.HelpText = "";
            comboBoxField14.IsChanged = false;
            comboBoxField14.LabelText = "Nơi cấp";
            comboBoxField14.Location = new Point(2, 36);
            comboBoxField14.Margin = new Padding(2);
            comboBoxField14.Name = "cboLicenseDistrictID";
            comboBoxField14.Size = new Size(278, 24);
            comboBoxField14.TabIndex = 11;
            comboBoxField14.Text = "Nơi cấp";
            // 
            // employeeIdLookup
            // 
            employeeIdLookup.BackColor = Color.Transparent;
            employeeIdLookup.DisplayName = "";
            employeeIdLookup.HelpText = "";
            employeeIdLookup.IsChanged = false;
            employeeIdLookup.LabelText = "Số tạm vắng";
            employeeIdLookup.Location = new Point(2, 111);
            employeeIdLookup.Name = "txtDocument";
            employeeIdLookup.Size = new Size(147, 24);
            employeeIdLookup.TabIndex = 13;
            employeeIdLookup.Text = "Số tạm vắng";
            employeeIdLookup.TextIDLength = 15;
            employeeIdLookup.TextNameLength = 15;
            employeeIdLookup.Lookup += HandleLookupChanged;
            employeeIdLookup.Leave += HandleOrgChanged;
            // 
            // textBoxField21
            // 
            textBoxField21.CharacterCasing = CharacterCasing.Upper;
            textBoxField21.DisableBackColor = Color.WhiteSmoke;
            textBoxField21.HelpText = "";
            textBoxField21.LabelText = "Tiền sử bệnh";
            textBoxField21.Location = new Point(2, 130);
            textBoxField21.Margin = new Padding(2);
            textBoxField21.Name = "cboMaritalStatus_Level_2";
            textBoxField21.Size = new Size(147, 24);
            textBoxField21.TabIndex = 11;
            textBoxField21.Text = "Tiền sử bệnh";
            // 
            // dateFieldSeven
            // 
            dateFieldSeven.DisableBackColor = Color.WhiteSmoke;
            dateFieldSeven.HelpText = "";
            dateFieldSeven.IsChanged = false;
            dateFieldSeven.LabelText = "Ngày Cấp";
            dateFieldSeven.Location = new Point(2, 17);
            dateFieldSeven.Margin = new Padding(2);
            dateFieldSeven.Name = "dthLicenseDate";
            dateFieldSeven.Size = new Size(278, 24);
            dateFieldSeven.TabIndex = 10;
            dateFieldSeven.Text = "Ngày Cấp";
            // 
            // positionCombo
            // 
            positionCombo.BackColor = Color.Transparent;
            positionCombo.DisableBackColor = Color.WhiteSmoke;
            positionCombo.HelpText = "";
            positionCombo.IsChanged = false;
            positionCombo.LabelText = "Hình thức học";
            positionCombo.Location = new Point(2, 92);
            positionCombo.Margin = new Padding(2);
            positionCombo.Name = "cboLearningTypeID";
            positionCombo.Size = new Size(147, 24);
            positionCombo.TabIndex = 8;
            positionCombo.Text = "Hình thức học";
            // 
            // groupBoxExtra3
            // 
            groupBoxExtra3.Controls.Add(textBoxField19);
            groupBoxExtra3.Controls.Add(textBoxField20);
            groupBoxExtra3.Controls.Add(comboBoxField10);
            groupBoxExtra3.Controls.Add(dateFieldSix);
            groupBoxExtra3.Dock = DockStyle.Top;
            groupBoxExtra3.Location = new Point(752, 203);
            groupBoxExtra3.Name = "palEducation";
            groupBoxExtra3.Size = new Size(151, 101);
            groupBoxExtra3.TabIndex = 13;
            groupBoxExtra3.Text = "Cư trú tại địa chỉ thường trú";
            // 
            // textBoxField19
            // 
            textBoxField19.CharacterCasing = CharacterCasing.Upper;
            textBoxField19.DisableBackColor = Color.WhiteSmoke;
            textBoxField19.HelpText = "";
            textBoxField19.LabelText = "Bằng cấp";
            textBoxField19.Location = new Point(2, 16);
            textBoxField19.Margin = new Padding(2);
            textBoxField19.Name = "ceCertificate_Level";
            textBoxField19.Size = new Size(147, 24);
            textBoxField19.TabIndex = 10;
            textBoxField19.Text = "Bằng cấp";
            // 
            // textBoxField20
            // 
            textBoxField20.CharacterCasing = CharacterCasing.Upper;
            textBoxField20.DisableBackColor = Color.WhiteSmoke;
            textBoxField20.HelpText = "";
            textBoxField20.LabelText = "Nơi cấp";
            textBoxField20.Location = new Point(2, 54);
            textBoxField20.Margin = new Padding(2);
            textBoxField20.Name = "txtCertificate_AcquisitionDate";
            textBoxField20.Size = new Size(147, 20);
            textBoxField20.TabIndex = 11;
            textBoxField20.Text = "Nơi cấp";
            // 
            // comboBoxField10
            // 
            comboBoxField10.DisableBackColor = Color.WhiteSmoke;
            comboBoxField10.HelpText = "";
            comboBoxField10.IsChanged = false;
            comboBoxField10.LabelText = "Trình độ học vấn";
            comboBoxField10.Location = new Point(2, 73);
            comboBoxField10.Margin = new Padding(2);
            comboBoxField10.Name = "cboEducationLevelID";
            comboBoxField10.Size = new Size(147, 24);
            comboBoxField10.TabIndex = 8;
            comboBoxField10.Text = "Trình độ học vấn";
            // 
            // dateFieldSix
            // 
            dateFieldSix.DisableBackColor = Color.WhiteSmoke;
            dateFieldSix.HelpText = "";
            dateFieldSix.IsChanged = false;
            dateFieldSix.LabelText = "Ngày cấp";
            dateFieldSix.Location = new Point(2, 35);
            dateFieldSix.Margin = new Padding(2);
            dateFieldSix.Name = "dthEducation_LicenseDate";
            dateFieldSix.Size = new Size(147, 24);
            dateFieldSix.TabIndex = 8;
            dateFieldSix.Text = "Ngày cấp";
            // 
            // comboBoxField16
            // 
            comboBoxField16.DisableBackColor = Color.WhiteSmoke;
            comboBoxField16.HelpText = "";
            comboBoxField16.IsChanged = false;
            comboBoxField16.LabelText = "";
            comboBoxField16.Location = new Point(2, 15);
            comboBoxField16.Margin = new Padding(2);
            comboBoxField16.Name = "comboBoxField16";
            comboBoxField16.Size = new Size(267, 24);
            comboBoxField16.TabIndex = 7;
            comboBoxField16.Text = "";
            comboBoxField16.ComboChange += OnContactAddressChanged;
            // 
            // comboBoxField15
            // 
            comboBoxField15.DisableBackColor = Color.WhiteSmoke;
            comboBoxField15.HelpText = "";
            comboBoxField15.IsChanged = false;
            comboBoxField15.LabelText = "";
            comboBoxField15.Location = new Point(2, 4);
            comboBoxField15.Margin = new Padding(2);
            comboBoxField15.Name = "comboBoxField15";
            comboBoxField15.Size = new Size(267, 24);
            comboBoxField15.TabIndex = 9;
            comboBoxField15.Text = "";
            comboBoxField15.ComboChange += OnLoadAddressCombos;
            // 
            // FrmHr_Employee_New_v1
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(903, 509);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "FrmHr_Employee_New_v1";
            Text = "Hồ sơ ứng viên & Hồ sơ lao \u0111\u1ed9ng";
            ((System.ComponentModel.ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBoxAddress).EndInit();
            groupBoxAddress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)photoPicture.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupBoxContact).EndInit();
            groupBoxContact.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)shadowPanelMain).EndInit();
            shadowPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBoxDetails).EndInit();
            groupBoxDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBoxBasic).EndInit();
            groupBoxBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)shadowPanelTertiary).EndInit();
            shadowPanelTertiary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBoxExtra4).EndInit();
            groupBoxExtra4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBoxExtra5).EndInit();
            groupBoxExtra5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBoxExtra6).EndInit();
            groupBoxExtra6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)shadowPanelSecondary).EndInit();
            shadowPanelSecondary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBoxExtra1).EndInit();
            groupBoxExtra1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBoxExtra2).EndInit();
            groupBoxExtra2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupBoxExtra3).EndInit();
            groupBoxExtra3.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
