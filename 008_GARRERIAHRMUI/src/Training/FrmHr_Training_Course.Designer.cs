using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.Training
{
    public partial class FrmHr_Training_Course : FrmBase2
    {
        private void InitializeComponent()
        {
            this.codeText = new GARRERIATextCom();
            this.startDate = new GARRERIADateCom();
            this.nameText = new GARRERIATextCom();
            this.planDate = new GARRERIADateCom();
            this.endDate = new GARRERIADateCom();
            this.approveDate = new GARRERIADateCom();
            this.closeDate = new GARRERIADateCom();
            this.costNumeric = new GARRERIANumericCom();
            this.hoursNumeric = new GARRERIANumericCom();
            this.statusCombo = new GARRERIAComboCom();
            this.primaryNameId = new GARRERIANameIDCom();
            this.periodFromDate = new GARRERIADateCom();
            this.periodToDate = new GARRERIADateCom();
            this.mainGroup = new GARRERIAGroupBox();
            this.evaluationGroup = new GARRERIAGroupBox();
            this.costGroup = new GARRERIAGroupBox();
            this.detailGroup = new GARRERIAGroupBox();
            this.capacityNumeric = new GARRERIANumericCom();
            this.descriptionMemo = new GARRERIAMemoCom();
            this.remarkText = new GARRERIATextCom();
            this.venueText = new GARRERIATextCom();
            this.scheduleGroup = new GARRERIAGroupBox();
            this.minScoreNumeric = new GARRERIANumericCom();
            this.maxScoreNumeric = new GARRERIANumericCom();
            this.passScoreNumeric = new GARRERIANumericCom();
            this.resultGroup = new GARRERIAGroupBox();
            this.attendanceNumeric = new GARRERIANumericCom();
            this.absenceNumeric = new GARRERIANumericCom();
            this.lateNumeric = new GARRERIANumericCom();
            this.earlyLeaveNumeric = new GARRERIANumericCom();
            this.resultCombo = new GARRERIAComboCom();
            this.deliveryCombo = new GARRERIAComboCom();
            this.categoryCombo = new GARRERIAComboCom();
            this.typeCombo = new GARRERIAComboCom();
            this.levelCombo = new GARRERIAComboCom();
            this.durationNumeric = new GARRERIANumericCom();
            this.ratingNumeric = new GARRERIANumericCom();
            this.noteText = new GARRERIATextCom();
            this.checkListCom = new GARRERIACheckListCom();
            this.ownerCombo = new GARRERIAComboCom();
            this.secondaryNameId = new GARRERIANameIDCom();

            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainGroup)).BeginInit();
            this.mainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evaluationGroup)).BeginInit();
            this.evaluationGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.costGroup)).BeginInit();
            this.costGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailGroup)).BeginInit();
            this.detailGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleGroup)).BeginInit();
            this.scheduleGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultGroup)).BeginInit();
            this.resultGroup.SuspendLayout();
            this.SuspendLayout();

            //---------------------------------
            // toolbar
            //---------------------------------
            this.toolbar.Size = new System.Drawing.Size(798, 101);

            //---------------------------------
            // groupBottom
            //---------------------------------
            this.groupBottom.Location = new System.Drawing.Point(0, 613);
            this.groupBottom.Size = new System.Drawing.Size(1255, 66);

            //---------------------------------
            // groupBottom0
            //---------------------------------
            this.groupBottom0.Location = new System.Drawing.Point(0, 612);
            this.groupBottom0.Size = new System.Drawing.Size(1255, 67);

            //---------------------------------
            // groupHeader
            //---------------------------------
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.secondaryNameId);
            this.groupHeader.Controls.Add(this.codeText);
            this.groupHeader.Controls.Add(this.nameText);
            this.groupHeader.Controls.Add(this.statusCombo);
            this.groupHeader.Controls.Add(this.primaryNameId);
            this.groupHeader.Controls.Add(this.planDate);
            this.groupHeader.Controls.Add(this.remarkText);
            this.groupHeader.Controls.Add(this.descriptionMemo);
            this.groupHeader.Controls.Add(this.venueText);
            this.groupHeader.Controls.Add(this.resultCombo);
            this.groupHeader.Controls.Add(this.categoryCombo);
            this.groupHeader.Controls.Add(this.typeCombo);
            this.groupHeader.Controls.Add(this.checkListCom);
            this.groupHeader.Controls.Add(this.noteText);
            this.groupHeader.Controls.Add(this.ownerCombo);
            this.groupHeader.Controls.Add(this.deliveryCombo);
            this.groupHeader.Controls.Add(this.levelCombo);
            this.groupHeader.Controls.Add(this.ratingNumeric);
            this.groupHeader.Controls.Add(this.earlyLeaveNumeric);
            this.groupHeader.Controls.Add(this.durationNumeric);
            this.groupHeader.Controls.Add(this.evaluationGroup);
            this.groupHeader.Controls.Add(this.mainGroup);
            this.groupHeader.Controls.Add(this.resultGroup);
            this.groupHeader.Controls.Add(this.detailGroup);
            this.groupHeader.Controls.Add(this.costGroup);
            this.groupHeader.Controls.Add(this.scheduleGroup);
            this.groupHeader.Size = new System.Drawing.Size(798, 513);

            //---------------------------------
            // groupGrid
            //---------------------------------
            this.groupGrid.Location = new System.Drawing.Point(0, 126);
            this.groupGrid.Size = new System.Drawing.Size(804, 378);

            //---------------------------------
            // palExtTop
            //---------------------------------
            this.palExtTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.palExtTop.Size = new System.Drawing.Size(1255, 531);

            //---------------------------------
            // palRight
            //---------------------------------
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(804, 0);
            this.palRight.Size = new System.Drawing.Size(421, 513);

            //---------------------------------
            // split
            //---------------------------------
            this.split.Size = new System.Drawing.Size(1255, 547);

            //---------------------------------
            // codeText
            //---------------------------------
            this.codeText.BackColor = System.Drawing.Color.Transparent;
            this.codeText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.codeText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.codeText.HelpText = "";
            this.codeText.LabelLength = 100;
            this.codeText.LabelText = "កូដ";
            this.codeText.Location = new System.Drawing.Point(460, 30);
            this.codeText.Name = "txtCodeBra";
            this.codeText.Size = new System.Drawing.Size(295, 22);
            this.codeText.TabIndex = 2;
            this.codeText.Text = "កូដ";

            //---------------------------------
            // startDate
            //---------------------------------
            this.startDate.BackColor = System.Drawing.Color.Transparent;
            this.startDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.startDate.HelpText = "";
            this.startDate.IsChanged = false;
            this.startDate.LabelLength = 100;
            this.startDate.LabelText = "ថ្ងៃចូល";
            this.startDate.Location = new System.Drawing.Point(33, 21);
            this.startDate.Name = "dateEffDte";
            this.startDate.Size = new System.Drawing.Size(325, 22);
            this.startDate.TabIndex = 8;
            this.startDate.Text = "ថ្ងៃចូល";

            //---------------------------------
            // nameText
            //---------------------------------
            this.nameText.BackColor = System.Drawing.Color.Transparent;
            this.nameText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nameText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.nameText.HelpText = "";
            this.nameText.LabelLength = 100;
            this.nameText.LabelText = "ឈ្មោះ";
            this.nameText.Location = new System.Drawing.Point(460, 56);
            this.nameText.Name = "txtNameBra";
            this.nameText.Size = new System.Drawing.Size(295, 22);
            this.nameText.TabIndex = 4;
            this.nameText.Text = "ឈ្មោះ";

            //---------------------------------
            // planDate
            //---------------------------------
            this.planDate.BackColor = System.Drawing.Color.Transparent;
            this.planDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.planDate.HelpText = "";
            this.planDate.IsChanged = false;
            this.planDate.LabelLength = 100;
            this.planDate.LabelText = "ថ្ងៃចេញ";
            this.planDate.Location = new System.Drawing.Point(33, 69);
            this.planDate.Name = "dateExpDte";
            this.planDate.Size = new System.Drawing.Size(325, 22);
            this.planDate.TabIndex = 10;
            this.planDate.Text = "ថ្ងៃចេញ";

            //---------------------------------
            // endDate
            //---------------------------------
            this.endDate.BackColor = System.Drawing.Color.Transparent;
            this.endDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.endDate.HelpText = "";
            this.endDate.IsChanged = false;
            this.endDate.LabelLength = 100;
            this.endDate.LabelText = "ថ្ងៃចេញ";
            this.endDate.Location = new System.Drawing.Point(33, 45);
            this.endDate.Name = "dateCrtDte";
            this.endDate.Size = new System.Drawing.Size(324, 22);
            this.endDate.TabIndex = 156;
            this.endDate.Text = "ថ្ងៃចេញ";

            //---------------------------------
            // approveDate
            //---------------------------------
            this.approveDate.BackColor = System.Drawing.Color.Transparent;
            this.approveDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.approveDate.HelpText = "";
            this.approveDate.IsChanged = false;
            this.approveDate.LabelLength = 100;
            this.approveDate.LabelText = "ថ្ងៃចូល";
            this.approveDate.Location = new System.Drawing.Point(33, 21);
            this.approveDate.Name = "dateRegStrDte";
            this.approveDate.Size = new System.Drawing.Size(323, 22);
            this.approveDate.TabIndex = 157;
            this.approveDate.Text = "ថ្ងៃចូល";
            this.approveDate.DateChanged += new System.EventHandler(this.OnPopupEditClosed);

            //---------------------------------
            // closeDate
            //---------------------------------
            this.closeDate.BackColor = System.Drawing.Color.Transparent;
            this.closeDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.closeDate.HelpText = "";
            this.closeDate.IsChanged = false;
            this.closeDate.LabelLength = 100;
            this.closeDate.LabelText = "ថ្ងៃចេញ";
            this.closeDate.Location = new System.Drawing.Point(33, 45);
            this.closeDate.Name = "dateRegEndDte";
            this.closeDate.Size = new System.Drawing.Size(322, 22);
            this.closeDate.TabIndex = 157;
            this.closeDate.Text = "ថ្ងៃចេញ";
            this.closeDate.DateChanged += new System.EventHandler(this.OnIdEditChanged);

            //---------------------------------
            // costNumeric
            //---------------------------------
            this.costNumeric.BackColor = System.Drawing.Color.Transparent;
            this.costNumeric.HelpText = "";
            this.costNumeric.IsChanged = false;
            this.costNumeric.LabelLength = 100;
            this.costNumeric.LabelText = "ចំនួនសរុប";
            this.costNumeric.Location = new System.Drawing.Point(33, 139);
            this.costNumeric.Max = new decimal(0);
            this.costNumeric.Min = new decimal(0);
            this.costNumeric.Name = "numericCom14";
            this.costNumeric.Size = new System.Drawing.Size(323, 22);
            this.costNumeric.TabIndex = 159;
            this.costNumeric.Text = "ចំនួនសរុប";

            //---------------------------------
            // hoursNumeric
            //---------------------------------
            this.hoursNumeric.BackColor = System.Drawing.Color.Transparent;
            this.hoursNumeric.HelpText = "";
            this.hoursNumeric.IsChanged = false;
            this.hoursNumeric.LabelLength = 100;
            this.hoursNumeric.LabelText = "ចំនួនចូលរាល់";
            this.hoursNumeric.Location = new System.Drawing.Point(33, 162);
            this.hoursNumeric.Max = new decimal(0);
            this.hoursNumeric.Min = new decimal(0);
            this.hoursNumeric.Name = "numericCom15";
            this.hoursNumeric.Size = new System.Drawing.Size(323, 22);
            this.hoursNumeric.TabIndex = 160;
            this.hoursNumeric.Text = "ចំនួនចូលរាល់";

            //---------------------------------
            // statusCombo
            //---------------------------------
            this.statusCombo.BackColor = System.Drawing.Color.Transparent;
            this.statusCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.statusCombo.HelpText = "";
            this.statusCombo.IsChanged = false;
            this.statusCombo.LabelLength = 100;
            this.statusCombo.LabelText = "ប្រភេទរបាយការ";
            this.statusCombo.Location = new System.Drawing.Point(33, 185);
            this.statusCombo.Name = "cmbCrsRpt";
            this.statusCombo.Size = new System.Drawing.Size(432, 22);
            this.statusCombo.TabIndex = 161;
            this.statusCombo.Text = "ប្រភេទរបាយការ";

            //---------------------------------
            // primaryNameId
            //---------------------------------
            this.primaryNameId.BackColor = System.Drawing.Color.Transparent;
            this.primaryNameId.DisplayName = "";
            this.primaryNameId.HelpText = "";
            this.primaryNameId.IsChanged = false;
            this.primaryNameId.LabelLength = 100;
            this.primaryNameId.LabelText = "សាលារៀន";
            this.primaryNameId.Location = new System.Drawing.Point(35, 5);
            this.primaryNameId.Name = "lookUpUsr";
            this.primaryNameId.Size = new System.Drawing.Size(220, 22);
            this.primaryNameId.TabIndex = 0;
            this.primaryNameId.Text = "សាលារៀន";
            this.primaryNameId.TextIDLength = 100;
            this.primaryNameId.TextNameLength = 100;
            this.primaryNameId.Lookup += this.OnLookupEditValidated;
            ((System.Windows.Forms.Control)(this.primaryNameId)).Leave += new System.EventHandler(this.OnMaintenanceValidated);

            //---------------------------------
            // periodFromDate
            //---------------------------------
            this.periodFromDate.BackColor = System.Drawing.Color.Transparent;
            this.periodFromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.periodFromDate.HelpText = "";
            this.periodFromDate.IsChanged = false;
            this.periodFromDate.LabelLength = 100;
            this.periodFromDate.LabelText = "ថ្ងៃចូល";
            this.periodFromDate.Location = new System.Drawing.Point(33, 21);
            this.periodFromDate.Name = "dateCom2";
            this.periodFromDate.Size = new System.Drawing.Size(218, 22);
            this.periodFromDate.TabIndex = 166;
            this.periodFromDate.Text = "ថ្ងៃចូល";

            //---------------------------------
            // periodToDate
            //---------------------------------
            this.periodToDate.BackColor = System.Drawing.Color.Transparent;
            this.periodToDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.periodToDate.HelpText = "";
            this.periodToDate.IsChanged = false;
            this.periodToDate.LabelLength = 100;
            this.periodToDate.LabelText = "ថ្ងៃចេញ";
            this.periodToDate.Location = new System.Drawing.Point(33, 45);
            this.periodToDate.Name = "dateCom1";
            this.periodToDate.Size = new System.Drawing.Size(218, 22);
            this.periodToDate.TabIndex = 167;
            this.periodToDate.Text = "ថ្ងៃចេញ";

            //---------------------------------
            // mainGroup
            //---------------------------------
            this.mainGroup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mainGroup.Appearance.Options.UseBackColor = false;
            this.mainGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mainGroup.Controls.Add(this.periodFromDate);
            this.mainGroup.Controls.Add(this.periodToDate);
            this.mainGroup.Location = new System.Drawing.Point(0, 253);
            this.mainGroup.Name = "groupBox3";
            this.mainGroup.Size = new System.Drawing.Size(384, 90);
            this.mainGroup.TabIndex = 171;
            this.mainGroup.Text = "ភូមិសាស្រ្ត";

            //---------------------------------
            // evaluationGroup
            //---------------------------------
            this.evaluationGroup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.evaluationGroup.Appearance.Options.UseBackColor = false;
            this.evaluationGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.evaluationGroup.Controls.Add(this.approveDate);
            this.evaluationGroup.Controls.Add(this.closeDate);
            this.evaluationGroup.Location = new System.Drawing.Point(0, 347);
            this.evaluationGroup.Name = "groupBox4";
            this.evaluationGroup.Size = new System.Drawing.Size(384, 90);
            this.evaluationGroup.TabIndex = 172;
            this.evaluationGroup.Text = "ភូមិសាស្រ្ត";

            //---------------------------------
            // costGroup
            //---------------------------------
            this.costGroup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.costGroup.Appearance.Options.UseBackColor = false;
            this.costGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.costGroup.Controls.Add(this.startDate);
            this.costGroup.Controls.Add(this.endDate);
            this.costGroup.Location = new System.Drawing.Point(385, 0);
            this.costGroup.Name = "groupBox2";
            this.costGroup.Size = new System.Drawing.Size(400, 90);
            this.costGroup.TabIndex = 173;
            this.costGroup.Text = "ភូមិសាស្រ្ត";

            //---------------------------------
            // detailGroup
            //---------------------------------
            this.detailGroup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.detailGroup.Appearance.Options.UseBackColor = false;
            this.detailGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.detailGroup.Controls.Add(this.capacityNumeric);
            this.detailGroup.Controls.Add(this.costNumeric);
            this.detailGroup.Controls.Add(this.hoursNumeric);
            this.detailGroup.Location = new System.Drawing.Point(385, 96);
            this.detailGroup.Name = "groupBox1";
            this.detailGroup.Size = new System.Drawing.Size(394, 192);
            this.detailGroup.TabIndex = 174;
            this.detailGroup.Text = "value";

            //---------------------------------
            // capacityNumeric
            //---------------------------------
            this.capacityNumeric.BackColor = System.Drawing.Color.Transparent;
            this.capacityNumeric.HelpText = "";
            this.capacityNumeric.IsChanged = false;
            this.capacityNumeric.LabelLength = 100;
            this.capacityNumeric.LabelText = "ចំនួនមកថ្នាក់";
            this.capacityNumeric.Location = new System.Drawing.Point(33, 184);
            this.capacityNumeric.Max = new decimal(0);
            this.capacityNumeric.Min = new decimal(0);
            this.capacityNumeric.Name = "numericCom19";
            this.capacityNumeric.Size = new System.Drawing.Size(323, 22);
            this.capacityNumeric.TabIndex = 160;
            this.capacityNumeric.Text = "ចំនួនមកថ្នាក់";
            // 
            // descriptionMemo
            // 
            this.descriptionMemo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.descriptionMemo.HelpText = "";
            this.descriptionMemo.LabelLength = 100;
            this.descriptionMemo.LabelText = "វិធាត";
            this.descriptionMemo.Location = new System.Drawing.Point(33, 107);
            this.descriptionMemo.Name = "memoCom1";
            this.descriptionMemo.Size = new System.Drawing.Size(323, 77);
            this.descriptionMemo.TabIndex = 27;
            this.descriptionMemo.Text = "វិធាត";
            // 
            // remarkText
            // 
            this.remarkText.BackColor = System.Drawing.Color.Transparent;
            this.remarkText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.remarkText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.remarkText.HelpText = "";
            this.remarkText.LabelLength = 100;
            this.remarkText.LabelText = "Code";
            this.remarkText.Location = new System.Drawing.Point(33, 33);
            this.remarkText.Name = "textCom2";
            this.remarkText.Size = new System.Drawing.Size(324, 22);
            this.remarkText.TabIndex = 26;
            this.remarkText.Text = "Code";
            // 
            // venueText
            // 
            this.venueText.BackColor = System.Drawing.Color.Transparent;
            this.venueText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.venueText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.venueText.HelpText = "";
            this.venueText.LabelLength = 100;
            this.venueText.LabelText = "លេខកូដបុគ្គលិក";
            this.venueText.Location = new System.Drawing.Point(34, 10);
            this.venueText.Name = "textCom1";
            this.venueText.Size = new System.Drawing.Size(323, 22);
            this.venueText.TabIndex = 11;
            this.venueText.Text = "លេខកូដបុគ្គលិក";
            // 
            // scheduleGroup
            // 
            this.scheduleGroup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.scheduleGroup.Appearance.Options.UseBackColor = false;
            this.scheduleGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.scheduleGroup.Controls.Add(this.minScoreNumeric);
            this.scheduleGroup.Controls.Add(this.maxScoreNumeric);
            this.scheduleGroup.Controls.Add(this.passScoreNumeric);
            this.scheduleGroup.Location = new System.Drawing.Point(385, 292);
            this.scheduleGroup.Name = "groupBox6";
            this.scheduleGroup.Size = new System.Drawing.Size(384, 213);
            this.scheduleGroup.TabIndex = 172;
            this.scheduleGroup.Text = "វត្តមាន";
            // 
            // minScoreNumeric
            // 
            this.minScoreNumeric.BackColor = System.Drawing.Color.Transparent;
            this.minScoreNumeric.HelpText = "";
            this.minScoreNumeric.IsChanged = false;
            this.minScoreNumeric.LabelLength = 100;
            this.minScoreNumeric.LabelText = "ចំនួនមកថ្នាក់";
            this.minScoreNumeric.Location = new System.Drawing.Point(30, 138);
            this.minScoreNumeric.Max = new decimal(0);
            this.minScoreNumeric.Min = new decimal(0);
            this.minScoreNumeric.Name = "numericCom11";
            this.minScoreNumeric.Size = new System.Drawing.Size(323, 22);
            this.minScoreNumeric.TabIndex = 1;
            this.minScoreNumeric.Text = "ចំនួនមកថ្នាក់";
            // 
            // maxScoreNumeric
            // 
            this.maxScoreNumeric.BackColor = System.Drawing.Color.Transparent;
            this.maxScoreNumeric.HelpText = "";
            this.maxScoreNumeric.IsChanged = false;
            this.maxScoreNumeric.LabelLength = 100;
            this.maxScoreNumeric.LabelText = "ចំនួនសរុប";
            this.maxScoreNumeric.Location = new System.Drawing.Point(30, 92);
            this.maxScoreNumeric.Max = new decimal(0);
            this.maxScoreNumeric.Min = new decimal(0);
            this.maxScoreNumeric.Name = "numericCom10";
            this.maxScoreNumeric.Size = new System.Drawing.Size(323, 22);
            this.maxScoreNumeric.TabIndex = 1;
            this.maxScoreNumeric.Text = "ចំនួនសរុប";
            // 
            // passScoreNumeric
            // 
            this.passScoreNumeric.BackColor = System.Drawing.Color.Transparent;
            this.passScoreNumeric.HelpText = "";
            this.passScoreNumeric.IsChanged = false;
            this.passScoreNumeric.LabelLength = 100;
            this.passScoreNumeric.LabelText = "ចំនួនចូលរាល់";
            this.passScoreNumeric.Location = new System.Drawing.Point(30, 46);
            this.passScoreNumeric.Max = new decimal(0);
            this.passScoreNumeric.Min = new decimal(0);
            this.passScoreNumeric.Name = "numericCom9";
            this.passScoreNumeric.Size = new System.Drawing.Size(323, 22);
            this.passScoreNumeric.TabIndex = 0;
            this.passScoreNumeric.Text = "ចំនួនចូលរាល់";
            // 
            // resultGroup
            // 
            this.resultGroup.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.resultGroup.Appearance.Options.UseBackColor = false;
            this.resultGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.resultGroup.Controls.Add(this.attendanceNumeric);
            this.resultGroup.Controls.Add(this.absenceNumeric);
            this.resultGroup.Controls.Add(this.lateNumeric);
            this.resultGroup.Location = new System.Drawing.Point(1168, 108);
            this.resultGroup.Name = "groupBox7";
            this.resultGroup.Size = new System.Drawing.Size(384, 213);
            this.resultGroup.TabIndex = 172;
            this.resultGroup.Text = "វត្តមាន";
            // 
            // attendanceNumeric
            // 
            this.attendanceNumeric.BackColor = System.Drawing.Color.Transparent;
            this.attendanceNumeric.HelpText = "";
            this.attendanceNumeric.IsChanged = false;
            this.attendanceNumeric.LabelLength = 100;
            this.attendanceNumeric.LabelText = "ចំនួនអតិថិជនថ្មី";
            this.attendanceNumeric.Location = new System.Drawing.Point(31, 121);
            this.attendanceNumeric.Max = new decimal(0);
            this.attendanceNumeric.Min = new decimal(0);
            this.attendanceNumeric.Name = "numericCom6";
            this.attendanceNumeric.Size = new System.Drawing.Size(321, 22);
            this.attendanceNumeric.TabIndex = 22;
            this.attendanceNumeric.Text = "ចំនួនអតិថិជនថ្មី";
            // 
            // absenceNumeric
            // 
            this.absenceNumeric.BackColor = System.Drawing.Color.Transparent;
            this.absenceNumeric.HelpText = "";
            this.absenceNumeric.IsChanged = false;
            this.absenceNumeric.LabelLength = 100;
            this.absenceNumeric.LabelText = "ចំនួនអតិថិជនសរុប";
            this.absenceNumeric.Location = new System.Drawing.Point(31, 98);
            this.absenceNumeric.Max = new decimal(0);
            this.absenceNumeric.Min = new decimal(0);
            this.absenceNumeric.Name = "numericCom5";
            this.absenceNumeric.Size = new System.Drawing.Size(321, 22);
            this.absenceNumeric.TabIndex = 20;
            this.absenceNumeric.Text = "ចំនួនអតិថិជនសរុប";
            // 
            // lateNumeric
            // 
            this.lateNumeric.BackColor = System.Drawing.Color.Transparent;
            this.lateNumeric.HelpText = "";
            this.lateNumeric.IsChanged = false;
            this.lateNumeric.LabelLength = 100;
            this.lateNumeric.LabelText = "ចំនួនចូលរាល់";
            this.lateNumeric.Location = new System.Drawing.Point(31, 75);
            this.lateNumeric.Max = new decimal(0);
            this.lateNumeric.Min = new decimal(0);
            this.lateNumeric.Name = "numericCom4";
            this.lateNumeric.Size = new System.Drawing.Size(321, 22);
            this.lateNumeric.TabIndex = 20;
            this.lateNumeric.Text = "ចំនួនចូលរាល់";
            // 
            // earlyLeaveNumeric
            // 
            this.earlyLeaveNumeric.BackColor = System.Drawing.Color.Transparent;
            this.earlyLeaveNumeric.HelpText = "";
            this.earlyLeaveNumeric.IsChanged = false;
            this.earlyLeaveNumeric.LabelLength = 100;
            this.earlyLeaveNumeric.LabelText = "ចំនួនភ្ញៀវចូលរាល់";
            this.earlyLeaveNumeric.Location = new System.Drawing.Point(31, 52);
            this.earlyLeaveNumeric.Max = new decimal(0);
            this.earlyLeaveNumeric.Min = new decimal(0);
            this.earlyLeaveNumeric.Name = "numericCom3";
            this.earlyLeaveNumeric.Size = new System.Drawing.Size(321, 22);
            this.earlyLeaveNumeric.TabIndex = 19;
            this.earlyLeaveNumeric.Text = "ចំនួនភ្ញៀវចូលរាល់";
            // 
            // resultCombo
            // 
            this.resultCombo.BackColor = System.Drawing.Color.Transparent;
            this.resultCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.resultCombo.HelpText = "";
            this.resultCombo.IsChanged = false;
            this.resultCombo.LabelLength = 100;
            this.resultCombo.LabelText = "ប្រភេទឯកសទេសភាព";
            this.resultCombo.Location = new System.Drawing.Point(33, 163);
            this.resultCombo.Name = "cboTrnTyp";
            this.resultCombo.Size = new System.Drawing.Size(218, 22);
            this.resultCombo.TabIndex = 12;
            this.resultCombo.Text = "ប្រភេទឯកសទេសភាព";
            // 
            // deliveryCombo
            // 
            this.deliveryCombo.BackColor = System.Drawing.Color.Transparent;
            this.deliveryCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.deliveryCombo.HelpText = "";
            this.deliveryCombo.IsChanged = false;
            this.deliveryCombo.LabelLength = 100;
            this.deliveryCombo.LabelText = "Delivery";
            this.deliveryCombo.Location = new System.Drawing.Point(460, 134);
            this.deliveryCombo.Name = "deliveryCombo";
            this.deliveryCombo.Size = new System.Drawing.Size(295, 22);
            this.deliveryCombo.TabIndex = 176;
            this.deliveryCombo.Text = "Delivery";
            // 
            // categoryCombo
            // 
            this.categoryCombo.BackColor = System.Drawing.Color.Transparent;
            this.categoryCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.categoryCombo.HelpText = "";
            this.categoryCombo.IsChanged = false;
            this.categoryCombo.LabelLength = 100;
            this.categoryCombo.LabelText = "Category";
            this.categoryCombo.Location = new System.Drawing.Point(460, 160);
            this.categoryCombo.Name = "categoryCombo";
            this.categoryCombo.Size = new System.Drawing.Size(295, 22);
            this.categoryCombo.TabIndex = 177;
            this.categoryCombo.Text = "Category";
            // 
            // typeCombo
            // 
            this.typeCombo.BackColor = System.Drawing.Color.Transparent;
            this.typeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.typeCombo.HelpText = "";
            this.typeCombo.IsChanged = false;
            this.typeCombo.LabelLength = 100;
            this.typeCombo.LabelText = "Type";
            this.typeCombo.Location = new System.Drawing.Point(460, 186);
            this.typeCombo.Name = "typeCombo";
            this.typeCombo.Size = new System.Drawing.Size(295, 22);
            this.typeCombo.TabIndex = 178;
            this.typeCombo.Text = "Type";
            // 
            // levelCombo
            // 
            this.levelCombo.BackColor = System.Drawing.Color.Transparent;
            this.levelCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.levelCombo.HelpText = "";
            this.levelCombo.IsChanged = false;
            this.levelCombo.LabelLength = 100;
            this.levelCombo.LabelText = "Level";
            this.levelCombo.Location = new System.Drawing.Point(460, 212);
            this.levelCombo.Name = "levelCombo";
            this.levelCombo.Size = new System.Drawing.Size(295, 22);
            this.levelCombo.TabIndex = 179;
            this.levelCombo.Text = "Level";
            // 
            // durationNumeric
            // 
            this.durationNumeric.BackColor = System.Drawing.Color.Transparent;
            this.durationNumeric.HelpText = "";
            this.durationNumeric.IsChanged = false;
            this.durationNumeric.LabelLength = 100;
            this.durationNumeric.LabelText = "ចំនួនអតិថិជនសរុប";
            this.durationNumeric.Location = new System.Drawing.Point(31, 98);
            this.durationNumeric.Max = new decimal(0);
            this.durationNumeric.Min = new decimal(0);
            this.durationNumeric.Name = "numericCom8";
            this.durationNumeric.Size = new System.Drawing.Size(340, 22);
            this.durationNumeric.TabIndex = 20;
            this.durationNumeric.Text = "ចំនួនអតិថិជនសរុប";
            // 
            // ratingNumeric
            // 
            this.ratingNumeric.BackColor = System.Drawing.Color.Transparent;
            this.ratingNumeric.HelpText = "";
            this.ratingNumeric.IsChanged = false;
            this.ratingNumeric.LabelLength = 100;
            this.ratingNumeric.LabelText = "ចំនួនភ្ញៀវចូលរាល់";
            this.ratingNumeric.Location = new System.Drawing.Point(31, 75);
            this.ratingNumeric.Max = new decimal(0);
            this.ratingNumeric.Min = new decimal(0);
            this.ratingNumeric.Name = "numericCom7";
            this.ratingNumeric.Size = new System.Drawing.Size(340, 22);
            this.ratingNumeric.TabIndex = 19;
            this.ratingNumeric.Text = "ចំនួនភ្ញៀវចូលរាល់";
            // 
            // noteText
            // 
            this.noteText.BackColor = System.Drawing.Color.Transparent;
            this.noteText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.noteText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.noteText.HelpText = "";
            this.noteText.LabelLength = 100;
            this.noteText.LabelText = "កូដឃ្លាស";
            this.noteText.Location = new System.Drawing.Point(460, 8);
            this.noteText.Name = "txtCsrCode";
            this.noteText.Size = new System.Drawing.Size(295, 22);
            this.noteText.TabIndex = 14;
            this.noteText.Text = "កូដឃ្លាស";
            // 
            // checkListCom
            // 
            this.checkListCom.LabelLength = 100;
            this.checkListCom.LabelText = "ផ្សេងៗ";
            this.checkListCom.Location = new System.Drawing.Point(33, 276);
            this.checkListCom.Name = "checkListCom1";
            this.checkListCom.Size = new System.Drawing.Size(420, 22);
            this.checkListCom.TabIndex = 175;
            this.checkListCom.Text = "ផ្សេងៗ";
            // 
            // ownerCombo
            // 
            this.ownerCombo.BackColor = System.Drawing.Color.Transparent;
            this.ownerCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ownerCombo.HelpText = "";
            this.ownerCombo.IsChanged = false;
            this.ownerCombo.LabelLength = 100;
            this.ownerCombo.LabelText = "ប្រភេទឃ្លាស";
            this.ownerCombo.Location = new System.Drawing.Point(460, 82);
            this.ownerCombo.Name = "cboCsrTyp";
            this.ownerCombo.Size = new System.Drawing.Size(295, 22);
            this.ownerCombo.TabIndex = 13;
            this.ownerCombo.Text = "ប្រភេទឃ្លាស";
            // 
            // secondaryNameId
            // 
            this.secondaryNameId.BackColor = System.Drawing.Color.Transparent;
            this.secondaryNameId.DisplayName = "";
            this.secondaryNameId.HelpText = "";
            this.secondaryNameId.IsChanged = false;
            this.secondaryNameId.LabelLength = 100;
            this.secondaryNameId.LabelText = "គ្រូ សោត/ឆ្នអែ្ល";
            this.secondaryNameId.Location = new System.Drawing.Point(460, 108);
            this.secondaryNameId.Name = "lpTch";
            this.secondaryNameId.Size = new System.Drawing.Size(295, 22);
            this.secondaryNameId.TabIndex = 26;
            this.secondaryNameId.Text = "គ្រូ សោត/ឆ្នអែ្ល";
            this.secondaryNameId.TextIDLength = 100;
            this.secondaryNameId.TextNameLength = 100;
            this.secondaryNameId.Lookup += OnLookupEditValidated;
            ((System.Windows.Forms.Control)(this.secondaryNameId)).Leave += new System.EventHandler(this.OnMaintenanceValidated);

            // 
            // FrmHr_Training_Course
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(0F, 0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1255, 678);
            this.Name = "របាយការណ៍សភាពសិស្ស";
            this.Text = "របាយការណ៍សភាពសិស្ស";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainGroup)).EndInit();
            this.mainGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.evaluationGroup)).EndInit();
            this.evaluationGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.costGroup)).EndInit();
            this.costGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailGroup)).EndInit();
            this.detailGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scheduleGroup)).EndInit();
            this.scheduleGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resultGroup)).EndInit();
            this.resultGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
