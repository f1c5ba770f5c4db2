namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Info_EditList));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboCom = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.identityCombo = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.comboSecond = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dateCom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.resultGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.dateFilter = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.genderCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.remarkTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.idNumberTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.fullNameTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.sequenceTextBox = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.filterGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.newRowEdit = new DevExpress.XtraEditors.TextEdit();
            this.actionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.expiryDatePicker = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.computedExpiryPicker = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultGroupBox)).BeginInit();
            this.resultGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterGroup)).BeginInit();
            this.filterGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newRowEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(2044, 2157);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(5013, 697);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(7155, 884);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(7155, 2871);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.newRowEdit);
            this.groupTop.Controls.Add(this.filterGroup);
            this.groupTop.Controls.Add(this.resultGroupBox);
            this.groupTop.Size = new System.Drawing.Size(7155, 919);
            // 
            // contextMenu
            // 
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSeparator,
            this.contextMenuItem});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(192, 82);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = "toolStripSeparator2";
            this.menuSeparator.Size = new System.Drawing.Size(188, 6);
            // 
            // contextMenuItem
            // 
            this.contextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("BDJKCCMODEENJGMOPJKKJBBOIGN")));
            this.contextMenuItem.Name = "BLKHJFNJPCIPOONCFHAGKDIGCIC";
            this.contextMenuItem.Size = new System.Drawing.Size(191, 38);
            this.contextMenuItem.Text = "&Export Data";
            this.contextMenuItem.Click += new System.EventHandler(this.ApplyValueToSelectedRows);
            // 
            // comboCom
            // 
            this.comboCom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboCom.HelpText = "";
            this.comboCom.IsChanged = true;
            this.comboCom.LabelLength = 130;
            this.comboCom.LabelText = "Tên nhân viên";
            this.comboCom.Location = new System.Drawing.Point(16, 427);
            this.comboCom.Name = "garreRiaComboCom1";
            this.comboCom.Size = new System.Drawing.Size(1120, 57);
            this.comboCom.TabIndex = 7;
            this.comboCom.Text = "Tên nhân viên";
            // 
            // identityCombo
            // 
            this.identityCombo.BackColor = System.Drawing.Color.Transparent;
            this.identityCombo.DisplayName = "";
            this.identityCombo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.identityCombo.HelpText = "";
            this.identityCombo.IsChanged = false;
            this.identityCombo.LabelLength = 130;
            this.identityCombo.LabelText = "Số thẻ";
            this.identityCombo.Location = new System.Drawing.Point(16, 236);
            this.identityCombo.Margin = new System.Windows.Forms.Padding(13);
            this.identityCombo.Name = "GARRERIANameIDCom1";
            this.identityCombo.Size = new System.Drawing.Size(1125, 57);
            this.identityCombo.TabIndex = 6;
            this.identityCombo.Text = "Số thẻ";
            this.identityCombo.TextIDLength = 200;
            this.identityCombo.TextNameLength = 0;
            this.identityCombo.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupValidated);
            this.identityCombo.Leave += new System.EventHandler(this.OnCodeValidated);
            // 
            // comboSecond
            // 
            this.comboSecond.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboSecond.HelpText = "";
            this.comboSecond.IsChanged = false;
            this.comboSecond.LabelLength = 140;
            this.comboSecond.LabelText = "Tình trạng";
            this.comboSecond.Location = new System.Drawing.Point(668, 44);
            this.comboSecond.Name = "garreRiaComboCom2";
            this.comboSecond.Size = new System.Drawing.Size(559, 57);
            this.comboSecond.TabIndex = 2;
            this.comboSecond.Text = "Tình trạng";
            // 
            // dateCom
            // 
            this.dateCom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateCom.HelpText = "";
            this.dateCom.IsChanged = false;
            this.dateCom.LabelLength = 130;
            this.dateCom.LabelText = "Ngày vào";
            this.dateCom.Location = new System.Drawing.Point(684, 154);
            this.dateCom.Name = "GARRERIADateCom1";
            this.dateCom.Size = new System.Drawing.Size(543, 57);
            this.dateCom.TabIndex = 5;
            this.dateCom.Text = "Ngày vào";
            // 
            // resultGroupBox
            // 
            this.resultGroupBox.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resultGroupBox.AppearanceCaption.FontStyleDelta = System.Drawing.FontStyle.Regular;
            this.resultGroupBox.AppearanceCaption.ForeColor = System.Drawing.Color.Red;
            this.resultGroupBox.AppearanceCaption.Options.UseBackColor = true;
            this.resultGroupBox.AppearanceCaption.Options.UseBorderColor = true;
            this.resultGroupBox.AppearanceCaption.Options.UseFont = true;
            this.resultGroupBox.AppearanceCaption.Options.UseForeColor = true;
            this.resultGroupBox.AppearanceCaption.Options.UseTextOptions = true;
            this.resultGroupBox.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.resultGroupBox.Controls.Add(this.computedExpiryPicker);
            this.resultGroupBox.Controls.Add(this.expiryDatePicker);
            this.resultGroupBox.Controls.Add(this.dateFilter);
            this.resultGroupBox.Controls.Add(this.genderCombo);
            this.resultGroupBox.Controls.Add(this.remarkTextBox);
            this.resultGroupBox.Controls.Add(this.idNumberTextBox);
            this.resultGroupBox.Controls.Add(this.fullNameTextBox);
            this.resultGroupBox.Controls.Add(this.sequenceTextBox);
            this.resultGroupBox.Location = new System.Drawing.Point(1385, 20);
            this.resultGroupBox.Name = "grCaptionIncome";
            this.resultGroupBox.Size = new System.Drawing.Size(1674, 856);
            this.resultGroupBox.TabIndex = 1;
            this.resultGroupBox.Text = "THÔNG TIN NHÂN VIÊN";
            // 
            // dateFilter
            // 
            this.dateFilter.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateFilter.HelpText = "";
            this.dateFilter.IsChanged = false;
            this.dateFilter.LabelLength = 170;
            this.dateFilter.LabelText = "Ngày sinh";
            this.dateFilter.Location = new System.Drawing.Point(667, 268);
            this.dateFilter.Name = "GARRERIADateCom2";
            this.dateFilter.Size = new System.Drawing.Size(549, 57);
            this.dateFilter.TabIndex = 8;
            this.dateFilter.Text = "Ngày sinh";
            // 
            // genderCombo
            // 
            this.genderCombo.BackColor = System.Drawing.Color.Transparent;
            this.genderCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.genderCombo.HelpText = "";
            this.genderCombo.IsChanged = false;
            this.genderCombo.LabelLength = 170;
            this.genderCombo.LabelText = "Giới tính";
            this.genderCombo.Location = new System.Drawing.Point(667, 382);
            this.genderCombo.Margin = new System.Windows.Forms.Padding(13);
            this.genderCombo.Name = "garreRiaComboCom3";
            this.genderCombo.Size = new System.Drawing.Size(531, 57);
            this.genderCombo.TabIndex = 10;
            this.genderCombo.Text = "Giới tính";
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.remarkTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.remarkTextBox.HelpText = "";
            this.remarkTextBox.LabelLength = 130;
            this.remarkTextBox.LabelText = "Họ";
            this.remarkTextBox.Location = new System.Drawing.Point(20, 688);
            this.remarkTextBox.Name = "txtFirstName";
            this.remarkTextBox.Size = new System.Drawing.Size(1120, 57);
            this.remarkTextBox.TabIndex = 1;
            this.remarkTextBox.Text = "Họ";
            // 
            // idNumberTextBox
            // 
            this.idNumberTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.idNumberTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.idNumberTextBox.HelpText = "";
            this.idNumberTextBox.LabelLength = 130;
            this.idNumberTextBox.LabelText = "Tên lót";
            this.idNumberTextBox.Location = new System.Drawing.Point(20, 514);
            this.idNumberTextBox.Name = "txtMiddleName";
            this.idNumberTextBox.Size = new System.Drawing.Size(1120, 57);
            this.idNumberTextBox.TabIndex = 3;
            this.idNumberTextBox.Text = "Tên lót";
            // 
            // fullNameTextBox
            // 
            this.fullNameTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.fullNameTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.fullNameTextBox.HelpText = "";
            this.fullNameTextBox.LabelLength = 130;
            this.fullNameTextBox.LabelText = "Tên";
            this.fullNameTextBox.Location = new System.Drawing.Point(20, 601);
            this.fullNameTextBox.Name = "txtName";
            this.fullNameTextBox.Size = new System.Drawing.Size(1120, 57);
            this.fullNameTextBox.TabIndex = 2;
            this.fullNameTextBox.Text = "Tên";
            // 
            // sequenceTextBox
            // 
            this.sequenceTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.sequenceTextBox.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.sequenceTextBox.HelpText = "";
            this.sequenceTextBox.LabelLength = 170;
            this.sequenceTextBox.LabelText = "Mã nhân viên";
            this.sequenceTextBox.Location = new System.Drawing.Point(667, 44);
            this.sequenceTextBox.Name = "txtEmployee";
            this.sequenceTextBox.Size = new System.Drawing.Size(645, 57);
            this.sequenceTextBox.TabIndex = 0;
            this.sequenceTextBox.Text = "Mã nhân viên";
            // 
            // filterGroup
            // 
            this.filterGroup.Controls.Add(this.dateCom);
            this.filterGroup.Controls.Add(this.comboSecond);
            this.filterGroup.Controls.Add(this.identityCombo);
            this.filterGroup.Controls.Add(this.actionButton);
            this.filterGroup.Controls.Add(this.comboCom);
            this.filterGroup.Location = new System.Drawing.Point(16, 20);
            this.filterGroup.Name = "grCaptionEmployee";
            this.filterGroup.Size = new System.Drawing.Size(1152, 856);
            this.filterGroup.TabIndex = 0;
            this.filterGroup.Text = "THÔNG TIN NHÂN VIÊN";
            // 
            // newRowEdit
            // 
            this.newRowEdit.EditValue = "";
            this.newRowEdit.Location = new System.Drawing.Point(27, 7);
            this.newRowEdit.Margin = new System.Windows.Forms.Padding(13);
            this.newRowEdit.Name = "txtFind";
            this.newRowEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.newRowEdit.Properties.Appearance.Options.UseFont = true;
            this.newRowEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.newRowEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.newRowEdit.Properties.AutoHeight = false;
            this.newRowEdit.Size = new System.Drawing.Size(728, 57);
            this.newRowEdit.TabIndex = 6;
            this.newRowEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnNewRowKeyDown);
            // 
            // actionButton
            // 
            this.actionButton.Appearance.Options.UseTextOptions = true;
            this.actionButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.actionButton.HelpText = "";
            this.actionButton.ImageOptions.ImageIndex = 0;
            this.actionButton.ImageOptions.ImageList = this.imageList;
            this.actionButton.Location = new System.Drawing.Point(771, 7);
            this.actionButton.Name = "BtnFind";
            this.actionButton.Size = new System.Drawing.Size(136, 57);
            this.actionButton.TabIndex = 7;
            this.actionButton.Text = "Tìm";
            this.actionButton.Click += new System.EventHandler(this.SaveEmployeeClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("€$imageList1.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Find_32x32.png");
            // 
            // expiryDatePicker
            // 
            this.expiryDatePicker.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.expiryDatePicker.HelpText = "";
            this.expiryDatePicker.IsChanged = false;
            this.expiryDatePicker.LabelLength = 170;
            this.expiryDatePicker.LabelText = "Ngày nghỉ";
            this.expiryDatePicker.Location = new System.Drawing.Point(20, 145);
            this.expiryDatePicker.Name = "garreRiaDateCom3";
            this.expiryDatePicker.Size = new System.Drawing.Size(1301, 57);
            this.expiryDatePicker.TabIndex = 11;
            this.expiryDatePicker.Text = "Ngày nghỉ";
            // 
            // computedExpiryPicker
            // 
            this.computedExpiryPicker.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.computedExpiryPicker.HelpText = "";
            this.computedExpiryPicker.IsChanged = false;
            this.computedExpiryPicker.LabelLength = 140;
            this.computedExpiryPicker.LabelText = "Loại nhân viên";
            this.computedExpiryPicker.Location = new System.Drawing.Point(668, 496);
            this.computedExpiryPicker.Name = "garreRiaDateCom4";
            this.computedExpiryPicker.Size = new System.Drawing.Size(559, 57);
            this.computedExpiryPicker.TabIndex = 12;
            this.computedExpiryPicker.Text = "Loại nhân viên";
            // 
            // HrEmployeeInfo_FrmEditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(7155, 3755);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "HrEmployeeInfo_FrmEditList";
            this.Text = "Nhân viên";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resultGroupBox)).EndInit();
            this.resultGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterGroup)).EndInit();
            this.filterGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.newRowEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
