namespace GARRERIA.HRMUI.HR {
    public partial class FrmHr_Employee_Politics_Detail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout {
        
        /// <summary>
        /// Initialize design
        /// </summary>
        private void InitializeComponent() {
            this.EmployeeNameText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.PoliticsNoText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.AddressText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ContactText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.IsLeaderCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionsCheckList = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.IsEnabledCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.NotesMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.DescriptionMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.JoinDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ReportDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.LocationText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TitleText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.IssuerText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ExpireDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.CertificateNoText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.IsVerifiedCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.SelectButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.EndDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.StartDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.RemarkText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ApprovalDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.TypeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.StatusCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.IsActiveCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ClearButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.OrganizationText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.PositionText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.CodeText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.IsMemberCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.RootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.PersonalGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.CertificateGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.NameItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.NoItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.CodeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.PickButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.PickButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.PeriodGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.IssuerItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.LocationItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.StartDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.EndDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ApprovalDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.JoinDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ExpireDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ReportDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ContactGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.OrganizationItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.PositionItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.TitleItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.StatusItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.CertificateNoItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ExtraDateEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ExtraNameItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ExtraNoteText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ExtraCodeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ExtraRemarkText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ExtraDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ExtraCodeText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ExtraNotesItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ExtraNameText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.RemarkGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ApprovalGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ContactItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.AddressItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.PhoneItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.EmailItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.IsActiveItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.IsMemberItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.StatusGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.IsLeaderItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.IsVerifiedItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.IsEnabledItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.TypeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.RemarkItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.NotesItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.OptionsItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.SelectItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ClearItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ResetButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ResetButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
            this.layoutControl_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RootGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonalGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CertificateGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CodeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PickButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IssuerItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApprovalDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JoinDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpireDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrganizationItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PositionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CertificateNoItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraNameItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraCodeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraNotesItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemarkGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApprovalGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsActiveItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsMemberItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsLeaderItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsVerifiedItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsEnabledItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemarkItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotesItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClearItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResetButtonItem)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1708, 30);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(197, 675);
            // 
            // layoutControl_Detail
            // 
            this.layoutControl_Detail.Controls.Add(this.ResetButton);
            this.layoutControl_Detail.Controls.Add(this.PickButton);
            this.layoutControl_Detail.Controls.Add(this.ExtraNameText);
            this.layoutControl_Detail.Controls.Add(this.ExtraCodeText);
            this.layoutControl_Detail.Controls.Add(this.ExtraRemarkText);
            this.layoutControl_Detail.Controls.Add(this.ExtraNoteText);
            this.layoutControl_Detail.Controls.Add(this.ExtraDateEdit);
            this.layoutControl_Detail.Controls.Add(this.EndDateEdit);
            this.layoutControl_Detail.Controls.Add(this.StartDateEdit);
            this.layoutControl_Detail.Controls.Add(this.AddressText);
            this.layoutControl_Detail.Controls.Add(this.ContactText);
            this.layoutControl_Detail.Controls.Add(this.IsLeaderCheck);
            this.layoutControl_Detail.Controls.Add(this.OptionsCheckList);
            this.layoutControl_Detail.Controls.Add(this.IsEnabledCheck);
            this.layoutControl_Detail.Controls.Add(this.NotesMemo);
            this.layoutControl_Detail.Controls.Add(this.DescriptionMemo);
            this.layoutControl_Detail.Controls.Add(this.JoinDateEdit);
            this.layoutControl_Detail.Controls.Add(this.ReportDateEdit);
            this.layoutControl_Detail.Controls.Add(this.LocationText);
            this.layoutControl_Detail.Controls.Add(this.TitleText);
            this.layoutControl_Detail.Controls.Add(this.IssuerText);
            this.layoutControl_Detail.Controls.Add(this.ExpireDateEdit);
            this.layoutControl_Detail.Controls.Add(this.CertificateNoText);
            this.layoutControl_Detail.Controls.Add(this.IsVerifiedCheck);
            this.layoutControl_Detail.Controls.Add(this.SelectButton);
            this.layoutControl_Detail.Controls.Add(this.RemarkText);
            this.layoutControl_Detail.Controls.Add(this.ApprovalDateEdit);
            this.layoutControl_Detail.Controls.Add(this.TypeCombo);
            this.layoutControl_Detail.Controls.Add(this.StatusCombo);
            this.layoutControl_Detail.Controls.Add(this.IsActiveCheck);
            this.layoutControl_Detail.Controls.Add(this.ClearButton);
            this.layoutControl_Detail.Controls.Add(this.OrganizationText);
            this.layoutControl_Detail.Controls.Add(this.PositionText);
            this.layoutControl_Detail.Controls.Add(this.CodeText);
            this.layoutControl_Detail.Controls.Add(this.IsMemberCheck);
            this.layoutControl_Detail.Controls.Add(this.EmployeeNameText);
            this.layoutControl_Detail.Controls.Add(this.PoliticsNoText);
            this.layoutControl_Detail.Size = new System.Drawing.Size(1705, 659);
            this.layoutControl_Detail.TabIndex = 8;
            // 
            // layoutControlGroup_Detail
            // 
            this.layoutControlGroup_Detail.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.RootGroup});
            this.layoutControlGroup_Detail.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(647444), Resources.IntConstants.ReadInt(647448));
            // 
            // EmployeeNameText
            // 
            this.EmployeeNameText.BackColor = System.Drawing.Color.Transparent;
            this.EmployeeNameText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.EmployeeNameText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.EmployeeNameText.HelpText = "";
            this.EmployeeNameText.LabelLength = 130;
            this.EmployeeNameText.LabelText = "garreriaTextCom_1000001";
            this.EmployeeNameText.Location = new System.Drawing.Point(109, 12);
            this.EmployeeNameText.Name = "garreriaTextCom_100037";
            this.EmployeeNameText.Size = new System.Drawing.Size(266, 21);
            this.EmployeeNameText.TabIndex = 0;
            this.EmployeeNameText.Text = "garreriaTextCom_1000001";
            // 
            // PoliticsNoText
            // 
            this.PoliticsNoText.BackColor = System.Drawing.Color.Transparent;
            this.PoliticsNoText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.PoliticsNoText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.PoliticsNoText.HelpText = "";
            this.PoliticsNoText.LabelLength = 130;
            this.PoliticsNoText.LabelText = "garreriaTextCom_1000002";
            this.PoliticsNoText.Location = new System.Drawing.Point(399, 12);
            this.PoliticsNoText.Name = "garreriaTextCom_100038";
            this.PoliticsNoText.Size = new System.Drawing.Size(215, 21);
            this.PoliticsNoText.TabIndex = 1;
            this.PoliticsNoText.Text = "garreriaTextCom_1000002";
            // 
            // AddressText
            // 
            this.AddressText.BackColor = System.Drawing.Color.Transparent;
            this.AddressText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.AddressText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.AddressText.HelpText = "";
            this.AddressText.LabelLength = 130;
            this.AddressText.LabelText = "garreriaTestComG12I3";
            this.AddressText.Location = new System.Drawing.Point(669, 12);
            this.AddressText.Name = "garreriaTextCom_100039";
            this.AddressText.Size = new System.Drawing.Size(1024, 21);
            this.AddressText.TabIndex = 2;
            this.AddressText.TabStop = Resources.IntConstants.ReadInt(647536) != 0;
            this.AddressText.Text = "garreriaTestComG12I3";
            // 
            // ContactText
            // 
            this.ContactText.BackColor = System.Drawing.Color.Transparent;
            this.ContactText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ContactText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ContactText.HelpText = "";
            this.ContactText.LabelLength = 130;
            this.ContactText.LabelText = "garreriaTextCom_1000003";
            this.ContactText.Location = new System.Drawing.Point(109, 37);
            this.ContactText.Name = "garreriaTextCom_100040";
            this.ContactText.Size = new System.Drawing.Size(1584, 21);
            this.ContactText.TabIndex = 3;
            this.ContactText.TabStop = Resources.IntConstants.ReadInt(647568) != 0;
            this.ContactText.Text = "garreriaTextCom_1000003";
            // 
            // IsLeaderCheck
            // 
            this.IsLeaderCheck.BackColor = System.Drawing.Color.Transparent;
            this.IsLeaderCheck.HelpText = "";
            this.IsLeaderCheck.LabelLenght = 130;
            this.IsLeaderCheck.LabelText = "garreriaCheckbox_1000005";
            this.IsLeaderCheck.Location = new System.Drawing.Point(1238, 37);
            this.IsLeaderCheck.Name = "garreriaCheckbox_100014";
            this.IsLeaderCheck.Size = new System.Drawing.Size(455, 19);
            this.IsLeaderCheck.TabIndex = 4;
            this.IsLeaderCheck.TabStop = Resources.IntConstants.ReadInt(647596) != 0;
            this.IsLeaderCheck.Text = "garreriaCheckbox_1000005";
            this.IsLeaderCheck.CheckedChanged += new System.EventHandler(this.OnPoliticsCheckChanged);
            // 
            // OptionsCheckList
            // 
            this.OptionsCheckList.LabelLength = 130;
            this.OptionsCheckList.LabelText = "garreriaCheckListCheckCom_1000000";
            this.OptionsCheckList.Location = new System.Drawing.Point(669, 62);
            this.OptionsCheckList.Name = "garreriaCheckListCheckCom_100000";
            this.OptionsCheckList.Size = new System.Drawing.Size(1024, 21);
            this.OptionsCheckList.TabIndex = 5;
            this.OptionsCheckList.Text = "garreriaCheckListCheckCom_1000000";
            // 
            // IsEnabledCheck
            // 
            this.IsEnabledCheck.BackColor = System.Drawing.Color.Transparent;
            this.IsEnabledCheck.HelpText = "";
            this.IsEnabledCheck.LabelLenght = 130;
            this.IsEnabledCheck.LabelText = "garreriaCheckbox_1000006";
            this.IsEnabledCheck.Location = new System.Drawing.Point(1238, 62);
            this.IsEnabledCheck.Name = "garreriaCheckbox_100015";
            this.IsEnabledCheck.Size = new System.Drawing.Size(455, 19);
            this.IsEnabledCheck.TabIndex = 6;
            this.IsEnabledCheck.TabStop = Resources.IntConstants.ReadInt(647648) != 0;
            this.IsEnabledCheck.Text = "garreriaCheckbox_1000006";
            this.IsEnabledCheck.CheckedChanged += new System.EventHandler(this.ToggleDependentControls);
            // 
            // NotesMemo
            // 
            this.NotesMemo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.NotesMemo.HelpText = "";
            this.NotesMemo.LabelLength = 130;
            this.NotesMemo.LabelText = "garreriaMemoCom_1000000";
            this.NotesMemo.Location = new System.Drawing.Point(109, 133);
            this.NotesMemo.Name = "garreriaMemoCom_100012";
            this.NotesMemo.Size = new System.Drawing.Size(1584, 40);
            this.NotesMemo.TabIndex = 7;
            this.NotesMemo.Text = "garreriaMemoCom_1000000";
            // 
            // DescriptionMemo
            // 
            this.DescriptionMemo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.DescriptionMemo.HelpText = "";
            this.DescriptionMemo.LabelLength = 130;
            this.DescriptionMemo.LabelText = "garreriaMemoCom_1000001";
            this.DescriptionMemo.Location = new System.Drawing.Point(90, 285);
            this.DescriptionMemo.Name = "garreriaMemoCom_100013";
            this.DescriptionMemo.Size = new System.Drawing.Size(1603, 40);
            this.DescriptionMemo.TabIndex = 8;
            this.DescriptionMemo.Text = "garreriaMemoCom_1000001";
            // 
            // JoinDateEdit
            // 
            this.JoinDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.JoinDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.JoinDateEdit.HelpText = "";
            this.JoinDateEdit.IsChanged = false;
            this.JoinDateEdit.LabelLength = 130;
            this.JoinDateEdit.LabelText = "garreriaDateCom_1000008";
            this.JoinDateEdit.Location = new System.Drawing.Point(109, 87);
            this.JoinDateEdit.Name = "garreriaDateCom_100032";
            this.JoinDateEdit.Size = new System.Drawing.Size(200, 21);
            this.JoinDateEdit.TabIndex = 9;
            this.JoinDateEdit.Text = "garreriaDateCom_1000008";
            // 
            // ReportDateEdit
            // 
            this.ReportDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.ReportDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ReportDateEdit.HelpText = "";
            this.ReportDateEdit.IsChanged = false;
            this.ReportDateEdit.LabelLength = 130;
            this.ReportDateEdit.LabelText = "garreriaDateCom_1000009";
            this.ReportDateEdit.Location = new System.Drawing.Point(669, 87);
            this.ReportDateEdit.Name = "garreriaDateCom_100033";
            this.ReportDateEdit.Size = new System.Drawing.Size(186, 21);
            this.ReportDateEdit.TabIndex = 10;
            this.ReportDateEdit.TabStop = Resources.IntConstants.ReadInt(647764) != 0;
            this.ReportDateEdit.Text = "garreriaDateCom_1000009";
            // 
            // LocationText
            // 
            this.LocationText.BackColor = System.Drawing.Color.Transparent;
            this.LocationText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.LocationText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.LocationText.HelpText = "";
            this.LocationText.LabelLength = 130;
            this.LocationText.LabelText = "garreriaTextCom_3";
            this.LocationText.Location = new System.Drawing.Point(445, 87);
            this.LocationText.Name = "garreriaTextCom_100025";
            this.LocationText.Size = new System.Drawing.Size(186, 21);
            this.LocationText.TabIndex = 11;
            this.LocationText.TabStop = Resources.IntConstants.ReadInt(647796) != 0;
            this.LocationText.Text = "garreriaTextCom_3";
            // 
            // TitleText
            // 
            this.TitleText.BackColor = System.Drawing.Color.Transparent;
            this.TitleText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TitleText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TitleText.HelpText = "";
            this.TitleText.LabelLength = 130;
            this.TitleText.LabelText = "garreriaTextCom_4";
            this.TitleText.Location = new System.Drawing.Point(1238, 87);
            this.TitleText.Name = "garreriaTextCom_100026";
            this.TitleText.Size = new System.Drawing.Size(455, 21);
            this.TitleText.TabIndex = 12;
            this.TitleText.TabStop = Resources.IntConstants.ReadInt(647828) != 0;
            this.TitleText.Text = "garreriaTextCom_4";
            // 
            // IssuerText
            // 
            this.IssuerText.BackColor = System.Drawing.Color.Transparent;
            this.IssuerText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.IssuerText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.IssuerText.HelpText = "";
            this.IssuerText.LabelLength = 130;
            this.IssuerText.LabelText = "Số vấn đáp";
            this.IssuerText.Location = new System.Drawing.Point(109, 110);
            this.IssuerText.Name = "garreriaTextCom_100027";
            this.IssuerText.Size = new System.Drawing.Size(1584, 21);
            this.IssuerText.TabIndex = 13;
            this.IssuerText.TabStop = Resources.IntConstants.ReadInt(647860) != 0;
            this.IssuerText.Text = "Số vấn đáp";
            // 
            // ExpireDateEdit
            // 
            this.ExpireDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.ExpireDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ExpireDateEdit.HelpText = "";
            this.ExpireDateEdit.IsChanged = false;
            this.ExpireDateEdit.LabelLength = 130;
            this.ExpireDateEdit.LabelText = "garreriaDate11";
            this.ExpireDateEdit.Location = new System.Drawing.Point(109, 333);
            this.ExpireDateEdit.Name = "garreriaDateCom_100011";
            this.ExpireDateEdit.Size = new System.Drawing.Size(200, 21);
            this.ExpireDateEdit.TabIndex = 14;
            this.ExpireDateEdit.TabStop = Resources.IntConstants.ReadInt(647892) != 0;
            this.ExpireDateEdit.Text = "garreriaDate11";
            // 
            // CertificateNoText
            // 
            this.CertificateNoText.BackColor = System.Drawing.Color.Transparent;
            this.CertificateNoText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.CertificateNoText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.CertificateNoText.HelpText = "";
            this.CertificateNoText.LabelLength = 130;
            this.CertificateNoText.LabelText = "garreriaText1";
            this.CertificateNoText.Location = new System.Drawing.Point(312, 356);
            this.CertificateNoText.Name = "garreriaTextCom_100028";
            this.CertificateNoText.Size = new System.Drawing.Size(200, 21);
            this.CertificateNoText.TabIndex = 15;
            this.CertificateNoText.TabStop = Resources.IntConstants.ReadInt(647924) != 0;
            this.CertificateNoText.Text = "garreriaText1";
            // 
            // IsVerifiedCheck
            // 
            this.IsVerifiedCheck.BackColor = System.Drawing.Color.Transparent;
            this.IsVerifiedCheck.HelpText = "";
            this.IsVerifiedCheck.LabelLenght = 130;
            this.IsVerifiedCheck.LabelText = "garreriaCheckbox13";
            this.IsVerifiedCheck.Location = new System.Drawing.Point(75, 134);
            this.IsVerifiedCheck.Name = "garreriaCheckbox_100016";
            this.IsVerifiedCheck.Size = new System.Drawing.Size(200, 19);
            this.IsVerifiedCheck.TabIndex = 16;
            this.IsVerifiedCheck.TabStop = Resources.IntConstants.ReadInt(647952) != 0;
            this.IsVerifiedCheck.Text = "garreriaCheckbox13";
            this.IsVerifiedCheck.CheckedChanged += new System.EventHandler(this.OnPoliticsDateChanged);
            // 
            // SelectButton
            // 
            this.SelectButton.HelpText = "";
            this.SelectButton.Location = new System.Drawing.Point(1008, 129);
            this.SelectButton.Name = "garreriaButton_100007";
            this.SelectButton.Size = new System.Drawing.Size(0, 0);
            this.SelectButton.StyleController = this.layoutControl_Detail;
            this.SelectButton.TabIndex = 17;
            this.SelectButton.Text = "Chọn";
            this.SelectButton.Click += new System.EventHandler(this.EditYouthStatus);
            // 
            // EndDateEdit
            // 
            this.EndDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.EndDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.EndDateEdit.HelpText = "";
            this.EndDateEdit.IsChanged = false;
            this.EndDateEdit.LabelLength = 130;
            this.EndDateEdit.LabelText = "garreriaDate1";
            this.EndDateEdit.Location = new System.Drawing.Point(669, 111);
            this.EndDateEdit.Name = "garreriaDateCom_100010";
            this.EndDateEdit.Size = new System.Drawing.Size(200, 21);
            this.EndDateEdit.TabIndex = 18;
            this.EndDateEdit.TabStop = Resources.IntConstants.ReadInt(648004) != 0;
            this.EndDateEdit.Text = "garreriaDate1";
            // 
            // StartDateEdit
            // 
            this.StartDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.StartDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.StartDateEdit.HelpText = "";
            this.StartDateEdit.IsChanged = false;
            this.StartDateEdit.LabelLength = 130;
            this.StartDateEdit.LabelText = "garreriaDate1";
            this.StartDateEdit.Location = new System.Drawing.Point(1238, 111);
            this.StartDateEdit.Name = "garreriaDateCom_100014";
            this.StartDateEdit.Size = new System.Drawing.Size(186, 21);
            this.StartDateEdit.TabIndex = 19;
            this.StartDateEdit.TabStop = Resources.IntConstants.ReadInt(648036) != 0;
            this.StartDateEdit.Text = "garreriaDate1";
            // 
            // RemarkText
            // 
            this.RemarkText.BackColor = System.Drawing.Color.Transparent;
            this.RemarkText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.RemarkText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.RemarkText.HelpText = "";
            this.RemarkText.LabelLength = 130;
            this.RemarkText.LabelText = "Quản lý Nhà nước";
            this.RemarkText.Location = new System.Drawing.Point(109, 62);
            this.RemarkText.Name = "garreriaTextCom_100029";
            this.RemarkText.Size = new System.Drawing.Size(1584, 21);
            this.RemarkText.TabIndex = 20;
            this.RemarkText.TabStop = Resources.IntConstants.ReadInt(648068) != 0;
            this.RemarkText.Text = "Quản lý Nhà nước";
            // 
            // ApprovalDateEdit
            // 
            this.ApprovalDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.ApprovalDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ApprovalDateEdit.HelpText = "";
            this.ApprovalDateEdit.IsChanged = false;
            this.ApprovalDateEdit.LabelLength = 130;
            this.ApprovalDateEdit.LabelText = "garreriaDate1";
            this.ApprovalDateEdit.Location = new System.Drawing.Point(312, 333);
            this.ApprovalDateEdit.Name = "garreriaDateCom_100013";
            this.ApprovalDateEdit.Size = new System.Drawing.Size(200, 21);
            this.ApprovalDateEdit.TabIndex = 21;
            this.ApprovalDateEdit.TabStop = Resources.IntConstants.ReadInt(648100) != 0;
            this.ApprovalDateEdit.Text = "garreriaDate1";
            // 
            // TypeCombo
            // 
            this.TypeCombo.BackColor = System.Drawing.Color.Transparent;
            this.TypeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TypeCombo.HelpText = "";
            this.TypeCombo.IsChanged = false;
            this.TypeCombo.LabelLength = 130;
            this.TypeCombo.LabelText = "Trình độ chính trị";
            this.TypeCombo.Location = new System.Drawing.Point(669, 244);
            this.TypeCombo.Name = "garreriaComboCom_130001";
            this.TypeCombo.Size = new System.Drawing.Size(1024, 21);
            this.TypeCombo.TabIndex = 22;
            this.TypeCombo.Text = "Trình độ chính trị";
            // 
            // StatusCombo
            // 
            this.StatusCombo.BackColor = System.Drawing.Color.Transparent;
            this.StatusCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.StatusCombo.HelpText = "";
            this.StatusCombo.IsChanged = false;
            this.StatusCombo.LabelLength = 130;
            this.StatusCombo.LabelText = "Đối tượng";
            this.StatusCombo.Location = new System.Drawing.Point(109, 87);
            this.StatusCombo.Name = "garreriaComboCom_130000";
            this.StatusCombo.Size = new System.Drawing.Size(1584, 21);
            this.StatusCombo.TabIndex = 23;
            this.StatusCombo.Text = "Đối tượng";
            // 
            // IsActiveCheck
            // 
            this.IsActiveCheck.BackColor = System.Drawing.Color.Transparent;
            this.IsActiveCheck.HelpText = "";
            this.IsActiveCheck.LabelLenght = 130;
            this.IsActiveCheck.LabelText = "Miễn lý luận";
            this.IsActiveCheck.Location = new System.Drawing.Point(109, 108);
            this.IsActiveCheck.Name = "garreriaCheckbox_100013";
            this.IsActiveCheck.Size = new System.Drawing.Size(1584, 19);
            this.IsActiveCheck.TabIndex = 24;
            this.IsActiveCheck.TabStop = Resources.IntConstants.ReadInt(648184) != 0;
            this.IsActiveCheck.Text = "Miễn lý luận";
            this.IsActiveCheck.CheckedChanged += new System.EventHandler(this.OnPoliticsTextChanged);
            // 
            // ClearButton
            // 
            this.ClearButton.HelpText = "";
            this.ClearButton.Location = new System.Drawing.Point(3, 106);
            this.ClearButton.Name = "garreriaButton_100008";
            this.ClearButton.Size = new System.Drawing.Size(72, 22);
            this.ClearButton.StyleController = this.layoutControl_Detail;
            this.ClearButton.TabIndex = 25;
            this.ClearButton.Text = "Chọn";
            this.ClearButton.Click += new System.EventHandler(this.EditPartyStatus);
            // 
            // OrganizationText
            // 
            this.OrganizationText.BackColor = System.Drawing.Color.Transparent;
            this.OrganizationText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.OrganizationText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.OrganizationText.HelpText = "";
            this.OrganizationText.LabelLength = 130;
            this.OrganizationText.LabelText = "Quản lý Nhà nước";
            this.OrganizationText.Location = new System.Drawing.Point(75, 163);
            this.OrganizationText.Name = "garreriaTextCom_100030";
            this.OrganizationText.Size = new System.Drawing.Size(200, 21);
            this.OrganizationText.TabIndex = 26;
            this.OrganizationText.TabStop = Resources.IntConstants.ReadInt(648236) != 0;
            this.OrganizationText.Text = "Quản lý Nhà nước";
            // 
            // PositionText
            // 
            this.PositionText.BackColor = System.Drawing.Color.Transparent;
            this.PositionText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.PositionText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.PositionText.HelpText = "";
            this.PositionText.LabelLength = 130;
            this.PositionText.LabelText = "garreriaTextCom_3";
            this.PositionText.Location = new System.Drawing.Point(75, 186);
            this.PositionText.Name = "garreriaTextCom_100031";
            this.PositionText.Size = new System.Drawing.Size(200, 21);
            this.PositionText.TabIndex = 27;
            this.PositionText.TabStop = Resources.IntConstants.ReadInt(648268) != 0;
            this.PositionText.Text = "garreriaTextCom_3";
            // 
            // CodeText
            // 
            this.CodeText.BackColor = System.Drawing.Color.Transparent;
            this.CodeText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.CodeText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.CodeText.HelpText = "";
            this.CodeText.LabelLength = 130;
            this.CodeText.LabelText = "garreriaText123";
            this.CodeText.Location = new System.Drawing.Point(75, 209);
            this.CodeText.Name = "garreriaTextCom_100032";
            this.CodeText.Size = new System.Drawing.Size(200, 21);
            this.CodeText.TabIndex = 28;
            this.CodeText.TabStop = Resources.IntConstants.ReadInt(648300) != 0;
            this.CodeText.Text = "garreriaText123";
            // 
            // IsMemberCheck
            // 
            this.IsMemberCheck.BackColor = System.Drawing.Color.Transparent;
            this.IsMemberCheck.HelpText = "";
            this.IsMemberCheck.LabelText = "garreriaCheckbox13";
            this.IsMemberCheck.Location = new System.Drawing.Point(75, 134);
            this.IsMemberCheck.Name = "garreriaCheckbox_100017";
            this.IsMemberCheck.Size = new System.Drawing.Size(200, 19);
            this.IsMemberCheck.TabIndex = 29;
            this.IsMemberCheck.TabStop = Resources.IntConstants.ReadInt(648324) != 0;
            this.IsMemberCheck.Text = "garreriaCheckbox13";
            this.IsMemberCheck.CheckedChanged += new System.EventHandler(this.OnPoliticsMemoChanged);
            // 
            // RootGroup
            // 
            this.RootGroup.CustomizationFormText = "Tabs";
            this.RootGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.PersonalGroup,
            this.RemarkGroup});
            this.RootGroup.Location = new System.Drawing.Point(0, 30);
            this.RootGroup.Name = "layoutControlGroup2";
            this.RootGroup.Size = new System.Drawing.Size(1705, 629);
            this.RootGroup.Text = "Tabs";
            // 
            // PersonalGroup
            // 
            this.PersonalGroup.CustomizationFormText = "Thông tin";
            this.PersonalGroup.GroupBordersVisible = false;
            this.PersonalGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.CertificateGroup,
            this.PeriodGroup,
            this.ContactGroup});
            this.PersonalGroup.Location = new System.Drawing.Point(0, 0);
            this.PersonalGroup.Name = "Thông tin";
            this.PersonalGroup.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(648384), Resources.IntConstants.ReadInt(648388));
            this.PersonalGroup.Text = "Thông tin";
            // 
            // CertificateGroup
            // 
            this.CertificateGroup.CustomizationFormText = "Thông tin chung";
            this.CertificateGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.NameItem,
            this.NoItem,
            this.CodeItem,
            this.PickButtonItem});
            this.CertificateGroup.Location = new System.Drawing.Point(0, 0);
            this.CertificateGroup.Name = "Thông tin chung";
            this.CertificateGroup.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(648420), Resources.IntConstants.ReadInt(648424));
            this.CertificateGroup.Text = "Thông tin chung";
            // 
            // NameItem
            // 
            this.NameItem.Control = this.IsLeaderCheck;
            this.NameItem.CustomizationFormText = "garreriaCheckbox_1000005";
            this.NameItem.Location = new System.Drawing.Point(0, 25);
            this.NameItem.Name = "garreriaCheckbox_1000005";
            this.NameItem.Size = new System.Drawing.Size(1705, 25);
            this.NameItem.Text = "garreriaCheckbox_1000005";
            this.NameItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648444), Resources.IntConstants.ReadInt(648448));
            // 
            // NoItem
            // 
            this.NoItem.Control = this.ContactText;
            this.NoItem.CustomizationFormText = "garreriaTextCom_1000003";
            this.NoItem.Location = new System.Drawing.Point(0, 25);
            this.NoItem.Name = "garreriaTextCom_1000003";
            this.NoItem.Size = new System.Drawing.Size(1705, 25);
            this.NoItem.Text = "garreriaTextCom_1000003";
            this.NoItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648468), Resources.IntConstants.ReadInt(648472));
            // 
            // CodeItem
            // 
            this.CodeItem.Control = this.AddressText;
            this.CodeItem.CustomizationFormText = Resources.StringTable.Get(1703273);
            this.CodeItem.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(648476), Resources.IntConstants.ReadInt(648480));
            this.CodeItem.Name = Resources.StringTable.Get(1703273);
            this.CodeItem.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(648484), Resources.IntConstants.ReadInt(648488));
            this.CodeItem.Text = Resources.StringTable.Get(1703273);
            this.CodeItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648492), Resources.IntConstants.ReadInt(648496));
            // 
            // PickButtonItem
            // 
            this.PickButtonItem.Control = this.PickButton;
            this.PickButtonItem.CustomizationFormText = "garreriaButton4";
            this.PickButtonItem.Location = new System.Drawing.Point(0, 75);
            this.PickButtonItem.Name = "garreriaButton4";
            this.PickButtonItem.Size = new System.Drawing.Size(79, 25);
            this.PickButtonItem.Text = "garreriaButton4";
            this.PickButtonItem.TextSize = new System.Drawing.Size(122, 13);
            this.PickButtonItem.TextToControlDistance = 5;
            this.PickButtonItem.TextVisible = false;
            // 
            // PickButton
            // 
            this.PickButton.Appearance.Options.UseTextOptions = Resources.IntConstants.ReadInt(648532) != 0;
            this.PickButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)Resources.IntConstants.ReadInt(648536);
            this.PickButton.HelpText = "";
            this.PickButton.Location = new System.Drawing.Point(0, 0);
            this.PickButton.Name = "garreriaButton4";
            this.PickButton.Size = new System.Drawing.Size(75, 22);
            this.PickButton.StyleController = this.layoutControl_Detail;
            this.PickButton.TabIndex = 4;
            this.PickButton.Text = "garreriaButton4";
            this.PickButton.Click += new System.EventHandler(this.ShowVeteranEdit);
            // 
            // PeriodGroup
            // 
            this.PeriodGroup.CustomizationFormText = "Quá trình";
            this.PeriodGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.IssuerItem,
            this.LocationItem,
            this.StartDateItem,
            this.EndDateItem,
            this.ApprovalDateItem,
            this.JoinDateItem,
            this.ExpireDateItem,
            this.ReportDateItem});
            this.PeriodGroup.Location = new System.Drawing.Point(0, 400);
            this.PeriodGroup.Name = "tab_Info_Group3";
            this.PeriodGroup.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(648604), Resources.IntConstants.ReadInt(648608));
            this.PeriodGroup.Text = "Quá trình";
            // 
            // IssuerItem
            // 
            this.IssuerItem.Control = this.IsVerifiedCheck;
            this.IssuerItem.CustomizationFormText = "garreriaCheckbox13";
            this.IssuerItem.Location = new System.Drawing.Point(0, 125);
            this.IssuerItem.Name = "garreriaCheckbox13";
            this.IssuerItem.Size = new System.Drawing.Size(1705, 25);
            this.IssuerItem.Text = "garreriaCheckbox13";
            this.IssuerItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648628), Resources.IntConstants.ReadInt(648632));
            // 
            // LocationItem
            // 
            this.LocationItem.Control = this.JoinDateEdit;
            this.LocationItem.CustomizationFormText = "garreriaDateEdit12I4";
            this.LocationItem.Location = new System.Drawing.Point(0, 75);
            this.LocationItem.Name = "garreriaDateEdit12I4";
            this.LocationItem.Size = new System.Drawing.Size(336, 25);
            this.LocationItem.Text = "garreriaDateEdit12I4";
            this.LocationItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648652), Resources.IntConstants.ReadInt(648656));
            // 
            // StartDateItem
            // 
            this.StartDateItem.Control = this.ReportDateEdit;
            this.StartDateItem.CustomizationFormText = "garreriaDateEdit12I41";
            this.StartDateItem.Location = new System.Drawing.Point(560, 75);
            this.StartDateItem.Name = "garreriaDateEdit12I41";
            this.StartDateItem.Size = new System.Drawing.Size(587, 25);
            this.StartDateItem.Text = "garreriaDateEdit12I41";
            this.StartDateItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648676), Resources.IntConstants.ReadInt(648680));
            // 
            // EndDateItem
            // 
            this.EndDateItem.Control = this.IssuerText;
            this.EndDateItem.CustomizationFormText = "Số vấn đáp";
            this.EndDateItem.Location = new System.Drawing.Point(0, 48);
            this.EndDateItem.Name = "Số vấn đáp";
            this.EndDateItem.Size = new System.Drawing.Size(1705, 25);
            this.EndDateItem.Text = "Số vấn đáp";
            this.EndDateItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648700), Resources.IntConstants.ReadInt(648704));
            // 
            // ApprovalDateItem
            // 
            this.ApprovalDateItem.Control = this.LocationText;
            this.ApprovalDateItem.CustomizationFormText = "garreriaTextCom_100011";
            this.ApprovalDateItem.Location = new System.Drawing.Point(336, 75);
            this.ApprovalDateItem.Name = "garreriaTextCom_100011";
            this.ApprovalDateItem.Size = new System.Drawing.Size(560, 25);
            this.ApprovalDateItem.Text = "garreriaTextCom_100011";
            this.ApprovalDateItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648724), Resources.IntConstants.ReadInt(648728));
            // 
            // JoinDateItem
            // 
            this.JoinDateItem.Control = this.CertificateNoText;
            this.JoinDateItem.CustomizationFormText = Resources.StringTable.Get(1703726);
            this.JoinDateItem.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(648732), Resources.IntConstants.ReadInt(648736));
            this.JoinDateItem.Name = Resources.StringTable.Get(1703726);
            this.JoinDateItem.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(648740), Resources.IntConstants.ReadInt(648744));
            this.JoinDateItem.Text = Resources.StringTable.Get(1703726);
            this.JoinDateItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648748), Resources.IntConstants.ReadInt(648752));
            // 
            // ExpireDateItem
            // 
            this.ExpireDateItem.Control = this.ExpireDateEdit;
            this.ExpireDateItem.CustomizationFormText = "Ngày kết nạp";
            this.ExpireDateItem.Location = new System.Drawing.Point(0, 0);
            this.ExpireDateItem.Name = "Ngày kết nạp";
            this.ExpireDateItem.Size = new System.Drawing.Size(560, 25);
            this.ExpireDateItem.Text = "Ngày kết nạp";
            this.ExpireDateItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648772), Resources.IntConstants.ReadInt(648776));
            // 
            // ReportDateItem
            // 
            this.ReportDateItem.Control = this.TitleText;
            this.ReportDateItem.CustomizationFormText = "garreriaText4";
            this.ReportDateItem.Location = new System.Drawing.Point(1147, 25);
            this.ReportDateItem.Name = "garreriaText4";
            this.ReportDateItem.Size = new System.Drawing.Size(558, 25);
            this.ReportDateItem.Text = "garreriaText4";
            this.ReportDateItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648796), Resources.IntConstants.ReadInt(648800));
            // 
            // ContactGroup
            // 
            this.ContactGroup.CustomizationFormText = "Đặc điểm";
            this.ContactGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.OrganizationItem,
            this.PositionItem,
            this.TitleItem,
            this.StatusItem,
            this.CertificateNoItem,
            this.ExtraNameItem,
            this.ExtraCodeItem,
            this.ExtraDateItem,
            this.ExtraNotesItem});
            this.ContactGroup.Location = new System.Drawing.Point(0, 50);
            this.ContactGroup.Name = "Đặc điểm";
            this.ContactGroup.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(648852), Resources.IntConstants.ReadInt(648856));
            this.ContactGroup.Text = "Đặc điểm";
            // 
            // OrganizationItem
            // 
            this.OrganizationItem.Control = this.OptionsCheckList;
            this.OrganizationItem.CustomizationFormText = Resources.StringTable.Get(1703959);
            this.OrganizationItem.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(648860), Resources.IntConstants.ReadInt(648864));
            this.OrganizationItem.Name = Resources.StringTable.Get(1703959);
            this.OrganizationItem.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(648868), Resources.IntConstants.ReadInt(648872));
            this.OrganizationItem.Text = Resources.StringTable.Get(1703959);
            this.OrganizationItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648876), Resources.IntConstants.ReadInt(648880));
            // 
            // PositionItem
            // 
            this.PositionItem.Control = this.IsEnabledCheck;
            this.PositionItem.CustomizationFormText = Resources.StringTable.Get(1704010);
            this.PositionItem.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(648884), Resources.IntConstants.ReadInt(648888));
            this.PositionItem.Name = Resources.StringTable.Get(1704010);
            this.PositionItem.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(648892), Resources.IntConstants.ReadInt(648896));
            this.PositionItem.Text = Resources.StringTable.Get(1704010);
            this.PositionItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648900), Resources.IntConstants.ReadInt(648904));
            // 
            // TitleItem
            // 
            this.TitleItem.Control = this.NotesMemo;
            this.TitleItem.CustomizationFormText = "garreriaMemoCom_1000000";
            this.TitleItem.Location = new System.Drawing.Point(0, 100);
            this.TitleItem.Name = "garreriaMemoCom_1000000";
            this.TitleItem.Size = new System.Drawing.Size(1705, 44);
            this.TitleItem.Text = "garreriaMemoCom_1000000";
            this.TitleItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648924), Resources.IntConstants.ReadInt(648928));
            // 
            // StatusItem
            // 
            this.StatusItem.Control = this.DescriptionMemo;
            this.StatusItem.CustomizationFormText = "garreriaMemoCom_1000001";
            this.StatusItem.Location = new System.Drawing.Point(0, 252);
            this.StatusItem.Name = "garreriaMemoCom_1000001";
            this.StatusItem.Size = new System.Drawing.Size(1705, 44);
            this.StatusItem.Text = "garreriaMemoCom_1000001";
            this.StatusItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(648948), Resources.IntConstants.ReadInt(648952));
            // 
            // CertificateNoItem
            // 
            this.CertificateNoItem.Control = this.ExtraDateEdit;
            this.CertificateNoItem.CustomizationFormText = "garreriaDate2";
            this.CertificateNoItem.Location = new System.Drawing.Point(0, 121);
            this.CertificateNoItem.Name = "garreriaDate2";
            this.CertificateNoItem.Size = new System.Drawing.Size(1705, 25);
            this.CertificateNoItem.Text = "garreriaDate2";
            this.CertificateNoItem.TextSize = new System.Drawing.Size(122, 13);
            // 
            // ExtraDateEdit
            // 
            this.ExtraDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ExtraDateEdit.HelpText = "";
            this.ExtraDateEdit.IsChanged = false;
            this.ExtraDateEdit.LabelLength = 130;
            this.ExtraDateEdit.LabelText = "garreriaDate2";
            this.ExtraDateEdit.Location = new System.Drawing.Point(1238, 133);
            this.ExtraDateEdit.Name = "garreriaDateRangeControl1";
            this.ExtraDateEdit.Size = new System.Drawing.Size(455, 21);
            this.ExtraDateEdit.TabIndex = 8;
            // 
            // ExtraNameItem
            // 
            this.ExtraNameItem.Control = this.ExtraNoteText;
            this.ExtraNameItem.CustomizationFormText = Resources.StringTable.Get(1704134);
            this.ExtraNameItem.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(649008), Resources.IntConstants.ReadInt(649012));
            this.ExtraNameItem.Name = Resources.StringTable.Get(1704134);
            this.ExtraNameItem.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(649016), Resources.IntConstants.ReadInt(649020));
            this.ExtraNameItem.Text = Resources.StringTable.Get(1704134);
            this.ExtraNameItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649024), Resources.IntConstants.ReadInt(649028));
            // 
            // ExtraNoteText
            // 
            this.ExtraNoteText.AccessibleDescription = "";
            this.ExtraNoteText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ExtraNoteText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ExtraNoteText.HelpText = "";
            this.ExtraNoteText.LabelLength = 130;
            this.ExtraNoteText.LabelText = "Số vấn đáp1233";
            this.ExtraNoteText.Location = new System.Drawing.Point(669, 157);
            this.ExtraNoteText.Name = "garreriaTextCom1";
            this.ExtraNoteText.Size = new System.Drawing.Size(1024, 21);
            this.ExtraNoteText.TabIndex = 30;
            // 
            // ExtraCodeItem
            // 
            this.ExtraCodeItem.Control = this.ExtraRemarkText;
            this.ExtraCodeItem.CustomizationFormText = Resources.StringTable.Get(1704194);
            this.ExtraCodeItem.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(649060), Resources.IntConstants.ReadInt(649064));
            this.ExtraCodeItem.Name = Resources.StringTable.Get(1704194);
            this.ExtraCodeItem.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(649068), Resources.IntConstants.ReadInt(649072));
            this.ExtraCodeItem.Text = Resources.StringTable.Get(1704194);
            this.ExtraCodeItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649076), Resources.IntConstants.ReadInt(649080));
            // 
            // ExtraRemarkText
            // 
            this.ExtraRemarkText.AccessibleDescription = "";
            this.ExtraRemarkText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ExtraRemarkText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ExtraRemarkText.HelpText = "";
            this.ExtraRemarkText.LabelLength = 130;
            this.ExtraRemarkText.LabelText = "Số vấn đáp";
            this.ExtraRemarkText.Location = new System.Drawing.Point(669, 65);
            this.ExtraRemarkText.Name = "garreriaTextCom3";
            this.ExtraRemarkText.Size = new System.Drawing.Size(1024, 21);
            this.ExtraRemarkText.TabIndex = 31;
            // 
            // ExtraDateItem
            // 
            this.ExtraDateItem.Control = this.ExtraCodeText;
            this.ExtraDateItem.CustomizationFormText = Resources.StringTable.Get(1704262);
            this.ExtraDateItem.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(649112), Resources.IntConstants.ReadInt(649116));
            this.ExtraDateItem.Name = Resources.StringTable.Get(1704262);
            this.ExtraDateItem.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(649120), Resources.IntConstants.ReadInt(649124));
            this.ExtraDateItem.Text = Resources.StringTable.Get(1704262);
            this.ExtraDateItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649128), Resources.IntConstants.ReadInt(649132));
            // 
            // ExtraCodeText
            // 
            this.ExtraCodeText.AccessibleDescription = "";
            this.ExtraCodeText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ExtraCodeText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ExtraCodeText.HelpText = "";
            this.ExtraCodeText.LabelLength = 130;
            this.ExtraCodeText.LabelText = "Số vấn đáp123";
            this.ExtraCodeText.Location = new System.Drawing.Point(669, 38);
            this.ExtraCodeText.Name = "garreriaTextCom5";
            this.ExtraCodeText.Size = new System.Drawing.Size(1024, 21);
            this.ExtraCodeText.TabIndex = 32;
            // 
            // ExtraNotesItem
            // 
            this.ExtraNotesItem.Control = this.ExtraNameText;
            this.ExtraNotesItem.CustomizationFormText = Resources.StringTable.Get(1704326);
            this.ExtraNotesItem.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(649164), Resources.IntConstants.ReadInt(649168));
            this.ExtraNotesItem.Name = Resources.StringTable.Get(1704326);
            this.ExtraNotesItem.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(649172), Resources.IntConstants.ReadInt(649176));
            this.ExtraNotesItem.Text = Resources.StringTable.Get(1704326);
            this.ExtraNotesItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649180), Resources.IntConstants.ReadInt(649184));
            // 
            // ExtraNameText
            // 
            this.ExtraNameText.CharacterCasing = (System.Windows.Forms.CharacterCasing)Resources.IntConstants.ReadInt(649188);
            this.ExtraNameText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ExtraNameText.HelpText = "";
            this.ExtraNameText.LabelLength = Resources.IntConstants.ReadInt(649192);
            this.ExtraNameText.LabelText = "";
            this.ExtraNameText.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(649196), Resources.IntConstants.ReadInt(649200));
            this.ExtraNameText.Name = Resources.StringTable.Get(1704361);
            this.ExtraNameText.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(649204), Resources.IntConstants.ReadInt(649208));
            this.ExtraNameText.TabIndex = Resources.IntConstants.ReadInt(649212);
            // 
            // RemarkGroup
            // 
            this.RemarkGroup.CustomizationFormText = "Cấp quản lý";
            this.RemarkGroup.GroupBordersVisible = Resources.IntConstants.ReadInt(649216) != 0;
            this.RemarkGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ApprovalGroup,
            this.StatusGroup,
            this.SelectItem,
            this.ClearItem});
            this.RemarkGroup.Location = new System.Drawing.Point(0, 225);
            this.RemarkGroup.Name = "Cấp quản lý";
            this.RemarkGroup.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(649248), Resources.IntConstants.ReadInt(649252));
            this.RemarkGroup.Text = "Cấp quản lý";
            // 
            // ApprovalGroup
            // 
            this.ApprovalGroup.CustomizationFormText = Resources.StringTable.Get(1704429);
            this.ApprovalGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ContactItem,
            this.AddressItem,
            this.PhoneItem,
            this.EmailItem,
            this.IsActiveItem,
            this.IsMemberItem,
            this.ResetButtonItem});
            this.ApprovalGroup.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(649288), Resources.IntConstants.ReadInt(649292));
            this.ApprovalGroup.Name = Resources.StringTable.Get(1704438);
            this.ApprovalGroup.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(649296), Resources.IntConstants.ReadInt(649300));
            this.ApprovalGroup.Text = Resources.StringTable.Get(1704429);
            // 
            // ContactItem
            // 
            this.ContactItem.Control = this.IsActiveCheck;
            this.ContactItem.CustomizationFormText = "garreriaCheckbox_1000007";
            this.ContactItem.Location = new System.Drawing.Point(0, 100);
            this.ContactItem.Name = "garreriaCheckbox_1000007";
            this.ContactItem.Size = new System.Drawing.Size(1705, 25);
            this.ContactItem.Text = "garreriaCheckbox_1000007";
            this.ContactItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649320), Resources.IntConstants.ReadInt(649324));
            // 
            // AddressItem
            // 
            this.AddressItem.Control = this.ApprovalDateEdit;
            this.AddressItem.CustomizationFormText = Resources.StringTable.Get(1704502);
            this.AddressItem.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(649328), Resources.IntConstants.ReadInt(649332));
            this.AddressItem.Name = Resources.StringTable.Get(1704502);
            this.AddressItem.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(649336), Resources.IntConstants.ReadInt(649340));
            this.AddressItem.Text = Resources.StringTable.Get(1704502);
            this.AddressItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649344), Resources.IntConstants.ReadInt(649348));
            // 
            // PhoneItem
            // 
            this.PhoneItem.Control = this.SelectButton;
            this.PhoneItem.CustomizationFormText = Resources.StringTable.Get(1704547);
            this.PhoneItem.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(649352), Resources.IntConstants.ReadInt(649356));
            this.PhoneItem.Name = Resources.StringTable.Get(1704547);
            this.PhoneItem.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(649360), Resources.IntConstants.ReadInt(649364));
            this.PhoneItem.Text = Resources.StringTable.Get(1704547);
            this.PhoneItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649368), Resources.IntConstants.ReadInt(649372));
            this.PhoneItem.TextToControlDistance = Resources.IntConstants.ReadInt(649376);
            this.PhoneItem.TextVisible = Resources.IntConstants.ReadInt(649380) != 0;
            // 
            // EmailItem
            // 
            this.EmailItem.Control = this.RemarkText;
            this.EmailItem.CustomizationFormText = "Quản lý Nhà nước";
            this.EmailItem.Location = new System.Drawing.Point(0, 50);
            this.EmailItem.Name = "Quản lý Nhà nước";
            this.EmailItem.Size = new System.Drawing.Size(1705, 25);
            this.EmailItem.Text = "Quản lý Nhà nước";
            this.EmailItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649400), Resources.IntConstants.ReadInt(649404));
            // 
            // IsActiveItem
            // 
            this.IsActiveItem.Control = this.StatusCombo;
            this.IsActiveItem.CustomizationFormText = "Đối tượng";
            this.IsActiveItem.Location = new System.Drawing.Point(0, 75);
            this.IsActiveItem.Name = "Đối tượng";
            this.IsActiveItem.Size = new System.Drawing.Size(1705, 25);
            this.IsActiveItem.Text = "Đối tượng";
            this.IsActiveItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649424), Resources.IntConstants.ReadInt(649428));
            // 
            // IsMemberItem
            // 
            this.IsMemberItem.Control = this.TypeCombo;
            this.IsMemberItem.CustomizationFormText = "Trình độ chính trị";
            this.IsMemberItem.Location = new System.Drawing.Point(560, 232);
            this.IsMemberItem.Name = "Trình độ chính trị";
            this.IsMemberItem.Size = new System.Drawing.Size(1145, 50);
            this.IsMemberItem.Text = "Trình độ chính trị";
            this.IsMemberItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649448), Resources.IntConstants.ReadInt(649452));
            // 
            // StatusGroup
            // 
            this.StatusGroup.CustomizationFormText = Resources.StringTable.Get(1704737);
            this.StatusGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.IsLeaderItem,
            this.IsVerifiedItem,
            this.IsEnabledItem,
            this.TypeItem,
            this.RemarkItem,
            this.NotesItem,
            this.OptionsItem});
            this.StatusGroup.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(649488), Resources.IntConstants.ReadInt(649492));
            this.StatusGroup.Name = Resources.StringTable.Get(1704746);
            this.StatusGroup.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(649496), Resources.IntConstants.ReadInt(649500));
            this.StatusGroup.Text = Resources.StringTable.Get(1704737);
            // 
            // IsLeaderItem
            // 
            this.IsLeaderItem.Control = this.EndDateEdit;
            this.IsLeaderItem.CustomizationFormText = "Ngày vào Đảng dự bị";
            this.IsLeaderItem.Location = new System.Drawing.Point(560, 0);
            this.IsLeaderItem.Name = "Ngày vào Đảng dự bị";
            this.IsLeaderItem.Size = new System.Drawing.Size(587, 24);
            this.IsLeaderItem.Text = "Ngày vào Đảng dự bị";
            this.IsLeaderItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649520), Resources.IntConstants.ReadInt(649524));
            // 
            // IsVerifiedItem
            // 
            this.IsVerifiedItem.Control = this.StartDateEdit;
            this.IsVerifiedItem.CustomizationFormText = "Ngày vào Đảng chính thức";
            this.IsVerifiedItem.Location = new System.Drawing.Point(1147, 0);
            this.IsVerifiedItem.Name = "Ngày vào Đảng chính thức";
            this.IsVerifiedItem.Size = new System.Drawing.Size(558, 24);
            this.IsVerifiedItem.Text = "Ngày vào Đảng chính thức";
            this.IsVerifiedItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649544), Resources.IntConstants.ReadInt(649548));
            // 
            // IsEnabledItem
            // 
            this.IsEnabledItem.Control = this.IsMemberCheck;
            this.IsEnabledItem.CustomizationFormText = "garreriaCheckbox13";
            this.IsEnabledItem.Location = new System.Drawing.Point(0, 125);
            this.IsEnabledItem.Name = "garreriaCheckbox13";
            this.IsEnabledItem.Size = new System.Drawing.Size(275, 25);
            this.IsEnabledItem.Text = "garreriaCheckbox13";
            this.IsEnabledItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649568), Resources.IntConstants.ReadInt(649572));
            // 
            // TypeItem
            // 
            this.TypeItem.Control = this.CodeText;
            this.TypeItem.CustomizationFormText = "garreriaText123";
            this.TypeItem.Location = new System.Drawing.Point(0, 205);
            this.TypeItem.Name = "garreriaText123";
            this.TypeItem.Size = new System.Drawing.Size(275, 25);
            this.TypeItem.Text = "garreriaText123";
            this.TypeItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649592), Resources.IntConstants.ReadInt(649596));
            // 
            // RemarkItem
            // 
            this.RemarkItem.Control = this.ClearButton;
            this.RemarkItem.CustomizationFormText = "garreriaButton_Fia_Modified";
            this.RemarkItem.Location = new System.Drawing.Point(0, 98);
            this.RemarkItem.Name = "garreriaButton_Fia_Modified";
            this.RemarkItem.Size = new System.Drawing.Size(76, 46);
            this.RemarkItem.Text = "garreriaButton_Fia_Modified";
            this.RemarkItem.TextSize = new System.Drawing.Size(53, 16);
            this.RemarkItem.TextToControlDistance = Resources.IntConstants.ReadInt(649624);
            this.RemarkItem.TextVisible = Resources.IntConstants.ReadInt(649628) != 0;
            // 
            // NotesItem
            // 
            this.NotesItem.Control = this.PositionText;
            this.NotesItem.CustomizationFormText = "garreriaText12";
            this.NotesItem.Location = new System.Drawing.Point(0, 173);
            this.NotesItem.Name = "garreriaText12";
            this.NotesItem.Size = new System.Drawing.Size(275, 32);
            this.NotesItem.Text = "garreriaText12";
            this.NotesItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649648), Resources.IntConstants.ReadInt(649652));
            // 
            // OptionsItem
            // 
            this.OptionsItem.Control = this.OrganizationText;
            this.OptionsItem.CustomizationFormText = "garreriaText1";
            this.OptionsItem.Location = new System.Drawing.Point(0, 150);
            this.OptionsItem.Name = "garreriaText1";
            this.OptionsItem.Size = new System.Drawing.Size(275, 25);
            this.OptionsItem.Text = "garreriaText1";
            this.OptionsItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649672), Resources.IntConstants.ReadInt(649676));
            // 
            // SelectItem
            // 
            this.SelectItem.Control = this.PoliticsNoText;
            this.SelectItem.CustomizationFormText = Resources.StringTable.Get(1236508);
            this.SelectItem.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(649680), Resources.IntConstants.ReadInt(649684));
            this.SelectItem.Name = Resources.StringTable.Get(1236508);
            this.SelectItem.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(649688), Resources.IntConstants.ReadInt(649692));
            this.SelectItem.Text = Resources.StringTable.Get(1236508);
            this.SelectItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649696), Resources.IntConstants.ReadInt(649700));
            // 
            // ClearItem
            // 
            this.ClearItem.Control = this.EmployeeNameText;
            this.ClearItem.CustomizationFormText = "garreriaText19";
            this.ClearItem.Location = new System.Drawing.Point(0, 0);
            this.ClearItem.Name = "garreriaText19";
            this.ClearItem.Size = new System.Drawing.Size(376, 25);
            this.ClearItem.Text = "garreriaText19";
            this.ClearItem.TextSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(649720), Resources.IntConstants.ReadInt(649724));
            // 
            // ResetButton
            // 
            this.ResetButton.Appearance.Options.UseTextOptions = Resources.IntConstants.ReadInt(649728) != 0;
            this.ResetButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)Resources.IntConstants.ReadInt(649732);
            this.ResetButton.HelpText = "";
            this.ResetButton.Location = new System.Drawing.Point(669, 16);
            this.ResetButton.Name = "garreriaButton_100009";
            this.ResetButton.Size = new System.Drawing.Size(24, 19);
            this.ResetButton.StyleController = this.layoutControl_Detail;
            this.ResetButton.TabIndex = 33;
            this.ResetButton.Text = "garreriaButton_100009";
            this.ResetButton.Click += new System.EventHandler(this.ShowUnionEdit);
            // 
            // ResetButtonItem
            // 
            this.ResetButtonItem.Control = this.ResetButton;
            this.ResetButtonItem.CustomizationFormText = "garreriaGridEdit12Item1";
            this.ResetButtonItem.Location = new System.Drawing.Point(653, 0);
            this.ResetButtonItem.Name = "garreriaGridEdit12Item1";
            this.ResetButtonItem.Size = new System.Drawing.Size(28, 25);
            this.ResetButtonItem.Text = "garreriaGridEdit12Item1";
            this.ResetButtonItem.TextSize = new System.Drawing.Size(122, 13);
            this.ResetButtonItem.TextToControlDistance = 5;
            this.ResetButtonItem.TextVisible = false;
            // 
            // FrmHr_Employee_Politics_Detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1908, 716);
            this.Name = "FrmSYS_CONTENTTYPE_Detail";
            this.Text = "Khai báo hàng hóa";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).EndInit();
            this.layoutControl_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RootGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonalGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CertificateGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CodeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PickButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IssuerItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocationItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApprovalDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JoinDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExpireDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrganizationItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PositionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitleItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CertificateNoItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraNameItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraCodeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraNotesItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemarkGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApprovalGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContactItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsActiveItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsMemberItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsLeaderItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsVerifiedItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsEnabledItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemarkItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotesItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClearItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResetButtonItem)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
