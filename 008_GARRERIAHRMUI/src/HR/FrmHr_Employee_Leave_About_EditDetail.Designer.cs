using Resources;

namespace GARRERIA.HRMUI.HR {
    public partial class FrmHr_Employee_Leave_About_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail {
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Leave_About_EditDetail));
            this.employeeLookup = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.leaveReasonText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.comboCom = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.comboCom2 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.startDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.endDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.daysNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.returnDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.remarkText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.approverLookup2 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.documentText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dateCom5 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.approvalDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.commentMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.checkCom = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.browseButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.attachmentText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.lotStatusCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.lotCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.noteText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.nameText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.codeText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.checkCom2 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.detailGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.enableCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.descriptionMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.printButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.approverLookup = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.managerLookup = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.comboCom5 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.categoryCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.hoursNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.dateCom6 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateCom8 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateCom7 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.numericCom5 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericCom4 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.balanceNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailGroup)).BeginInit();
            this.detailGroup.SuspendLayout();
            this.categoryCombo.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(591996), IntConstants.ReadInt(592000));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = IntConstants.ReadInt(592004) != 0;
            this.palMain.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(592008);
            this.palMain.Controls.Add(this.balanceNumeric);
            this.palMain.Controls.Add(this.numericCom4);
            this.palMain.Controls.Add(this.numericCom5);
            this.palMain.Controls.Add(this.dateCom7);
            this.palMain.Controls.Add(this.dateCom8);
            this.palMain.Controls.Add(this.dateCom6);
            this.palMain.Controls.Add(this.hoursNumeric);
            this.palMain.Controls.Add(this.categoryCombo);
            this.palMain.Controls.Add(this.managerLookup);
            this.palMain.Controls.Add(this.approverLookup);
            this.palMain.Controls.Add(this.printButton);
            this.palMain.Controls.Add(this.descriptionMemo);
            this.palMain.Controls.Add(this.enableCheck);
            this.palMain.Controls.Add(this.detailGroup);
            this.palMain.Controls.Add(this.lotCombo);
            this.palMain.Controls.Add(this.lotStatusCombo);
            this.palMain.Controls.Add(this.attachmentText);
            this.palMain.Controls.Add(this.remarkText);
            this.palMain.Controls.Add(this.approvalDate);
            this.palMain.Controls.Add(this.dateCom5);
            this.palMain.Controls.Add(this.comboCom);
            this.palMain.Controls.Add(this.employeeLookup);
            this.palMain.Controls.Add(this.documentText);
            this.palMain.Controls.Add(this.comboCom2);
            this.palMain.Controls.Add(this.leaveReasonText);
            this.palMain.Controls.Add(this.startDate);
            this.palMain.Controls.Add(this.endDate);
            this.palMain.Controls.Add(this.daysNumeric);
            this.palMain.Controls.Add(this.checkCom);
            this.palMain.Controls.Add(this.approverLookup2);
            this.palMain.Controls.Add(this.returnDate);
            this.palMain.Controls.Add(this.browseButton);
            this.palMain.Controls.Add(this.commentMemo);
            this.palMain.NoBorderColor = IntConstants.ReadInt(592012) != 0;
            this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(592016), IntConstants.ReadInt(592020));
            // 
            // employeeLookup
            // 
            this.employeeLookup.BackColor = System.Drawing.Color.Transparent;
            this.employeeLookup.DisplayName = "";
            this.employeeLookup.HelpText = "";
            this.employeeLookup.IsChanged = IntConstants.ReadInt(592024) != 0;
            this.employeeLookup.LabelText = StringTable.Get(1671304);
            this.employeeLookup.Location = new System.Drawing.Point(IntConstants.ReadInt(592028), IntConstants.ReadInt(592032));
            this.employeeLookup.Name = StringTable.Get(360593);
            this.employeeLookup.Size = new System.Drawing.Size(IntConstants.ReadInt(592036), IntConstants.ReadInt(592040));
            this.employeeLookup.TabIndex = IntConstants.ReadInt(592044);
            this.employeeLookup.Text = StringTable.Get(1671304);
            this.employeeLookup.TextIDLength = IntConstants.ReadInt(592048);
            this.employeeLookup.TextNameLength = IntConstants.ReadInt(592052);
            this.employeeLookup.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnEmployeeChanged);
            // 
            // leaveReasonText
            // 
            this.leaveReasonText.BackColor = System.Drawing.Color.Transparent;
            this.leaveReasonText.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(592056);
            this.leaveReasonText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.leaveReasonText.HelpText = "";
            this.leaveReasonText.LabelText = StringTable.Get(8800);
            this.leaveReasonText.Location = new System.Drawing.Point(IntConstants.ReadInt(592060), IntConstants.ReadInt(592064));
            this.leaveReasonText.Name = StringTable.Get(278677);
            this.leaveReasonText.Size = new System.Drawing.Size(IntConstants.ReadInt(592068), IntConstants.ReadInt(592072));
            this.leaveReasonText.TabIndex = IntConstants.ReadInt(592076);
            this.leaveReasonText.Text = StringTable.Get(8800);
            // 
            // comboCom
            // 
            this.comboCom.BackColor = System.Drawing.Color.Transparent;
            this.comboCom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboCom.HelpText = "";
            this.comboCom.IsChanged = IntConstants.ReadInt(592080) != 0;
            this.comboCom.LabelText = StringTable.Get(1524858);
            this.comboCom.Location = new System.Drawing.Point(IntConstants.ReadInt(592084), IntConstants.ReadInt(592088));
            this.comboCom.Name = StringTable.Get(9838);
            this.comboCom.Size = new System.Drawing.Size(IntConstants.ReadInt(592092), IntConstants.ReadInt(592096));
            this.comboCom.TabIndex = IntConstants.ReadInt(592100);
            this.comboCom.Text = StringTable.Get(1524858);
            this.comboCom.ComboChange += new System.EventHandler(this.OnPeriodRefresh);
            // 
            // comboCom2
            // 
            this.comboCom2.BackColor = System.Drawing.Color.Transparent;
            this.comboCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboCom2.HelpText = "";
            this.comboCom2.IsChanged = IntConstants.ReadInt(592104) != 0;
            this.comboCom2.LabelText = StringTable.Get(195623);
            this.comboCom2.Location = new System.Drawing.Point(IntConstants.ReadInt(592108), IntConstants.ReadInt(592112));
            this.comboCom2.Name = StringTable.Get(1465194);
            this.comboCom2.Size = new System.Drawing.Size(IntConstants.ReadInt(592116), IntConstants.ReadInt(592120));
            this.comboCom2.TabIndex = IntConstants.ReadInt(592124);
            this.comboCom2.Text = StringTable.Get(195623);
            this.comboCom2.ComboChange += new System.EventHandler(this.OnPeriodChanged);
            // 
            // startDate
            // 
            this.startDate.BackColor = System.Drawing.Color.Transparent;
            this.startDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.startDate.HelpText = "";
            this.startDate.IsChanged = IntConstants.ReadInt(592128) != 0;
            this.startDate.LabelLength = IntConstants.ReadInt(592132);
            this.startDate.LabelText = StringTable.Get(595114);
            this.startDate.Location = new System.Drawing.Point(IntConstants.ReadInt(592136), IntConstants.ReadInt(592140));
            this.startDate.Name = StringTable.Get(1671325);
            this.startDate.Size = new System.Drawing.Size(IntConstants.ReadInt(592144), IntConstants.ReadInt(592148));
            this.startDate.TabIndex = IntConstants.ReadInt(592152);
            this.startDate.Text = StringTable.Get(595114);
            this.startDate.Validated += new System.EventHandler(this.OnPeriodEdited);
            // 
            // endDate
            // 
            this.endDate.BackColor = System.Drawing.Color.Transparent;
            this.endDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.endDate.HelpText = "";
            this.endDate.IsChanged = IntConstants.ReadInt(592156) != 0;
            this.endDate.LabelLength = IntConstants.ReadInt(592160);
            this.endDate.LabelText = StringTable.Get(595114);
            this.endDate.Location = new System.Drawing.Point(IntConstants.ReadInt(592164), IntConstants.ReadInt(592168));
            this.endDate.Name = StringTable.Get(1671358);
            this.endDate.Size = new System.Drawing.Size(IntConstants.ReadInt(592172), IntConstants.ReadInt(592176));
            this.endDate.TabIndex = IntConstants.ReadInt(592180);
            this.endDate.Text = StringTable.Get(595114);
            this.endDate.Validated += new System.EventHandler(this.OnPeriodValidated);
            // 
            // daysNumeric
            // 
            this.daysNumeric.BackColor = System.Drawing.Color.Transparent;
            this.daysNumeric.Enabled = IntConstants.ReadInt(592184) != 0;
            this.daysNumeric.HelpText = "";
            this.daysNumeric.IsChanged = IntConstants.ReadInt(592188) != 0;
            this.daysNumeric.LabelText = StringTable.Get(2235);
            this.daysNumeric.Location = new System.Drawing.Point(IntConstants.ReadInt(592192), IntConstants.ReadInt(592196));
            this.daysNumeric.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(592200)));
            this.daysNumeric.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(592204)));
            this.daysNumeric.Name = StringTable.Get(1671387);
            this.daysNumeric.Size = new System.Drawing.Size(IntConstants.ReadInt(592208), IntConstants.ReadInt(592212));
            this.daysNumeric.TabIndex = IntConstants.ReadInt(592216);
            this.daysNumeric.Text = StringTable.Get(2235);
            // 
            // returnDate
            // 
            this.returnDate.BackColor = System.Drawing.Color.Transparent;
            this.returnDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.returnDate.HelpText = "";
            this.returnDate.IsChanged = IntConstants.ReadInt(592220) != 0;
            this.returnDate.LabelText = StringTable.Get(198813);
            this.returnDate.Location = new System.Drawing.Point(IntConstants.ReadInt(592224), IntConstants.ReadInt(592228));
            this.returnDate.Name = StringTable.Get(1671416);
            this.returnDate.Size = new System.Drawing.Size(IntConstants.ReadInt(592232), IntConstants.ReadInt(592236));
            this.returnDate.TabIndex = IntConstants.ReadInt(592240);
            this.returnDate.Text = StringTable.Get(198813);
            // 
            // remarkText
            // 
            this.remarkText.BackColor = System.Drawing.Color.Transparent;
            this.remarkText.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(592244);
            this.remarkText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.remarkText.HelpText = "";
            this.remarkText.LabelText = StringTable.Get(1671439);
            this.remarkText.Location = new System.Drawing.Point(IntConstants.ReadInt(592248), IntConstants.ReadInt(592252));
            this.remarkText.Name = StringTable.Get(1671462);
            this.remarkText.Size = new System.Drawing.Size(IntConstants.ReadInt(592256), IntConstants.ReadInt(592260));
            this.remarkText.TabIndex = IntConstants.ReadInt(592264);
            this.remarkText.Text = StringTable.Get(1671439);
            // 
            // approverLookup2
            // 
            this.approverLookup2.BackColor = System.Drawing.Color.Transparent;
            this.approverLookup2.DisplayName = "";
            this.approverLookup2.HelpText = "";
            this.approverLookup2.IsChanged = IntConstants.ReadInt(592268) != 0;
            this.approverLookup2.LabelText = StringTable.Get(1671485);
            this.approverLookup2.Location = new System.Drawing.Point(IntConstants.ReadInt(592272), IntConstants.ReadInt(592276));
            this.approverLookup2.Name = StringTable.Get(1671512);
            this.approverLookup2.Size = new System.Drawing.Size(IntConstants.ReadInt(592280), IntConstants.ReadInt(592284));
            this.approverLookup2.TabIndex = IntConstants.ReadInt(592288);
            this.approverLookup2.Text = StringTable.Get(1671485);
            this.approverLookup2.TextIDLength = IntConstants.ReadInt(592292);
            this.approverLookup2.TextNameLength = IntConstants.ReadInt(592296);
            this.approverLookup2.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnEmployeeChanged);
            // 
            // documentText
            // 
            this.documentText.BackColor = System.Drawing.Color.Transparent;
            this.documentText.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(592300);
            this.documentText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.documentText.Enabled = IntConstants.ReadInt(592304) != 0;
            this.documentText.HelpText = "";
            this.documentText.LabelText = StringTable.Get(29850);
            this.documentText.Location = new System.Drawing.Point(IntConstants.ReadInt(592308), IntConstants.ReadInt(592312));
            this.documentText.Name = StringTable.Get(1671549);
            this.documentText.Size = new System.Drawing.Size(IntConstants.ReadInt(592316), IntConstants.ReadInt(592320));
            this.documentText.TabIndex = IntConstants.ReadInt(592324);
            this.documentText.Text = StringTable.Get(29850);
            // 
            // dateCom5
            // 
            this.dateCom5.BackColor = System.Drawing.Color.Transparent;
            this.dateCom5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCom5.Enabled = IntConstants.ReadInt(592328) != 0;
            this.dateCom5.HelpText = "";
            this.dateCom5.IsChanged = IntConstants.ReadInt(592332) != 0;
            this.dateCom5.LabelLength = IntConstants.ReadInt(592336);
            this.dateCom5.LabelText = StringTable.Get(45823);
            this.dateCom5.Location = new System.Drawing.Point(IntConstants.ReadInt(592340), IntConstants.ReadInt(592344));
            this.dateCom5.Name = StringTable.Get(1671578);
            this.dateCom5.Size = new System.Drawing.Size(IntConstants.ReadInt(592348), IntConstants.ReadInt(592352));
            this.dateCom5.TabIndex = IntConstants.ReadInt(592356);
            this.dateCom5.Text = StringTable.Get(45823);
            // 
            // approvalDate
            // 
            this.approvalDate.BackColor = System.Drawing.Color.Transparent;
            this.approvalDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.approvalDate.Enabled = IntConstants.ReadInt(592360) != 0;
            this.approvalDate.HelpText = "";
            this.approvalDate.IsChanged = IntConstants.ReadInt(592364) != 0;
            this.approvalDate.LabelText = StringTable.Get(1671609);
            this.approvalDate.Location = new System.Drawing.Point(IntConstants.ReadInt(592368), IntConstants.ReadInt(592372));
            this.approvalDate.Name = StringTable.Get(1671636);
            this.approvalDate.Size = new System.Drawing.Size(IntConstants.ReadInt(592376), IntConstants.ReadInt(592380));
            this.approvalDate.TabIndex = IntConstants.ReadInt(592384);
            this.approvalDate.Text = StringTable.Get(1671609);
            // 
            // commentMemo
            // 
            this.commentMemo.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(592388);
            this.commentMemo.HelpText = "";
            this.commentMemo.LabelLength = IntConstants.ReadInt(592392);
            this.commentMemo.LabelPosition = (GARRERIA.Base.Controls.Position)IntConstants.ReadInt(592396);
            this.commentMemo.LabelText = StringTable.Get(630536);
            this.commentMemo.Location = new System.Drawing.Point(IntConstants.ReadInt(592400), IntConstants.ReadInt(592404));
            this.commentMemo.Name = StringTable.Get(1671669);
            this.commentMemo.Size = new System.Drawing.Size(IntConstants.ReadInt(592408), IntConstants.ReadInt(592412));
            this.commentMemo.TabIndex = IntConstants.ReadInt(592416);
            this.commentMemo.Text = StringTable.Get(630536);
            // 
            // checkCom
            // 
            this.checkCom.HelpText = "";
            this.checkCom.LabelLenght = IntConstants.ReadInt(592420);
            this.checkCom.LabelText = StringTable.Get(1671682);
            this.checkCom.Location = new System.Drawing.Point(IntConstants.ReadInt(592424), IntConstants.ReadInt(592428));
            this.checkCom.Name = StringTable.Get(1671713);
            this.checkCom.Size = new System.Drawing.Size(IntConstants.ReadInt(592432), IntConstants.ReadInt(592436));
            this.checkCom.TabIndex = IntConstants.ReadInt(592440);
            this.checkCom.Text = StringTable.Get(1671682);
            this.checkCom.CheckedChanged += new System.EventHandler(this.OnPeriodSelectionChanged);
            // 
            // browseButton
            // 
            this.browseButton.HelpText = "";
            this.browseButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1671740));
            this.browseButton.Location = new System.Drawing.Point(IntConstants.ReadInt(592444), IntConstants.ReadInt(592448));
            this.browseButton.Name = StringTable.Get(1671779);
            this.browseButton.Size = new System.Drawing.Size(IntConstants.ReadInt(592452), IntConstants.ReadInt(592456));
            this.browseButton.TabIndex = IntConstants.ReadInt(592460);
            this.browseButton.Tag = StringTable.Get(360192);
            this.browseButton.Text = StringTable.Get(1671806);
            this.browseButton.ToolTip = StringTable.Get(1671849);
            this.browseButton.Click += new System.EventHandler(this.OnSaveClicked);
            // 
            // attachmentText
            // 
            this.attachmentText.BackColor = System.Drawing.Color.Transparent;
            this.attachmentText.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(592464);
            this.attachmentText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.attachmentText.Enabled = IntConstants.ReadInt(592468) != 0;
            this.attachmentText.HelpText = "";
            this.attachmentText.LabelText = StringTable.Get(1501475);
            this.attachmentText.Location = new System.Drawing.Point(IntConstants.ReadInt(592472), IntConstants.ReadInt(592476));
            this.attachmentText.Name = StringTable.Get(1671908);
            this.attachmentText.Size = new System.Drawing.Size(IntConstants.ReadInt(592480), IntConstants.ReadInt(592484));
            this.attachmentText.TabIndex = IntConstants.ReadInt(592488);
            this.attachmentText.Text = StringTable.Get(1501475);
            // 
            // lotStatusCombo
            // 
            this.lotStatusCombo.BackColor = System.Drawing.Color.Transparent;
            this.lotStatusCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.lotStatusCombo.HelpText = "";
            this.lotStatusCombo.IsChanged = IntConstants.ReadInt(592492) != 0;
            this.lotStatusCombo.LabelText = StringTable.Get(1671947);
            this.lotStatusCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(592496), IntConstants.ReadInt(592500));
            this.lotStatusCombo.Name = StringTable.Get(1671968);
            this.lotStatusCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(592504), IntConstants.ReadInt(592508));
            this.lotStatusCombo.TabIndex = IntConstants.ReadInt(592512);
            this.lotStatusCombo.Text = StringTable.Get(1671947);
            this.lotStatusCombo.ComboChange += new System.EventHandler(this.OnRefreshClicked);
            // 
            // lotCombo
            // 
            this.lotCombo.BackColor = System.Drawing.Color.Transparent;
            this.lotCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.lotCombo.HelpText = "";
            this.lotCombo.IsChanged = IntConstants.ReadInt(592516) != 0;
            this.lotCombo.LabelText = StringTable.Get(1671981);
            this.lotCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(592520), IntConstants.ReadInt(592524));
            this.lotCombo.Name = StringTable.Get(1672008);
            this.lotCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(592528), IntConstants.ReadInt(592532));
            this.lotCombo.TabIndex = IntConstants.ReadInt(592536);
            this.lotCombo.Text = StringTable.Get(1671981);
            this.lotCombo.ComboChange += new System.EventHandler(this.OnRefreshAfterReset);
            // 
            // noteText
            // 
            this.noteText.BackColor = System.Drawing.Color.Transparent;
            this.noteText.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(592540);
            this.noteText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.noteText.HelpText = "";
            this.noteText.LabelText = StringTable.Get(1672021);
            this.noteText.Location = new System.Drawing.Point(IntConstants.ReadInt(592544), IntConstants.ReadInt(592548));
            this.noteText.Name = StringTable.Get(1672042);
            this.noteText.Size = new System.Drawing.Size(IntConstants.ReadInt(592552), IntConstants.ReadInt(592556));
            this.noteText.TabIndex = IntConstants.ReadInt(592560);
            this.noteText.Text = StringTable.Get(1672021);
            // 
            // nameText
            // 
            this.nameText.BackColor = System.Drawing.Color.Transparent;
            this.nameText.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(592564);
            this.nameText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.nameText.HelpText = "";
            this.nameText.LabelText = StringTable.Get(1672073);
            this.nameText.Location = new System.Drawing.Point(IntConstants.ReadInt(592568), IntConstants.ReadInt(592572));
            this.nameText.Name = StringTable.Get(1672094);
            this.nameText.Size = new System.Drawing.Size(IntConstants.ReadInt(592576), IntConstants.ReadInt(592580));
            this.nameText.TabIndex = IntConstants.ReadInt(592584);
            this.nameText.Text = StringTable.Get(1672073);
            // 
            // codeText
            // 
            this.codeText.BackColor = System.Drawing.Color.Transparent;
            this.codeText.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(592588);
            this.codeText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.codeText.HelpText = "";
            this.codeText.LabelText = StringTable.Get(1672123);
            this.codeText.Location = new System.Drawing.Point(IntConstants.ReadInt(592592), IntConstants.ReadInt(592596));
            this.codeText.Name = StringTable.Get(1672146);
            this.codeText.Size = new System.Drawing.Size(IntConstants.ReadInt(592600), IntConstants.ReadInt(592604));
            this.codeText.TabIndex = IntConstants.ReadInt(592608);
            this.codeText.Text = StringTable.Get(1672123);
            // 
            // checkCom2
            // 
            this.checkCom2.HelpText = "";
            this.checkCom2.LabelLenght = IntConstants.ReadInt(592612);
            this.checkCom2.LabelText = StringTable.Get(1672177);
            this.checkCom2.Location = new System.Drawing.Point(IntConstants.ReadInt(592616), IntConstants.ReadInt(592620));
            this.checkCom2.Name = StringTable.Get(1672206);
            this.checkCom2.Size = new System.Drawing.Size(IntConstants.ReadInt(592624), IntConstants.ReadInt(592628));
            this.checkCom2.TabIndex = IntConstants.ReadInt(592632);
            this.checkCom2.Text = StringTable.Get(1672177);
            // 
            // detailGroup
            // 
            this.detailGroup.AppearanceCaption.Options.UseTextOptions = IntConstants.ReadInt(592636) != 0;
            this.detailGroup.AppearanceCaption.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)IntConstants.ReadInt(592640);
            this.detailGroup.Controls.Add(this.checkCom2);
            this.detailGroup.Controls.Add(this.noteText);
            this.detailGroup.Controls.Add(this.codeText);
            this.detailGroup.Controls.Add(this.nameText);
            this.detailGroup.Location = new System.Drawing.Point(IntConstants.ReadInt(592644), IntConstants.ReadInt(592648));
            this.detailGroup.Name = StringTable.Get(1672243);
            this.detailGroup.RightToLeft = (System.Windows.Forms.RightToLeft)IntConstants.ReadInt(592652);
            this.detailGroup.Size = new System.Drawing.Size(IntConstants.ReadInt(592656), IntConstants.ReadInt(592660));
            this.detailGroup.TabIndex = IntConstants.ReadInt(592664);
            this.detailGroup.Text = StringTable.Get(1672280);
            // 
            // enableCheck
            // 
            this.enableCheck.HelpText = "";
            this.enableCheck.LabelLenght = IntConstants.ReadInt(592668);
            this.enableCheck.LabelText = StringTable.Get(1672343);
            this.enableCheck.Location = new System.Drawing.Point(IntConstants.ReadInt(592672), IntConstants.ReadInt(592676));
            this.enableCheck.Name = StringTable.Get(1672382);
            this.enableCheck.Size = new System.Drawing.Size(IntConstants.ReadInt(592680), IntConstants.ReadInt(592684));
            this.enableCheck.TabIndex = IntConstants.ReadInt(592688);
            this.enableCheck.Text = StringTable.Get(1672343);
            this.enableCheck.CheckedChanged += new System.EventHandler(this.OnEnableCheckChanged);
            // 
            // descriptionMemo
            // 
            this.descriptionMemo.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.ReadInt(592692);
            this.descriptionMemo.HelpText = "";
            this.descriptionMemo.LabelText = StringTable.Get(1670522);
            this.descriptionMemo.Location = new System.Drawing.Point(IntConstants.ReadInt(592696), IntConstants.ReadInt(592700));
            this.descriptionMemo.Name = StringTable.Get(1672413);
            this.descriptionMemo.Size = new System.Drawing.Size(IntConstants.ReadInt(592704), IntConstants.ReadInt(592708));
            this.descriptionMemo.TabIndex = IntConstants.ReadInt(592712);
            this.descriptionMemo.Text = StringTable.Get(1670522);
            // 
            // printButton
            // 
            this.printButton.Appearance.Options.UseTextOptions = IntConstants.ReadInt(592716) != 0;
            this.printButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.ReadInt(592720);
            this.printButton.HelpText = "";
            this.printButton.Location = new System.Drawing.Point(IntConstants.ReadInt(592724), IntConstants.ReadInt(592728));
            this.printButton.Name = StringTable.Get(1672448);
            this.printButton.Size = new System.Drawing.Size(IntConstants.ReadInt(592732), IntConstants.ReadInt(592736));
            this.printButton.TabIndex = IntConstants.ReadInt(592740);
            this.printButton.TabStop = IntConstants.ReadInt(592744) != 0;
            this.printButton.Text = StringTable.Get(1672503);
            this.printButton.Click += new System.EventHandler(this.OnChecklistClicked);
            // 
            // approverLookup
            // 
            this.approverLookup.BackColor = System.Drawing.Color.Transparent;
            this.approverLookup.DisplayName = "";
            this.approverLookup.HelpText = "";
            this.approverLookup.IsChanged = IntConstants.ReadInt(592748) != 0;
            this.approverLookup.LabelText = StringTable.Get(5019);
            this.approverLookup.Location = new System.Drawing.Point(IntConstants.ReadInt(592752), IntConstants.ReadInt(592756));
            this.approverLookup.Name = StringTable.Get(9312);
            this.approverLookup.Size = new System.Drawing.Size(IntConstants.ReadInt(592760), IntConstants.ReadInt(592764));
            this.approverLookup.TabIndex = IntConstants.ReadInt(592768);
            this.approverLookup.Text = StringTable.Get(5019);
            this.approverLookup.TextIDLength = IntConstants.ReadInt(592772);
            this.approverLookup.TextNameLength = IntConstants.ReadInt(592776);
            this.approverLookup.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnEmployeeChanged);
            // 
            // managerLookup
            // 
            this.managerLookup.BackColor = System.Drawing.Color.Transparent;
            this.managerLookup.DisplayName = "";
            this.managerLookup.HelpText = "";
            this.managerLookup.IsChanged = IntConstants.ReadInt(592780) != 0;
            this.managerLookup.LabelText = StringTable.Get(5138);
            this.managerLookup.Location = new System.Drawing.Point(IntConstants.ReadInt(592784), IntConstants.ReadInt(592788));
            this.managerLookup.Name = StringTable.Get(1672548);
            this.managerLookup.Size = new System.Drawing.Size(IntConstants.ReadInt(592792), IntConstants.ReadInt(592796));
            this.managerLookup.TabIndex = IntConstants.ReadInt(592800);
            this.managerLookup.Text = StringTable.Get(5138);
            this.managerLookup.TextIDLength = IntConstants.ReadInt(592804);
            this.managerLookup.TextNameLength = IntConstants.ReadInt(592808);
            this.managerLookup.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnEmployeeChanged);
            // 
            // comboCom5
            // 
            this.comboCom5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboCom5.HelpText = "";
            this.comboCom5.IsChanged = IntConstants.ReadInt(592812) != 0;
            this.comboCom5.LabelText = StringTable.Get(3384);
            this.comboCom5.Location = new System.Drawing.Point(IntConstants.ReadInt(592816), IntConstants.ReadInt(592820));
            this.comboCom5.Name = StringTable.Get(9353);
            this.comboCom5.Size = new System.Drawing.Size(IntConstants.ReadInt(592824), IntConstants.ReadInt(592828));
            this.comboCom5.TabIndex = IntConstants.ReadInt(592832);
            this.comboCom5.Text = StringTable.Get(3384);
            // 
            // categoryCombo
            // 
            this.categoryCombo.Controls.Add(this.comboCom5);
            this.categoryCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.categoryCombo.HelpText = "";
            this.categoryCombo.IsChanged = IntConstants.ReadInt(592836) != 0;
            this.categoryCombo.LabelText = StringTable.Get(5413);
            this.categoryCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(592840), IntConstants.ReadInt(592844));
            this.categoryCombo.Name = StringTable.Get(1672595);
            this.categoryCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(592848), IntConstants.ReadInt(592852));
            this.categoryCombo.TabIndex = IntConstants.ReadInt(592856);
            this.categoryCombo.Text = StringTable.Get(5413);
            // 
            // hoursNumeric
            // 
            this.hoursNumeric.HelpText = "";
            this.hoursNumeric.IsChanged = IntConstants.ReadInt(592860) != 0;
            this.hoursNumeric.LabelText = StringTable.Get(1519701);
            this.hoursNumeric.Location = new System.Drawing.Point(IntConstants.ReadInt(592864), IntConstants.ReadInt(592868));
            this.hoursNumeric.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(592872)));
            this.hoursNumeric.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(592876)));
            this.hoursNumeric.Name = StringTable.Get(1672638);
            this.hoursNumeric.Size = new System.Drawing.Size(IntConstants.ReadInt(592880), IntConstants.ReadInt(592884));
            this.hoursNumeric.TabIndex = IntConstants.ReadInt(592888);
            this.hoursNumeric.Text = StringTable.Get(1519701);
            // 
            // dateCom6
            // 
            this.dateCom6.BackColor = System.Drawing.Color.Transparent;
            this.dateCom6.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCom6.HelpText = "";
            this.dateCom6.IsChanged = IntConstants.ReadInt(592892) != 0;
            this.dateCom6.LabelText = StringTable.Get(1672663);
            this.dateCom6.Location = new System.Drawing.Point(IntConstants.ReadInt(592896), IntConstants.ReadInt(592900));
            this.dateCom6.Name = StringTable.Get(1672663);
            this.dateCom6.Size = new System.Drawing.Size(IntConstants.ReadInt(592904), IntConstants.ReadInt(592908));
            this.dateCom6.TabIndex = IntConstants.ReadInt(592912);
            this.dateCom6.Text = StringTable.Get(1672663);
            // 
            // dateCom8
            // 
            this.dateCom8.BackColor = System.Drawing.Color.Transparent;
            this.dateCom8.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCom8.HelpText = "";
            this.dateCom8.IsChanged = IntConstants.ReadInt(592916) != 0;
            this.dateCom8.LabelText = StringTable.Get(1672694);
            this.dateCom8.Location = new System.Drawing.Point(IntConstants.ReadInt(592920), IntConstants.ReadInt(592924));
            this.dateCom8.Name = StringTable.Get(1672694);
            this.dateCom8.Size = new System.Drawing.Size(IntConstants.ReadInt(592928), IntConstants.ReadInt(592932));
            this.dateCom8.TabIndex = IntConstants.ReadInt(592936);
            this.dateCom8.Text = StringTable.Get(1672694);
            // 
            // dateCom7
            // 
            this.dateCom7.BackColor = System.Drawing.Color.Transparent;
            this.dateCom7.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCom7.HelpText = "";
            this.dateCom7.IsChanged = IntConstants.ReadInt(592940) != 0;
            this.dateCom7.LabelText = StringTable.Get(1672725);
            this.dateCom7.Location = new System.Drawing.Point(IntConstants.ReadInt(592944), IntConstants.ReadInt(592948));
            this.dateCom7.Name = StringTable.Get(1672725);
            this.dateCom7.Size = new System.Drawing.Size(IntConstants.ReadInt(592952), IntConstants.ReadInt(592956));
            this.dateCom7.TabIndex = IntConstants.ReadInt(592960);
            this.dateCom7.Text = StringTable.Get(1672725);
            // 
            // numericCom5
            // 
            this.numericCom5.BackColor = System.Drawing.Color.Transparent;
            this.numericCom5.HelpText = "";
            this.numericCom5.IsChanged = IntConstants.ReadInt(592964) != 0;
            this.numericCom5.LabelText = StringTable.Get(1672756);
            this.numericCom5.Location = new System.Drawing.Point(IntConstants.ReadInt(592968), IntConstants.ReadInt(592972));
            this.numericCom5.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(592976)));
            this.numericCom5.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(592980)));
            this.numericCom5.Name = StringTable.Get(1672756);
            this.numericCom5.Size = new System.Drawing.Size(IntConstants.ReadInt(592984), IntConstants.ReadInt(592988));
            this.numericCom5.TabIndex = IntConstants.ReadInt(592992);
            this.numericCom5.Text = StringTable.Get(1672756);
            // 
            // numericCom4
            // 
            this.numericCom4.BackColor = System.Drawing.Color.Transparent;
            this.numericCom4.HelpText = "";
            this.numericCom4.IsChanged = IntConstants.ReadInt(592996) != 0;
            this.numericCom4.LabelText = StringTable.Get(1672785);
            this.numericCom4.Location = new System.Drawing.Point(IntConstants.ReadInt(593000), IntConstants.ReadInt(593004));
            this.numericCom4.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(593008)));
            this.numericCom4.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(593012)));
            this.numericCom4.Name = StringTable.Get(1672785);
            this.numericCom4.Size = new System.Drawing.Size(IntConstants.ReadInt(593016), IntConstants.ReadInt(593020));
            this.numericCom4.TabIndex = IntConstants.ReadInt(593024);
            this.numericCom4.Text = StringTable.Get(1672785);
            // 
            // balanceNumeric
            // 
            this.balanceNumeric.BackColor = System.Drawing.Color.Transparent;
            this.balanceNumeric.HelpText = "";
            this.balanceNumeric.IsChanged = IntConstants.ReadInt(593028) != 0;
            this.balanceNumeric.LabelText = StringTable.Get(1672814);
            this.balanceNumeric.Location = new System.Drawing.Point(IntConstants.ReadInt(593032), IntConstants.ReadInt(593036));
            this.balanceNumeric.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(593040)));
            this.balanceNumeric.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(593044)));
            this.balanceNumeric.Name = StringTable.Get(1672814);
            this.balanceNumeric.Size = new System.Drawing.Size(IntConstants.ReadInt(593048), IntConstants.ReadInt(593052));
            this.balanceNumeric.TabIndex = IntConstants.ReadInt(593056);
            this.balanceNumeric.Text = StringTable.Get(1672814);
            // 
            // FrmHr_Employee_Leave_About_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(593060), IntConstants.ReadFloat(593064));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(593068);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(593072), IntConstants.ReadInt(593076));
            this.Name = StringTable.Get(1672843);
            this.Text = StringTable.Get(1672843);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(593080) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.detailGroup)).EndInit();
            this.detailGroup.ResumeLayout(IntConstants.ReadInt(593084) != 0);
            this.categoryCombo.ResumeLayout(IntConstants.ReadInt(593088) != 0);
            this.ResumeLayout(IntConstants.ReadInt(593092) != 0);
        }
    }
}
