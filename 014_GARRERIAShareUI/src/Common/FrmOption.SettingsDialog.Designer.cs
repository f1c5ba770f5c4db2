namespace GARRERIA.ShareUI.Common
{
    partial class FrmOption
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.generalPage = new DevExpress.XtraTab.XtraTabPage();
            this.CheckListEntry01 = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.TextEntry01 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextEntry02 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextEntry12 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextEntry03 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextEntry04 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextEntry05 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextEntry06 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextEntry07 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextEntry08 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextEntry09 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.advancedPage = new DevExpress.XtraTab.XtraTabPage();
            this.buttonGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ComboBoxEntry01 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ComboBoxEntry02 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.displayGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.CheckEntry11 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.showPasswordButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.CleanCodeText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextEntry14 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextEntry13 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.CheckEntry10 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.CheckEntry09 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.CheckEntry04 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.CheckEntry03 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.CheckEntry01 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.CheckEntry02 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.TextEntry11 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.CheckEntry05 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.CheckEntry08 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.CheckEntry07 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.CheckEntry06 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.UpDownEntry07 = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.connectionGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.ComboEntry03 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.ComboEntry04 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.TextEntry10 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ComboEntry01 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.ComboEntry02 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.otherPage = new DevExpress.XtraTab.XtraTabPage();
            this.UpDownEntry01 = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.UpDownOption2 = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.UpDownEntry03 = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.UpDownEntry04 = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.UpDownEntry05 = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.UpDownEntry06 = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.okButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cancelButton = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.generalPage.SuspendLayout();
            this.advancedPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonGroup)).BeginInit();
            this.buttonGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayGroup)).BeginInit();
            this.displayGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectionGroup)).BeginInit();
            this.connectionGroup.SuspendLayout();
            this.otherPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.cancelButton);
            this.groupBox.Controls.Add(this.okButton);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox.Location = new System.Drawing.Point(0, 518);
            this.groupBox.LookAndFeel.SkinName = "Money Twins";
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(838, 68);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl.Name = "xtraTabControl1";
            this.tabControl.SelectedTabPage = this.generalPage;
            this.tabControl.Size = new System.Drawing.Size(838, 518);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.generalPage,
            this.advancedPage,
            this.otherPage});
            // 
            // generalPage
            // 
            this.generalPage.Controls.Add(this.CheckListEntry01);
            this.generalPage.Controls.Add(this.TextEntry01);
            this.generalPage.Controls.Add(this.TextEntry02);
            this.generalPage.Controls.Add(this.TextEntry12);
            this.generalPage.Controls.Add(this.TextEntry03);
            this.generalPage.Controls.Add(this.TextEntry04);
            this.generalPage.Controls.Add(this.TextEntry05);
            this.generalPage.Controls.Add(this.TextEntry06);
            this.generalPage.Controls.Add(this.TextEntry07);
            this.generalPage.Controls.Add(this.TextEntry08);
            this.generalPage.Controls.Add(this.TextEntry09);
            this.generalPage.Margin = new System.Windows.Forms.Padding(4);
            this.generalPage.Name = "xtraTabPage1";
            this.generalPage.Size = new System.Drawing.Size(831, 487);
            this.generalPage.Text = "基本资料";
            // 
            // CheckListEntry01
            // 
            this.CheckListEntry01.LabelLength = 120;
            this.CheckListEntry01.LabelText = "门店";
            this.CheckListEntry01.Location = new System.Drawing.Point(101, 8);
            this.CheckListEntry01.Margin = new System.Windows.Forms.Padding(7);
            this.CheckListEntry01.Name = "MultiStore";
            this.CheckListEntry01.Size = new System.Drawing.Size(500, 42);
            this.CheckListEntry01.TabIndex = 10;
            this.CheckListEntry01.Text = "门店";
            this.CheckListEntry01.Visible = false;
            // 
            // TextEntry01
            // 
            this.TextEntry01.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry01.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry01.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry01.HelpText = "";
            this.TextEntry01.LabelLength = 120;
            this.TextEntry01.LabelText = "Dolphin连接字符串";
            this.TextEntry01.Location = new System.Drawing.Point(101, 64);
            this.TextEntry01.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry01.Name = "garreriaTextCom14";
            this.TextEntry01.Size = new System.Drawing.Size(500, 42);
            this.TextEntry01.TabIndex = 11;
            this.TextEntry01.Text = "Dolphin连接字符串";
            // 
            // TextEntry02
            // 
            this.TextEntry02.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry02.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry02.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry02.HelpText = "";
            this.TextEntry02.LabelLength = 120;
            this.TextEntry02.LabelText = "WebApi服务地址";
            this.TextEntry02.Location = new System.Drawing.Point(101, 120);
            this.TextEntry02.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry02.Name = "WEBAPIHost";
            this.TextEntry02.Size = new System.Drawing.Size(500, 42);
            this.TextEntry02.TabIndex = 8;
            this.TextEntry02.Text = "WebApi服务地址";
            // 
            // TextEntry12
            // 
            this.TextEntry12.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry12.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry12.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry12.HelpText = "";
            this.TextEntry12.LabelLength = 120;
            this.TextEntry12.LabelText = "服务器IP";
            this.TextEntry12.Location = new System.Drawing.Point(101, 176);
            this.TextEntry12.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry12.Name = "chsr";
            this.TextEntry12.Size = new System.Drawing.Size(500, 42);
            this.TextEntry12.TabIndex = 9;
            this.TextEntry12.Text = "服务器IP";
            // 
            // TextEntry03
            // 
            this.TextEntry03.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry03.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry03.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry03.HelpText = "";
            this.TextEntry03.LabelLength = 120;
            this.TextEntry03.LabelText = "APP暂不修改密码";
            this.TextEntry03.Location = new System.Drawing.Point(101, 232);
            this.TextEntry03.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry03.Name = "appNotChangePWD";
            this.TextEntry03.Size = new System.Drawing.Size(500, 42);
            this.TextEntry03.TabIndex = 12;
            this.TextEntry03.Text = "APP暂不修改密码";
            // 
            // TextEntry04
            // 
            this.TextEntry04.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry04.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry04.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry04.HelpText = "";
            this.TextEntry04.LabelLength = 120;
            this.TextEntry04.LabelText = "密码加密公钥";
            this.TextEntry04.Location = new System.Drawing.Point(101, 288);
            this.TextEntry04.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry04.Name = "PWDXML";
            this.TextEntry04.Size = new System.Drawing.Size(500, 42);
            this.TextEntry04.TabIndex = 13;
            this.TextEntry04.Text = "密码加密公钥";
            // 
            // TextEntry05
            // 
            this.TextEntry05.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry05.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry05.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry05.HelpText = "";
            this.TextEntry05.LabelLength = 120;
            this.TextEntry05.LabelText = "交班信息自动打印";
            this.TextEntry05.Location = new System.Drawing.Point(101, 344);
            this.TextEntry05.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry05.Name = "PrintShiftReport";
            this.TextEntry05.Size = new System.Drawing.Size(500, 42);
            this.TextEntry05.TabIndex = 14;
            this.TextEntry05.Text = "交班信息自动打印";
            // 
            // TextEntry06
            // 
            this.TextEntry06.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry06.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry06.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry06.HelpText = "";
            this.TextEntry06.LabelLength = 120;
            this.TextEntry06.LabelText = "月结密码查询方式";
            this.TextEntry06.Location = new System.Drawing.Point(101, 400);
            this.TextEntry06.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry06.Name = "PayinPayoutMonthPwdCV";
            this.TextEntry06.Size = new System.Drawing.Size(500, 42);
            this.TextEntry06.TabIndex = 15;
            this.TextEntry06.Text = "月结密码查询方式";
            // 
            // TextEntry07
            // 
            this.TextEntry07.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry07.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry07.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry07.HelpText = "";
            this.TextEntry07.LabelLength = 120;
            this.TextEntry07.LabelText = "数据库连接字符串";
            this.TextEntry07.Location = new System.Drawing.Point(101, 456);
            this.TextEntry07.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry07.Name = "POSConnectionStr";
            this.TextEntry07.Size = new System.Drawing.Size(500, 42);
            this.TextEntry07.TabIndex = 16;
            this.TextEntry07.Text = "数据库连接字符串";
            // 
            // TextEntry08
            // 
            this.TextEntry08.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry08.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry08.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry08.HelpText = "";
            this.TextEntry08.LabelLength = 120;
            this.TextEntry08.LabelText = "静态admin密码";
            this.TextEntry08.Location = new System.Drawing.Point(101, 512);
            this.TextEntry08.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry08.Name = "PWDXMLKEY";
            this.TextEntry08.Size = new System.Drawing.Size(500, 42);
            this.TextEntry08.TabIndex = 17;
            this.TextEntry08.Text = "静态admin密码";
            // 
            // TextEntry09
            // 
            this.TextEntry09.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry09.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry09.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry09.HelpText = "";
            this.TextEntry09.LabelLength = 120;
            this.TextEntry09.LabelText = "班次日结时间";
            this.TextEntry09.Location = new System.Drawing.Point(101, 568);
            this.TextEntry09.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry09.Name = "ShiftClosingDay";
            this.TextEntry09.Size = new System.Drawing.Size(500, 42);
            this.TextEntry09.TabIndex = 18;
            this.TextEntry09.Text = "班次日结时间";
            // 
            // advancedPage
            // 
            this.advancedPage.Controls.Add(this.buttonGroup);
            this.advancedPage.Controls.Add(this.displayGroup);
            this.advancedPage.Controls.Add(this.connectionGroup);
            this.advancedPage.Margin = new System.Windows.Forms.Padding(4);
            this.advancedPage.Name = "xtraTabPage2";
            this.advancedPage.Size = new System.Drawing.Size(831, 487);
            this.advancedPage.Text = "扫码机";
            // 
            // buttonGroup
            // 
            this.buttonGroup.Controls.Add(this.ComboBoxEntry01);
            this.buttonGroup.Controls.Add(this.ComboBoxEntry02);
            this.buttonGroup.Location = new System.Drawing.Point(400, 117);
            this.buttonGroup.Margin = new System.Windows.Forms.Padding(4);
            this.buttonGroup.Name = "groupBox2";
            this.buttonGroup.Size = new System.Drawing.Size(400, 40);
            this.buttonGroup.TabIndex = 2;
            this.buttonGroup.Text = "Barcode";
            // 
            // ComboBoxEntry01
            // 
            this.ComboBoxEntry01.BackColor = System.Drawing.Color.Transparent;
            this.ComboBoxEntry01.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBoxEntry01.HelpText = "";
            this.ComboBoxEntry01.IsChanged = true;
            this.ComboBoxEntry01.LabelText = "预览";
            this.ComboBoxEntry01.Location = new System.Drawing.Point(15, 18);
            this.ComboBoxEntry01.Margin = new System.Windows.Forms.Padding(4);
            this.ComboBoxEntry01.Name = "garreriaComboCom2";
            this.ComboBoxEntry01.Size = new System.Drawing.Size(355, 42);
            this.ComboBoxEntry01.TabIndex = 0;
            this.ComboBoxEntry01.Text = "预览";
            // 
            // ComboBoxEntry02
            // 
            this.ComboBoxEntry02.BackColor = System.Drawing.Color.Transparent;
            this.ComboBoxEntry02.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ComboBoxEntry02.HelpText = "";
            this.ComboBoxEntry02.IsChanged = true;
            this.ComboBoxEntry02.LabelLength = 120;
            this.ComboBoxEntry02.LabelText = "类型";
            this.ComboBoxEntry02.Location = new System.Drawing.Point(400, 18);
            this.ComboBoxEntry02.Margin = new System.Windows.Forms.Padding(4);
            this.ComboBoxEntry02.Name = "garreriaComboCom1";
            this.ComboBoxEntry02.Size = new System.Drawing.Size(400, 42);
            this.ComboBoxEntry02.TabIndex = 1;
            this.ComboBoxEntry02.Text = "类型";
            // 
            // displayGroup
            // 
            this.displayGroup.Controls.Add(this.CheckEntry11);
            this.displayGroup.Controls.Add(this.showPasswordButton);
            this.displayGroup.Controls.Add(this.CleanCodeText);
            this.displayGroup.Controls.Add(this.TextEntry14);
            this.displayGroup.Controls.Add(this.TextEntry13);
            this.displayGroup.Controls.Add(this.CheckEntry10);
            this.displayGroup.Controls.Add(this.CheckEntry09);
            this.displayGroup.Controls.Add(this.CheckEntry04);
            this.displayGroup.Controls.Add(this.CheckEntry03);
            this.displayGroup.Controls.Add(this.CheckEntry01);
            this.displayGroup.Controls.Add(this.CheckEntry02);
            this.displayGroup.Controls.Add(this.TextEntry11);
            this.displayGroup.Controls.Add(this.CheckEntry05);
            this.displayGroup.Controls.Add(this.CheckEntry08);
            this.displayGroup.Controls.Add(this.CheckEntry07);
            this.displayGroup.Controls.Add(this.CheckEntry06);
            this.displayGroup.Controls.Add(this.UpDownEntry07);
            this.displayGroup.Location = new System.Drawing.Point(17, 15);
            this.displayGroup.Margin = new System.Windows.Forms.Padding(4);
            this.displayGroup.Name = "groupBox3";
            this.displayGroup.Size = new System.Drawing.Size(748, 80);
            this.displayGroup.TabIndex = 0;
            this.displayGroup.Text = "扫码枪";
            // 
            // CheckEntry11
            // 
            this.CheckEntry11.BackColor = System.Drawing.Color.Transparent;
            this.CheckEntry11.HelpText = "";
            this.CheckEntry11.LabelLenght = 120;
            this.CheckEntry11.LabelText = "启用";
            this.CheckEntry11.Location = new System.Drawing.Point(99, 18);
            this.CheckEntry11.Margin = new System.Windows.Forms.Padding(7);
            this.CheckEntry11.Name = "garreriaCheckCom2";
            this.CheckEntry11.Size = new System.Drawing.Size(235, 42);
            this.CheckEntry11.TabIndex = 2;
            this.CheckEntry11.Text = "启用";
            // 
            // showPasswordButton
            // 
            this.showPasswordButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.showPasswordButton.HelpText = "";
            this.showPasswordButton.Location = new System.Drawing.Point(357, 18);
            this.showPasswordButton.Margin = new System.Windows.Forms.Padding(7);
            this.showPasswordButton.Name = "garreriaButton1";
            this.showPasswordButton.Size = new System.Drawing.Size(90, 42);
            this.showPasswordButton.TabIndex = 3;
            this.showPasswordButton.Text = "开";
            this.showPasswordButton.ToolTip = "开启关闭";
            this.showPasswordButton.Visible = false;
            this.showPasswordButton.Click += new System.EventHandler(this.CleanDataButtonClick);
            // 
            // CleanCodeText
            // 
            this.CleanCodeText.BackColor = System.Drawing.Color.Transparent;
            this.CleanCodeText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.CleanCodeText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.CleanCodeText.HelpText = "";
            this.CleanCodeText.LabelLength = 120;
            this.CleanCodeText.LabelText = "端口";
            this.CleanCodeText.Location = new System.Drawing.Point(798, 15);
            this.CleanCodeText.Margin = new System.Windows.Forms.Padding(4);
            this.CleanCodeText.Name = "garreriaTextCom7";
            this.CleanCodeText.Size = new System.Drawing.Size(400, 42);
            this.CleanCodeText.TabIndex = 7;
            this.CleanCodeText.Text = "端口";
            this.CleanCodeText.Visible = false;
            // 
            // TextEntry14
            // 
            this.TextEntry14.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry14.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry14.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry14.HelpText = "";
            this.TextEntry14.LabelLength = 120;
            this.TextEntry14.LabelText = "定位框PNG";
            this.TextEntry14.Location = new System.Drawing.Point(798, 128);
            this.TextEntry14.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry14.Name = "garreriaTextCom6";
            this.TextEntry14.Size = new System.Drawing.Size(400, 42);
            this.TextEntry14.TabIndex = 6;
            this.TextEntry14.Text = "定位框PNG";
            // 
            // TextEntry13
            // 
            this.TextEntry13.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry13.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry13.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry13.HelpText = "";
            this.TextEntry13.LabelLength = 120;
            this.TextEntry13.LabelText = "扫描框PNG";
            this.TextEntry13.Location = new System.Drawing.Point(798, 71);
            this.TextEntry13.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry13.Name = "garreriaTextCom11";
            this.TextEntry13.Size = new System.Drawing.Size(400, 42);
            this.TextEntry13.TabIndex = 5;
            this.TextEntry13.Text = "扫描框PNG";
            // 
            // CheckEntry10
            // 
            this.CheckEntry10.BackColor = System.Drawing.Color.Transparent;
            this.CheckEntry10.HelpText = "";
            this.CheckEntry10.LabelLenght = 115;
            this.CheckEntry10.LabelText = "音验提示";
            this.CheckEntry10.Location = new System.Drawing.Point(798, 184);
            this.CheckEntry10.Margin = new System.Windows.Forms.Padding(7);
            this.CheckEntry10.Name = "garreriaCheckCom10";
            this.CheckEntry10.Size = new System.Drawing.Size(235, 42);
            this.CheckEntry10.TabIndex = 4;
            this.CheckEntry10.Text = "音验提示";
            // 
            // CheckEntry09
            // 
            this.CheckEntry09.BackColor = System.Drawing.Color.Transparent;
            this.CheckEntry09.HelpText = "";
            this.CheckEntry09.LabelLenght = 115;
            this.CheckEntry09.LabelText = "自动清除验证码框";
            this.CheckEntry09.Location = new System.Drawing.Point(798, 241);
            this.CheckEntry09.Margin = new System.Windows.Forms.Padding(7);
            this.CheckEntry09.Name = "garreriaCheckCom3";
            this.CheckEntry09.Size = new System.Drawing.Size(432, 42);
            this.CheckEntry09.TabIndex = 3;
            this.CheckEntry09.Text = "自动清除验证码框";
            // 
            // CheckEntry04
            // 
            this.CheckEntry04.BackColor = System.Drawing.Color.Transparent;
            this.CheckEntry04.HelpText = "";
            this.CheckEntry04.LabelLenght = 115;
            this.CheckEntry04.LabelText = "自动清除句柄";
            this.CheckEntry04.Location = new System.Drawing.Point(798, 298);
            this.CheckEntry04.Margin = new System.Windows.Forms.Padding(7);
            this.CheckEntry04.Name = "garreriaCheckCom11";
            this.CheckEntry04.Size = new System.Drawing.Size(432, 42);
            this.CheckEntry04.TabIndex = 7;
            this.CheckEntry04.Text = "自动清除句柄";
            // 
            // CheckEntry03
            // 
            this.CheckEntry03.BackColor = System.Drawing.Color.Transparent;
            this.CheckEntry03.HelpText = "";
            this.CheckEntry03.LabelLenght = 115;
            this.CheckEntry03.LabelText = "扫描反射闪光";
            this.CheckEntry03.Location = new System.Drawing.Point(798, 355);
            this.CheckEntry03.Margin = new System.Windows.Forms.Padding(7);
            this.CheckEntry03.Name = "garreriaCheckCom6";
            this.CheckEntry03.Size = new System.Drawing.Size(432, 42);
            this.CheckEntry03.TabIndex = 8;
            this.CheckEntry03.Text = "扫描反射闪光";
            // 
            // CheckEntry01
            // 
            this.CheckEntry01.BackColor = System.Drawing.Color.Transparent;
            this.CheckEntry01.HelpText = "";
            this.CheckEntry01.LabelLenght = 115;
            this.CheckEntry01.LabelText = "扫描确认音";
            this.CheckEntry01.Location = new System.Drawing.Point(798, 412);
            this.CheckEntry01.Margin = new System.Windows.Forms.Padding(7);
            this.CheckEntry01.Name = "garreriaCheckCom5";
            this.CheckEntry01.Size = new System.Drawing.Size(432, 42);
            this.CheckEntry01.TabIndex = 9;
            this.CheckEntry01.Text = "扫描确认音";
            // 
            // CheckEntry02
            // 
            this.CheckEntry02.BackColor = System.Drawing.Color.Transparent;
            this.CheckEntry02.HelpText = "";
            this.CheckEntry02.LabelLenght = 115;
            this.CheckEntry02.LabelText = "扫描闪光灯";
            this.CheckEntry02.Location = new System.Drawing.Point(798, 469);
            this.CheckEntry02.Margin = new System.Windows.Forms.Padding(7);
            this.CheckEntry02.Name = "garreriaCheckCom4";
            this.CheckEntry02.Size = new System.Drawing.Size(432, 42);
            this.CheckEntry02.TabIndex = 10;
            this.CheckEntry02.Text = "扫描闪光灯";
            // 
            // TextEntry11
            // 
            this.TextEntry11.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry11.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry11.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry11.HelpText = "";
            this.TextEntry11.LabelLength = 120;
            this.TextEntry11.LabelText = "PNG路径";
            this.TextEntry11.Location = new System.Drawing.Point(1268, 125);
            this.TextEntry11.Margin = new System.Windows.Forms.Padding(4);
            this.TextEntry11.Name = "garreriaTextCom1";
            this.TextEntry11.Size = new System.Drawing.Size(400, 42);
            this.TextEntry11.TabIndex = 11;
            this.TextEntry11.Text = "PNG路径";
            // 
            // CheckEntry05
            // 
            this.CheckEntry05.BackColor = System.Drawing.Color.Transparent;
            this.CheckEntry05.HelpText = "";
            this.CheckEntry05.LabelLenght = 120;
            this.CheckEntry05.LabelText = "沙朗人脸";
            this.CheckEntry05.Location = new System.Drawing.Point(1268, 182);
            this.CheckEntry05.Margin = new System.Windows.Forms.Padding(7);
            this.CheckEntry05.Name = "garreriaCheckCom1";
            this.CheckEntry05.Size = new System.Drawing.Size(235, 42);
            this.CheckEntry05.TabIndex = 12;
            this.CheckEntry05.Text = "沙朗人脸";
            // 
            // CheckEntry08
            // 
            this.CheckEntry08.BackColor = System.Drawing.Color.Transparent;
            this.CheckEntry08.HelpText = "";
            this.CheckEntry08.LabelLenght = 120;
            this.CheckEntry08.LabelText = "人脸支付";
            this.CheckEntry08.Location = new System.Drawing.Point(1268, 239);
            this.CheckEntry08.Margin = new System.Windows.Forms.Padding(7);
            this.CheckEntry08.Name = "garreriaCheckCom8";
            this.CheckEntry08.Size = new System.Drawing.Size(398, 42);
            this.CheckEntry08.TabIndex = 13;
            this.CheckEntry08.Text = "人脸支付";
            // 
            // CheckEntry07
            // 
            this.CheckEntry07.BackColor = System.Drawing.Color.Transparent;
            this.CheckEntry07.HelpText = "";
            this.CheckEntry07.LabelLenght = 120;
            this.CheckEntry07.LabelText = "重复卡拦截";
            this.CheckEntry07.Location = new System.Drawing.Point(1268, 296);
            this.CheckEntry07.Margin = new System.Windows.Forms.Padding(7);
            this.CheckEntry07.Name = "garreriaCheckCom7";
            this.CheckEntry07.Size = new System.Drawing.Size(409, 42);
            this.CheckEntry07.TabIndex = 14;
            this.CheckEntry07.Text = "重复卡拦截";
            // 
            // CheckEntry06
            // 
            this.CheckEntry06.BackColor = System.Drawing.Color.Transparent;
            this.CheckEntry06.HelpText = "";
            this.CheckEntry06.LabelLenght = 120;
            this.CheckEntry06.LabelText = "条码验证反转";
            this.CheckEntry06.Location = new System.Drawing.Point(1268, 353);
            this.CheckEntry06.Margin = new System.Windows.Forms.Padding(7);
            this.CheckEntry06.Name = "garreriaCheckCom9";
            this.CheckEntry06.Size = new System.Drawing.Size(398, 42);
            this.CheckEntry06.TabIndex = 15;
            this.CheckEntry06.Text = "条码验证反转";
            // 
            // UpDownEntry07
            // 
            this.UpDownEntry07.BackColor = System.Drawing.Color.Transparent;
            this.UpDownEntry07.HelpText = "";
            this.UpDownEntry07.IsChanged = true;
            this.UpDownEntry07.LabelLength = 120;
            this.UpDownEntry07.LabelText = "亮度";
            this.UpDownEntry07.Location = new System.Drawing.Point(1268, 410);
            this.UpDownEntry07.Margin = new System.Windows.Forms.Padding(4);
            this.UpDownEntry07.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.UpDownEntry07.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UpDownEntry07.Name = "garreriaUpDownCom1";
            this.UpDownEntry07.Size = new System.Drawing.Size(400, 42);
            this.UpDownEntry07.TabIndex = 16;
            this.UpDownEntry07.Text = "亮度";
            // 
            // connectionGroup
            // 
            this.connectionGroup.Controls.Add(this.ComboEntry03);
            this.connectionGroup.Controls.Add(this.ComboEntry04);
            this.connectionGroup.Controls.Add(this.TextEntry10);
            this.connectionGroup.Controls.Add(this.ComboEntry01);
            this.connectionGroup.Controls.Add(this.ComboEntry02);
            this.connectionGroup.Location = new System.Drawing.Point(400, 15);
            this.connectionGroup.Margin = new System.Windows.Forms.Padding(4);
            this.connectionGroup.Name = "groupBox1";
            this.connectionGroup.Size = new System.Drawing.Size(400, 80);
            this.connectionGroup.TabIndex = 1;
            this.connectionGroup.Text = "Camera";
            // 
            // ComboEntry03
            // 
            this.ComboEntry03.BackColor = System.Drawing.Color.Transparent;
            this.ComboEntry03.HelpText = "";
            this.ComboEntry03.LabelLength = 120;
            this.ComboEntry03.LabelText = "激活";
            this.ComboEntry03.Location = new System.Drawing.Point(1268, 237);
            this.ComboEntry03.Margin = new System.Windows.Forms.Padding(7);
            this.ComboEntry03.Name = "garreriaSingleCom1";
            this.ComboEntry03.Size = new System.Drawing.Size(238, 42);
            this.ComboEntry03.TabIndex = 3;
            this.ComboEntry03.Text = "激活";
            // 
            // ComboEntry04
            // 
            this.ComboEntry04.BackColor = System.Drawing.Color.Transparent;
            this.ComboEntry04.HelpText = "";
            this.ComboEntry04.LabelLength = 120;
            this.ComboEntry04.LabelText = "激活状态";
            this.ComboEntry04.Location = new System.Drawing.Point(1268, 295);
            this.ComboEntry04.Margin = new System.Windows.Forms.Padding(7);
            this.ComboEntry04.Name = "garreriaSingleCom3";
            this.ComboEntry04.Size = new System.Drawing.Size(232, 42);
            this.ComboEntry04.TabIndex = 9;
            this.ComboEntry04.Text = "激活状态";
            // 
            // TextEntry10
            // 
            this.TextEntry10.BackColor = System.Drawing.Color.Transparent;
            this.TextEntry10.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TextEntry10.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.TextEntry10.HelpText = "";
            this.TextEntry10.LabelLength = 120;
            this.TextEntry10.LabelText = "验证周期(分钟)";
            this.TextEntry10.Location = new System.Drawing.Point(1268, 352);
            this.TextEntry10.Margin = new System.Windows.Forms.Padding(7);
            this.TextEntry10.Name = "garreriaTextCom2";
            this.TextEntry10.Size = new System.Drawing.Size(400, 42);
            this.TextEntry10.TabIndex = 9;
            this.TextEntry10.Text = "验证周期(分钟)";
            // 
            // ComboEntry01
            // 
            this.ComboEntry01.BackColor = System.Drawing.Color.Transparent;
            this.ComboEntry01.HelpText = "";
            this.ComboEntry01.LabelLength = 120;
            this.ComboEntry01.LabelText = "录制周期(分钟)";
            this.ComboEntry01.Location = new System.Drawing.Point(1268, 410);
            this.ComboEntry01.Margin = new System.Windows.Forms.Padding(7);
            this.ComboEntry01.Name = "garreriaSingleCom4";
            this.ComboEntry01.Size = new System.Drawing.Size(235, 42);
            this.ComboEntry01.TabIndex = 10;
            this.ComboEntry01.Text = "录制周期(分钟)";
            // 
            // ComboEntry02
            // 
            this.ComboEntry02.BackColor = System.Drawing.Color.Transparent;
            this.ComboEntry02.HelpText = "";
            this.ComboEntry02.LabelLength = 120;
            this.ComboEntry02.LabelText = "录制状态";
            this.ComboEntry02.Location = new System.Drawing.Point(1268, 469);
            this.ComboEntry02.Margin = new System.Windows.Forms.Padding(7);
            this.ComboEntry02.Name = "garreriaSingleCom2";
            this.ComboEntry02.Size = new System.Drawing.Size(236, 42);
            this.ComboEntry02.TabIndex = 11;
            this.ComboEntry02.Text = "录制状态";
            // 
            // otherPage
            // 
            this.otherPage.Controls.Add(this.UpDownEntry01);
            this.otherPage.Controls.Add(this.UpDownOption2);
            this.otherPage.Controls.Add(this.UpDownEntry03);
            this.otherPage.Controls.Add(this.UpDownEntry04);
            this.otherPage.Controls.Add(this.UpDownEntry05);
            this.otherPage.Controls.Add(this.UpDownEntry06);
            this.otherPage.Margin = new System.Windows.Forms.Padding(4);
            this.otherPage.Name = "xtraTabPage3";
            this.otherPage.Size = new System.Drawing.Size(831, 487);
            this.otherPage.Text = "音频";
            // 
            // UpDownEntry01
            // 
            this.UpDownEntry01.BackColor = System.Drawing.Color.Transparent;
            this.UpDownEntry01.HelpText = "";
            this.UpDownEntry01.IsChanged = true;
            this.UpDownEntry01.LabelLength = 120;
            this.UpDownEntry01.LabelText = "去除环绕噪音";
            this.UpDownEntry01.Location = new System.Drawing.Point(99, 12);
            this.UpDownEntry01.Margin = new System.Windows.Forms.Padding(4);
            this.UpDownEntry01.MaxValue = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.UpDownEntry01.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UpDownEntry01.Name = "garreriaUpDownCom4";
            this.UpDownEntry01.Size = new System.Drawing.Size(400, 42);
            this.UpDownEntry01.TabIndex = 12;
            this.UpDownEntry01.Text = "去除环绕噪音";
            // 
            // UpDownOption2
            // 
            this.UpDownOption2.BackColor = System.Drawing.Color.Transparent;
            this.UpDownOption2.HelpText = "";
            this.UpDownOption2.IsChanged = true;
            this.UpDownOption2.LabelLength = 120;
            this.UpDownOption2.LabelText = "语音音量";
            this.UpDownOption2.Location = new System.Drawing.Point(99, 69);
            this.UpDownOption2.Margin = new System.Windows.Forms.Padding(4);
            this.UpDownOption2.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.UpDownOption2.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UpDownOption2.Name = "garreriaUpDownCom2";
            this.UpDownOption2.Size = new System.Drawing.Size(400, 42);
            this.UpDownOption2.TabIndex = 13;
            this.UpDownOption2.Text = "语音音量";
            // 
            // UpDownEntry03
            // 
            this.UpDownEntry03.BackColor = System.Drawing.Color.Transparent;
            this.UpDownEntry03.HelpText = "";
            this.UpDownEntry03.IsChanged = true;
            this.UpDownEntry03.LabelLength = 120;
            this.UpDownEntry03.LabelText = "零间隔";
            this.UpDownEntry03.Location = new System.Drawing.Point(99, 127);
            this.UpDownEntry03.Margin = new System.Windows.Forms.Padding(4);
            this.UpDownEntry03.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UpDownEntry03.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UpDownEntry03.Name = "garreriaUpDownCom3";
            this.UpDownEntry03.Size = new System.Drawing.Size(400, 42);
            this.UpDownEntry03.TabIndex = 14;
            this.UpDownEntry03.Text = "零间隔";
            // 
            // UpDownEntry04
            // 
            this.UpDownEntry04.BackColor = System.Drawing.Color.Transparent;
            this.UpDownEntry04.HelpText = "";
            this.UpDownEntry04.IsChanged = true;
            this.UpDownEntry04.LabelLength = 120;
            this.UpDownEntry04.LabelText = "幅间隔";
            this.UpDownEntry04.Location = new System.Drawing.Point(99, 184);
            this.UpDownEntry04.Margin = new System.Windows.Forms.Padding(4);
            this.UpDownEntry04.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.UpDownEntry04.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UpDownEntry04.Name = "garreriaUpDownCom5";
            this.UpDownEntry04.Size = new System.Drawing.Size(400, 42);
            this.UpDownEntry04.TabIndex = 15;
            this.UpDownEntry04.Text = "幅间隔";
            // 
            // UpDownEntry05
            // 
            this.UpDownEntry05.BackColor = System.Drawing.Color.Transparent;
            this.UpDownEntry05.HelpText = "";
            this.UpDownEntry05.IsChanged = true;
            this.UpDownEntry05.LabelLength = 120;
            this.UpDownEntry05.LabelText = "降噪级别";
            this.UpDownEntry05.Location = new System.Drawing.Point(99, 242);
            this.UpDownEntry05.Margin = new System.Windows.Forms.Padding(4);
            this.UpDownEntry05.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.UpDownEntry05.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UpDownEntry05.Name = "garreriaUpDownCom7";
            this.UpDownEntry05.Size = new System.Drawing.Size(400, 42);
            this.UpDownEntry05.TabIndex = 16;
            this.UpDownEntry05.Text = "降噪级别";
            // 
            // UpDownEntry06
            // 
            this.UpDownEntry06.BackColor = System.Drawing.Color.Transparent;
            this.UpDownEntry06.HelpText = "";
            this.UpDownEntry06.IsChanged = true;
            this.UpDownEntry06.LabelLength = 120;
            this.UpDownEntry06.LabelText = "噪声调节";
            this.UpDownEntry06.Location = new System.Drawing.Point(99, 299);
            this.UpDownEntry06.Margin = new System.Windows.Forms.Padding(4);
            this.UpDownEntry06.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.UpDownEntry06.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UpDownEntry06.Name = "garreriaUpDownCom1";
            this.UpDownEntry06.Size = new System.Drawing.Size(400, 42);
            this.UpDownEntry06.TabIndex = 17;
            this.UpDownEntry06.Text = "噪声调节";
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.okButton.HelpText = "";
            this.okButton.Location = new System.Drawing.Point(697, 17);
            this.okButton.Margin = new System.Windows.Forms.Padding(7);
            this.okButton.Name = "クリア";
            this.okButton.Size = new System.Drawing.Size(123, 38);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "清除";
            this.okButton.Click += new System.EventHandler(this.CancelButtonClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.HelpText = "";
            this.cancelButton.Location = new System.Drawing.Point(554, 17);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(7);
            this.cancelButton.Name = "ok";
            this.cancelButton.Size = new System.Drawing.Size(123, 38);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "确定";
            this.cancelButton.Click += new System.EventHandler(this.OkButtonClick);
            // 
            // FrmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 30F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 586);
            this.Controls.Add(this.tabControl);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmOption";
            this.Text = "设置";
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.generalPage.ResumeLayout(false);
            this.advancedPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonGroup)).EndInit();
            this.buttonGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.displayGroup)).EndInit();
            this.displayGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.connectionGroup)).EndInit();
            this.connectionGroup.ResumeLayout(false);
            this.otherPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabControl;
    }
}
