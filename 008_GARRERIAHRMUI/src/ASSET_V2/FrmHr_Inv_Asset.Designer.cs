namespace GARRERIA.HRMUI.ASSET_V2
{
    partial class FrmHr_Inv_Asset
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.firstTextBox = new GARRERIA.Base.Controls.GARRERIATextBox();
            this.primaryComboItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateAcquired = new GARRERIA.Base.Controls.GARRERIADateEdit();
            this.secondaryComboItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboLocation = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboCurrency = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.textItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboCategory = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.tertiaryComboItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameIdAsset = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.nameIdItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameIdCombo = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.secondNameIdItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameIdSupplier = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.thirdNameIdItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.textAssetName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textComboItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.memoField = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.memoItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboCondition = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.fourthComboItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.actionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.buttonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.numericPrice = new GARRERIA.Base.Controls.GARRERIANumericTextBox();
            this.numericItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.numericField = new GARRERIA.Base.Controls.GARRERIANumericTextBox();
            this.secondNumericItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
            this.layoutControl_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_groupHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryComboItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateAcquired.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateAcquired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryComboItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tertiaryComboItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameIdItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondNameIdItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thirdNameIdItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textComboItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fourthComboItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondNumericItem)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.toolbar.Size = new System.Drawing.Size(1080, 29);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(777, 369);
            this.groupBottom.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.groupBottom.Size = new System.Drawing.Size(288, 175);
            // 
            // groupBottom0
            // 
            this.groupBottom0.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBottom0.Location = new System.Drawing.Point(777, 369);
            this.groupBottom0.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.groupBottom0.Size = new System.Drawing.Size(288, 175);
            // 
            // groupHeader
            // 
            this.groupHeader.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.groupHeader.Size = new System.Drawing.Size(1034, 227);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(10, 243);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.groupGrid.Size = new System.Drawing.Size(1034, 119);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(10, 243);
            this.palRight.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.palRight.Size = new System.Drawing.Size(1034, 119);
            // 
            // layoutControl_Detail
            // 
            this.layoutControl_Detail.Controls.Add(this.numericField);
            this.layoutControl_Detail.Controls.Add(this.numericPrice);
            this.layoutControl_Detail.Controls.Add(this.actionButton);
            this.layoutControl_Detail.Controls.Add(this.comboCondition);
            this.layoutControl_Detail.Controls.Add(this.memoField);
            this.layoutControl_Detail.Controls.Add(this.textAssetName);
            this.layoutControl_Detail.Controls.Add(this.nameIdSupplier);
            this.layoutControl_Detail.Controls.Add(this.nameIdCombo);
            this.layoutControl_Detail.Controls.Add(this.nameIdAsset);
            this.layoutControl_Detail.Controls.Add(this.comboCategory);
            this.layoutControl_Detail.Controls.Add(this.comboCurrency);
            this.layoutControl_Detail.Controls.Add(this.comboLocation);
            this.layoutControl_Detail.Controls.Add(this.dateAcquired);
            this.layoutControl_Detail.Controls.Add(this.firstTextBox);
            this.layoutControl_Detail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl_Detail.Size = new System.Drawing.Size(1071, 191);
            // 
            // layoutControlGroup_groupHeader
            // 
            this.layoutControlGroup_groupHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.primaryComboItem,
            this.dateItem,
            this.textItem,
            this.tertiaryComboItem,
            this.nameIdItem,
            this.secondNameIdItem,
            this.thirdNameIdItem,
            this.textComboItem,
            this.memoItem,
            this.fourthComboItem,
            this.buttonItem,
            this.secondaryComboItem,
            this.numericItem,
            this.secondNumericItem});
            this.layoutControlGroup_groupHeader.Size = new System.Drawing.Size(1071, 191);
            // 
            // firstTextBox
            // 
            this.firstTextBox.EnterMoveNextControl = true;
            this.firstTextBox.HelpText = "";
            this.firstTextBox.Location = new System.Drawing.Point(95, 12);
            this.firstTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.firstTextBox.Name = "firstTextBox";
            this.firstTextBox.Font = new System.Drawing.Font("Tahoma", 12F);
            this.firstTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
            this.firstTextBox.Text = "";
            this.firstTextBox.Size = new System.Drawing.Size(314, 24);
            this.firstTextBox.StyleController = this.layoutControl_Detail;
            this.firstTextBox.TabIndex = 0;
            // 
            // primaryComboItem
            // 
            this.primaryComboItem.Control = this.firstTextBox;
            this.primaryComboItem.CustomizationFormText = "Mã tài sản";
            this.primaryComboItem.Location = new System.Drawing.Point(0, 0);
            this.primaryComboItem.Name = "primaryComboItem";
            this.primaryComboItem.Size = new System.Drawing.Size(387, 28);
            this.primaryComboItem.Text = "Mã tài sản";
            this.primaryComboItem.TextSize = new System.Drawing.Size(78, 16);
            // 
            // dateAcquired
            // 
            this.dateAcquired.EditValue = global::Resources.ObjectHolder.Value;
            this.dateAcquired.EnterMoveNextControl = true;
            this.dateAcquired.HelpText = "";
            this.dateAcquired.Location = new System.Drawing.Point(95, 44);
            this.dateAcquired.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateAcquired.Name = "dateAcquired";
            this.dateAcquired.Font = new System.Drawing.Font("Tahoma", 12F);
            this.dateAcquired.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dateAcquired.Text = "";
            this.dateAcquired.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateAcquired.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateAcquired.Size = new System.Drawing.Size(314, 24);
            this.dateAcquired.StyleController = this.layoutControl_Detail;
            this.dateAcquired.TabIndex = 4;
            // 
            // secondaryComboItem
            // 
            this.secondaryComboItem.Control = this.dateAcquired;
            this.secondaryComboItem.CustomizationFormText = "Ngày mua";
            this.secondaryComboItem.Location = new System.Drawing.Point(0, 32);
            this.secondaryComboItem.Name = "secondaryComboItem";
            this.secondaryComboItem.Size = new System.Drawing.Size(387, 28);
            this.secondaryComboItem.Text = "Ngày mua";
            this.secondaryComboItem.TextSize = new System.Drawing.Size(78, 16);
            // 
            // comboLocation
            // 
            this.comboLocation.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboLocation.HelpText = "";
            this.comboLocation.IsChanged = false;
            this.comboLocation.LabelLength = 60;
            this.comboLocation.LabelText = "";
            this.comboLocation.Location = new System.Drawing.Point(615, 76);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(443, 24);
            this.comboLocation.TabIndex = 6;
            // 
            // dateItem
            // 
            this.dateItem.Control = this.comboLocation;
            this.dateItem.CustomizationFormText = "Nhà cung cấp";
            this.dateItem.Location = new System.Drawing.Point(520, 64);
            this.dateItem.Name = "dateItem";
            this.dateItem.Size = new System.Drawing.Size(537, 28);
            this.dateItem.Text = "Nhà cung cấp";
            this.dateItem.TextSize = new System.Drawing.Size(78, 13);
            // 
            // comboCurrency
            // 
            this.comboCurrency.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboCurrency.HelpText = "";
            this.comboCurrency.IsChanged = false;
            this.comboCurrency.LabelLength = 60;
            this.comboCurrency.LabelText = "";
            this.comboCurrency.Location = new System.Drawing.Point(615, 44);
            this.comboCurrency.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboCurrency.Name = "comboCurrency";
            this.comboCurrency.Size = new System.Drawing.Size(443, 24);
            this.comboCurrency.TabIndex = 16;
            // 
            // textItem
            // 
            this.textItem.Control = this.comboCurrency;
            this.textItem.CustomizationFormText = "Loại tài sản";
            this.textItem.Location = new System.Drawing.Point(520, 32);
            this.textItem.Name = "textItem";
            this.textItem.Size = new System.Drawing.Size(537, 28);
            this.textItem.Text = "Loại tài sản";
            this.textItem.TextSize = new System.Drawing.Size(78, 13);
            // 
            // comboCategory
            // 
            this.comboCategory.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboCategory.HelpText = "";
            this.comboCategory.IsChanged = false;
            this.comboCategory.LabelLength = 60;
            this.comboCategory.LabelText = "";
            this.comboCategory.Location = new System.Drawing.Point(615, 108);
            this.comboCategory.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboCategory.Name = "comboCategory";
            this.comboCategory.Size = new System.Drawing.Size(443, 24);
            this.comboCategory.TabIndex = 20;
            // 
            // tertiaryComboItem
            // 
            this.tertiaryComboItem.Control = this.comboCategory;
            this.tertiaryComboItem.CustomizationFormText = "Bộ phận quản lý";
            this.tertiaryComboItem.Location = new System.Drawing.Point(520, 96);
            this.tertiaryComboItem.Name = "tertiaryComboItem";
            this.tertiaryComboItem.Size = new System.Drawing.Size(537, 28);
            this.tertiaryComboItem.Text = "Bộ phận quản lý";
            this.tertiaryComboItem.TextSize = new System.Drawing.Size(78, 13);
            // 
            // nameIdAsset
            // 
            this.nameIdAsset.DisplayName = "";
            this.nameIdAsset.HelpText = "";
            this.nameIdAsset.IsChanged = false;
            this.nameIdAsset.LabelLength = 60;
            this.nameIdAsset.LabelText = "";
            this.nameIdAsset.Location = new System.Drawing.Point(95, 76);
            this.nameIdAsset.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nameIdAsset.Name = "nameIdAsset";
            this.nameIdAsset.Size = new System.Drawing.Size(314, 24);
            this.nameIdAsset.TabIndex = 21;
            this.nameIdAsset.TextIDLength = 10;
            this.nameIdAsset.TextNameLength = 1000;
            this.nameIdAsset.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupProcess);
            this.nameIdAsset.Leave += new System.EventHandler(this.OnMaProcess);
            // 
            // nameIdItem
            // 
            this.nameIdItem.Control = this.nameIdAsset;
            this.nameIdItem.CustomizationFormText = "Đơn vị";
            this.nameIdItem.Location = new System.Drawing.Point(0, 64);
            this.nameIdItem.Name = "nameIdItem";
            this.nameIdItem.Size = new System.Drawing.Size(387, 28);
            this.nameIdItem.Text = "Đơn vị";
            this.nameIdItem.TextSize = new System.Drawing.Size(78, 13);
            // 
            // nameIdCombo
            // 
            this.nameIdCombo.DisplayName = "";
            this.nameIdCombo.HelpText = "";
            this.nameIdCombo.IsChanged = false;
            this.nameIdCombo.LabelLength = 60;
            this.nameIdCombo.LabelText = "";
            this.nameIdCombo.Location = new System.Drawing.Point(95, 108);
            this.nameIdCombo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nameIdCombo.Name = "nameIdCombo";
            this.nameIdCombo.Size = new System.Drawing.Size(314, 24);
            this.nameIdCombo.TabIndex = 22;
            this.nameIdCombo.TextIDLength = 10;
            this.nameIdCombo.TextNameLength = 1000;
            this.nameIdCombo.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupProcess);
            this.nameIdCombo.Leave += new System.EventHandler(this.OnMaProcess);
            // 
            // secondNameIdItem
            // 
            this.secondNameIdItem.Control = this.nameIdCombo;
            this.secondNameIdItem.CustomizationFormText = "Người quản lý";
            this.secondNameIdItem.Location = new System.Drawing.Point(0, 96);
            this.secondNameIdItem.Name = "secondNameIdItem";
            this.secondNameIdItem.Size = new System.Drawing.Size(387, 28);
            this.secondNameIdItem.Text = "Người quản lý";
            this.secondNameIdItem.TextSize = new System.Drawing.Size(78, 13);
            // 
            // nameIdSupplier
            // 
            this.nameIdSupplier.DisplayName = "";
            this.nameIdSupplier.HelpText = "";
            this.nameIdSupplier.IsChanged = false;
            this.nameIdSupplier.LabelLength = 60;
            this.nameIdSupplier.LabelText = "";
            this.nameIdSupplier.Location = new System.Drawing.Point(95, 140);
            this.nameIdSupplier.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nameIdSupplier.Name = "nameIdSupplier";
            this.nameIdSupplier.Size = new System.Drawing.Size(314, 24);
            this.nameIdSupplier.TabIndex = 23;
            this.nameIdSupplier.TextIDLength = 10;
            this.nameIdSupplier.TextNameLength = 1000;
            this.nameIdSupplier.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupProcess);
            this.nameIdSupplier.Leave += new System.EventHandler(this.OnMaProcess);
            // 
            // thirdNameIdItem
            // 
            this.thirdNameIdItem.Control = this.nameIdSupplier;
            this.thirdNameIdItem.CustomizationFormText = "Trạng thái tài sản";
            this.thirdNameIdItem.Location = new System.Drawing.Point(0, 128);
            this.thirdNameIdItem.Name = "thirdNameIdItem";
            this.thirdNameIdItem.Size = new System.Drawing.Size(387, 28);
            this.thirdNameIdItem.Text = "Trạng thái tài sản";
            this.thirdNameIdItem.TextSize = new System.Drawing.Size(78, 13);
            // 
            // textAssetName
            // 
            this.textAssetName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textAssetName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textAssetName.HelpText = "";
            this.textAssetName.LabelLength = 60;
            this.textAssetName.LabelText = "";
            this.textAssetName.Location = new System.Drawing.Point(615, 12);
            this.textAssetName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textAssetName.Name = "textAssetName";
            this.textAssetName.Size = new System.Drawing.Size(443, 24);
            this.textAssetName.TabIndex = 24;
            // 
            // textComboItem
            // 
            this.textComboItem.Control = this.textAssetName;
            this.textComboItem.CustomizationFormText = "Tên chi tiết";
            this.textComboItem.Location = new System.Drawing.Point(520, 0);
            this.textComboItem.Name = "textComboItem";
            this.textComboItem.Size = new System.Drawing.Size(537, 28);
            this.textComboItem.Text = "Tên chi tiết";
            this.textComboItem.TextSize = new System.Drawing.Size(78, 13);
            // 
            // memoField
            // 
            this.memoField.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.memoField.HelpText = "";
            this.memoField.LabelLength = 60;
            this.memoField.LabelText = "";
            this.memoField.Location = new System.Drawing.Point(615, 140);
            this.memoField.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.memoField.Name = "memoField";
            this.memoField.Size = new System.Drawing.Size(443, 24);
            this.memoField.TabIndex = 26;
            // 
            // memoItem
            // 
            this.memoItem.Control = this.memoField;
            this.memoItem.CustomizationFormText = "Ghi chú";
            this.memoItem.Location = new System.Drawing.Point(520, 128);
            this.memoItem.Name = "memoItem";
            this.memoItem.Size = new System.Drawing.Size(537, 28);
            this.memoItem.Text = "Ghi chú";
            this.memoItem.TextSize = new System.Drawing.Size(78, 13);
            // 
            // comboCondition
            // 
            this.comboCondition.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboCondition.HelpText = "";
            this.comboCondition.IsChanged = false;
            this.comboCondition.LabelLength = 60;
            this.comboCondition.LabelText = "";
            this.comboCondition.Location = new System.Drawing.Point(95, 172);
            this.comboCondition.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboCondition.Name = "comboCondition";
            this.comboCondition.Size = new System.Drawing.Size(314, 24);
            this.comboCondition.TabIndex = 27;
            // 
            // fourthComboItem
            // 
            this.fourthComboItem.Control = this.comboCondition;
            this.fourthComboItem.CustomizationFormText = "Mã bộ phận";
            this.fourthComboItem.Location = new System.Drawing.Point(0, 160);
            this.fourthComboItem.Name = "fourthComboItem";
            this.fourthComboItem.Size = new System.Drawing.Size(387, 28);
            this.fourthComboItem.Text = "Mã bộ phận";
            this.fourthComboItem.TextSize = new System.Drawing.Size(78, 13);
            // 
            // actionButton
            // 
            this.actionButton.Appearance.Options.UseTextOptions = true;
            this.actionButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.actionButton.HelpText = "";
            this.actionButton.Location = new System.Drawing.Point(635, 160);
            this.actionButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.actionButton.Name = "actionButton";
            this.actionButton.Size = new System.Drawing.Size(422, 28);
            this.actionButton.StyleController = this.layoutControl_Detail;
            this.actionButton.TabIndex = 31;
            this.actionButton.Text = ".............";
            this.actionButton.Click += new System.EventHandler(this.ReceiveFromPurchaseOrder);
            // 
            // buttonItem
            // 
            this.buttonItem.Control = this.actionButton;
            this.buttonItem.CustomizationFormText = ".............";
            this.buttonItem.Location = new System.Drawing.Point(520, 160);
            this.buttonItem.Name = "buttonItem";
            this.buttonItem.Size = new System.Drawing.Size(537, 28);
            this.buttonItem.Text = "buttonItem";
            this.buttonItem.TextSize = new System.Drawing.Size(78, 13);
            this.buttonItem.TextToControlDistance = 0;
            this.buttonItem.TextVisible = false;
            // 
            // numericPrice
            // 
            this.numericPrice.Location = new System.Drawing.Point(95, 108);
            this.numericPrice.Margin = new System.Windows.Forms.Padding(4);
            this.numericPrice.Name = "numericPrice";
            this.numericPrice.Font = new System.Drawing.Font("Tahoma", 12F);
            this.numericPrice.ForeColor = System.Drawing.SystemColors.GrayText;
            this.numericPrice.Text = "";
            this.numericPrice.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numericPrice.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.numericPrice.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numericPrice.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numericPrice.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.numericPrice.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.numericPrice.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numericPrice.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numericPrice.Properties.Mask.EditMask = "n2";
            this.numericPrice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.numericPrice.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.numericPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.numericPrice.Size = new System.Drawing.Size(314, 24);
            this.numericPrice.StyleController = this.layoutControl_Detail;
            this.numericPrice.TabIndex = 33;
            // 
            // numericItem
            // 
            this.numericItem.Control = this.numericPrice;
            this.numericItem.CustomizationFormText = "Số lượng";
            this.numericItem.Location = new System.Drawing.Point(0, 96);
            this.numericItem.Name = "numericItem";
            this.numericItem.Size = new System.Drawing.Size(387, 28);
            this.numericItem.Text = "Số lượng";
            this.numericItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.numericItem.TextSize = new System.Drawing.Size(78, 13);
            this.numericItem.TextToControlDistance = 5;
            // 
            // numericField
            // 
            this.numericField.Location = new System.Drawing.Point(95, 76);
            this.numericField.Margin = new System.Windows.Forms.Padding(4);
            this.numericField.Name = "numericField";
            this.numericField.Font = new System.Drawing.Font("Tahoma", 12F);
            this.numericField.ForeColor = System.Drawing.SystemColors.GrayText;
            this.numericField.Text = "";
            this.numericField.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numericField.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.numericField.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.numericField.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.numericField.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.numericField.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.numericField.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numericField.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numericField.Properties.Mask.EditMask = "n2";
            this.numericField.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.numericField.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.numericField.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.numericField.Size = new System.Drawing.Size(314, 24);
            this.numericField.StyleController = this.layoutControl_Detail;
            this.numericField.TabIndex = 34;
            // 
            // secondNumericItem
            // 
            this.secondNumericItem.Control = this.numericField;
            this.secondNumericItem.CustomizationFormText = "Nguyên giá";
            this.secondNumericItem.Location = new System.Drawing.Point(0, 64);
            this.secondNumericItem.Name = "secondNumericItem";
            this.secondNumericItem.Size = new System.Drawing.Size(387, 28);
            this.secondNumericItem.Text = "Nguyên giá";
            this.secondNumericItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.secondNumericItem.TextSize = new System.Drawing.Size(78, 13);
            this.secondNumericItem.TextToControlDistance = 5;
            // 
            // FrmHr_Inv_Asset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1080, 764);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Inv_Asset";
            this.Text = "FrmHr_Inv_Asset";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).EndInit();
            this.layoutControl_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_groupHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.primaryComboItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateAcquired.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateAcquired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryComboItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tertiaryComboItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameIdItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondNameIdItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thirdNameIdItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textComboItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fourthComboItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondNumericItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIATextBox firstTextBox;
        private DevExpress.XtraLayout.LayoutControlItem primaryComboItem;
        private GARRERIA.Base.Controls.GARRERIADateEdit dateAcquired;
        private DevExpress.XtraLayout.LayoutControlItem secondaryComboItem;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboLocation;
        private DevExpress.XtraLayout.LayoutControlItem dateItem;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboCurrency;
        private DevExpress.XtraLayout.LayoutControlItem textItem;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboCategory;
        private DevExpress.XtraLayout.LayoutControlItem tertiaryComboItem;
        private GARRERIA.Base.Controls.GARRERIANameIDCom nameIdAsset;
        private DevExpress.XtraLayout.LayoutControlItem nameIdItem;
        private GARRERIA.Base.Controls.GARRERIANameIDCom nameIdCombo;
        private DevExpress.XtraLayout.LayoutControlItem secondNameIdItem;
        private GARRERIA.Base.Controls.GARRERIANameIDCom nameIdSupplier;
        private DevExpress.XtraLayout.LayoutControlItem thirdNameIdItem;
        private GARRERIA.Base.Controls.GARRERIATextCom textAssetName;
        private DevExpress.XtraLayout.LayoutControlItem textComboItem;
        private GARRERIA.Base.Controls.GARRERIAMemoCom memoField;
        private DevExpress.XtraLayout.LayoutControlItem memoItem;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboCondition;
        private DevExpress.XtraLayout.LayoutControlItem fourthComboItem;
        private GARRERIA.Base.Controls.GARRERIAButton actionButton;
        private DevExpress.XtraLayout.LayoutControlItem buttonItem;
        private GARRERIA.Base.Controls.GARRERIANumericTextBox numericPrice;
        private DevExpress.XtraLayout.LayoutControlItem numericItem;
        private GARRERIA.Base.Controls.GARRERIANumericTextBox numericField;
        private DevExpress.XtraLayout.LayoutControlItem secondNumericItem;
    }
}
