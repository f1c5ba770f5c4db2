namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmDm_Time_Device_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Time_Device_EditDetail));
            this.DeviceCodeText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.SpeedCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ConnectTypeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.EnabledCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.DeviceNameText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.MaskedAddressText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.numPort = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.SerialText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.LocationText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ActiveCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ConnectionGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.SdkTypeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.DeviceTypeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.PortText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.NetworkText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ClearButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ThirdText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.AddressText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.PrimaryUpDown = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.ServiceCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ThirdCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.OptionCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.SortUpDown = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.BasicInfoGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.LocationGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.DecimalNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.LookupButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.SdkGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.StatusLabel = new GARRERIA.Base.Controls.GARRERIALabel();
            this.EighthActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.SeventhActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ExtraActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.SelectButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.SecondActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ThirdActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.FirstActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.FourthActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.SixthActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.FifthActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.RemarkText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ModelText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ContactText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.OwnerText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TimeoutNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.RefreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.NoteText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.LookupCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionGroup)).BeginInit();
            this.ConnectionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BasicInfoGroup)).BeginInit();
            this.BasicInfoGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LocationGroup)).BeginInit();
            this.LocationGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SdkGroup)).BeginInit();
            this.SdkGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolbar.Size = new System.Drawing.Size(1211, 30);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.LookupCombo);
            this.palMain.Controls.Add(this.RefreshButton);
            this.palMain.Controls.Add(this.NoteText);
            this.palMain.Controls.Add(this.TimeoutNumeric);
            this.palMain.Controls.Add(this.OwnerText);
            this.palMain.Controls.Add(this.ContactText);
            this.palMain.Controls.Add(this.FifthActionButton);
            this.palMain.Controls.Add(this.SecondActionButton);
            this.palMain.Controls.Add(this.StatusLabel);
            this.palMain.Controls.Add(this.ModelText);
            this.palMain.Controls.Add(this.EighthActionButton);
            this.palMain.Controls.Add(this.RemarkText);
            this.palMain.Controls.Add(this.SeventhActionButton);
            this.palMain.Controls.Add(this.ConnectionGroup);
            this.palMain.Controls.Add(this.SixthActionButton);
            this.palMain.Controls.Add(this.LocationGroup);
            this.palMain.Controls.Add(this.ExtraActionButton);
            this.palMain.Controls.Add(this.LookupButton);
            this.palMain.Controls.Add(this.FourthActionButton);
            this.palMain.Controls.Add(this.SdkGroup);
            this.palMain.Controls.Add(this.SelectButton);
            this.palMain.Controls.Add(this.FirstActionButton);
            this.palMain.Controls.Add(this.BasicInfoGroup);
            this.palMain.Controls.Add(this.ServiceCheck);
            this.palMain.Controls.Add(this.ThirdActionButton);
            this.palMain.Controls.Add(this.ThirdCheck);
            this.palMain.Controls.Add(this.OptionCheck);
            this.palMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palMain.Size = new System.Drawing.Size(1211, 633);
            // 
            // DeviceCodeText
            // 
            this.DeviceCodeText.BackColor = System.Drawing.Color.Transparent;
            this.DeviceCodeText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DeviceCodeText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DeviceCodeText.HelpText = "";
            this.DeviceCodeText.LabelLength = 104;
            this.DeviceCodeText.LabelText = "Device Code";
            this.DeviceCodeText.Location = new System.Drawing.Point(13, 16);
            this.DeviceCodeText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.DeviceCodeText.Name = "txtDvc_Code";
            this.DeviceCodeText.Size = new System.Drawing.Size(315, 25);
            this.DeviceCodeText.TabIndex = 0;
            this.DeviceCodeText.Text = "Device Code";
            // 
            // SpeedCombo
            // 
            this.SpeedCombo.AccessibleDescription = "";
            this.SpeedCombo.BackColor = System.Drawing.Color.Transparent;
            this.SpeedCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.SpeedCombo.HelpText = "";
            this.SpeedCombo.IsChanged = true;
            this.SpeedCombo.LabelLength = 104;
            this.SpeedCombo.LabelText = "Access Control Type";
            this.SpeedCombo.Location = new System.Drawing.Point(7, 16);
            this.SpeedCombo.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.SpeedCombo.Name = "cboAccess_Ctrl_Type";
            this.SpeedCombo.Size = new System.Drawing.Size(321, 25);
            this.SpeedCombo.TabIndex = 0;
            this.SpeedCombo.Text = "Access Control Type";
            // 
            // ConnectTypeCombo
            // 
            this.ConnectTypeCombo.BackColor = System.Drawing.Color.Transparent;
            this.ConnectTypeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ConnectTypeCombo.HelpText = "";
            this.ConnectTypeCombo.IsChanged = true;
            this.ConnectTypeCombo.LabelLength = 104;
            this.ConnectTypeCombo.LabelText = "Communication Type";
            this.ConnectTypeCombo.Location = new System.Drawing.Point(6, 16);
            this.ConnectTypeCombo.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ConnectTypeCombo.Name = "cboComm_Type";
            this.ConnectTypeCombo.Size = new System.Drawing.Size(322, 25);
            this.ConnectTypeCombo.TabIndex = 4;
            this.ConnectTypeCombo.Text = "Communication Type";
            // 
            // EnabledCheck
            // 
            this.EnabledCheck.BackColor = System.Drawing.Color.Transparent;
            this.EnabledCheck.HelpText = "";
            this.EnabledCheck.LabelLenght = 104;
            this.EnabledCheck.LabelText = "Default";
            this.EnabledCheck.Location = new System.Drawing.Point(1037, 46);
            this.EnabledCheck.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.EnabledCheck.Name = "chkDefault";
            this.EnabledCheck.Size = new System.Drawing.Size(154, 25);
            this.EnabledCheck.TabIndex = 12;
            this.EnabledCheck.Text = "Default";
            // 
            // DeviceNameText
            // 
            this.DeviceNameText.BackColor = System.Drawing.Color.Transparent;
            this.DeviceNameText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DeviceNameText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DeviceNameText.HelpText = "";
            this.DeviceNameText.LabelLength = 104;
            this.DeviceNameText.LabelText = "IP Address";
            this.DeviceNameText.Location = new System.Drawing.Point(6, 16);
            this.DeviceNameText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.DeviceNameText.Name = "txtIP";
            this.DeviceNameText.Size = new System.Drawing.Size(322, 25);
            this.DeviceNameText.TabIndex = 6;
            this.DeviceNameText.Text = "IP Address";
            // 
            // MaskedAddressText
            // 
            this.MaskedAddressText.BackColor = System.Drawing.Color.Transparent;
            this.MaskedAddressText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MaskedAddressText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.MaskedAddressText.HelpText = "";
            this.MaskedAddressText.LabelLength = 104;
            this.MaskedAddressText.LabelText = "Device name";
            this.MaskedAddressText.Location = new System.Drawing.Point(338, 16);
            this.MaskedAddressText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MaskedAddressText.Name = "txtDvc_Name";
            this.MaskedAddressText.Size = new System.Drawing.Size(309, 25);
            this.MaskedAddressText.TabIndex = 1;
            this.MaskedAddressText.Text = "Device name";
            // 
            // numPort
            // 
            this.numPort.BackColor = System.Drawing.Color.Transparent;
            this.numPort.HelpText = "";
            this.numPort.IsChanged = true;
            this.numPort.LabelLength = 104;
            this.numPort.LabelText = "Device Index";
            this.numPort.Location = new System.Drawing.Point(338, 46);
            this.numPort.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.numPort.Max = new decimal(new int[] {
            -1,
            -1,
            0,
            0});
            this.numPort.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPort.Name = "numIndex";
            this.numPort.Size = new System.Drawing.Size(309, 25);
            this.numPort.TabIndex = 3;
            this.numPort.Text = "Device Index";
            // 
            // SerialText
            // 
            this.SerialText.BackColor = System.Drawing.Color.Transparent;
            this.SerialText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.SerialText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.SerialText.Enabled = global::Resources.IntConstants.ReadInt(302920) != 0;
            this.SerialText.HelpText = "";
            this.SerialText.LabelLength = 104;
            this.SerialText.LabelText = "Serial No";
            this.SerialText.Location = new System.Drawing.Point(663, 16);
            this.SerialText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.SerialText.Name = "txtSerial_No";
            this.SerialText.Size = new System.Drawing.Size(306, 25);
            this.SerialText.TabIndex = 3;
            this.SerialText.Text = "Serial No";
            // 
            // LocationText
            // 
            this.LocationText.BackColor = System.Drawing.Color.Transparent;
            this.LocationText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.LocationText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.LocationText.HelpText = "";
            this.LocationText.LabelLength = 104;
            this.LocationText.LabelText = "Computer Name";
            this.LocationText.Location = new System.Drawing.Point(13, 46);
            this.LocationText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.LocationText.Name = "txtComputer";
            this.LocationText.Size = new System.Drawing.Size(315, 25);
            this.LocationText.TabIndex = 5;
            this.LocationText.Text = "Computer Name";
            // 
            // ActiveCheck
            // 
            this.ActiveCheck.BackColor = System.Drawing.Color.Transparent;
            this.ActiveCheck.HelpText = "";
            this.ActiveCheck.LabelLenght = 104;
            this.ActiveCheck.LabelText = "Disabled";
            this.ActiveCheck.Location = new System.Drawing.Point(233, 183);
            this.ActiveCheck.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ActiveCheck.Name = "chkIs_Del";
            this.ActiveCheck.Size = new System.Drawing.Size(154, 25);
            this.ActiveCheck.TabIndex = 20;
            this.ActiveCheck.Text = "Disabled";
            // 
            // ConnectionGroup
            // 
            this.ConnectionGroup.Controls.Add(this.SdkTypeCombo);
            this.ConnectionGroup.Controls.Add(this.DeviceTypeCombo);
            this.ConnectionGroup.Controls.Add(this.PortText);
            this.ConnectionGroup.Controls.Add(this.NetworkText);
            this.ConnectionGroup.Controls.Add(this.ClearButton);
            this.ConnectionGroup.Controls.Add(this.ThirdText);
            this.ConnectionGroup.Controls.Add(this.AddressText);
            this.ConnectionGroup.Controls.Add(this.PrimaryUpDown);
            this.ConnectionGroup.Controls.Add(this.DeviceCodeText);
            this.ConnectionGroup.Controls.Add(this.ConnectTypeCombo);
            this.ConnectionGroup.Controls.Add(this.ActiveCheck);
            this.ConnectionGroup.Controls.Add(this.SerialText);
            this.ConnectionGroup.Controls.Add(this.LocationText);
            this.ConnectionGroup.Location = new System.Drawing.Point(13, 12);
            this.ConnectionGroup.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ConnectionGroup.Name = "groupBox2";
            this.ConnectionGroup.Size = new System.Drawing.Size(334, 48);
            this.ConnectionGroup.TabIndex = 33;
            this.ConnectionGroup.Text = "Access Control Type";
            // 
            // SdkTypeCombo
            // 
            this.SdkTypeCombo.BackColor = System.Drawing.Color.Transparent;
            this.SdkTypeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.SdkTypeCombo.HelpText = "";
            this.SdkTypeCombo.IsChanged = true;
            this.SdkTypeCombo.LabelLength = 104;
            this.SdkTypeCombo.LabelText = "Com Baud";
            this.SdkTypeCombo.Location = new System.Drawing.Point(644, 46);
            this.SdkTypeCombo.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.SdkTypeCombo.Name = "cboCom_Baud";
            this.SdkTypeCombo.Size = new System.Drawing.Size(388, 25);
            this.SdkTypeCombo.TabIndex = 10;
            this.SdkTypeCombo.Text = "Com Baud";
            // 
            // DeviceTypeCombo
            // 
            this.DeviceTypeCombo.BackColor = System.Drawing.Color.Transparent;
            this.DeviceTypeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DeviceTypeCombo.HelpText = "";
            this.DeviceTypeCombo.IsChanged = true;
            this.DeviceTypeCombo.LabelLength = 104;
            this.DeviceTypeCombo.LabelText = "Com No";
            this.DeviceTypeCombo.Location = new System.Drawing.Point(24, 46);
            this.DeviceTypeCombo.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.DeviceTypeCombo.Name = "cboCom_No";
            this.DeviceTypeCombo.Size = new System.Drawing.Size(235, 25);
            this.DeviceTypeCombo.TabIndex = 9;
            this.DeviceTypeCombo.Text = "Com No";
            // 
            // PortText
            // 
            this.PortText.BackColor = System.Drawing.Color.Transparent;
            this.PortText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.PortText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.PortText.Enabled = false;
            this.PortText.HelpText = "";
            this.PortText.LabelLength = 104;
            this.PortText.LabelText = "Door Name";
            this.PortText.Location = new System.Drawing.Point(6, 46);
            this.PortText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.PortText.Name = "txtDoor";
            this.PortText.Size = new System.Drawing.Size(322, 25);
            this.PortText.TabIndex = 6;
            this.PortText.Text = "Door Name";
            // 
            // NetworkText
            // 
            this.NetworkText.BackColor = System.Drawing.Color.Transparent;
            this.NetworkText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.NetworkText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.NetworkText.Enabled = false;
            this.NetworkText.HelpText = "";
            this.NetworkText.LabelLength = 104;
            this.NetworkText.LabelText = "Password";
            this.NetworkText.Location = new System.Drawing.Point(338, 46);
            this.NetworkText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.NetworkText.Name = "txtPwd";
            this.NetworkText.Size = new System.Drawing.Size(309, 25);
            this.NetworkText.TabIndex = 4;
            this.NetworkText.Text = "Password";
            // 
            // ClearButton
            // 
            this.ClearButton.HelpText = "";
            this.ClearButton.Location = new System.Drawing.Point(998, 599);
            this.ClearButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ClearButton.Name = "chkIs_Manual";
            this.ClearButton.Size = new System.Drawing.Size(176, 30);
            this.ClearButton.TabIndex = 34;
            this.ClearButton.Text = "Add Device Manual";
            this.ClearButton.ToolTip = "Add Device Manual";
            this.ClearButton.Visible = false;
            this.ClearButton.Click += new System.EventHandler(this.OnSetFirmwareClick);
            // 
            // ThirdText
            // 
            this.ThirdText.BackColor = System.Drawing.Color.Transparent;
            this.ThirdText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ThirdText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ThirdText.Enabled = false;
            this.ThirdText.HelpText = "";
            this.ThirdText.LabelLength = 104;
            this.ThirdText.LabelText = "Port";
            this.ThirdText.Location = new System.Drawing.Point(663, 16);
            this.ThirdText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ThirdText.Name = "txtPort";
            this.ThirdText.Size = new System.Drawing.Size(306, 25);
            this.ThirdText.TabIndex = 7;
            this.ThirdText.Text = "Port";
            // 
            // AddressText
            // 
            this.AddressText.BackColor = System.Drawing.Color.Transparent;
            this.AddressText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.AddressText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.AddressText.Enabled = false;
            this.AddressText.HelpText = "";
            this.AddressText.LabelLength = 104;
            this.AddressText.LabelText = "Pulse";
            this.AddressText.Location = new System.Drawing.Point(6, 76);
            this.AddressText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.AddressText.Name = "txtPulse";
            this.AddressText.Size = new System.Drawing.Size(322, 25);
            this.AddressText.TabIndex = 14;
            this.AddressText.Text = "Pulse";
            // 
            // PrimaryUpDown
            // 
            this.PrimaryUpDown.BackColor = System.Drawing.Color.Transparent;
            this.PrimaryUpDown.HelpText = "";
            this.PrimaryUpDown.LabelLength = 104;
            this.PrimaryUpDown.LabelText = "Device";
            this.PrimaryUpDown.Location = new System.Drawing.Point(655, 76);
            this.PrimaryUpDown.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.PrimaryUpDown.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.PrimaryUpDown.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PrimaryUpDown.Name = "cboDevice";
            this.PrimaryUpDown.Size = new System.Drawing.Size(376, 25);
            this.PrimaryUpDown.TabIndex = 16;
            this.PrimaryUpDown.Text = "Device";
            // 
            // ServiceCheck
            // 
            this.ServiceCheck.BackColor = System.Drawing.Color.Transparent;
            this.ServiceCheck.HelpText = "";
            this.ServiceCheck.LabelLenght = 104;
            this.ServiceCheck.LabelText = "Is Group Remote";
            this.ServiceCheck.Location = new System.Drawing.Point(6, 76);
            this.ServiceCheck.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ServiceCheck.Name = "chkIsgrpremote";
            this.ServiceCheck.Size = new System.Drawing.Size(322, 25);
            this.ServiceCheck.TabIndex = 16;
            this.ServiceCheck.Text = "Is Group Remote";
            // 
            // ThirdCheck
            // 
            this.ThirdCheck.BackColor = System.Drawing.Color.Transparent;
            this.ThirdCheck.HelpText = "";
            this.ThirdCheck.LabelLenght = 104;
            this.ThirdCheck.LabelText = "Exg Error Log";
            this.ThirdCheck.Location = new System.Drawing.Point(338, 76);
            this.ThirdCheck.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ThirdCheck.Name = "chkIsexgerrorlog";
            this.ThirdCheck.Size = new System.Drawing.Size(309, 25);
            this.ThirdCheck.TabIndex = 15;
            this.ThirdCheck.Text = "Exg Error Log";
            // 
            // OptionCheck
            // 
            this.OptionCheck.BackColor = System.Drawing.Color.Transparent;
            this.OptionCheck.HelpText = "";
            this.OptionCheck.LabelLenght = 104;
            this.OptionCheck.LabelText = "Check Exact";
            this.OptionCheck.Location = new System.Drawing.Point(663, 76);
            this.OptionCheck.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.OptionCheck.Name = "chkIscheckexact";
            this.OptionCheck.Size = new System.Drawing.Size(306, 25);
            this.OptionCheck.TabIndex = 16;
            this.OptionCheck.Text = "Check Exact";
            // 
            // SortUpDown
            // 
            this.SortUpDown.BackColor = System.Drawing.Color.Transparent;
            this.SortUpDown.HelpText = "";
            this.SortUpDown.LabelLength = 104;
            this.SortUpDown.LabelText = "Time out";
            this.SortUpDown.Location = new System.Drawing.Point(644, 183);
            this.SortUpDown.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.SortUpDown.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SortUpDown.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SortUpDown.Name = "numTimeout";
            this.SortUpDown.Size = new System.Drawing.Size(388, 25);
            this.SortUpDown.TabIndex = 21;
            this.SortUpDown.Text = "Time out";
            // 
            // BasicInfoGroup
            // 
            this.BasicInfoGroup.Controls.Add(this.SortUpDown);
            this.BasicInfoGroup.Controls.Add(this.SpeedCombo);
            this.BasicInfoGroup.Location = new System.Drawing.Point(13, 67);
            this.BasicInfoGroup.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.BasicInfoGroup.Name = "groupBox3";
            this.BasicInfoGroup.Size = new System.Drawing.Size(986, 85);
            this.BasicInfoGroup.TabIndex = 34;
            this.BasicInfoGroup.Text = "General Information";
            // 
            // LocationGroup
            // 
            this.LocationGroup.Controls.Add(this.DecimalNumeric);
            this.LocationGroup.Controls.Add(this.MaskedAddressText);
            this.LocationGroup.Controls.Add(this.numPort);
            this.LocationGroup.Location = new System.Drawing.Point(349, 12);
            this.LocationGroup.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.LocationGroup.Name = "groupBox1";
            this.LocationGroup.Size = new System.Drawing.Size(334, 48);
            this.LocationGroup.TabIndex = 34;
            this.LocationGroup.Text = "Communication Type";
            // 
            // DecimalNumeric
            // 
            this.DecimalNumeric.BackColor = System.Drawing.Color.Transparent;
            this.DecimalNumeric.HelpText = "";
            this.DecimalNumeric.IsChanged = true;
            this.DecimalNumeric.LabelLength = 104;
            this.DecimalNumeric.LabelText = "Refresh";
            this.DecimalNumeric.Location = new System.Drawing.Point(7, 46);
            this.DecimalNumeric.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.DecimalNumeric.Max = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.DecimalNumeric.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DecimalNumeric.Name = "txtRefresh";
            this.DecimalNumeric.Size = new System.Drawing.Size(385, 25);
            this.DecimalNumeric.TabIndex = 8;
            this.DecimalNumeric.Text = "Refresh";
            // 
            // LookupButton
            // 
            this.LookupButton.HelpText = "";
            this.LookupButton.Location = new System.Drawing.Point(910, 10);
            this.LookupButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.LookupButton.Name = "chkCheckTime";
            this.LookupButton.Size = new System.Drawing.Size(89, 38);
            this.LookupButton.TabIndex = 35;
            this.LookupButton.Text = "Check Time";
            this.LookupButton.ToolTip = "Set local time for device";
            this.LookupButton.Visible = global::Resources.IntConstants.ReadInt(303540) != 0;
            this.LookupButton.Click += new System.EventHandler(this.OnSetIpClick);
            // 
            // SdkGroup
            // 
            this.SdkGroup.Controls.Add(this.DeviceNameText);
            this.SdkGroup.Controls.Add(this.EnabledCheck);
            this.SdkGroup.Location = new System.Drawing.Point(13, 158);
            this.SdkGroup.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.SdkGroup.Name = "groupBox5";
            this.SdkGroup.Size = new System.Drawing.Size(986, 85);
            this.SdkGroup.TabIndex = 36;
            this.SdkGroup.Text = "Communication Information";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabel.HelpText = "";
            this.StatusLabel.Location = new System.Drawing.Point(1000, 549);
            this.StatusLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.StatusLabel.Name = "lblStatus";
            this.StatusLabel.Size = new System.Drawing.Size(60, 13);
            this.StatusLabel.TabIndex = 33;
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EighthActionButton
            // 
            this.EighthActionButton.HelpText = "";
            this.EighthActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConnnet.ImageOptions.Image")));
            this.EighthActionButton.Location = new System.Drawing.Point(999, 33);
            this.EighthActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EighthActionButton.Name = "btnConnnet";
            this.EighthActionButton.Size = new System.Drawing.Size(174, 29);
            this.EighthActionButton.TabIndex = 17;
            this.EighthActionButton.Text = "Connect";
            this.EighthActionButton.Click += new System.EventHandler(this.ClearAdministratorsClick);
            // 
            // SeventhActionButton
            // 
            this.SeventhActionButton.HelpText = "";
            this.SeventhActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(747480))));
            this.SeventhActionButton.Location = new System.Drawing.Point(651, 10);
            this.SeventhActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SeventhActionButton.Name = "btnSetLocalTime";
            this.SeventhActionButton.Size = new System.Drawing.Size(113, 38);
            this.SeventhActionButton.TabIndex = 26;
            this.SeventhActionButton.Text = "Set Time";
            this.SeventhActionButton.Click += new System.EventHandler(this.RestartDeviceClick);
            // 
            // ExtraActionButton
            // 
            this.ExtraActionButton.HelpText = "";
            this.ExtraActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(747539))));
            this.ExtraActionButton.Location = new System.Drawing.Point(773, 10);
            this.ExtraActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ExtraActionButton.Name = "btnSyncDeviceTime";
            this.ExtraActionButton.Size = new System.Drawing.Size(128, 38);
            this.ExtraActionButton.TabIndex = 29;
            this.ExtraActionButton.Text = "Sync Device Time";
            this.ExtraActionButton.Click += new System.EventHandler(this.ToggleConnectionClick);
            // 
            // SelectButton
            // 
            this.SelectButton.HelpText = "";
            this.SelectButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(644454))));
            this.SelectButton.Location = new System.Drawing.Point(528, 10);
            this.SelectButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SelectButton.Name = "btnClearLogs";
            this.SelectButton.Size = new System.Drawing.Size(116, 38);
            this.SelectButton.TabIndex = 28;
            this.SelectButton.Text = "Clear Logs";
            this.SelectButton.Click += new System.EventHandler(this.ConnectDeviceClick);
            // 
            // SecondActionButton
            // 
            this.SecondActionButton.HelpText = "";
            this.SecondActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDelDate.ImageOptions.Image")));
            this.SecondActionButton.Location = new System.Drawing.Point(999, 473);
            this.SecondActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SecondActionButton.Name = "btnDelDate";
            this.SecondActionButton.Size = new System.Drawing.Size(174, 32);
            this.SecondActionButton.TabIndex = 26;
            this.SecondActionButton.ToolTip = global::Resources.StringTable.Get(643473);
            this.SecondActionButton.Click += new System.EventHandler(this.ClearAllDataClick);
            // 
            // ThirdActionButton
            // 
            this.ThirdActionButton.HelpText = "";
            this.ThirdActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnView.ImageOptions.Image")));
            this.ThirdActionButton.Location = new System.Drawing.Point(999, 299);
            this.ThirdActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ThirdActionButton.Name = "btnView";
            this.ThirdActionButton.Size = new System.Drawing.Size(174, 30);
            this.ThirdActionButton.TabIndex = 27;
            this.ThirdActionButton.Text = "View logs";
            this.ThirdActionButton.Click += new System.EventHandler(this.DownloadEmployeesClick);
            // 
            // FirstActionButton
            // 
            this.FirstActionButton.HelpText = "";
            this.FirstActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.ImageOptions.Image")));
            this.FirstActionButton.Location = new System.Drawing.Point(999, 265);
            this.FirstActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FirstActionButton.Name = "btnClear";
            this.FirstActionButton.Size = new System.Drawing.Size(174, 30);
            this.FirstActionButton.TabIndex = 30;
            this.FirstActionButton.Text = "Clear logs";
            this.FirstActionButton.Click += new System.EventHandler(this.ExportAttendanceLogClick);
            // 
            // FourthActionButton
            // 
            this.FourthActionButton.HelpText = "";
            this.FourthActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDisConnnet.ImageOptions.Image")));
            this.FourthActionButton.Location = new System.Drawing.Point(999, 67);
            this.FourthActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FourthActionButton.Name = "btnDisConnnet";
            this.FourthActionButton.Size = new System.Drawing.Size(174, 29);
            this.FourthActionButton.TabIndex = 31;
            this.FourthActionButton.Text = "Disconnect";
            this.FourthActionButton.ToolTip = global::Resources.StringTable.Get(643876);
            this.FourthActionButton.Click += new System.EventHandler(this.ClearTimeLogClick);
            // 
            // SixthActionButton
            // 
            this.SixthActionButton.HelpText = "";
            this.SixthActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoteRes.ImageOptions.Image")));
            this.SixthActionButton.Location = new System.Drawing.Point(999, 435);
            this.SixthActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SixthActionButton.Name = "btnRemoteRes";
            this.SixthActionButton.Size = new System.Drawing.Size(174, 30);
            this.SixthActionButton.TabIndex = 26;
            this.SixthActionButton.Text = "Reset";
            this.SixthActionButton.Click += new System.EventHandler(this.PowerOffClick);
            // 
            // FifthActionButton
            // 
            this.FifthActionButton.HelpText = "";
            this.FifthActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNoEvent.ImageOptions.Image")));
            this.FifthActionButton.Location = new System.Drawing.Point(999, 506);
            this.FifthActionButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FifthActionButton.Name = "btnNoEvent";
            this.FifthActionButton.Size = new System.Drawing.Size(174, 36);
            this.FifthActionButton.TabIndex = 24;
            this.FifthActionButton.ToolTip = global::Resources.StringTable.Get(643328);
            this.FifthActionButton.Visible = global::Resources.IntConstants.ReadInt(303864) != 0;
            this.FifthActionButton.Click += new System.EventHandler(this.SyncTimeClick);
            // 
            // RemarkText
            // 
            this.RemarkText.BackColor = System.Drawing.Color.Transparent;
            this.RemarkText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.RemarkText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.RemarkText.HelpText = "";
            this.RemarkText.LabelLength = 104;
            this.RemarkText.LabelText = "Label2";
            this.RemarkText.Location = new System.Drawing.Point(661, 621);
            this.RemarkText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.RemarkText.Name = "txtDv_Relative";
            this.RemarkText.Size = new System.Drawing.Size(358, 25);
            this.RemarkText.TabIndex = 23;
            this.RemarkText.Text = "Label2";
            // 
            // ModelText
            // 
            this.ModelText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ModelText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ModelText.HelpText = "";
            this.ModelText.LabelLength = 104;
            this.ModelText.LabelText = "Group";
            this.ModelText.Location = new System.Drawing.Point(663, 46);
            this.ModelText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ModelText.Name = "txtGroup_Name";
            this.ModelText.Size = new System.Drawing.Size(306, 25);
            this.ModelText.TabIndex = 21;
            this.ModelText.Text = "Group";
            // 
            // ContactText
            // 
            this.ContactText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ContactText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ContactText.HelpText = "";
            this.ContactText.LabelLength = 104;
            this.ContactText.LabelText = "Label1";
            this.ContactText.Location = new System.Drawing.Point(26, 621);
            this.ContactText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ContactText.Name = "txtEquiment_Status";
            this.ContactText.Size = new System.Drawing.Size(200, 25);
            this.ContactText.TabIndex = 22;
            this.ContactText.Text = "Label1";
            // 
            // OwnerText
            // 
            this.OwnerText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.OwnerText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.OwnerText.HelpText = "";
            this.OwnerText.LabelLength = 104;
            this.OwnerText.LabelText = "Division";
            this.OwnerText.Location = new System.Drawing.Point(338, 16);
            this.OwnerText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.OwnerText.Name = "txtSorting";
            this.OwnerText.Size = new System.Drawing.Size(309, 25);
            this.OwnerText.TabIndex = 38;
            this.OwnerText.Text = "Division";
            // 
            // TimeoutNumeric
            // 
            this.TimeoutNumeric.BackColor = System.Drawing.Color.Transparent;
            this.TimeoutNumeric.HelpText = "";
            this.TimeoutNumeric.IsChanged = true;
            this.TimeoutNumeric.LabelLength = 104;
            this.TimeoutNumeric.LabelText = "Is Cloud";
            this.TimeoutNumeric.Location = new System.Drawing.Point(414, 617);
            this.TimeoutNumeric.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.TimeoutNumeric.Max = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.TimeoutNumeric.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TimeoutNumeric.Name = "numIscloud";
            this.TimeoutNumeric.Size = new System.Drawing.Size(87, 25);
            this.TimeoutNumeric.TabIndex = 39;
            this.TimeoutNumeric.Text = "Is Cloud";
            // 
            // RefreshButton
            // 
            this.RefreshButton.HelpText = "";
            this.RefreshButton.Location = new System.Drawing.Point(999, 2);
            this.RefreshButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RefreshButton.Name = "btnCopy";
            this.RefreshButton.Size = new System.Drawing.Size(174, 29);
            this.RefreshButton.TabIndex = 40;
            this.RefreshButton.Text = "Copy Device";
            this.RefreshButton.Click += new System.EventHandler(this.OnSelectOrganizationClick);
            // 
            // NoteText
            // 
            this.NoteText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.NoteText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.NoteText.HelpText = "";
            this.NoteText.LabelLength = 104;
            this.NoteText.LabelText = "No";
            this.NoteText.Location = new System.Drawing.Point(338, 183);
            this.NoteText.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.NoteText.Name = "txtEquiment_Code";
            this.NoteText.Size = new System.Drawing.Size(309, 25);
            this.NoteText.TabIndex = 41;
            this.NoteText.Text = "No";
            // 
            // LookupCombo
            // 
            this.LookupCombo.BackColor = System.Drawing.Color.Transparent;
            this.LookupCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.LookupCombo.HelpText = "";
            this.LookupCombo.IsChanged = true;
            this.LookupCombo.LabelLength = 104;
            this.LookupCombo.LabelText = "State";
            this.LookupCombo.Location = new System.Drawing.Point(644, 183);
            this.LookupCombo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.LookupCombo.Name = "cboSTATUS";
            this.LookupCombo.Size = new System.Drawing.Size(329, 24);
            this.LookupCombo.TabIndex = 42;
            this.LookupCombo.Text = "State";
            // 
            // FrmDm_Time_Device_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1211, 661);
            this.IsMdiContainer = false;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "FrmDm_Time_Device_EditDetail";
            this.Text = "Device Information";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionGroup)).EndInit();
            this.ConnectionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BasicInfoGroup)).EndInit();
            this.BasicInfoGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LocationGroup)).EndInit();
            this.LocationGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SdkGroup)).EndInit();
            this.SdkGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Base.Controls.GARRERIATextCom DeviceCodeText;
        private Base.Controls.GARRERIATextCom MaskedAddressText;
        private Base.Controls.GARRERIATextCom SerialText;
        private Base.Controls.GARRERIATextCom DeviceNameText;
        private Base.Controls.GARRERIATextCom LocationText;
        private Base.Controls.GARRERIATextCom PortText;
        private Base.Controls.GARRERIATextCom NetworkText;
        private Base.Controls.GARRERIATextCom ThirdText;
        private Base.Controls.GARRERIATextCom AddressText;
        private Base.Controls.GARRERIATextCom RemarkText;
        private Base.Controls.GARRERIATextCom ModelText;
        private Base.Controls.GARRERIATextCom ContactText;
        private Base.Controls.GARRERIAComboCom SpeedCombo;
        private Base.Controls.GARRERIAComboCom ConnectTypeCombo;
        private Base.Controls.GARRERIAComboCom SdkTypeCombo;
        private Base.Controls.GARRERIAComboCom DeviceTypeCombo;
        private Base.Controls.GARRERIANumericCom numPort;
        private Base.Controls.GARRERIACheckCom EnabledCheck;
        private Base.Controls.GARRERIACheckCom ActiveCheck;
        private Base.Controls.GARRERIAUpDownCom SortUpDown;
        private Base.Controls.GARRERIAUpDownCom PrimaryUpDown;
        private Base.Controls.GARRERIACheckCom ServiceCheck;
        private Base.Controls.GARRERIACheckCom ThirdCheck;
        private Base.Controls.GARRERIACheckCom OptionCheck;
        private Base.Controls.GARRERIAGroupBox ConnectionGroup;
        private Base.Controls.GARRERIAGroupBox LocationGroup;
        private Base.Controls.GARRERIANumericCom DecimalNumeric;
        private Base.Controls.GARRERIAGroupBox BasicInfoGroup;
        private Base.Controls.GARRERIAButton ClearButton;
        private Base.Controls.GARRERIAButton LookupButton;
        private Base.Controls.GARRERIAGroupBox SdkGroup;
        private Base.Controls.GARRERIAButton EighthActionButton;
        private Base.Controls.GARRERIAButton SecondActionButton;
        private Base.Controls.GARRERIAButton ThirdActionButton;
        private Base.Controls.GARRERIAButton SeventhActionButton;
        private Base.Controls.GARRERIAButton SelectButton;
        private Base.Controls.GARRERIAButton FirstActionButton;
        private Base.Controls.GARRERIAButton FourthActionButton;
        private Base.Controls.GARRERIAButton ExtraActionButton;
        private Base.Controls.GARRERIAButton SixthActionButton;
        private Base.Controls.GARRERIAButton FifthActionButton;
        private Base.Controls.GARRERIALabel StatusLabel;
        private Base.Controls.GARRERIANumericCom TimeoutNumeric;
        private Base.Controls.GARRERIATextCom OwnerText;
        private Base.Controls.GARRERIAButton RefreshButton;
        private Base.Controls.GARRERIATextCom NoteText;
        private Base.Controls.GARRERIAComboCom LookupCombo;
    }
}
