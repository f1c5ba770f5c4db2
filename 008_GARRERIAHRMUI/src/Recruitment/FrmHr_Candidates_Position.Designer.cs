using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Position : GARRERIA.Base.Forms.FrmBase2
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager ResourceLookup = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Candidates_Position));
            this.CodeTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.NameTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.FirstDatePicker = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.FirstComboBox = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.FirstMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ContactTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.DepartmentLookup = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.FourthTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.FifthTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.PositionLookup = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.SecondComboBox = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.SecondNameTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.FirstCheckBox = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.FirstGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ThirdDatePicker = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ApplicantTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.FourteenthTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.Level2Group = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.FifthDatePicker = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.FifteenthTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.PhoneTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.SecondMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.SecondCheckBox = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.BatchTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.GradeComboBox = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.EighthTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.HighlightTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.NoteTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.Level3Group = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.FourthDatePicker = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.AddressTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.EighteenthTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ThirdMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.ThirdCheckBox = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.CommentTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.FourthComboBox = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.RateTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ReferenceTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ChannelTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.NineteenthTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.DeadlineDateBox = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.FirstNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.SecondNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ThirdNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.FourthNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.FifthNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.SixthNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.SeventhNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.EighthNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.NinthNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.TenthNumericBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FirstGroupBox)).BeginInit();
            this.FirstGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Level2Group)).BeginInit();
            this.Level2Group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Level3Group)).BeginInit();
            this.Level3Group.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(358952), IntConstants.Get(358956));
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(IntConstants.Get(358960), IntConstants.Get(358964));
            this.groupBottom.Size = new System.Drawing.Size(IntConstants.Get(358968), IntConstants.Get(358972));
            // 
            // groupBottom0
            // 
            this.groupBottom0.Location = new System.Drawing.Point(IntConstants.Get(358976), IntConstants.Get(358980));
            this.groupBottom0.Size = new System.Drawing.Size(IntConstants.Get(358984), IntConstants.Get(358988));
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = IntConstants.Get(358992) != 0;
            this.groupHeader.Controls.Add(this.DeadlineDateBox);
            this.groupHeader.Controls.Add(this.NineteenthTextBox);
            this.groupHeader.Controls.Add(this.ChannelTextBox);
            this.groupHeader.Controls.Add(this.ReferenceTextBox);
            this.groupHeader.Controls.Add(this.ActionButton);
            this.groupHeader.Controls.Add(this.Level3Group);
            this.groupHeader.Controls.Add(this.NoteTextBox);
            this.groupHeader.Controls.Add(this.HighlightTextBox);
            this.groupHeader.Controls.Add(this.Level2Group);
            this.groupHeader.Controls.Add(this.FirstGroupBox);
            this.groupHeader.Controls.Add(this.SecondComboBox);
            this.groupHeader.Controls.Add(this.PositionLookup);
            this.groupHeader.Controls.Add(this.FifthTextBox);
            this.groupHeader.Controls.Add(this.DepartmentLookup);
            this.groupHeader.Controls.Add(this.CodeTextBox);
            this.groupHeader.Controls.Add(this.NameTextBox);
            this.groupHeader.Controls.Add(this.FirstDatePicker);
            this.groupHeader.Controls.Add(this.ContactTextBox);
            this.groupHeader.Size = new System.Drawing.Size(IntConstants.Get(358996), IntConstants.Get(359000));
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(359004), IntConstants.Get(359008));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(359012), IntConstants.Get(359016));
            // 
            // palExtTop
            // 
            this.palExtTop.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(359020);
            this.palExtTop.Location = new System.Drawing.Point(IntConstants.Get(359024), IntConstants.Get(359028));
            this.palExtTop.Size = new System.Drawing.Size(IntConstants.Get(359032), IntConstants.Get(359036));
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = IntConstants.Get(359040) != 0;
            this.palRight.Location = new System.Drawing.Point(IntConstants.Get(359044), IntConstants.Get(359048));
            this.palRight.Size = new System.Drawing.Size(IntConstants.Get(359052), IntConstants.Get(359056));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.Get(359060), IntConstants.Get(359064));
            // 
            // CodeTextBox
            // 
            this.CodeTextBox.BackColor = System.Drawing.Color.Transparent;
            this.CodeTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359068);
            this.CodeTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.CodeTextBox.HelpText = "";
            this.CodeTextBox.LabelLength = IntConstants.Get(359072);
            this.CodeTextBox.LabelText = StringTable.Get(952727);
            this.CodeTextBox.Location = new System.Drawing.Point(IntConstants.Get(359076), IntConstants.Get(359080));
            this.CodeTextBox.Name = StringTable.Get(952768);
            this.CodeTextBox.Size = new System.Drawing.Size(IntConstants.Get(359084), IntConstants.Get(359088));
            this.CodeTextBox.TabIndex = IntConstants.Get(359092);
            this.CodeTextBox.Text = StringTable.Get(952727);
            // 
            // NameTextBox
            // 
            this.NameTextBox.BackColor = System.Drawing.Color.Transparent;
            this.NameTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359096);
            this.NameTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.NameTextBox.HelpText = "";
            this.NameTextBox.LabelLength = IntConstants.Get(359100);
            this.NameTextBox.LabelText = StringTable.Get(952827);
            this.NameTextBox.Location = new System.Drawing.Point(IntConstants.Get(359104), IntConstants.Get(359108));
            this.NameTextBox.Name = StringTable.Get(952866);
            this.NameTextBox.Size = new System.Drawing.Size(IntConstants.Get(359112), IntConstants.Get(359116));
            this.NameTextBox.TabIndex = IntConstants.Get(359120);
            this.NameTextBox.Text = StringTable.Get(952827);
            // 
            // FirstDatePicker
            // 
            this.FirstDatePicker.BackColor = System.Drawing.Color.Transparent;
            this.FirstDatePicker.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FirstDatePicker.HelpText = "";
            this.FirstDatePicker.IsChanged = IntConstants.Get(359124) != 0;
            this.FirstDatePicker.LabelLength = IntConstants.Get(359128);
            this.FirstDatePicker.LabelText = StringTable.Get(952929);
            this.FirstDatePicker.Location = new System.Drawing.Point(IntConstants.Get(359132), IntConstants.Get(359136));
            this.FirstDatePicker.Name = StringTable.Get(952958);
            this.FirstDatePicker.Size = new System.Drawing.Size(IntConstants.Get(359140), IntConstants.Get(359144));
            this.FirstDatePicker.TabIndex = IntConstants.Get(359148);
            this.FirstDatePicker.Text = StringTable.Get(952929);
            // 
            // FirstComboBox
            // 
            this.FirstComboBox.BackColor = System.Drawing.Color.Transparent;
            this.FirstComboBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FirstComboBox.HelpText = "";
            this.FirstComboBox.IsChanged = IntConstants.Get(359152) != 0;
            this.FirstComboBox.LabelLength = IntConstants.Get(359156);
            this.FirstComboBox.LabelText = StringTable.Get(952985);
            this.FirstComboBox.Location = new System.Drawing.Point(IntConstants.Get(359160), IntConstants.Get(359164));
            this.FirstComboBox.Name = StringTable.Get(953024);
            this.FirstComboBox.Size = new System.Drawing.Size(IntConstants.Get(359168), IntConstants.Get(359172));
            this.FirstComboBox.TabIndex = IntConstants.Get(359176);
            this.FirstComboBox.Text = StringTable.Get(952985);
            this.FirstComboBox.ComboChange += new System.EventHandler(this.FillFirstCandidate);
            // 
            // FirstMemo
            // 
            this.FirstMemo.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359180);
            this.FirstMemo.HelpText = "";
            this.FirstMemo.LabelLength = IntConstants.Get(359184);
            this.FirstMemo.LabelText = StringTable.Get(953045);
            this.FirstMemo.Location = new System.Drawing.Point(IntConstants.Get(359188), IntConstants.Get(359192));
            this.FirstMemo.Name = StringTable.Get(953062);
            this.FirstMemo.Size = new System.Drawing.Size(IntConstants.Get(359196), IntConstants.Get(359200));
            this.FirstMemo.TabIndex = IntConstants.Get(359204);
            this.FirstMemo.Text = StringTable.Get(953045);
            // 
            // ContactTextBox
            // 
            this.ContactTextBox.BackColor = System.Drawing.Color.Transparent;
            this.ContactTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359208);
            this.ContactTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ContactTextBox.HelpText = "";
            this.ContactTextBox.LabelLength = IntConstants.Get(359212);
            this.ContactTextBox.LabelText = StringTable.Get(953103);
            this.ContactTextBox.Location = new System.Drawing.Point(IntConstants.Get(359216), IntConstants.Get(359220));
            this.ContactTextBox.Name = StringTable.Get(953132);
            this.ContactTextBox.Size = new System.Drawing.Size(IntConstants.Get(359224), IntConstants.Get(359228));
            this.ContactTextBox.TabIndex = IntConstants.Get(359232);
            this.ContactTextBox.Text = StringTable.Get(953103);
            // 
            // DepartmentLookup
            // 
            this.DepartmentLookup.BackColor = System.Drawing.Color.Transparent;
            this.DepartmentLookup.DisplayName = "";
            this.DepartmentLookup.HelpText = "";
            this.DepartmentLookup.IsChanged = IntConstants.Get(359236) != 0;
            this.DepartmentLookup.LabelLength = IntConstants.Get(359240);
            this.DepartmentLookup.LabelText = StringTable.Get(953173);
            this.DepartmentLookup.Location = new System.Drawing.Point(IntConstants.Get(359244), IntConstants.Get(359248));
            this.DepartmentLookup.Name = StringTable.Get(6894);
            this.DepartmentLookup.Size = new System.Drawing.Size(IntConstants.Get(359252), IntConstants.Get(359256));
            this.DepartmentLookup.TabIndex = IntConstants.Get(359260);
            this.DepartmentLookup.Text = StringTable.Get(953173);
            this.DepartmentLookup.TextIDLength = IntConstants.Get(359264);
            this.DepartmentLookup.TextNameLength = IntConstants.Get(359268);
            this.DepartmentLookup.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.HandleLookupValidating);
            this.DepartmentLookup.Leave += new System.EventHandler(this.HandleMaValidating);
            // 
            // FourthTextBox
            // 
            this.FourthTextBox.BackColor = System.Drawing.Color.Transparent;
            this.FourthTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359272);
            this.FourthTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FourthTextBox.HelpText = "";
            this.FourthTextBox.LabelLength = IntConstants.Get(359276);
            this.FourthTextBox.LabelText = StringTable.Get(194910);
            this.FourthTextBox.Location = new System.Drawing.Point(IntConstants.Get(359280), IntConstants.Get(359284));
            this.FourthTextBox.Name = StringTable.Get(953204);
            this.FourthTextBox.Size = new System.Drawing.Size(IntConstants.Get(359288), IntConstants.Get(359292));
            this.FourthTextBox.TabIndex = IntConstants.Get(359296);
            this.FourthTextBox.Text = StringTable.Get(194910);
            // 
            // FifthTextBox
            // 
            this.FifthTextBox.BackColor = System.Drawing.Color.Transparent;
            this.FifthTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359300);
            this.FifthTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FifthTextBox.HelpText = "";
            this.FifthTextBox.LabelLength = IntConstants.Get(359304);
            this.FifthTextBox.LabelText = StringTable.Get(953239);
            this.FifthTextBox.Location = new System.Drawing.Point(IntConstants.Get(359308), IntConstants.Get(359312));
            this.FifthTextBox.Name = StringTable.Get(953264);
            this.FifthTextBox.Size = new System.Drawing.Size(IntConstants.Get(359316), IntConstants.Get(359320));
            this.FifthTextBox.TabIndex = IntConstants.Get(359324);
            this.FifthTextBox.Text = StringTable.Get(953239);
            // 
            // PositionLookup
            // 
            this.PositionLookup.BackColor = System.Drawing.Color.Transparent;
            this.PositionLookup.DisplayName = "";
            this.PositionLookup.HelpText = "";
            this.PositionLookup.IsChanged = IntConstants.Get(359328) != 0;
            this.PositionLookup.LabelLength = IntConstants.Get(359332);
            this.PositionLookup.LabelText = StringTable.Get(953303);
            this.PositionLookup.Location = new System.Drawing.Point(IntConstants.Get(359336), IntConstants.Get(359340));
            this.PositionLookup.Name = StringTable.Get(953336);
            this.PositionLookup.Size = new System.Drawing.Size(IntConstants.Get(359344), IntConstants.Get(359348));
            this.PositionLookup.TabIndex = IntConstants.Get(359352);
            this.PositionLookup.Text = StringTable.Get(953303);
            this.PositionLookup.TextIDLength = IntConstants.Get(359356);
            this.PositionLookup.TextNameLength = IntConstants.Get(359360);
            this.PositionLookup.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.HandleLookupValidating);
            this.PositionLookup.Leave += new System.EventHandler(this.HandleMaValidating);
            // 
            // SecondComboBox
            // 
            this.SecondComboBox.BackColor = System.Drawing.Color.Transparent;
            this.SecondComboBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.SecondComboBox.HelpText = "";
            this.SecondComboBox.IsChanged = IntConstants.Get(359364) != 0;
            this.SecondComboBox.LabelLength = IntConstants.Get(359368);
            this.SecondComboBox.LabelText = StringTable.Get(953365);
            this.SecondComboBox.Location = new System.Drawing.Point(IntConstants.Get(359372), IntConstants.Get(359376));
            this.SecondComboBox.Name = StringTable.Get(953392);
            this.SecondComboBox.Size = new System.Drawing.Size(IntConstants.Get(359380), IntConstants.Get(359384));
            this.SecondComboBox.TabIndex = IntConstants.Get(359388);
            this.SecondComboBox.Text = StringTable.Get(953365);
            // 
            // SecondNameTextBox
            // 
            this.SecondNameTextBox.BackColor = System.Drawing.Color.Transparent;
            this.SecondNameTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359392);
            this.SecondNameTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.SecondNameTextBox.HelpText = "";
            this.SecondNameTextBox.LabelText = StringTable.Get(29850);
            this.SecondNameTextBox.Location = new System.Drawing.Point(IntConstants.Get(359396), IntConstants.Get(359400));
            this.SecondNameTextBox.Name = StringTable.Get(953431);
            this.SecondNameTextBox.Size = new System.Drawing.Size(IntConstants.Get(359404), IntConstants.Get(359408));
            this.SecondNameTextBox.TabIndex = IntConstants.Get(359412);
            this.SecondNameTextBox.Text = StringTable.Get(29850);
            // 
            // FirstCheckBox
            // 
            this.FirstCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.FirstCheckBox.HelpText = "";
            this.FirstCheckBox.LabelLenght = IntConstants.Get(359416);
            this.FirstCheckBox.LabelText = StringTable.Get(953480);
            this.FirstCheckBox.Location = new System.Drawing.Point(IntConstants.Get(359420), IntConstants.Get(359424));
            this.FirstCheckBox.Name = StringTable.Get(953505);
            this.FirstCheckBox.Size = new System.Drawing.Size(IntConstants.Get(359428), IntConstants.Get(359432));
            this.FirstCheckBox.TabIndex = IntConstants.Get(359436);
            this.FirstCheckBox.Text = StringTable.Get(953480);
            // 
            // FirstGroupBox
            // 
            this.FirstGroupBox.AppearanceCaption.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(359440), (System.Drawing.FontStyle)IntConstants.Get(359444));
            this.FirstGroupBox.AppearanceCaption.Options.UseFont = IntConstants.Get(359448) != 0;
            this.FirstGroupBox.Controls.Add(this.ThirdDatePicker);
            this.FirstGroupBox.Controls.Add(this.ApplicantTextBox);
            this.FirstGroupBox.Controls.Add(this.FourteenthTextBox);
            this.FirstGroupBox.Controls.Add(this.FirstMemo);
            this.FirstGroupBox.Controls.Add(this.FirstCheckBox);
            this.FirstGroupBox.Controls.Add(this.SecondNameTextBox);
            this.FirstGroupBox.Controls.Add(this.FirstComboBox);
            this.FirstGroupBox.Controls.Add(this.FourthTextBox);
            this.FirstGroupBox.Location = new System.Drawing.Point(IntConstants.Get(359452), IntConstants.Get(359456));
            this.FirstGroupBox.Name = StringTable.Get(953540);
            this.FirstGroupBox.Size = new System.Drawing.Size(IntConstants.Get(359460), IntConstants.Get(359464));
            this.FirstGroupBox.TabIndex = IntConstants.Get(359468);
            this.FirstGroupBox.Text = StringTable.Get(953565);
            // 
            // ThirdDatePicker
            // 
            this.ThirdDatePicker.BackColor = System.Drawing.Color.Transparent;
            this.ThirdDatePicker.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ThirdDatePicker.HelpText = "";
            this.ThirdDatePicker.IsChanged = IntConstants.Get(359472) != 0;
            this.ThirdDatePicker.LabelLength = IntConstants.Get(359476);
            this.ThirdDatePicker.LabelText = StringTable.Get(953598);
            this.ThirdDatePicker.Location = new System.Drawing.Point(IntConstants.Get(359480), IntConstants.Get(359484));
            this.ThirdDatePicker.Name = StringTable.Get(953619);
            this.ThirdDatePicker.Size = new System.Drawing.Size(IntConstants.Get(359488), IntConstants.Get(359492));
            this.ThirdDatePicker.TabIndex = IntConstants.Get(359496);
            this.ThirdDatePicker.Text = StringTable.Get(953598);
            // 
            // ApplicantTextBox
            // 
            this.ApplicantTextBox.BackColor = System.Drawing.Color.Transparent;
            this.ApplicantTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359500);
            this.ApplicantTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ApplicantTextBox.HelpText = "";
            this.ApplicantTextBox.LabelLength = IntConstants.Get(359504);
            this.ApplicantTextBox.LabelText = StringTable.Get(916939);
            this.ApplicantTextBox.Location = new System.Drawing.Point(IntConstants.Get(359508), IntConstants.Get(359512));
            this.ApplicantTextBox.Name = StringTable.Get(953652);
            this.ApplicantTextBox.Size = new System.Drawing.Size(IntConstants.Get(359516), IntConstants.Get(359520));
            this.ApplicantTextBox.TabIndex = IntConstants.Get(359524);
            this.ApplicantTextBox.Text = StringTable.Get(916939);
            // 
            // FourteenthTextBox
            // 
            this.FourteenthTextBox.BackColor = System.Drawing.Color.Transparent;
            this.FourteenthTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359528);
            this.FourteenthTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FourteenthTextBox.HelpText = "";
            this.FourteenthTextBox.LabelLength = IntConstants.Get(359532);
            this.FourteenthTextBox.LabelText = StringTable.Get(10181);
            this.FourteenthTextBox.Location = new System.Drawing.Point(IntConstants.Get(359536), IntConstants.Get(359540));
            this.FourteenthTextBox.Name = StringTable.Get(953687);
            this.FourteenthTextBox.Size = new System.Drawing.Size(IntConstants.Get(359544), IntConstants.Get(359548));
            this.FourteenthTextBox.TabIndex = IntConstants.Get(359552);
            this.FourteenthTextBox.Text = StringTable.Get(10181);
            // 
            // ActionButton
            // 
            this.ActionButton.Appearance.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(359556), (System.Drawing.FontStyle)IntConstants.Get(359560));
            this.ActionButton.Appearance.Options.UseFont = IntConstants.Get(359564) != 0;
            this.ActionButton.HelpText = "";
            this.ActionButton.Image = ((System.Drawing.Image)(ResourceLookup.GetObject(StringTable.Get(953718))));
            this.ActionButton.ImageLocation = (DevExpress.XtraEditors.ImageLocation)IntConstants.Get(359568);
            this.ActionButton.Location = new System.Drawing.Point(IntConstants.Get(359572), IntConstants.Get(359576));
            this.ActionButton.Name = StringTable.Get(937922);
            this.ActionButton.Size = new System.Drawing.Size(IntConstants.Get(359580), IntConstants.Get(359584));
            this.ActionButton.TabIndex = IntConstants.Get(359588);
            this.ActionButton.Text = StringTable.Get(953749);
            this.ActionButton.Click += new System.EventHandler(this.OnPrintCvClicked);
            // 
            // Level2Group
            // 
            this.Level2Group.AppearanceCaption.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(359592), (System.Drawing.FontStyle)IntConstants.Get(359596));
            this.Level2Group.AppearanceCaption.Options.UseFont = IntConstants.Get(359600) != 0;
            this.Level2Group.Controls.Add(this.FifthDatePicker);
            this.Level2Group.Controls.Add(this.FifteenthTextBox);
            this.Level2Group.Controls.Add(this.PhoneTextBox);
            this.Level2Group.Controls.Add(this.SecondMemo);
            this.Level2Group.Controls.Add(this.SecondCheckBox);
            this.Level2Group.Controls.Add(this.BatchTextBox);
            this.Level2Group.Controls.Add(this.GradeComboBox);
            this.Level2Group.Controls.Add(this.EighthTextBox);
            this.Level2Group.Location = new System.Drawing.Point(IntConstants.Get(359604), IntConstants.Get(359608));
            this.Level2Group.Name = StringTable.Get(953762);
            this.Level2Group.Size = new System.Drawing.Size(IntConstants.Get(359612), IntConstants.Get(359616));
            this.Level2Group.TabIndex = IntConstants.Get(359620);
            this.Level2Group.Text = StringTable.Get(953787);
            // 
            // FifthDatePicker
            // 
            this.FifthDatePicker.BackColor = System.Drawing.Color.Transparent;
            this.FifthDatePicker.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FifthDatePicker.HelpText = "";
            this.FifthDatePicker.IsChanged = IntConstants.Get(359624) != 0;
            this.FifthDatePicker.LabelLength = IntConstants.Get(359628);
            this.FifthDatePicker.LabelText = StringTable.Get(953598);
            this.FifthDatePicker.Location = new System.Drawing.Point(IntConstants.Get(359632), IntConstants.Get(359636));
            this.FifthDatePicker.Name = StringTable.Get(953820);
            this.FifthDatePicker.Size = new System.Drawing.Size(IntConstants.Get(359640), IntConstants.Get(359644));
            this.FifthDatePicker.TabIndex = IntConstants.Get(359648);
            this.FifthDatePicker.Text = StringTable.Get(953598);
            // 
            // FifteenthTextBox
            // 
            this.FifteenthTextBox.BackColor = System.Drawing.Color.Transparent;
            this.FifteenthTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359652);
            this.FifteenthTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FifteenthTextBox.HelpText = "";
            this.FifteenthTextBox.LabelLength = IntConstants.Get(359656);
            this.FifteenthTextBox.LabelText = StringTable.Get(916939);
            this.FifteenthTextBox.Location = new System.Drawing.Point(IntConstants.Get(359660), IntConstants.Get(359664));
            this.FifteenthTextBox.Name = StringTable.Get(953853);
            this.FifteenthTextBox.Size = new System.Drawing.Size(IntConstants.Get(359668), IntConstants.Get(359672));
            this.FifteenthTextBox.TabIndex = IntConstants.Get(359676);
            this.FifteenthTextBox.Text = StringTable.Get(916939);
            // 
            // PhoneTextBox
            // 
            this.PhoneTextBox.BackColor = System.Drawing.Color.Transparent;
            this.PhoneTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359680);
            this.PhoneTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.PhoneTextBox.HelpText = "";
            this.PhoneTextBox.LabelLength = IntConstants.Get(359684);
            this.PhoneTextBox.LabelText = StringTable.Get(10181);
            this.PhoneTextBox.Location = new System.Drawing.Point(IntConstants.Get(359688), IntConstants.Get(359692));
            this.PhoneTextBox.Name = StringTable.Get(953888);
            this.PhoneTextBox.Size = new System.Drawing.Size(IntConstants.Get(359696), IntConstants.Get(359700));
            this.PhoneTextBox.TabIndex = IntConstants.Get(359704);
            this.PhoneTextBox.Text = StringTable.Get(10181);
            // 
            // SecondMemo
            // 
            this.SecondMemo.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359708);
            this.SecondMemo.HelpText = "";
            this.SecondMemo.LabelLength = IntConstants.Get(359712);
            this.SecondMemo.LabelText = StringTable.Get(953045);
            this.SecondMemo.Location = new System.Drawing.Point(IntConstants.Get(359716), IntConstants.Get(359720));
            this.SecondMemo.Name = StringTable.Get(953919);
            this.SecondMemo.Size = new System.Drawing.Size(IntConstants.Get(359724), IntConstants.Get(359728));
            this.SecondMemo.TabIndex = IntConstants.Get(359732);
            this.SecondMemo.Text = StringTable.Get(953045);
            // 
            // SecondCheckBox
            // 
            this.SecondCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.SecondCheckBox.HelpText = "";
            this.SecondCheckBox.LabelLenght = IntConstants.Get(359736);
            this.SecondCheckBox.LabelText = StringTable.Get(953480);
            this.SecondCheckBox.Location = new System.Drawing.Point(IntConstants.Get(359740), IntConstants.Get(359744));
            this.SecondCheckBox.Name = StringTable.Get(953960);
            this.SecondCheckBox.Size = new System.Drawing.Size(IntConstants.Get(359748), IntConstants.Get(359752));
            this.SecondCheckBox.TabIndex = IntConstants.Get(359756);
            this.SecondCheckBox.Text = StringTable.Get(953480);
            // 
            // BatchTextBox
            // 
            this.BatchTextBox.BackColor = System.Drawing.Color.Transparent;
            this.BatchTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359760);
            this.BatchTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.BatchTextBox.HelpText = "";
            this.BatchTextBox.LabelText = StringTable.Get(29850);
            this.BatchTextBox.Location = new System.Drawing.Point(IntConstants.Get(359764), IntConstants.Get(359768));
            this.BatchTextBox.Name = StringTable.Get(953995);
            this.BatchTextBox.Size = new System.Drawing.Size(IntConstants.Get(359772), IntConstants.Get(359776));
            this.BatchTextBox.TabIndex = IntConstants.Get(359780);
            this.BatchTextBox.Text = StringTable.Get(29850);
            // 
            // GradeComboBox
            // 
            this.GradeComboBox.BackColor = System.Drawing.Color.Transparent;
            this.GradeComboBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.GradeComboBox.HelpText = "";
            this.GradeComboBox.IsChanged = IntConstants.Get(359784) != 0;
            this.GradeComboBox.LabelLength = IntConstants.Get(359788);
            this.GradeComboBox.LabelText = StringTable.Get(952985);
            this.GradeComboBox.Location = new System.Drawing.Point(IntConstants.Get(359792), IntConstants.Get(359796));
            this.GradeComboBox.Name = StringTable.Get(954044);
            this.GradeComboBox.Size = new System.Drawing.Size(IntConstants.Get(359800), IntConstants.Get(359804));
            this.GradeComboBox.TabIndex = IntConstants.Get(359808);
            this.GradeComboBox.Text = StringTable.Get(952985);
            this.GradeComboBox.ComboChange += new System.EventHandler(this.FillSecondCandidate);
            // 
            // EighthTextBox
            // 
            this.EighthTextBox.BackColor = System.Drawing.Color.Transparent;
            this.EighthTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359812);
            this.EighthTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.EighthTextBox.HelpText = "";
            this.EighthTextBox.LabelLength = IntConstants.Get(359816);
            this.EighthTextBox.LabelText = StringTable.Get(194910);
            this.EighthTextBox.Location = new System.Drawing.Point(IntConstants.Get(359820), IntConstants.Get(359824));
            this.EighthTextBox.Name = StringTable.Get(954065);
            this.EighthTextBox.Size = new System.Drawing.Size(IntConstants.Get(359828), IntConstants.Get(359832));
            this.EighthTextBox.TabIndex = IntConstants.Get(359836);
            this.EighthTextBox.Text = StringTable.Get(194910);
            // 
            // HighlightTextBox
            // 
            this.HighlightTextBox.BackColor = System.Drawing.Color.Transparent;
            this.HighlightTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359840);
            this.HighlightTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.HighlightTextBox.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(359844), (System.Drawing.FontStyle)IntConstants.Get(359848), (System.Drawing.GraphicsUnit)IntConstants.Get(359852), (byte)IntConstants.Get(359856));
            this.HighlightTextBox.HelpText = "";
            this.HighlightTextBox.LabelLength = IntConstants.Get(359860);
            this.HighlightTextBox.LabelText = StringTable.Get(954100);
            this.HighlightTextBox.Location = new System.Drawing.Point(IntConstants.Get(359864), IntConstants.Get(359868));
            this.HighlightTextBox.Name = StringTable.Get(916906);
            this.HighlightTextBox.Size = new System.Drawing.Size(IntConstants.Get(359872), IntConstants.Get(359876));
            this.HighlightTextBox.TabIndex = IntConstants.Get(359880);
            this.HighlightTextBox.Text = StringTable.Get(954100);
            // 
            // NoteTextBox
            // 
            this.NoteTextBox.BackColor = System.Drawing.Color.Transparent;
            this.NoteTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359884);
            this.NoteTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.NoteTextBox.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.FloatResources(359888), (System.Drawing.FontStyle)IntConstants.Get(359892), (System.Drawing.GraphicsUnit)IntConstants.Get(359896), (byte)IntConstants.Get(359900));
            this.NoteTextBox.HelpText = "";
            this.NoteTextBox.LabelLength = IntConstants.Get(359904);
            this.NoteTextBox.LabelText = StringTable.Get(916939);
            this.NoteTextBox.Location = new System.Drawing.Point(IntConstants.Get(359908), IntConstants.Get(359912));
            this.NoteTextBox.Name = StringTable.Get(916964);
            this.NoteTextBox.Size = new System.Drawing.Size(IntConstants.Get(359916), IntConstants.Get(359920));
            this.NoteTextBox.TabIndex = IntConstants.Get(359924);
            this.NoteTextBox.Text = StringTable.Get(916939);
            // 
            // Level3Group
            // 
            this.Level3Group.AppearanceCaption.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(359928), (System.Drawing.FontStyle)IntConstants.Get(359932));
            this.Level3Group.AppearanceCaption.Options.UseFont = IntConstants.Get(359936) != 0;
            this.Level3Group.Controls.Add(this.FirstNumericBox);
            this.Level3Group.Controls.Add(this.SecondNumericBox);
            this.Level3Group.Controls.Add(this.ThirdNumericBox);
            this.Level3Group.Controls.Add(this.FourthNumericBox);
            this.Level3Group.Controls.Add(this.FifthNumericBox);
            this.Level3Group.Controls.Add(this.SixthNumericBox);
            this.Level3Group.Controls.Add(this.SeventhNumericBox);
            this.Level3Group.Controls.Add(this.EighthNumericBox);
            this.Level3Group.Controls.Add(this.NinthNumericBox);
            this.Level3Group.Controls.Add(this.TenthNumericBox);
            this.Level3Group.Controls.Add(this.FourthDatePicker);
            this.Level3Group.Controls.Add(this.AddressTextBox);
            this.Level3Group.Controls.Add(this.EighteenthTextBox);
            this.Level3Group.Controls.Add(this.ThirdMemo);
            this.Level3Group.Controls.Add(this.ThirdCheckBox);
            this.Level3Group.Controls.Add(this.CommentTextBox);
            this.Level3Group.Controls.Add(this.FourthComboBox);
            this.Level3Group.Controls.Add(this.RateTextBox);
            this.Level3Group.Location = new System.Drawing.Point(IntConstants.Get(359940), IntConstants.Get(359944));
            this.Level3Group.Name = StringTable.Get(954123);
            this.Level3Group.Size = new System.Drawing.Size(IntConstants.Get(359948), IntConstants.Get(359952));
            this.Level3Group.TabIndex = IntConstants.Get(359956);
            this.Level3Group.Text = StringTable.Get(954148);
            // 
            // FourthDatePicker
            // 
            this.FourthDatePicker.BackColor = System.Drawing.Color.Transparent;
            this.FourthDatePicker.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FourthDatePicker.HelpText = "";
            this.FourthDatePicker.IsChanged = IntConstants.Get(359960) != 0;
            this.FourthDatePicker.LabelLength = IntConstants.Get(359964);
            this.FourthDatePicker.LabelText = StringTable.Get(953598);
            this.FourthDatePicker.Location = new System.Drawing.Point(IntConstants.Get(359968), IntConstants.Get(359972));
            this.FourthDatePicker.Name = StringTable.Get(24926);
            this.FourthDatePicker.Size = new System.Drawing.Size(IntConstants.Get(359976), IntConstants.Get(359980));
            this.FourthDatePicker.TabIndex = IntConstants.Get(359984);
            this.FourthDatePicker.Text = StringTable.Get(953598);
            // 
            // AddressTextBox
            // 
            this.AddressTextBox.BackColor = System.Drawing.Color.Transparent;
            this.AddressTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(359988);
            this.AddressTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.AddressTextBox.HelpText = "";
            this.AddressTextBox.LabelLength = IntConstants.Get(359992);
            this.AddressTextBox.LabelText = StringTable.Get(916939);
            this.AddressTextBox.Location = new System.Drawing.Point(IntConstants.Get(359996), IntConstants.Get(360000));
            this.AddressTextBox.Name = StringTable.Get(49620);
            this.AddressTextBox.Size = new System.Drawing.Size(IntConstants.Get(360004), IntConstants.Get(360008));
            this.AddressTextBox.TabIndex = IntConstants.Get(360012);
            this.AddressTextBox.Text = StringTable.Get(916939);
            // 
            // EighteenthTextBox
            // 
            this.EighteenthTextBox.BackColor = System.Drawing.Color.Transparent;
            this.EighteenthTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(360016);
            this.EighteenthTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.EighteenthTextBox.HelpText = "";
            this.EighteenthTextBox.LabelLength = IntConstants.Get(360020);
            this.EighteenthTextBox.LabelText = StringTable.Get(10181);
            this.EighteenthTextBox.Location = new System.Drawing.Point(IntConstants.Get(360024), IntConstants.Get(360028));
            this.EighteenthTextBox.Name = StringTable.Get(46205);
            this.EighteenthTextBox.Size = new System.Drawing.Size(IntConstants.Get(360032), IntConstants.Get(360036));
            this.EighteenthTextBox.TabIndex = IntConstants.Get(360040);
            this.EighteenthTextBox.Text = StringTable.Get(10181);
            // 
            // ThirdMemo
            // 
            this.ThirdMemo.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(360044);
            this.ThirdMemo.HelpText = "";
            this.ThirdMemo.LabelLength = IntConstants.Get(360048);
            this.ThirdMemo.LabelText = StringTable.Get(953045);
            this.ThirdMemo.Location = new System.Drawing.Point(IntConstants.Get(360052), IntConstants.Get(360056));
            this.ThirdMemo.Name = StringTable.Get(954187);
            this.ThirdMemo.Size = new System.Drawing.Size(IntConstants.Get(360060), IntConstants.Get(360064));
            this.ThirdMemo.TabIndex = IntConstants.Get(360068);
            this.ThirdMemo.Text = StringTable.Get(953045);
            // 
            // ThirdCheckBox
            // 
            this.ThirdCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ThirdCheckBox.HelpText = "";
            this.ThirdCheckBox.LabelLenght = IntConstants.Get(360072);
            this.ThirdCheckBox.LabelText = StringTable.Get(953480);
            this.ThirdCheckBox.Location = new System.Drawing.Point(IntConstants.Get(360076), IntConstants.Get(360080));
            this.ThirdCheckBox.Name = StringTable.Get(954226);
            this.ThirdCheckBox.Size = new System.Drawing.Size(IntConstants.Get(360084), IntConstants.Get(360088));
            this.ThirdCheckBox.TabIndex = IntConstants.Get(360092);
            this.ThirdCheckBox.Text = StringTable.Get(953480);
            // 
            // CommentTextBox
            // 
            this.CommentTextBox.BackColor = System.Drawing.Color.Transparent;
            this.CommentTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(360096);
            this.CommentTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.CommentTextBox.HelpText = "";
            this.CommentTextBox.LabelText = StringTable.Get(29850);
            this.CommentTextBox.Location = new System.Drawing.Point(IntConstants.Get(360100), IntConstants.Get(360104));
            this.CommentTextBox.Name = StringTable.Get(292705);
            this.CommentTextBox.Size = new System.Drawing.Size(IntConstants.Get(360108), IntConstants.Get(360112));
            this.CommentTextBox.TabIndex = IntConstants.Get(360116);
            this.CommentTextBox.Text = StringTable.Get(29850);
            // 
            // FourthComboBox
            // 
            this.FourthComboBox.BackColor = System.Drawing.Color.Transparent;
            this.FourthComboBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FourthComboBox.HelpText = "";
            this.FourthComboBox.IsChanged = IntConstants.Get(360120) != 0;
            this.FourthComboBox.LabelLength = IntConstants.Get(360124);
            this.FourthComboBox.LabelText = StringTable.Get(952985);
            this.FourthComboBox.Location = new System.Drawing.Point(IntConstants.Get(360128), IntConstants.Get(360132));
            this.FourthComboBox.Name = StringTable.Get(9838);
            this.FourthComboBox.Size = new System.Drawing.Size(IntConstants.Get(360136), IntConstants.Get(360140));
            this.FourthComboBox.TabIndex = IntConstants.Get(360144);
            this.FourthComboBox.Text = StringTable.Get(952985);
            this.FourthComboBox.ComboChange += new System.EventHandler(this.FillThirdCandidate);
            // 
            // RateTextBox
            // 
            this.RateTextBox.BackColor = System.Drawing.Color.Transparent;
            this.RateTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(360148);
            this.RateTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.RateTextBox.HelpText = "";
            this.RateTextBox.LabelLength = IntConstants.Get(360152);
            this.RateTextBox.LabelText = StringTable.Get(194910);
            this.RateTextBox.Location = new System.Drawing.Point(IntConstants.Get(360156), IntConstants.Get(360160));
            this.RateTextBox.Name = StringTable.Get(954261);
            this.RateTextBox.Size = new System.Drawing.Size(IntConstants.Get(360164), IntConstants.Get(360168));
            this.RateTextBox.TabIndex = IntConstants.Get(360172);
            this.RateTextBox.Text = StringTable.Get(194910);
            // 
            // ReferenceTextBox
            // 
            this.ReferenceTextBox.BackColor = System.Drawing.Color.Transparent;
            this.ReferenceTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(360176);
            this.ReferenceTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ReferenceTextBox.HelpText = "";
            this.ReferenceTextBox.LabelText = StringTable.Get(954294);
            this.ReferenceTextBox.Location = new System.Drawing.Point(IntConstants.Get(360180), IntConstants.Get(360184));
            this.ReferenceTextBox.Name = StringTable.Get(954317);
            this.ReferenceTextBox.Size = new System.Drawing.Size(IntConstants.Get(360188), IntConstants.Get(360192));
            this.ReferenceTextBox.TabIndex = IntConstants.Get(360196);
            this.ReferenceTextBox.Text = StringTable.Get(954294);
            // 
            // ChannelTextBox
            // 
            this.ChannelTextBox.BackColor = System.Drawing.Color.Transparent;
            this.ChannelTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(360200);
            this.ChannelTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ChannelTextBox.HelpText = "";
            this.ChannelTextBox.LabelText = StringTable.Get(954342);
            this.ChannelTextBox.Location = new System.Drawing.Point(IntConstants.Get(360204), IntConstants.Get(360208));
            this.ChannelTextBox.Name = StringTable.Get(50626);
            this.ChannelTextBox.Size = new System.Drawing.Size(IntConstants.Get(360212), IntConstants.Get(360216));
            this.ChannelTextBox.TabIndex = IntConstants.Get(360220);
            this.ChannelTextBox.Text = StringTable.Get(954342);
            // 
            // NineteenthTextBox
            // 
            this.NineteenthTextBox.BackColor = System.Drawing.Color.Transparent;
            this.NineteenthTextBox.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(360224);
            this.NineteenthTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.NineteenthTextBox.HelpText = "";
            this.NineteenthTextBox.LabelText = StringTable.Get(954371);
            this.NineteenthTextBox.Location = new System.Drawing.Point(IntConstants.Get(360228), IntConstants.Get(360232));
            this.NineteenthTextBox.Name = StringTable.Get(98559);
            this.NineteenthTextBox.Size = new System.Drawing.Size(IntConstants.Get(360236), IntConstants.Get(360240));
            this.NineteenthTextBox.TabIndex = IntConstants.Get(360244);
            this.NineteenthTextBox.Text = StringTable.Get(954371);
            // 
            // DeadlineDateBox
            // 
            this.DeadlineDateBox.BackColor = System.Drawing.Color.Transparent;
            this.DeadlineDateBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DeadlineDateBox.HelpText = "";
            this.DeadlineDateBox.IsChanged = IntConstants.Get(360248) != 0;
            this.DeadlineDateBox.LabelText = StringTable.Get(185253);
            this.DeadlineDateBox.Location = new System.Drawing.Point(IntConstants.Get(360252), IntConstants.Get(360256));
            this.DeadlineDateBox.Name = StringTable.Get(954382);
            this.DeadlineDateBox.Size = new System.Drawing.Size(IntConstants.Get(360260), IntConstants.Get(360264));
            this.DeadlineDateBox.TabIndex = IntConstants.Get(360268);
            this.DeadlineDateBox.Text = StringTable.Get(185253);
            // 
            // FirstNumericBox
            // 
            this.FirstNumericBox.BackColor = System.Drawing.Color.Transparent;
            this.FirstNumericBox.HelpText = "";
            this.FirstNumericBox.IsChanged = IntConstants.Get(360272) != 0;
            this.FirstNumericBox.LabelText = StringTable.Get(954409);
            this.FirstNumericBox.Location = new System.Drawing.Point(IntConstants.Get(360276), IntConstants.Get(360280));
            this.FirstNumericBox.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(360284)));
            this.FirstNumericBox.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(360288)));
            this.FirstNumericBox.Name = StringTable.Get(954424);
            this.FirstNumericBox.Size = new System.Drawing.Size(IntConstants.Get(360292), IntConstants.Get(360296));
            this.FirstNumericBox.TabIndex = IntConstants.Get(360300);
            this.FirstNumericBox.Text = StringTable.Get(954409);
            this.toolTipController.SetTitle(this.FirstNumericBox, StringTable.Get(954457));
            this.toolTipController.SetToolTip(this.FirstNumericBox, StringTable.Get(954457));
            // 
            // SecondNumericBox
            // 
            this.SecondNumericBox.BackColor = System.Drawing.Color.Transparent;
            this.SecondNumericBox.HelpText = "";
            this.SecondNumericBox.IsChanged = IntConstants.Get(360304) != 0;
            this.SecondNumericBox.LabelLength = IntConstants.Get(360308);
            this.SecondNumericBox.LabelText = "Số kết quả mời phỏng vấn";
            this.SecondNumericBox.Location = new System.Drawing.Point(IntConstants.Get(360312), IntConstants.Get(360316));
            this.SecondNumericBox.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(360320)));
            this.SecondNumericBox.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(360324)));
            this.SecondNumericBox.Name = StringTable.Get(954468);
            this.SecondNumericBox.Size = new System.Drawing.Size(IntConstants.Get(360328), IntConstants.Get(360332));
            this.SecondNumericBox.TabIndex = IntConstants.Get(360336);
            this.toolTipController.SetTitle(this.SecondNumericBox, StringTable.Get(954503));
            this.toolTipController.SetToolTip(this.SecondNumericBox, StringTable.Get(954503));
            this.toolTipController.SetToolTipIconType(this.SecondNumericBox, (DevExpress.Utils.ToolTipIconType)IntConstants.Get(360340));
            // 
            // ThirdNumericBox
            // 
            this.ThirdNumericBox.BackColor = System.Drawing.Color.Transparent;
            this.ThirdNumericBox.HelpText = StringTable.Get(456509);
            this.ThirdNumericBox.IsChanged = IntConstants.Get(360344) != 0;
            this.ThirdNumericBox.LabelLength = IntConstants.Get(360348);
            this.ThirdNumericBox.LabelText = StringTable.Get(954522);
            this.ThirdNumericBox.Location = new System.Drawing.Point(IntConstants.Get(360352), IntConstants.Get(360356));
            this.ThirdNumericBox.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(360360)));
            this.ThirdNumericBox.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(360364)));
            this.ThirdNumericBox.Name = StringTable.Get(954545);
            this.ThirdNumericBox.Size = new System.Drawing.Size(IntConstants.Get(360368), IntConstants.Get(360372));
            this.ThirdNumericBox.TabIndex = IntConstants.Get(360376);
            this.ThirdNumericBox.Text = StringTable.Get(954522);
            this.toolTipController.SetTitle(this.ThirdNumericBox, StringTable.Get(954457));
            this.toolTipController.SetToolTip(this.ThirdNumericBox, StringTable.Get(954457));
            // 
            // FourthNumericBox
            // 
            this.FourthNumericBox.BackColor = System.Drawing.Color.Transparent;
            this.FourthNumericBox.HelpText = StringTable.Get(954503);
            this.FourthNumericBox.IsChanged = IntConstants.Get(360380) != 0;
            this.FourthNumericBox.LabelLength = IntConstants.Get(360384);
            this.FourthNumericBox.LabelText = "Tỷ lệ khác nhóm ứng viên";
            this.FourthNumericBox.Location = new System.Drawing.Point(IntConstants.Get(360388), IntConstants.Get(360392));
            this.FourthNumericBox.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(360396)));
            this.FourthNumericBox.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(360400)));
            this.FourthNumericBox.Name = StringTable.Get(954578);
            this.FourthNumericBox.Size = new System.Drawing.Size(IntConstants.Get(360404), IntConstants.Get(360408));
            this.FourthNumericBox.TabIndex = IntConstants.Get(360412);
            this.toolTipController.SetTitle(this.FourthNumericBox, StringTable.Get(954503));
            this.toolTipController.SetToolTip(this.FourthNumericBox, StringTable.Get(954503));
            // 
            // FifthNumericBox
            // 
            this.FifthNumericBox.BackColor = System.Drawing.Color.Transparent;
            this.FifthNumericBox.HelpText = "Tỷ lệ sai vị trí tuyển dụng";
            this.FifthNumericBox.IsChanged = IntConstants.Get(360416) != 0;
            this.FifthNumericBox.LabelLength = IntConstants.Get(360420);
            this.FifthNumericBox.LabelText = StringTable.Get(954613);
            this.FifthNumericBox.Location = new System.Drawing.Point(IntConstants.Get(360424), IntConstants.Get(360428));
            this.FifthNumericBox.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(360432)));
            this.FifthNumericBox.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(360436)));
            this.FifthNumericBox.Name = StringTable.Get(954642);
            this.FifthNumericBox.Size = new System.Drawing.Size(IntConstants.Get(360440), IntConstants.Get(360444));
            this.FifthNumericBox.TabIndex = IntConstants.Get(360448);
            this.FifthNumericBox.Text = StringTable.Get(954613);
            this.toolTipController.SetTitle(this.FifthNumericBox, StringTable.Get(954457));
            this.toolTipController.SetToolTip(this.FifthNumericBox, StringTable.Get(954457));
            // 
            // SixthNumericBox
            // 
            this.SixthNumericBox.BackColor = System.Drawing.Color.Transparent;
            this.SixthNumericBox.HelpText = "Tổng số giai đoạn trong quy trình tuyển dụng";
            this.SixthNumericBox.IsChanged = IntConstants.Get(360452) != 0;
            this.SixthNumericBox.LabelLength = IntConstants.Get(360456);
            this.SixthNumericBox.LabelText = "Tổng số giai đoạn tuyển dụng";
            this.SixthNumericBox.Location = new System.Drawing.Point(IntConstants.Get(360460), IntConstants.Get(360464));
            this.SixthNumericBox.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(360468)));
            this.SixthNumericBox.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(360472)));
            this.SixthNumericBox.Name = StringTable.Get(954675);
            this.SixthNumericBox.Size = new System.Drawing.Size(IntConstants.Get(360476), IntConstants.Get(360480));
            this.SixthNumericBox.TabIndex = IntConstants.Get(360484);
            this.toolTipController.SetTitle(this.SixthNumericBox, StringTable.Get(954503));
            this.toolTipController.SetToolTip(this.SixthNumericBox, StringTable.Get(954503));
            this.toolTipController.SetToolTipIconType(this.SixthNumericBox, (DevExpress.Utils.ToolTipIconType)IntConstants.Get(360488));
            // 
            // SeventhNumericBox
            // 
            this.SeventhNumericBox.BackColor = System.Drawing.Color.Transparent;
            this.SeventhNumericBox.HelpText = "Tổng số bài test trong quy trình tuyển dụng";
            this.SeventhNumericBox.IsChanged = IntConstants.Get(360492) != 0;
            this.SeventhNumericBox.LabelLength = IntConstants.Get(360496);
            this.SeventhNumericBox.LabelText = StringTable.Get(954710);
            this.SeventhNumericBox.Location = new System.Drawing.Point(IntConstants.Get(360500), IntConstants.Get(360504));
            this.SeventhNumericBox.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(360508)));
            this.SeventhNumericBox.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(360512)));
            this.SeventhNumericBox.Name = StringTable.Get(954735);
            this.SeventhNumericBox.Size = new System.Drawing.Size(IntConstants.Get(360516), IntConstants.Get(360520));
            this.SeventhNumericBox.TabIndex = IntConstants.Get(360524);
            this.SeventhNumericBox.Text = StringTable.Get(954710);
            this.toolTipController.SetTitle(this.SeventhNumericBox, StringTable.Get(954457));
            this.toolTipController.SetToolTip(this.SeventhNumericBox, StringTable.Get(954457));
            // 
            // EighthNumericBox
            // 
            this.EighthNumericBox.BackColor = System.Drawing.Color.Transparent;
            this.EighthNumericBox.HelpText = "";
            this.EighthNumericBox.IsChanged = IntConstants.Get(360528) != 0;
            this.EighthNumericBox.LabelLength = IntConstants.Get(360532);
            this.EighthNumericBox.LabelText = "";
            this.EighthNumericBox.Location = new System.Drawing.Point(IntConstants.Get(360536), IntConstants.Get(360540));
            this.EighthNumericBox.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(360544)));
            this.EighthNumericBox.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(360548)));
            this.EighthNumericBox.Name = StringTable.Get(954768);
            this.EighthNumericBox.Size = new System.Drawing.Size(IntConstants.Get(360552), IntConstants.Get(360556));
            this.EighthNumericBox.TabIndex = IntConstants.Get(360560);
            this.toolTipController.SetTitle(this.EighthNumericBox, StringTable.Get(954503));
            this.toolTipController.SetToolTip(this.EighthNumericBox, StringTable.Get(954503));
            this.toolTipController.SetToolTipIconType(this.EighthNumericBox, (DevExpress.Utils.ToolTipIconType)IntConstants.Get(360564));
            // 
            // NinthNumericBox
            // 
            this.NinthNumericBox.BackColor = System.Drawing.Color.Transparent;
            this.NinthNumericBox.HelpText = "";
            this.NinthNumericBox.IsChanged = IntConstants.Get(360568) != 0;
            this.NinthNumericBox.LabelLength = IntConstants.Get(360572);
            this.NinthNumericBox.LabelText = StringTable.Get(954803);
            this.NinthNumericBox.Location = new System.Drawing.Point(IntConstants.Get(360576), IntConstants.Get(360580));
            this.NinthNumericBox.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(360584)));
            this.NinthNumericBox.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(360588)));
            this.NinthNumericBox.Name = StringTable.Get(954830);
            this.NinthNumericBox.Size = new System.Drawing.Size(IntConstants.Get(360592), IntConstants.Get(360596));
            this.NinthNumericBox.TabIndex = IntConstants.Get(360600);
            this.NinthNumericBox.Text = StringTable.Get(954803);
            this.toolTipController.SetTitle(this.NinthNumericBox, StringTable.Get(954457));
            this.toolTipController.SetToolTip(this.NinthNumericBox, StringTable.Get(954457));
            // 
            // TenthNumericBox
            // 
            this.TenthNumericBox.BackColor = System.Drawing.Color.Transparent;
            this.TenthNumericBox.HelpText = "";
            this.TenthNumericBox.IsChanged = IntConstants.Get(360604) != 0;
            this.TenthNumericBox.LabelLength = IntConstants.Get(360608);
            this.TenthNumericBox.LabelText = "";
            this.TenthNumericBox.Location = new System.Drawing.Point(IntConstants.Get(360612), IntConstants.Get(360616));
            this.TenthNumericBox.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(360620)));
            this.TenthNumericBox.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(360624)));
            this.TenthNumericBox.Name = StringTable.Get(954863);
            this.TenthNumericBox.Size = new System.Drawing.Size(IntConstants.Get(360628), IntConstants.Get(360632));
            this.TenthNumericBox.TabIndex = IntConstants.Get(360636);
            this.toolTipController.SetTitle(this.TenthNumericBox, StringTable.Get(954503));
            this.toolTipController.SetToolTip(this.TenthNumericBox, StringTable.Get(954503));
            this.toolTipController.SetToolTipIconType(this.TenthNumericBox, (DevExpress.Utils.ToolTipIconType)IntConstants.Get(360640));
            // 
            // FrmHr_Candidates_Position
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(360644), IntConstants.FloatResources(360648));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(360652);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(360656), IntConstants.Get(360660));
            this.Name = StringTable.Get(954898);
            this.Text = StringTable.Get(954898);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(IntConstants.Get(360664) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(IntConstants.Get(360668) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.FirstGroupBox)).EndInit();
            this.FirstGroupBox.ResumeLayout(IntConstants.Get(360672) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.Level2Group)).EndInit();
            this.Level2Group.ResumeLayout(IntConstants.Get(360676) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.Level3Group)).EndInit();
            this.Level3Group.ResumeLayout(IntConstants.Get(360680) != 0);
            this.ResumeLayout(IntConstants.Get(360684) != 0);

        }
    }
}
