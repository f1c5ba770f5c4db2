using Support;

namespace GARRERIA.ReportBase
{
    partial class FrmPageSetup
    {
        #region Windows Form Designer

        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        private void InitializeComponent()
        {
            this.captionLabel1 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.captionLabel2 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.spinMarginTop = new DevExpress.XtraEditors.SpinEdit();
            this.spinMarginBottom = new DevExpress.XtraEditors.SpinEdit();
            this.captionLabel3 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.spinMarginLeft = new DevExpress.XtraEditors.SpinEdit();
            this.captionLabel4 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.spinMarginRight = new DevExpress.XtraEditors.SpinEdit();
            this.captionLabel5 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.captionLabel6 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.captionLabel7 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.comboPaperSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboPageOrientation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.captionLabel8 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.spinDetailHeight = new DevExpress.XtraEditors.SpinEdit();
            this.captionLabel9 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.spinNumFileReport = new DevExpress.XtraEditors.SpinEdit();
            this.captionLabel10 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.checkOrder = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkSpare = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkBalanceNote = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkBalance = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkLkeNote = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkLke = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.buttonOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.buttonCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.pageSettings = new GARRERIA.Base.Controls.GARRERIAPage();
            this.checkLkeExtra = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkSpareTwo = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.spinHeaderHeight = new DevExpress.XtraEditors.SpinEdit();
            this.captionLabel11 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.groupLogo = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.checkTotalRecord = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkSpareThree = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.groupHeaderText = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.groupMargins = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.checkUnderlineCompanyName = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkShowLogo = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.captionLabel16 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.spinPositionLogo = new DevExpress.XtraEditors.SpinEdit();
            this.captionLabel13 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.spinLengthHeaderTextLeft = new DevExpress.XtraEditors.SpinEdit();
            this.captionLabel12 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.spinPosHeaderTextLeft = new DevExpress.XtraEditors.SpinEdit();
            this.groupOptions = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.captionLabel14 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.spinLengthHeaderTextRight = new DevExpress.XtraEditors.SpinEdit();
            this.captionLabel15 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.spinPosHeaderTextRight = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinMarginTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMarginBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMarginLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMarginRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPaperSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPageOrientation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDetailHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinNumFileReport.Properties)).BeginInit();
            this.checkLkeExtra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinHeaderHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLogo)).BeginInit();
            this.groupLogo.SuspendLayout();
            this.checkTotalRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeaderText)).BeginInit();
            this.groupHeaderText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupMargins)).BeginInit();
            this.groupMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinPositionLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLengthHeaderTextLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPosHeaderTextLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOptions)).BeginInit();
            this.groupOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinLengthHeaderTextRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPosHeaderTextRight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.groupOptions);
            this.groupBox.Controls.Add(this.groupMargins);
            this.groupBox.Controls.Add(this.groupHeaderText);
            this.groupBox.Controls.Add(this.groupLogo);
            this.groupBox.Controls.Add(this.pageSettings);
            this.groupBox.Controls.Add(this.buttonCancel);
            this.groupBox.Controls.Add(this.buttonOk);
            this.groupBox.Controls.Add(this.captionLabel6);
            this.groupBox.Controls.Add(this.captionLabel1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(20, 20);
            this.groupBox.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(14540));
            this.groupBox.Size = new System.Drawing.Size(940, 739);
            // 
            // captionLabel1
            // 
            this.captionLabel1.HelpText = "";
            this.captionLabel1.Location = new System.Drawing.Point(EmbeddedData.ReadInt(14552), EmbeddedData.ReadInt(14556));
            this.captionLabel1.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(14560), EmbeddedData.ReadInt(14564), EmbeddedData.ReadInt(14568), EmbeddedData.ReadInt(14572));
            this.captionLabel1.Name = StringPool.ReadPooledString(30270);
            this.captionLabel1.Size = new System.Drawing.Size(EmbeddedData.ReadInt(14576), EmbeddedData.ReadInt(14580));
            this.captionLabel1.TabIndex = EmbeddedData.ReadInt(14584);
            // 
            // captionLabel2
            // 
            this.captionLabel2.HelpText = "";
            this.captionLabel2.Location = new System.Drawing.Point(EmbeddedData.ReadInt(14588), EmbeddedData.ReadInt(14592));
            this.captionLabel2.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(14596), EmbeddedData.ReadInt(14600), EmbeddedData.ReadInt(14604), EmbeddedData.ReadInt(14608));
            this.captionLabel2.Name = StringPool.ReadPooledString(30287);
            this.captionLabel2.Size = new System.Drawing.Size(EmbeddedData.ReadInt(14612), EmbeddedData.ReadInt(14616));
            this.captionLabel2.TabIndex = EmbeddedData.ReadInt(14620);
            this.captionLabel2.Text = StringPool.ReadPooledString(30300);
            // 
            // spinMarginTop
            // 
            this.spinMarginTop.EditValue = new decimal(IntArrayFactory.CreateArray(EmbeddedData.ReadInt(14624)));
            this.spinMarginTop.Location = new System.Drawing.Point(EmbeddedData.ReadInt(14628), EmbeddedData.ReadInt(14632));
            this.spinMarginTop.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(14636));
            this.spinMarginTop.Name = StringPool.ReadPooledString(30219);
            this.spinMarginTop.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(14640));
            this.spinMarginTop.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spinMarginTop.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(14644) != 0;
            this.spinMarginTop.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(14648) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] marginTopButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(14652));
            marginTopButtons[EmbeddedData.ReadInt(14656)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.spinMarginTop.Properties.Buttons.AddRange(marginTopButtons);
            this.spinMarginTop.Properties.DisplayFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinMarginTop.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(14660);
            this.spinMarginTop.Properties.EditFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinMarginTop.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(14664);
            this.spinMarginTop.Properties.Mask.EditMask = StringPool.ReadPooledString(29165);
            this.spinMarginTop.Properties.EditValueChanged += new System.EventHandler(this.ApplyPageMargins);
            this.spinMarginTop.Size = new System.Drawing.Size(EmbeddedData.ReadInt(14668), EmbeddedData.ReadInt(14672));
            this.spinMarginTop.TabIndex = EmbeddedData.ReadInt(14676);
            // 
            // spinMarginBottom
            // 
            this.spinMarginBottom.EditValue = new decimal(IntArrayFactory.CreateArray(EmbeddedData.ReadInt(14680)));
            this.spinMarginBottom.Location = new System.Drawing.Point(EmbeddedData.ReadInt(14684), EmbeddedData.ReadInt(14688));
            this.spinMarginBottom.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(14692));
            this.spinMarginBottom.Name = StringPool.ReadPooledString(30198);
            this.spinMarginBottom.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(14696));
            this.spinMarginBottom.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spinMarginBottom.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(14700) != 0;
            this.spinMarginBottom.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(14704) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] marginBottomButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(14708));
            marginBottomButtons[EmbeddedData.ReadInt(14712)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.spinMarginBottom.Properties.Buttons.AddRange(marginBottomButtons);
            this.spinMarginBottom.Properties.DisplayFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinMarginBottom.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(14716);
            this.spinMarginBottom.Properties.EditFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinMarginBottom.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(14720);
            this.spinMarginBottom.Properties.Mask.EditMask = StringPool.ReadPooledString(29165);
            this.spinMarginBottom.Properties.EditValueChanged += new System.EventHandler(this.ApplyPageMargins);
            this.spinMarginBottom.Size = new System.Drawing.Size(EmbeddedData.ReadInt(14724), EmbeddedData.ReadInt(14728));
            this.spinMarginBottom.TabIndex = EmbeddedData.ReadInt(14732);
            // 
            // captionLabel3
            // 
            this.captionLabel3.HelpText = "";
            this.captionLabel3.Location = new System.Drawing.Point(EmbeddedData.ReadInt(14736), EmbeddedData.ReadInt(14740));
            this.captionLabel3.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(14744), EmbeddedData.ReadInt(14748), EmbeddedData.ReadInt(14752), EmbeddedData.ReadInt(14756));
            this.captionLabel3.Name = StringPool.ReadPooledString(30324);
            this.captionLabel3.Size = new System.Drawing.Size(EmbeddedData.ReadInt(14760), EmbeddedData.ReadInt(14764));
            this.captionLabel3.TabIndex = EmbeddedData.ReadInt(14768);
            this.captionLabel3.Text = StringPool.ReadPooledString(30343);
            // 
            // spinMarginLeft
            // 
            this.spinMarginLeft.EditValue = new decimal(IntArrayFactory.CreateArray(EmbeddedData.ReadInt(14772)));
            this.spinMarginLeft.Location = new System.Drawing.Point(EmbeddedData.ReadInt(14776), EmbeddedData.ReadInt(14780));
            this.spinMarginLeft.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(14784));
            this.spinMarginLeft.Name = StringPool.ReadPooledString(30234);
            this.spinMarginLeft.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(14788));
            this.spinMarginLeft.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spinMarginLeft.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(14792) != 0;
            this.spinMarginLeft.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(14796) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] marginLeftButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(14800));
            marginLeftButtons[EmbeddedData.ReadInt(14804)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.spinMarginLeft.Properties.Buttons.AddRange(marginLeftButtons);
            this.spinMarginLeft.Properties.DisplayFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinMarginLeft.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(14808);
            this.spinMarginLeft.Properties.EditFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinMarginLeft.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(14812);
            this.spinMarginLeft.Properties.Mask.EditMask = StringPool.ReadPooledString(29165);
            this.spinMarginLeft.Properties.EditValueChanged += new System.EventHandler(this.ApplyPageMargins);
            this.spinMarginLeft.Size = new System.Drawing.Size(EmbeddedData.ReadInt(14816), EmbeddedData.ReadInt(14820));
            this.spinMarginLeft.TabIndex = EmbeddedData.ReadInt(14824);
            // 
            // captionLabel4
            // 
            this.captionLabel4.HelpText = "";
            this.captionLabel4.Location = new System.Drawing.Point(EmbeddedData.ReadInt(14828), EmbeddedData.ReadInt(14832));
            this.captionLabel4.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(14836), EmbeddedData.ReadInt(14840), EmbeddedData.ReadInt(14844), EmbeddedData.ReadInt(14848));
            this.captionLabel4.Name = StringPool.ReadPooledString(30354);
            this.captionLabel4.Size = new System.Drawing.Size(EmbeddedData.ReadInt(14852), EmbeddedData.ReadInt(14856));
            this.captionLabel4.TabIndex = EmbeddedData.ReadInt(14860);
            this.captionLabel4.Text = StringPool.ReadPooledString(30369);
            // 
            // spinMarginRight
            // 
            this.spinMarginRight.EditValue = new decimal(IntArrayFactory.CreateArray(EmbeddedData.ReadInt(14864)));
            this.spinMarginRight.Location = new System.Drawing.Point(EmbeddedData.ReadInt(14868), EmbeddedData.ReadInt(14872));
            this.spinMarginRight.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(14876));
            this.spinMarginRight.Name = StringPool.ReadPooledString(30251);
            this.spinMarginRight.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(14880));
            this.spinMarginRight.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spinMarginRight.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(14884) != 0;
            this.spinMarginRight.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(14888) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] marginRightButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(14892));
            marginRightButtons[EmbeddedData.ReadInt(14896)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.spinMarginRight.Properties.Buttons.AddRange(marginRightButtons);
            this.spinMarginRight.Properties.DisplayFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinMarginRight.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(14900);
            this.spinMarginRight.Properties.EditFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinMarginRight.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(14904);
            this.spinMarginRight.Properties.Mask.EditMask = StringPool.ReadPooledString(29165);
            this.spinMarginRight.Properties.EditValueChanged += new System.EventHandler(this.ApplyPageMargins);
            this.spinMarginRight.Size = new System.Drawing.Size(EmbeddedData.ReadInt(14908), EmbeddedData.ReadInt(14912));
            this.spinMarginRight.TabIndex = EmbeddedData.ReadInt(14916);
            // 
            // captionLabel5
            // 
            this.captionLabel5.HelpText = "";
            this.captionLabel5.Location = new System.Drawing.Point(EmbeddedData.ReadInt(14920), EmbeddedData.ReadInt(14924));
            this.captionLabel5.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(14928), EmbeddedData.ReadInt(14932), EmbeddedData.ReadInt(14936), EmbeddedData.ReadInt(14940));
            this.captionLabel5.Name = StringPool.ReadPooledString(30380);
            this.captionLabel5.Size = new System.Drawing.Size(EmbeddedData.ReadInt(14944), EmbeddedData.ReadInt(14948));
            this.captionLabel5.TabIndex = EmbeddedData.ReadInt(14952);
            this.captionLabel5.Text = StringPool.ReadPooledString(30397);
            // 
            // captionLabel6
            // 
            this.captionLabel6.HelpText = "";
            this.captionLabel6.Location = new System.Drawing.Point(EmbeddedData.ReadInt(14956), EmbeddedData.ReadInt(14960));
            this.captionLabel6.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(14964), EmbeddedData.ReadInt(14968), EmbeddedData.ReadInt(14972), EmbeddedData.ReadInt(14976));
            this.captionLabel6.Name = StringPool.ReadPooledString(30408);
            this.captionLabel6.Size = new System.Drawing.Size(EmbeddedData.ReadInt(14980), EmbeddedData.ReadInt(14984));
            this.captionLabel6.TabIndex = EmbeddedData.ReadInt(14988);
            // 
            // captionLabel7
            // 
            this.captionLabel7.HelpText = "";
            this.captionLabel7.Location = new System.Drawing.Point(EmbeddedData.ReadInt(14992), EmbeddedData.ReadInt(14996));
            this.captionLabel7.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15000), EmbeddedData.ReadInt(15004), EmbeddedData.ReadInt(15008), EmbeddedData.ReadInt(15012));
            this.captionLabel7.Name = StringPool.ReadPooledString(30425);
            this.captionLabel7.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15016), EmbeddedData.ReadInt(15020));
            this.captionLabel7.TabIndex = EmbeddedData.ReadInt(15024);
            this.captionLabel7.Text = StringPool.ReadPooledString(30450);
            // 
            // comboPaperSize
            // 
            this.comboPaperSize.EditValue = "";
            this.comboPaperSize.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15028), EmbeddedData.ReadInt(15032));
            this.comboPaperSize.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15036));
            this.comboPaperSize.Name = StringPool.ReadPooledString(30467);
            this.comboPaperSize.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(15040));
            this.comboPaperSize.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboPaperSize.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(15044) != 0;
            this.comboPaperSize.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(15048) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] paperSizeButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(15052));
            paperSizeButtons[EmbeddedData.ReadInt(15056)] = new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedData.ReadInt(15060));
            this.comboPaperSize.Properties.Buttons.AddRange(paperSizeButtons);
            object[] paperSizeItems = ObjectArrayFactory.CreateArray(EmbeddedData.ReadInt(15064));
            paperSizeItems[EmbeddedData.ReadInt(15068)] = StringPool.ReadPooledString(30139);
            paperSizeItems[EmbeddedData.ReadInt(15072)] = StringPool.ReadPooledString(30134);
            paperSizeItems[EmbeddedData.ReadInt(15076)] = StringPool.ReadPooledString(30144);
            paperSizeItems[EmbeddedData.ReadInt(15080)] = StringPool.ReadPooledString(30149);
            this.comboPaperSize.Properties.Items.AddRange(paperSizeItems);
            this.comboPaperSize.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)EmbeddedData.ReadInt(15084);
            this.comboPaperSize.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15088), EmbeddedData.ReadInt(15092));
            this.comboPaperSize.TabIndex = EmbeddedData.ReadInt(15096);
            // 
            // comboPageOrientation
            // 
            this.comboPageOrientation.EditValue = "";
            this.comboPageOrientation.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15100), EmbeddedData.ReadInt(15104));
            this.comboPageOrientation.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15108));
            this.comboPageOrientation.Name = StringPool.ReadPooledString(30492);
            this.comboPageOrientation.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(15112));
            this.comboPageOrientation.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.comboPageOrientation.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(15116) != 0;
            this.comboPageOrientation.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(15120) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] orientationButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(15124));
            orientationButtons[EmbeddedData.ReadInt(15128)] = new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedData.ReadInt(15132));
            this.comboPageOrientation.Properties.Buttons.AddRange(orientationButtons);
            object[] orientationItems = ObjectArrayFactory.CreateArray(EmbeddedData.ReadInt(15136));
            orientationItems[EmbeddedData.ReadInt(15140)] = StringPool.ReadPooledString(30181);
            orientationItems[EmbeddedData.ReadInt(15144)] = StringPool.ReadPooledString(30162);
            this.comboPageOrientation.Properties.Items.AddRange(orientationItems);
            this.comboPageOrientation.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)EmbeddedData.ReadInt(15148);
            this.comboPageOrientation.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15152), EmbeddedData.ReadInt(15156));
            this.comboPageOrientation.TabIndex = EmbeddedData.ReadInt(15160);
            this.comboPageOrientation.SelectedIndexChanged += new System.EventHandler(this.OnOrientationChanged);
            // 
            // captionLabel8
            // 
            this.captionLabel8.HelpText = "";
            this.captionLabel8.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15164), EmbeddedData.ReadInt(15168));
            this.captionLabel8.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15172), EmbeddedData.ReadInt(15176), EmbeddedData.ReadInt(15180), EmbeddedData.ReadInt(15184));
            this.captionLabel8.Name = StringPool.ReadPooledString(30517);
            this.captionLabel8.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15188), EmbeddedData.ReadInt(15192));
            this.captionLabel8.TabIndex = EmbeddedData.ReadInt(15196);
            this.captionLabel8.Text = StringPool.ReadPooledString(30542);
            // 
            // spinDetailHeight
            // 
            this.spinDetailHeight.EditValue = new decimal(IntArrayFactory.CreateArray(EmbeddedData.ReadInt(15200)));
            this.spinDetailHeight.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15204), EmbeddedData.ReadInt(15208));
            this.spinDetailHeight.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15212));
            this.spinDetailHeight.Name = StringPool.ReadPooledString(30563);
            this.spinDetailHeight.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(15216));
            this.spinDetailHeight.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spinDetailHeight.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(15220) != 0;
            this.spinDetailHeight.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(15224) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] detailHeightButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(15228));
            detailHeightButtons[EmbeddedData.ReadInt(15232)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.spinDetailHeight.Properties.Buttons.AddRange(detailHeightButtons);
            this.spinDetailHeight.Properties.DisplayFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinDetailHeight.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(15236);
            this.spinDetailHeight.Properties.EditFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinDetailHeight.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(15240);
            this.spinDetailHeight.Properties.Mask.EditMask = StringPool.ReadPooledString(29165);
            int[] detailHeightMax = IntArrayFactory.CreateArray(EmbeddedData.ReadInt(15244));
            detailHeightMax[EmbeddedData.ReadInt(15248)] = EmbeddedData.ReadInt(15252);
            this.spinDetailHeight.Properties.MaxValue = new decimal(detailHeightMax);
            int[] detailHeightMin = IntArrayFactory.CreateArray(EmbeddedData.ReadInt(15256));
            detailHeightMin[EmbeddedData.ReadInt(15260)] = EmbeddedData.ReadInt(15264);
            this.spinDetailHeight.Properties.MinValue = new decimal(detailHeightMin);
            this.spinDetailHeight.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15268), EmbeddedData.ReadInt(15272));
            this.spinDetailHeight.TabIndex = EmbeddedData.ReadInt(15276);
            // 
            // captionLabel9
            // 
            this.captionLabel9.HelpText = "";
            this.captionLabel9.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15280), EmbeddedData.ReadInt(15284));
            this.captionLabel9.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15288), EmbeddedData.ReadInt(15292), EmbeddedData.ReadInt(15296), EmbeddedData.ReadInt(15300));
            this.captionLabel9.Name = StringPool.ReadPooledString(30584);
            this.captionLabel9.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15304), EmbeddedData.ReadInt(15308));
            this.captionLabel9.TabIndex = EmbeddedData.ReadInt(15312);
            this.captionLabel9.Text = StringPool.ReadPooledString(30603);
            // 
            // spinNumFileReport
            // 
            this.spinNumFileReport.EditValue = new decimal(IntArrayFactory.CreateArray(EmbeddedData.ReadInt(15316)));
            this.spinNumFileReport.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15320), EmbeddedData.ReadInt(15324));
            this.spinNumFileReport.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15328));
            this.spinNumFileReport.Name = StringPool.ReadPooledString(30634);
            this.spinNumFileReport.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(15332));
            this.spinNumFileReport.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spinNumFileReport.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(15336) != 0;
            this.spinNumFileReport.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(15340) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] numFileReportButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(15344));
            numFileReportButtons[EmbeddedData.ReadInt(15348)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.spinNumFileReport.Properties.Buttons.AddRange(numFileReportButtons);
            this.spinNumFileReport.Properties.DisplayFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinNumFileReport.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(15352);
            this.spinNumFileReport.Properties.EditFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinNumFileReport.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(15356);
            this.spinNumFileReport.Properties.Mask.EditMask = StringPool.ReadPooledString(29165);
            this.spinNumFileReport.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15360), EmbeddedData.ReadInt(15364));
            this.spinNumFileReport.TabIndex = EmbeddedData.ReadInt(15368);
            // 
            // captionLabel10
            // 
            this.captionLabel10.HelpText = "";
            this.captionLabel10.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15372), EmbeddedData.ReadInt(15376));
            this.captionLabel10.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15380), EmbeddedData.ReadInt(15384), EmbeddedData.ReadInt(15388), EmbeddedData.ReadInt(15392));
            this.captionLabel10.Name = StringPool.ReadPooledString(30651);
            this.captionLabel10.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15396), EmbeddedData.ReadInt(15400));
            this.captionLabel10.TabIndex = EmbeddedData.ReadInt(15404);
            this.captionLabel10.Text = StringPool.ReadPooledString(30666);
            // 
            // checkOrder
            // 
            this.checkOrder.BackColor = System.Drawing.Color.Transparent;
            this.checkOrder.HelpText = "";
            this.checkOrder.LabelLenght = EmbeddedData.ReadInt(15408);
            this.checkOrder.LabelText = StringPool.ReadPooledString(30683);
            this.checkOrder.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15412), EmbeddedData.ReadInt(15416));
            this.checkOrder.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15420));
            this.checkOrder.Name = StringPool.ReadPooledString(30694);
            this.checkOrder.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15424), EmbeddedData.ReadInt(15428));
            this.checkOrder.TabIndex = EmbeddedData.ReadInt(15432);
            this.checkOrder.Text = StringPool.ReadPooledString(30683);
            // 
            // checkSpare
            // 
            this.checkSpare.BackColor = System.Drawing.Color.Transparent;
            this.checkSpare.HelpText = "";
            this.checkSpare.LabelLenght = EmbeddedData.ReadInt(15436);
            this.checkSpare.LabelText = StringPool.ReadPooledString(30707);
            this.checkSpare.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15440), EmbeddedData.ReadInt(15444));
            this.checkSpare.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15448));
            this.checkSpare.Name = StringPool.ReadPooledString(30734);
            this.checkSpare.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15452), EmbeddedData.ReadInt(15456));
            this.checkSpare.TabIndex = EmbeddedData.ReadInt(15460);
            this.checkSpare.Text = StringPool.ReadPooledString(30707);
            // 
            // checkBalanceNote
            // 
            this.checkBalanceNote.BackColor = System.Drawing.Color.Transparent;
            this.checkBalanceNote.HelpText = "";
            this.checkBalanceNote.LabelLenght = EmbeddedData.ReadInt(15464);
            this.checkBalanceNote.LabelText = StringPool.ReadPooledString(30745);
            this.checkBalanceNote.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15468), EmbeddedData.ReadInt(15472));
            this.checkBalanceNote.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15476));
            this.checkBalanceNote.Name = StringPool.ReadPooledString(30764);
            this.checkBalanceNote.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15480), EmbeddedData.ReadInt(15484));
            this.checkBalanceNote.TabIndex = EmbeddedData.ReadInt(15488);
            this.checkBalanceNote.Text = StringPool.ReadPooledString(30745);
            this.checkBalanceNote.Visible = EmbeddedData.ReadInt(15492) != 0;
            // 
            // checkBalance
            // 
            this.checkBalance.BackColor = System.Drawing.Color.Transparent;
            this.checkBalance.HelpText = "";
            this.checkBalance.LabelLenght = EmbeddedData.ReadInt(15496);
            this.checkBalance.LabelText = StringPool.ReadPooledString(30781);
            this.checkBalance.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15500), EmbeddedData.ReadInt(15504));
            this.checkBalance.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15508));
            this.checkBalance.Name = StringPool.ReadPooledString(30792);
            this.checkBalance.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15512), EmbeddedData.ReadInt(15516));
            this.checkBalance.TabIndex = EmbeddedData.ReadInt(15520);
            this.checkBalance.Text = StringPool.ReadPooledString(30781);
            this.checkBalance.Visible = EmbeddedData.ReadInt(15524) != 0;
            // 
            // checkLkeNote
            // 
            this.checkLkeNote.BackColor = System.Drawing.Color.Transparent;
            this.checkLkeNote.HelpText = "";
            this.checkLkeNote.LabelLenght = EmbeddedData.ReadInt(15528);
            this.checkLkeNote.LabelText = StringPool.ReadPooledString(30803);
            this.checkLkeNote.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15532), EmbeddedData.ReadInt(15536));
            this.checkLkeNote.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15540));
            this.checkLkeNote.Name = StringPool.ReadPooledString(30824);
            this.checkLkeNote.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15544), EmbeddedData.ReadInt(15548));
            this.checkLkeNote.TabIndex = EmbeddedData.ReadInt(15552);
            this.checkLkeNote.Text = StringPool.ReadPooledString(30803);
            this.checkLkeNote.Visible = EmbeddedData.ReadInt(15556) != 0;
            // 
            // checkLke
            // 
            this.checkLke.BackColor = System.Drawing.Color.Transparent;
            this.checkLke.HelpText = "";
            this.checkLke.LabelLenght = EmbeddedData.ReadInt(15560);
            this.checkLke.LabelText = StringPool.ReadPooledString(30841);
            this.checkLke.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15564), EmbeddedData.ReadInt(15568));
            this.checkLke.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15572));
            this.checkLke.Name = StringPool.ReadPooledString(30854);
            this.checkLke.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15576), EmbeddedData.ReadInt(15580));
            this.checkLke.TabIndex = EmbeddedData.ReadInt(15584);
            this.checkLke.Text = StringPool.ReadPooledString(30841);
            this.checkLke.Visible = EmbeddedData.ReadInt(15588) != 0;
            // 
            // buttonOk
            // 
            this.buttonOk.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(15592), (System.Drawing.FontStyle)EmbeddedData.ReadInt(15596), (System.Drawing.GraphicsUnit)EmbeddedData.ReadInt(15600), (byte)EmbeddedData.ReadInt(15604));
            this.buttonOk.Appearance.Options.UseFont = EmbeddedData.ReadInt(15608) != 0;
            this.buttonOk.HelpText = "";
            this.buttonOk.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15612), EmbeddedData.ReadInt(15616));
            this.buttonOk.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15620));
            this.buttonOk.Name = StringPool.ReadPooledString(1204);
            this.buttonOk.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15624), EmbeddedData.ReadInt(15628));
            this.buttonOk.TabIndex = EmbeddedData.ReadInt(15632);
            this.buttonOk.Text = StringPool.ReadPooledString(1215);
            this.buttonOk.Click += new System.EventHandler(this.OnOkClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(15636), (System.Drawing.FontStyle)EmbeddedData.ReadInt(15640), (System.Drawing.GraphicsUnit)EmbeddedData.ReadInt(15644), (byte)EmbeddedData.ReadInt(15648));
            this.buttonCancel.Appearance.Options.UseFont = EmbeddedData.ReadInt(15652) != 0;
            this.buttonCancel.HelpText = "";
            this.buttonCancel.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15656), EmbeddedData.ReadInt(15660));
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15664));
            this.buttonCancel.Name = StringPool.ReadPooledString(1172);
            this.buttonCancel.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15668), EmbeddedData.ReadInt(15672));
            this.buttonCancel.TabIndex = EmbeddedData.ReadInt(15676);
            this.buttonCancel.Text = StringPool.ReadPooledString(1191);
            this.buttonCancel.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // pageSettings
            // 
            this.pageSettings.BottomMargin = EmbeddedData.ReadInt(15680);
            this.pageSettings.Landscape = EmbeddedData.ReadInt(15684) != 0;
            this.pageSettings.LeftMargin = EmbeddedData.ReadInt(15688);
            this.pageSettings.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15692), EmbeddedData.ReadInt(15696));
            this.pageSettings.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15700));
            this.pageSettings.Name = StringPool.ReadPooledString(30865);
            this.pageSettings.RightMargin = EmbeddedData.ReadInt(15704);
            this.pageSettings.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15708), EmbeddedData.ReadInt(15712));
            this.pageSettings.TabIndex = EmbeddedData.ReadInt(15716);
            this.pageSettings.TopMargin = EmbeddedData.ReadInt(15720);
            // 
            // checkLkeExtra
            // 
            this.checkLkeExtra.BackColor = System.Drawing.Color.Transparent;
            this.checkLkeExtra.Controls.Add(this.checkSpare);
            this.checkLkeExtra.HelpText = "";
            this.checkLkeExtra.LabelLenght = EmbeddedData.ReadInt(15724);
            this.checkLkeExtra.LabelText = StringPool.ReadPooledString(30874);
            this.checkLkeExtra.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15728), EmbeddedData.ReadInt(15732));
            this.checkLkeExtra.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15736));
            this.checkLkeExtra.Name = StringPool.ReadPooledString(30907);
            this.checkLkeExtra.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15740), EmbeddedData.ReadInt(15744));
            this.checkLkeExtra.TabIndex = EmbeddedData.ReadInt(15748);
            this.checkLkeExtra.Text = StringPool.ReadPooledString(30874);
            // 
            // checkSpareTwo
            // 
            this.checkSpareTwo.BackColor = System.Drawing.Color.Transparent;
            this.checkSpareTwo.HelpText = "";
            this.checkSpareTwo.LabelLenght = EmbeddedData.ReadInt(15752);
            this.checkSpareTwo.LabelText = StringPool.ReadPooledString(30928);
            this.checkSpareTwo.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15756), EmbeddedData.ReadInt(15760));
            this.checkSpareTwo.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15764));
            this.checkSpareTwo.Name = StringPool.ReadPooledString(30947);
            this.checkSpareTwo.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15768), EmbeddedData.ReadInt(15772));
            this.checkSpareTwo.TabIndex = EmbeddedData.ReadInt(15776);
            this.checkSpareTwo.Text = StringPool.ReadPooledString(30928);
            this.checkSpareTwo.Visible = EmbeddedData.ReadInt(15780) != 0;
            // 
            // spinHeaderHeight
            // 
            this.spinHeaderHeight.EditValue = new decimal(IntArrayFactory.CreateArray(EmbeddedData.ReadInt(15784)));
            this.spinHeaderHeight.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15788), EmbeddedData.ReadInt(15792));
            this.spinHeaderHeight.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15796));
            this.spinHeaderHeight.Name = StringPool.ReadPooledString(30968);
            this.spinHeaderHeight.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(15800));
            this.spinHeaderHeight.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spinHeaderHeight.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(15804) != 0;
            this.spinHeaderHeight.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(15808) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] headerHeightButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(15812));
            headerHeightButtons[EmbeddedData.ReadInt(15816)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.spinHeaderHeight.Properties.Buttons.AddRange(headerHeightButtons);
            this.spinHeaderHeight.Properties.DisplayFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinHeaderHeight.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(15820);
            this.spinHeaderHeight.Properties.EditFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinHeaderHeight.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(15824);
            this.spinHeaderHeight.Properties.Mask.EditMask = StringPool.ReadPooledString(29165);
            int[] headerHeightMax = IntArrayFactory.CreateArray(EmbeddedData.ReadInt(15828));
            headerHeightMax[EmbeddedData.ReadInt(15832)] = EmbeddedData.ReadInt(15836);
            this.spinHeaderHeight.Properties.MaxValue = new decimal(headerHeightMax);
            this.spinHeaderHeight.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15840), EmbeddedData.ReadInt(15844));
            this.spinHeaderHeight.TabIndex = EmbeddedData.ReadInt(15848);
            // 
            // captionLabel11
            // 
            this.captionLabel11.HelpText = "";
            this.captionLabel11.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15852), EmbeddedData.ReadInt(15856));
            this.captionLabel11.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15860), EmbeddedData.ReadInt(15864), EmbeddedData.ReadInt(15868), EmbeddedData.ReadInt(15872));
            this.captionLabel11.Name = StringPool.ReadPooledString(31001);
            this.captionLabel11.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15876), EmbeddedData.ReadInt(15880));
            this.captionLabel11.TabIndex = EmbeddedData.ReadInt(15884);
            this.captionLabel11.Text = StringPool.ReadPooledString(31032);
            this.captionLabel11.TextAlign = (System.Drawing.ContentAlignment)EmbeddedData.ReadInt(15888);
            // 
            // groupLogo
            // 
            this.groupLogo.Controls.Add(this.checkTotalRecord);
            this.groupLogo.Controls.Add(this.captionLabel9);
            this.groupLogo.Controls.Add(this.spinHeaderHeight);
            this.groupLogo.Controls.Add(this.captionLabel10);
            this.groupLogo.Controls.Add(this.captionLabel11);
            this.groupLogo.Controls.Add(this.spinNumFileReport);
            this.groupLogo.Controls.Add(this.checkLkeExtra);
            this.groupLogo.Controls.Add(this.spinDetailHeight);
            this.groupLogo.Controls.Add(this.checkSpareTwo);
            this.groupLogo.Controls.Add(this.checkOrder);
            this.groupLogo.Controls.Add(this.checkBalance);
            this.groupLogo.Controls.Add(this.checkBalanceNote);
            this.groupLogo.Controls.Add(this.checkLkeNote);
            this.groupLogo.Controls.Add(this.checkLke);
            this.groupLogo.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15892), EmbeddedData.ReadInt(15896));
            this.groupLogo.Name = StringPool.ReadPooledString(31065);
            this.groupLogo.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15900), EmbeddedData.ReadInt(15904));
            this.groupLogo.TabIndex = EmbeddedData.ReadInt(15908);
            this.groupLogo.Text = StringPool.ReadPooledString(31086);
            // 
            // checkTotalRecord
            // 
            this.checkTotalRecord.BackColor = System.Drawing.Color.Transparent;
            this.checkTotalRecord.Controls.Add(this.checkSpareThree);
            this.checkTotalRecord.HelpText = "";
            this.checkTotalRecord.LabelLenght = EmbeddedData.ReadInt(15912);
            this.checkTotalRecord.LabelText = StringPool.ReadPooledString(31095);
            this.checkTotalRecord.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15916), EmbeddedData.ReadInt(15920));
            this.checkTotalRecord.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15924));
            this.checkTotalRecord.Name = StringPool.ReadPooledString(31130);
            this.checkTotalRecord.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15928), EmbeddedData.ReadInt(15932));
            this.checkTotalRecord.TabIndex = EmbeddedData.ReadInt(15936);
            this.checkTotalRecord.Text = StringPool.ReadPooledString(31095);
            // 
            // checkSpareThree
            // 
            this.checkSpareThree.BackColor = System.Drawing.Color.Transparent;
            this.checkSpareThree.HelpText = "";
            this.checkSpareThree.LabelLenght = EmbeddedData.ReadInt(15940);
            this.checkSpareThree.LabelText = StringPool.ReadPooledString(30707);
            this.checkSpareThree.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15944), EmbeddedData.ReadInt(15948));
            this.checkSpareThree.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(15952));
            this.checkSpareThree.Name = StringPool.ReadPooledString(31167);
            this.checkSpareThree.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15956), EmbeddedData.ReadInt(15960));
            this.checkSpareThree.TabIndex = EmbeddedData.ReadInt(15964);
            this.checkSpareThree.Text = StringPool.ReadPooledString(30707);
            // 
            // groupHeaderText
            // 
            this.groupHeaderText.Controls.Add(this.spinMarginTop);
            this.groupHeaderText.Controls.Add(this.captionLabel2);
            this.groupHeaderText.Controls.Add(this.captionLabel3);
            this.groupHeaderText.Controls.Add(this.spinMarginBottom);
            this.groupHeaderText.Controls.Add(this.captionLabel4);
            this.groupHeaderText.Controls.Add(this.spinMarginLeft);
            this.groupHeaderText.Controls.Add(this.comboPageOrientation);
            this.groupHeaderText.Controls.Add(this.captionLabel5);
            this.groupHeaderText.Controls.Add(this.captionLabel8);
            this.groupHeaderText.Controls.Add(this.comboPaperSize);
            this.groupHeaderText.Controls.Add(this.spinMarginRight);
            this.groupHeaderText.Controls.Add(this.captionLabel7);
            this.groupHeaderText.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15968), EmbeddedData.ReadInt(15972));
            this.groupHeaderText.Name = StringPool.ReadPooledString(31192);
            this.groupHeaderText.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15976), EmbeddedData.ReadInt(15980));
            this.groupHeaderText.TabIndex = EmbeddedData.ReadInt(15984);
            this.groupHeaderText.Text = StringPool.ReadPooledString(31219);
            // 
            // groupMargins
            // 
            this.groupMargins.Controls.Add(this.checkUnderlineCompanyName);
            this.groupMargins.Controls.Add(this.checkShowLogo);
            this.groupMargins.Controls.Add(this.captionLabel16);
            this.groupMargins.Controls.Add(this.spinPositionLogo);
            this.groupMargins.Controls.Add(this.captionLabel13);
            this.groupMargins.Controls.Add(this.spinLengthHeaderTextLeft);
            this.groupMargins.Controls.Add(this.captionLabel12);
            this.groupMargins.Controls.Add(this.spinPosHeaderTextLeft);
            this.groupMargins.Location = new System.Drawing.Point(EmbeddedData.ReadInt(15988), EmbeddedData.ReadInt(15992));
            this.groupMargins.Name = StringPool.ReadPooledString(31240);
            this.groupMargins.Size = new System.Drawing.Size(EmbeddedData.ReadInt(15996), EmbeddedData.ReadInt(16000));
            this.groupMargins.TabIndex = EmbeddedData.ReadInt(16004);
            this.groupMargins.Text = StringPool.ReadPooledString(31263);
            // 
            // checkUnderlineCompanyName
            // 
            this.checkUnderlineCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.checkUnderlineCompanyName.HelpText = "";
            this.checkUnderlineCompanyName.LabelLenght = EmbeddedData.ReadInt(16008);
            this.checkUnderlineCompanyName.LabelText = StringPool.ReadPooledString(31298);
            this.checkUnderlineCompanyName.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16012), EmbeddedData.ReadInt(16016));
            this.checkUnderlineCompanyName.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(16020));
            this.checkUnderlineCompanyName.Name = StringPool.ReadPooledString(31345);
            this.checkUnderlineCompanyName.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16024), EmbeddedData.ReadInt(16028));
            this.checkUnderlineCompanyName.TabIndex = EmbeddedData.ReadInt(16032);
            this.checkUnderlineCompanyName.Text = StringPool.ReadPooledString(31298);
            // 
            // checkShowLogo
            // 
            this.checkShowLogo.BackColor = System.Drawing.Color.Transparent;
            this.checkShowLogo.HelpText = "";
            this.checkShowLogo.LabelLenght = EmbeddedData.ReadInt(16036);
            this.checkShowLogo.LabelText = StringPool.ReadPooledString(31392);
            this.checkShowLogo.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16040), EmbeddedData.ReadInt(16044));
            this.checkShowLogo.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(16048));
            this.checkShowLogo.Name = StringPool.ReadPooledString(31411);
            this.checkShowLogo.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16052), EmbeddedData.ReadInt(16056));
            this.checkShowLogo.TabIndex = EmbeddedData.ReadInt(16060);
            this.checkShowLogo.Text = StringPool.ReadPooledString(31392);
            // 
            // captionLabel16
            // 
            this.captionLabel16.HelpText = "";
            this.captionLabel16.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16064), EmbeddedData.ReadInt(16068));
            this.captionLabel16.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(16072), EmbeddedData.ReadInt(16076), EmbeddedData.ReadInt(16080), EmbeddedData.ReadInt(16084));
            this.captionLabel16.Name = StringPool.ReadPooledString(31434);
            this.captionLabel16.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16088), EmbeddedData.ReadInt(16092));
            this.captionLabel16.TabIndex = EmbeddedData.ReadInt(16096);
            this.captionLabel16.Text = StringPool.ReadPooledString(31453);
            this.captionLabel16.TextAlign = (System.Drawing.ContentAlignment)EmbeddedData.ReadInt(16100);
            // 
            // spinPositionLogo
            // 
            this.spinPositionLogo.EditValue = new decimal(IntArrayFactory.CreateArray(EmbeddedData.ReadInt(16104)));
            this.spinPositionLogo.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16108), EmbeddedData.ReadInt(16112));
            this.spinPositionLogo.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(16116));
            this.spinPositionLogo.Name = StringPool.ReadPooledString(31480);
            this.spinPositionLogo.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(16120));
            this.spinPositionLogo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spinPositionLogo.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(16124) != 0;
            this.spinPositionLogo.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(16128) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] positionLogoButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(16132));
            positionLogoButtons[EmbeddedData.ReadInt(16136)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.spinPositionLogo.Properties.Buttons.AddRange(positionLogoButtons);
            this.spinPositionLogo.Properties.DisplayFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinPositionLogo.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(16140);
            this.spinPositionLogo.Properties.EditFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinPositionLogo.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(16144);
            this.spinPositionLogo.Properties.Mask.EditMask = StringPool.ReadPooledString(29165);
            this.spinPositionLogo.Properties.EditValueChanged += new System.EventHandler(this.ApplyPageMargins);
            this.spinPositionLogo.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16148), EmbeddedData.ReadInt(16152));
            this.spinPositionLogo.TabIndex = EmbeddedData.ReadInt(16156);
            // 
            // captionLabel13
            // 
            this.captionLabel13.HelpText = "";
            this.captionLabel13.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16160), EmbeddedData.ReadInt(16164));
            this.captionLabel13.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(16168), EmbeddedData.ReadInt(16172), EmbeddedData.ReadInt(16176), EmbeddedData.ReadInt(16180));
            this.captionLabel13.Name = StringPool.ReadPooledString(31503);
            this.captionLabel13.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16184), EmbeddedData.ReadInt(16188));
            this.captionLabel13.TabIndex = EmbeddedData.ReadInt(16192);
            this.captionLabel13.Text = StringPool.ReadPooledString(31522);
            this.captionLabel13.TextAlign = (System.Drawing.ContentAlignment)EmbeddedData.ReadInt(16196);
            // 
            // spinLengthHeaderTextLeft
            // 
            this.spinLengthHeaderTextLeft.EditValue = new decimal(IntArrayFactory.CreateArray(EmbeddedData.ReadInt(16200)));
            this.spinLengthHeaderTextLeft.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16204), EmbeddedData.ReadInt(16208));
            this.spinLengthHeaderTextLeft.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(16212));
            this.spinLengthHeaderTextLeft.Name = StringPool.ReadPooledString(31535);
            this.spinLengthHeaderTextLeft.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(16216));
            this.spinLengthHeaderTextLeft.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spinLengthHeaderTextLeft.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(16220) != 0;
            this.spinLengthHeaderTextLeft.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(16224) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] lengthLeftButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(16228));
            lengthLeftButtons[EmbeddedData.ReadInt(16232)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.spinLengthHeaderTextLeft.Properties.Buttons.AddRange(lengthLeftButtons);
            this.spinLengthHeaderTextLeft.Properties.DisplayFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinLengthHeaderTextLeft.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(16236);
            this.spinLengthHeaderTextLeft.Properties.EditFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinLengthHeaderTextLeft.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(16240);
            this.spinLengthHeaderTextLeft.Properties.Mask.EditMask = StringPool.ReadPooledString(29165);
            this.spinLengthHeaderTextLeft.Properties.EditValueChanged += new System.EventHandler(this.ApplyPageMargins);
            this.spinLengthHeaderTextLeft.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16244), EmbeddedData.ReadInt(16248));
            this.spinLengthHeaderTextLeft.TabIndex = EmbeddedData.ReadInt(16252);
            // 
            // captionLabel12
            // 
            this.captionLabel12.HelpText = "";
            this.captionLabel12.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16256), EmbeddedData.ReadInt(16260));
            this.captionLabel12.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(16264), EmbeddedData.ReadInt(16268), EmbeddedData.ReadInt(16272), EmbeddedData.ReadInt(16276));
            this.captionLabel12.Name = StringPool.ReadPooledString(31576);
            this.captionLabel12.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16280), EmbeddedData.ReadInt(16284));
            this.captionLabel12.TabIndex = EmbeddedData.ReadInt(16288);
            this.captionLabel12.Text = StringPool.ReadPooledString(31607);
            this.captionLabel12.TextAlign = (System.Drawing.ContentAlignment)EmbeddedData.ReadInt(16292);
            this.captionLabel12.Click += new System.EventHandler(this.OnPageSetupShown);
            // 
            // spinPosHeaderTextLeft
            // 
            this.spinPosHeaderTextLeft.EditValue = new decimal(IntArrayFactory.CreateArray(EmbeddedData.ReadInt(16296)));
            this.spinPosHeaderTextLeft.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16300), EmbeddedData.ReadInt(16304));
            this.spinPosHeaderTextLeft.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(16308));
            this.spinPosHeaderTextLeft.Name = StringPool.ReadPooledString(31624);
            this.spinPosHeaderTextLeft.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(16312));
            this.spinPosHeaderTextLeft.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spinPosHeaderTextLeft.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(16316) != 0;
            this.spinPosHeaderTextLeft.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(16320) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] posLeftButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(16324));
            posLeftButtons[EmbeddedData.ReadInt(16328)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.spinPosHeaderTextLeft.Properties.Buttons.AddRange(posLeftButtons);
            this.spinPosHeaderTextLeft.Properties.DisplayFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinPosHeaderTextLeft.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(16332);
            this.spinPosHeaderTextLeft.Properties.EditFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinPosHeaderTextLeft.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(16336);
            this.spinPosHeaderTextLeft.Properties.Mask.EditMask = StringPool.ReadPooledString(29165);
            this.spinPosHeaderTextLeft.Properties.EditValueChanged += new System.EventHandler(this.ApplyPageMargins);
            this.spinPosHeaderTextLeft.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16340), EmbeddedData.ReadInt(16344));
            this.spinPosHeaderTextLeft.TabIndex = EmbeddedData.ReadInt(16348);
            // 
            // groupOptions
            // 
            this.groupOptions.Controls.Add(this.captionLabel14);
            this.groupOptions.Controls.Add(this.spinLengthHeaderTextRight);
            this.groupOptions.Controls.Add(this.captionLabel15);
            this.groupOptions.Controls.Add(this.spinPosHeaderTextRight);
            this.groupOptions.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16352), EmbeddedData.ReadInt(16356));
            this.groupOptions.Name = StringPool.ReadPooledString(31659);
            this.groupOptions.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16360), EmbeddedData.ReadInt(16364));
            this.groupOptions.TabIndex = EmbeddedData.ReadInt(16368);
            this.groupOptions.Text = StringPool.ReadPooledString(31692);
            // 
            // captionLabel14
            // 
            this.captionLabel14.HelpText = "";
            this.captionLabel14.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16372), EmbeddedData.ReadInt(16376));
            this.captionLabel14.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(16380), EmbeddedData.ReadInt(16384), EmbeddedData.ReadInt(16388), EmbeddedData.ReadInt(16392));
            this.captionLabel14.Name = StringPool.ReadPooledString(31729);
            this.captionLabel14.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16396), EmbeddedData.ReadInt(16400));
            this.captionLabel14.TabIndex = EmbeddedData.ReadInt(16404);
            this.captionLabel14.Text = StringPool.ReadPooledString(31522);
            this.captionLabel14.TextAlign = (System.Drawing.ContentAlignment)EmbeddedData.ReadInt(16408);
            // 
            // spinLengthHeaderTextRight
            // 
            this.spinLengthHeaderTextRight.EditValue = new decimal(IntArrayFactory.CreateArray(EmbeddedData.ReadInt(16412)));
            this.spinLengthHeaderTextRight.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16416), EmbeddedData.ReadInt(16420));
            this.spinLengthHeaderTextRight.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(16424));
            this.spinLengthHeaderTextRight.Name = StringPool.ReadPooledString(31748);
            this.spinLengthHeaderTextRight.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(16428));
            this.spinLengthHeaderTextRight.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spinLengthHeaderTextRight.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(16432) != 0;
            this.spinLengthHeaderTextRight.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(16436) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] lengthRightButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(16440));
            lengthRightButtons[EmbeddedData.ReadInt(16444)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.spinLengthHeaderTextRight.Properties.Buttons.AddRange(lengthRightButtons);
            this.spinLengthHeaderTextRight.Properties.DisplayFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinLengthHeaderTextRight.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(16448);
            this.spinLengthHeaderTextRight.Properties.EditFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinLengthHeaderTextRight.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(16452);
            this.spinLengthHeaderTextRight.Properties.Mask.EditMask = StringPool.ReadPooledString(29165);
            this.spinLengthHeaderTextRight.Properties.EditValueChanged += new System.EventHandler(this.ApplyPageMargins);
            this.spinLengthHeaderTextRight.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16456), EmbeddedData.ReadInt(16460));
            this.spinLengthHeaderTextRight.TabIndex = EmbeddedData.ReadInt(16464);
            // 
            // captionLabel15
            // 
            this.captionLabel15.HelpText = "";
            this.captionLabel15.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16468), EmbeddedData.ReadInt(16472));
            this.captionLabel15.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(16476), EmbeddedData.ReadInt(16480), EmbeddedData.ReadInt(16484), EmbeddedData.ReadInt(16488));
            this.captionLabel15.Name = StringPool.ReadPooledString(31791);
            this.captionLabel15.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16492), EmbeddedData.ReadInt(16496));
            this.captionLabel15.TabIndex = EmbeddedData.ReadInt(16500);
            this.captionLabel15.Text = StringPool.ReadPooledString(31607);
            this.captionLabel15.TextAlign = (System.Drawing.ContentAlignment)EmbeddedData.ReadInt(16504);
            // 
            // spinPosHeaderTextRight
            // 
            this.spinPosHeaderTextRight.EditValue = new decimal(IntArrayFactory.CreateArray(EmbeddedData.ReadInt(16508)));
            this.spinPosHeaderTextRight.Location = new System.Drawing.Point(EmbeddedData.ReadInt(16512), EmbeddedData.ReadInt(16516));
            this.spinPosHeaderTextRight.Margin = new System.Windows.Forms.Padding(EmbeddedData.ReadInt(16520));
            this.spinPosHeaderTextRight.Name = StringPool.ReadPooledString(31810);
            this.spinPosHeaderTextRight.Properties.Appearance.Font = new System.Drawing.Font(StringPool.ReadPooledString(30311), EmbeddedData.ReadFloat(16524));
            this.spinPosHeaderTextRight.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.spinPosHeaderTextRight.Properties.Appearance.Options.UseFont = EmbeddedData.ReadInt(16528) != 0;
            this.spinPosHeaderTextRight.Properties.Appearance.Options.UseForeColor = EmbeddedData.ReadInt(16532) != 0;
            DevExpress.XtraEditors.Controls.EditorButton[] posRightButtons = EditorButtonArrayFactory.CreateArray(EmbeddedData.ReadInt(16536));
            posRightButtons[EmbeddedData.ReadInt(16540)] = new DevExpress.XtraEditors.Controls.EditorButton();
            this.spinPosHeaderTextRight.Properties.Buttons.AddRange(posRightButtons);
            this.spinPosHeaderTextRight.Properties.DisplayFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinPosHeaderTextRight.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(16544);
            this.spinPosHeaderTextRight.Properties.EditFormat.FormatString = StringPool.ReadPooledString(29165);
            this.spinPosHeaderTextRight.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedData.ReadInt(16548);
            this.spinPosHeaderTextRight.Properties.Mask.EditMask = StringPool.ReadPooledString(29165);
            this.spinPosHeaderTextRight.Properties.EditValueChanged += new System.EventHandler(this.ApplyPageMargins);
            this.spinPosHeaderTextRight.Size = new System.Drawing.Size(EmbeddedData.ReadInt(16552), EmbeddedData.ReadInt(16556));
            this.spinPosHeaderTextRight.TabIndex = EmbeddedData.ReadInt(16560);
            // 
            // FrmPageSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 779);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPageSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Page Settings";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinMarginTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMarginBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMarginLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMarginRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPaperSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPageOrientation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDetailHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinNumFileReport.Properties)).EndInit();
            this.checkLkeExtra.ResumeLayout(EmbeddedData.ReadInt(16620) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.spinHeaderHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLogo)).EndInit();
            this.groupLogo.ResumeLayout(EmbeddedData.ReadInt(16624) != 0);
            this.checkTotalRecord.ResumeLayout(EmbeddedData.ReadInt(16628) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeaderText)).EndInit();
            this.groupHeaderText.ResumeLayout(EmbeddedData.ReadInt(16632) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupMargins)).EndInit();
            this.groupMargins.ResumeLayout(EmbeddedData.ReadInt(16636) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.spinPositionLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLengthHeaderTextLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPosHeaderTextLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOptions)).EndInit();
            this.groupOptions.ResumeLayout(EmbeddedData.ReadInt(16640) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.spinLengthHeaderTextRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPosHeaderTextRight.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
