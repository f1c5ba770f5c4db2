/*
 * Builds the detail form's layout, wiring its input controls' events to handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_About_V2_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail_Layout
    {
        /// <summary>
        /// BeginInit/SuspendLayout defer layout until every setting is applied.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Leave_About_V2_EditDetail));
            this.entitledDays = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numericInputB = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.balanceDays = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.dateInputA = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateInputB = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.approvalDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.hoursTotal = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.leaveTypeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.comboInputB = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.approverNameId = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.leaveTypeLookup = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cancelButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.employeeMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.enableCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.detailGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.checkInputB = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.codeText2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.nameText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.descriptionText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.comboInputC = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.comboInputE = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.attachmentText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.referenceText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dateInputG = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateInputH = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.comboInputF = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.employeeLookup2 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.firstText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.comboInputD = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.codeText = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dateInputF = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateInputE = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dayCountNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.activeCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.employeeLookup = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.dateInputD = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.saveButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.commentMemo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.entitledDaysItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.usedDaysItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.startDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.balanceDaysItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.endDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.referenceItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.approvalDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.commentItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.hoursTotalItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.leaveTypeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.statusItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.recordDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.organizationItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.employeeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.serviceYearsItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.notesItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.expiryDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.paidItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.returnDateItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.sabbaticalGroupItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.sabbaticalCheckItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.codeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nameItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.descriptionItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.locationItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.periodItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.reasonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.unitItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.sabbaticalTextItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.attachmentItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
            this.layoutControl_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).BeginInit();
            this.leaveTypeCombo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailGroup)).BeginInit();
            this.detailGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.entitledDaysItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usedDaysItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.balanceDaysItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.approvalDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hoursTotalItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leaveTypeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceYearsItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notesItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expiryDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paidItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnDateItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sabbaticalGroupItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sabbaticalCheckItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reasonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sabbaticalTextItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentItem)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolbar.Size = new System.Drawing.Size(1876, 29);
            // 
            // palMain
            // 
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1876, 752);
            // 
            // layoutControl_Detail
            // 
            this.layoutControl_Detail.Controls.Add(this.entitledDays);
            this.layoutControl_Detail.Controls.Add(this.numericInputB);
            this.layoutControl_Detail.Controls.Add(this.dateInputA);
            this.layoutControl_Detail.Controls.Add(this.balanceDays);
            this.layoutControl_Detail.Controls.Add(this.dateInputB);
            this.layoutControl_Detail.Controls.Add(this.referenceText);
            this.layoutControl_Detail.Controls.Add(this.approvalDate);
            this.layoutControl_Detail.Controls.Add(this.commentMemo);
            this.layoutControl_Detail.Controls.Add(this.hoursTotal);
            this.layoutControl_Detail.Controls.Add(this.saveButton);
            this.layoutControl_Detail.Controls.Add(this.leaveTypeCombo);
            this.layoutControl_Detail.Controls.Add(this.dateInputD);
            this.layoutControl_Detail.Controls.Add(this.approverNameId);
            this.layoutControl_Detail.Controls.Add(this.employeeLookup);
            this.layoutControl_Detail.Controls.Add(this.leaveTypeLookup);
            this.layoutControl_Detail.Controls.Add(this.activeCheck);
            this.layoutControl_Detail.Controls.Add(this.cancelButton);
            this.layoutControl_Detail.Controls.Add(this.dayCountNumeric);
            this.layoutControl_Detail.Controls.Add(this.employeeMemo);
            this.layoutControl_Detail.Controls.Add(this.dateInputE);
            this.layoutControl_Detail.Controls.Add(this.enableCheck);
            this.layoutControl_Detail.Controls.Add(this.dateInputF);
            this.layoutControl_Detail.Controls.Add(this.detailGroup);
            this.layoutControl_Detail.Controls.Add(this.codeText);
            this.layoutControl_Detail.Controls.Add(this.comboInputC);
            this.layoutControl_Detail.Controls.Add(this.comboInputD);
            this.layoutControl_Detail.Controls.Add(this.comboInputE);
            this.layoutControl_Detail.Controls.Add(this.firstText);
            this.layoutControl_Detail.Controls.Add(this.attachmentText);
            this.layoutControl_Detail.Controls.Add(this.employeeLookup2);
            this.layoutControl_Detail.Controls.Add(this.comboInputF);
            this.layoutControl_Detail.Controls.Add(this.dateInputG);
            this.layoutControl_Detail.Controls.Add(this.dateInputH);
            this.layoutControl_Detail.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl_Detail.Size = new System.Drawing.Size(1873, 697);
            // 
            // layoutControlGroup_Detail
            // 
            this.layoutControlGroup_Detail.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.entitledDaysItem,
            this.usedDaysItem,
            this.startDateItem,
            this.balanceDaysItem,
            this.endDateItem,
            this.referenceItem,
            this.approvalDateItem,
            this.commentItem,
            this.hoursTotalItem,
            this.saveItem,
            this.leaveTypeItem,
            this.statusItem,
            this.recordDateItem,
            this.organizationItem,
            this.employeeItem,
            this.activeItem,
            this.cancelItem,
            this.serviceYearsItem,
            this.notesItem,
            this.expiryDateItem,
            this.paidItem,
            this.returnDateItem,
            this.sabbaticalGroupItem,
            this.sabbaticalCheckItem,
            this.codeItem,
            this.nameItem,
            this.descriptionItem,
            this.locationItem,
            this.periodItem,
            this.reasonItem,
            this.unitItem,
            this.sabbaticalTextItem,
            this.attachmentItem});
            this.layoutControlGroup_Detail.Size = new System.Drawing.Size(1865, 727);
            // 
            // entitledDays
            // 
            this.entitledDays.BackColor = System.Drawing.Color.Transparent;
            this.entitledDays.HelpText = "";
            this.entitledDays.IsChanged = false;
            this.entitledDays.LabelLength = 140;
            this.entitledDays.LabelText = "entitledDays";
            this.entitledDays.Location = new System.Drawing.Point(815, 360);
            this.entitledDays.Margin = new System.Windows.Forms.Padding(4);
            this.entitledDays.Max = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.entitledDays.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.entitledDays.Name = "entitledDays";
            this.entitledDays.Size = new System.Drawing.Size(340, 29);
            this.entitledDays.TabIndex = 1066;
            this.entitledDays.Text = "entitledDays";
            // 
            // numericInputB
            // 
            this.numericInputB.BackColor = System.Drawing.Color.Transparent;
            this.numericInputB.HelpText = "";
            this.numericInputB.IsChanged = false;
            this.numericInputB.LabelLength = 140;
            this.numericInputB.LabelText = "numericInputB";
            this.numericInputB.Location = new System.Drawing.Point(395, 360);
            this.numericInputB.Margin = new System.Windows.Forms.Padding(4);
            this.numericInputB.Max = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericInputB.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericInputB.Name = "numericInputB";
            this.numericInputB.Size = new System.Drawing.Size(340, 29);
            this.numericInputB.TabIndex = 1065;
            this.numericInputB.Text = "numericInputB";
            // 
            // balanceDays
            // 
            this.balanceDays.BackColor = System.Drawing.Color.Transparent;
            this.balanceDays.HelpText = "";
            this.balanceDays.IsChanged = false;
            this.balanceDays.LabelLength = 140;
            this.balanceDays.LabelText = "balanceDays";
            this.balanceDays.Location = new System.Drawing.Point(1235, 360);
            this.balanceDays.Margin = new System.Windows.Forms.Padding(4);
            this.balanceDays.Max = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.balanceDays.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.balanceDays.Name = "balanceDays";
            this.balanceDays.Size = new System.Drawing.Size(340, 29);
            this.balanceDays.TabIndex = 1064;
            this.balanceDays.Text = "balanceDays";
            // 
            // dateInputA
            // 
            this.dateInputA.BackColor = System.Drawing.Color.Transparent;
            this.dateInputA.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateInputA.HelpText = "";
            this.dateInputA.IsChanged = false;
            this.dateInputA.LabelLength = 140;
            this.dateInputA.LabelText = "dateInputA";
            this.dateInputA.Location = new System.Drawing.Point(575, 200);
            this.dateInputA.Margin = new System.Windows.Forms.Padding(4);
            this.dateInputA.Name = "dateInputA";
            this.dateInputA.Size = new System.Drawing.Size(1045, 29);
            this.dateInputA.TabIndex = 1063;
            this.dateInputA.Text = "dateInputA";
            // 
            // dateInputB
            // 
            this.dateInputB.BackColor = System.Drawing.Color.Transparent;
            this.dateInputB.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateInputB.HelpText = "";
            this.dateInputB.IsChanged = false;
            this.dateInputB.LabelLength = 140;
            this.dateInputB.LabelText = "dateInputB";
            this.dateInputB.Location = new System.Drawing.Point(395, 200);
            this.dateInputB.Margin = new System.Windows.Forms.Padding(4);
            this.dateInputB.Name = "dateInputB";
            this.dateInputB.Size = new System.Drawing.Size(350, 29);
            this.dateInputB.TabIndex = 1062;
            this.dateInputB.Text = "dateInputB";
            // 
            // approvalDate
            // 
            this.approvalDate.BackColor = System.Drawing.Color.Transparent;
            this.approvalDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.approvalDate.HelpText = "";
            this.approvalDate.IsChanged = false;
            this.approvalDate.LabelLength = 140;
            this.approvalDate.LabelText = "approvalDate";
            this.approvalDate.Location = new System.Drawing.Point(395, 480);
            this.approvalDate.Margin = new System.Windows.Forms.Padding(4);
            this.approvalDate.Name = "approvalDate";
            this.approvalDate.Size = new System.Drawing.Size(350, 29);
            this.approvalDate.TabIndex = 1061;
            this.approvalDate.Text = "approvalDate";
            // 
            // hoursTotal
            // 
            this.hoursTotal.HelpText = "";
            this.hoursTotal.IsChanged = false;
            this.hoursTotal.LabelLength = 140;
            this.hoursTotal.LabelText = "Số phép sử dụng";
            this.hoursTotal.Location = new System.Drawing.Point(1225, 280);
            this.hoursTotal.Margin = new System.Windows.Forms.Padding(4);
            this.hoursTotal.Max = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.hoursTotal.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.hoursTotal.Name = "hoursTotal";
            this.hoursTotal.Size = new System.Drawing.Size(350, 29);
            this.hoursTotal.TabIndex = 1059;
            this.hoursTotal.Text = "Số phép sử dụng";
            // 
            // leaveTypeCombo
            // 
            this.leaveTypeCombo.Controls.Add(this.comboInputB);
            this.leaveTypeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.leaveTypeCombo.HelpText = "";
            this.leaveTypeCombo.IsChanged = false;
            this.leaveTypeCombo.LabelLength = 140;
            this.leaveTypeCombo.LabelText = "Loại phép";
            this.leaveTypeCombo.Location = new System.Drawing.Point(1235, 160);
            this.leaveTypeCombo.Margin = new System.Windows.Forms.Padding(4);
            this.leaveTypeCombo.Name = "leaveTypeCombo";
            this.leaveTypeCombo.Size = new System.Drawing.Size(340, 29);
            this.leaveTypeCombo.TabIndex = 1058;
            this.leaveTypeCombo.Text = "Loại phép";
            // 
            // comboInputB
            // 
            this.comboInputB.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboInputB.HelpText = "";
            this.comboInputB.IsChanged = false;
            this.comboInputB.LabelLength = 140;
            this.comboInputB.LabelText = "Diễn giải";
            this.comboInputB.Location = new System.Drawing.Point(815, 160);
            this.comboInputB.Margin = new System.Windows.Forms.Padding(4);
            this.comboInputB.Name = "comboInputB";
            this.comboInputB.Size = new System.Drawing.Size(340, 29);
            this.comboInputB.TabIndex = 1057;
            this.comboInputB.Text = "Diễn giải";
            // 
            // approverNameId
            // 
            this.approverNameId.BackColor = System.Drawing.Color.Transparent;
            this.approverNameId.DisplayName = "";
            this.approverNameId.HelpText = "";
            this.approverNameId.IsChanged = false;
            this.approverNameId.LabelLength = 140;
            this.approverNameId.LabelText = "Người nghỉ thay";
            this.approverNameId.Location = new System.Drawing.Point(852, 12);
            this.approverNameId.Margin = new System.Windows.Forms.Padding(4);
            this.approverNameId.Name = "approverNameId";
            this.approverNameId.Size = new System.Drawing.Size(340, 29);
            this.approverNameId.TabIndex = 1067;
            this.approverNameId.Text = "Người nghỉ thay";
            this.approverNameId.TextIDLength = 6;
            this.approverNameId.TextNameLength = 200;
            this.approverNameId.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnEmployeeValidating);
            // 
            // leaveTypeLookup
            // 
            this.leaveTypeLookup.BackColor = System.Drawing.Color.Transparent;
            this.leaveTypeLookup.DisplayName = "";
            this.leaveTypeLookup.HelpText = "";
            this.leaveTypeLookup.IsChanged = false;
            this.leaveTypeLookup.LabelLength = 140;
            this.leaveTypeLookup.LabelText = "Đơn vị";
            this.leaveTypeLookup.Location = new System.Drawing.Point(815, 200);
            this.leaveTypeLookup.Margin = new System.Windows.Forms.Padding(4);
            this.leaveTypeLookup.Name = "leaveTypeLookup";
            this.leaveTypeLookup.Size = new System.Drawing.Size(340, 29);
            this.leaveTypeLookup.TabIndex = 1047;
            this.leaveTypeLookup.Text = "Đơn vị";
            this.leaveTypeLookup.TextIDLength = 6;
            this.leaveTypeLookup.TextNameLength = 200;
            this.leaveTypeLookup.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnEmployeeValidating);
            // 
            // cancelButton
            // 
            this.cancelButton.Appearance.Options.UseTextOptions = true;
            this.cancelButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cancelButton.HelpText = "";
            this.cancelButton.Location = new System.Drawing.Point(40, 37);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(340, 42);
            this.cancelButton.StyleController = this.layoutControl_Detail;
            this.cancelButton.TabIndex = 1045;
            this.cancelButton.TabStop = false;
            this.cancelButton.Text = "Lấy thông tin từ C";
            this.cancelButton.Click += new System.EventHandler(this.OnCheckListClick);
            // 
            // employeeMemo
            // 
            this.employeeMemo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.employeeMemo.HelpText = "";
            this.employeeMemo.LabelLength = 140;
            this.employeeMemo.LabelText = "Lý do \r\nnghỉ phép";
            this.employeeMemo.Location = new System.Drawing.Point(815, 240);
            this.employeeMemo.Margin = new System.Windows.Forms.Padding(4);
            this.employeeMemo.Name = "employeeMemo";
            this.employeeMemo.Size = new System.Drawing.Size(340, 30);
            this.employeeMemo.TabIndex = 1044;
            this.employeeMemo.Text = "Lý do \r\nnghỉ phép";
            // 
            // enableCheck
            // 
            this.enableCheck.HelpText = "";
            this.enableCheck.LabelLenght = 140;
            this.enableCheck.LabelText = "Áp dụng?";
            this.enableCheck.Location = new System.Drawing.Point(815, 480);
            this.enableCheck.Margin = new System.Windows.Forms.Padding(4);
            this.enableCheck.Name = "enableCheck";
            this.enableCheck.Size = new System.Drawing.Size(340, 29);
            this.enableCheck.TabIndex = 27;
            this.enableCheck.Text = "Áp dụng?";
            this.enableCheck.CheckedChanged += new System.EventHandler(this.OnEnableCheckChanged);
            // 
            // detailGroup
            // 
            this.detailGroup.AppearanceCaption.Options.UseTextOptions = true;
            this.detailGroup.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.detailGroup.Controls.Add(this.checkInputB);
            this.detailGroup.Controls.Add(this.codeText2);
            this.detailGroup.Controls.Add(this.nameText);
            this.detailGroup.Controls.Add(this.descriptionText);
            this.detailGroup.Location = new System.Drawing.Point(395, 630);
            this.detailGroup.Margin = new System.Windows.Forms.Padding(4);
            this.detailGroup.Name = "detailGroup";
            this.detailGroup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.detailGroup.Size = new System.Drawing.Size(1180, 215);
            this.detailGroup.TabIndex = 1056;
            this.detailGroup.Text = "Chi tiết phép phân A";
            // 
            // checkInputB
            // 
            this.checkInputB.HelpText = "";
            this.checkInputB.LabelLenght = 140;
            this.checkInputB.LabelText = "Phân bổ A";
            this.checkInputB.Location = new System.Drawing.Point(15, 47);
            this.checkInputB.Margin = new System.Windows.Forms.Padding(4);
            this.checkInputB.Name = "checkInputB";
            this.checkInputB.Size = new System.Drawing.Size(340, 29);
            this.checkInputB.TabIndex = 4;
            this.checkInputB.Text = "Phân bổ A";
            // 
            // codeText2
            // 
            this.codeText2.BackColor = System.Drawing.Color.Transparent;
            this.codeText2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.codeText2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.codeText2.HelpText = "";
            this.codeText2.LabelLength = 140;
            this.codeText2.LabelText = "Ngày nghỉ";
            this.codeText2.Location = new System.Drawing.Point(575, 127);
            this.codeText2.Margin = new System.Windows.Forms.Padding(4);
            this.codeText2.Name = "codeText2";
            this.codeText2.Size = new System.Drawing.Size(590, 29);
            this.codeText2.TabIndex = 136;
            this.codeText2.Text = "Ngày nghỉ";
            // 
            // nameText
            // 
            this.nameText.BackColor = System.Drawing.Color.Transparent;
            this.nameText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.nameText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.nameText.HelpText = "";
            this.nameText.LabelLength = 140;
            this.nameText.LabelText = "Số ngày phép";
            this.nameText.Location = new System.Drawing.Point(575, 167);
            this.nameText.Margin = new System.Windows.Forms.Padding(4);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(590, 29);
            this.nameText.TabIndex = 138;
            this.nameText.Text = "Số ngày phép";
            // 
            // descriptionText
            // 
            this.descriptionText.BackColor = System.Drawing.Color.Transparent;
            this.descriptionText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.descriptionText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.descriptionText.HelpText = "";
            this.descriptionText.LabelLength = 140;
            this.descriptionText.LabelText = "Tên tài khoản";
            this.descriptionText.Location = new System.Drawing.Point(575, 87);
            this.descriptionText.Margin = new System.Windows.Forms.Padding(4);
            this.descriptionText.Name = "descriptionText";
            this.descriptionText.Size = new System.Drawing.Size(590, 29);
            this.descriptionText.TabIndex = 130;
            this.descriptionText.Text = "Tên tài khoản";
            // 
            // comboInputC
            // 
            this.comboInputC.BackColor = System.Drawing.Color.Transparent;
            this.comboInputC.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboInputC.HelpText = "";
            this.comboInputC.IsChanged = false;
            this.comboInputC.LabelLength = 140;
            this.comboInputC.LabelText = "Số tài khoản";
            this.comboInputC.Location = new System.Drawing.Point(575, 47);
            this.comboInputC.Margin = new System.Windows.Forms.Padding(4);
            this.comboInputC.Name = "comboInputC";
            this.comboInputC.Size = new System.Drawing.Size(590, 29);
            this.comboInputC.TabIndex = 132;
            this.comboInputC.Text = "Số tài khoản";
            this.comboInputC.ComboChange += new System.EventHandler(this.OnResetClick);
            // 
            // comboInputE
            // 
            this.comboInputE.BackColor = System.Drawing.Color.Transparent;
            this.comboInputE.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboInputE.HelpText = "";
            this.comboInputE.IsChanged = false;
            this.comboInputE.LabelLength = 140;
            this.comboInputE.LabelText = "Ngân hàng";
            this.comboInputE.Location = new System.Drawing.Point(432, 372);
            this.comboInputE.Margin = new System.Windows.Forms.Padding(4);
            this.comboInputE.Name = "comboInputE";
            this.comboInputE.Size = new System.Drawing.Size(340, 29);
            this.comboInputE.TabIndex = 1068;
            this.comboInputE.Text = "Ngân hàng";
            this.comboInputE.ComboChange += new System.EventHandler(this.OnRefreshClick);
            // 
            // attachmentText
            // 
            this.attachmentText.BackColor = System.Drawing.Color.Transparent;
            this.attachmentText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.attachmentText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.attachmentText.Enabled = false;
            this.attachmentText.HelpText = "";
            this.attachmentText.LabelLength = 140;
            this.attachmentText.LabelText = "Nội dung thực hiện";
            this.attachmentText.Location = new System.Drawing.Point(12, 252);
            this.attachmentText.Margin = new System.Windows.Forms.Padding(4);
            this.attachmentText.Name = "attachmentText";
            this.attachmentText.Size = new System.Drawing.Size(340, 29);
            this.attachmentText.TabIndex = 1069;
            this.attachmentText.Text = "Nội dung thực hiện";
            // 
            // referenceText
            // 
            this.referenceText.BackColor = System.Drawing.Color.Transparent;
            this.referenceText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.referenceText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.referenceText.HelpText = "";
            this.referenceText.LabelLength = 140;
            this.referenceText.LabelText = "Nội dung";
            this.referenceText.Location = new System.Drawing.Point(432, 252);
            this.referenceText.Margin = new System.Windows.Forms.Padding(4);
            this.referenceText.Name = "referenceText";
            this.referenceText.Size = new System.Drawing.Size(340, 29);
            this.referenceText.TabIndex = 1070;
            this.referenceText.Text = "Nội dung";
            // 
            // dateInputG
            // 
            this.dateInputG.BackColor = System.Drawing.Color.Transparent;
            this.dateInputG.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateInputG.Enabled = false;
            this.dateInputG.HelpText = "";
            this.dateInputG.IsChanged = false;
            this.dateInputG.LabelLength = 140;
            this.dateInputG.LabelText = "Đến ngày";
            this.dateInputG.Location = new System.Drawing.Point(432, 212);
            this.dateInputG.Margin = new System.Windows.Forms.Padding(4);
            this.dateInputG.Name = "dateInputG";
            this.dateInputG.Size = new System.Drawing.Size(340, 29);
            this.dateInputG.TabIndex = 1071;
            this.dateInputG.Text = "Đến ngày";
            // 
            // dateInputH
            // 
            this.dateInputH.BackColor = System.Drawing.Color.Transparent;
            this.dateInputH.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateInputH.Enabled = false;
            this.dateInputH.HelpText = "";
            this.dateInputH.IsChanged = false;
            this.dateInputH.LabelLength = 140;
            this.dateInputH.LabelText = "Từ ngày";
            this.dateInputH.Location = new System.Drawing.Point(12, 212);
            this.dateInputH.Margin = new System.Windows.Forms.Padding(4);
            this.dateInputH.Name = "dateInputH";
            this.dateInputH.Size = new System.Drawing.Size(340, 29);
            this.dateInputH.TabIndex = 1072;
            this.dateInputH.Text = "Từ ngày";
            // 
            // comboInputF
            // 
            this.comboInputF.BackColor = System.Drawing.Color.Transparent;
            this.comboInputF.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboInputF.HelpText = "";
            this.comboInputF.IsChanged = false;
            this.comboInputF.LabelLength = 140;
            this.comboInputF.LabelText = "Loại phép";
            this.comboInputF.Location = new System.Drawing.Point(1235, 200);
            this.comboInputF.Margin = new System.Windows.Forms.Padding(4);
            this.comboInputF.Name = "comboInputF";
            this.comboInputF.Size = new System.Drawing.Size(340, 29);
            this.comboInputF.TabIndex = 1054;
            this.comboInputF.Text = "Loại phép";
            this.comboInputF.ComboChange += new System.EventHandler(this.OnTypeChanged);
            // 
            // employeeLookup2
            // 
            this.employeeLookup2.BackColor = System.Drawing.Color.Transparent;
            this.employeeLookup2.DisplayName = "";
            this.employeeLookup2.HelpText = "";
            this.employeeLookup2.IsChanged = false;
            this.employeeLookup2.LabelLength = 140;
            this.employeeLookup2.LabelText = "Người nghỉ phép";
            this.employeeLookup2.Location = new System.Drawing.Point(12, 172);
            this.employeeLookup2.Margin = new System.Windows.Forms.Padding(4);
            this.employeeLookup2.Name = "employeeLookup2";
            this.employeeLookup2.Size = new System.Drawing.Size(340, 29);
            this.employeeLookup2.TabIndex = 1073;
            this.employeeLookup2.Text = "Người nghỉ phép";
            this.employeeLookup2.TextIDLength = 6;
            this.employeeLookup2.TextNameLength = 200;
            this.employeeLookup2.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnEmployeeValidating);
            // 
            // firstText
            // 
            this.firstText.BackColor = System.Drawing.Color.Transparent;
            this.firstText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.firstText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.firstText.Enabled = false;
            this.firstText.HelpText = "";
            this.firstText.LabelLength = 140;
            this.firstText.LabelText = "Số ngày duyệt";
            this.firstText.Location = new System.Drawing.Point(852, 212);
            this.firstText.Margin = new System.Windows.Forms.Padding(4);
            this.firstText.Name = "firstText";
            this.firstText.Size = new System.Drawing.Size(340, 29);
            this.firstText.TabIndex = 1074;
            this.firstText.Text = "Số ngày duyệt";
            // 
            // comboInputD
            // 
            this.comboInputD.BackColor = System.Drawing.Color.Transparent;
            this.comboInputD.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboInputD.HelpText = "";
            this.comboInputD.IsChanged = false;
            this.comboInputD.LabelLength = 140;
            this.comboInputD.LabelText = "Loại duyệt";
            this.comboInputD.Location = new System.Drawing.Point(852, 172);
            this.comboInputD.Margin = new System.Windows.Forms.Padding(4);
            this.comboInputD.Name = "comboInputD";
            this.comboInputD.Size = new System.Drawing.Size(340, 29);
            this.comboInputD.TabIndex = 1075;
            this.comboInputD.Text = "Loại duyệt";
            this.comboInputD.ComboChange += new System.EventHandler(this.OnFromDateChanged);
            // 
            // codeText
            // 
            this.codeText.BackColor = System.Drawing.Color.Transparent;
            this.codeText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.codeText.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.codeText.HelpText = "";
            this.codeText.LabelLength = 140;
            this.codeText.LabelText = "Điện thoại đến";
            this.codeText.Location = new System.Drawing.Point(852, 252);
            this.codeText.Margin = new System.Windows.Forms.Padding(4);
            this.codeText.Name = "codeText";
            this.codeText.Size = new System.Drawing.Size(340, 29);
            this.codeText.TabIndex = 1076;
            this.codeText.Text = "Điện thoại đến";
            // 
            // dateInputF
            // 
            this.dateInputF.BackColor = System.Drawing.Color.Transparent;
            this.dateInputF.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateInputF.HelpText = "";
            this.dateInputF.IsChanged = false;
            this.dateInputF.LabelLength = 140;
            this.dateInputF.LabelText = "Ngày xử lý";
            this.dateInputF.Location = new System.Drawing.Point(12, 292);
            this.dateInputF.Margin = new System.Windows.Forms.Padding(4);
            this.dateInputF.Name = "dateInputF";
            this.dateInputF.Size = new System.Drawing.Size(340, 29);
            this.dateInputF.TabIndex = 1077;
            this.dateInputF.Text = "Ngày xử lý";
            this.dateInputF.Validating += new System.ComponentModel.CancelEventHandler(this.OnToDateValidating);
            // 
            // dateInputE
            // 
            this.dateInputE.BackColor = System.Drawing.Color.Transparent;
            this.dateInputE.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateInputE.HelpText = "";
            this.dateInputE.IsChanged = false;
            this.dateInputE.LabelLength = 140;
            this.dateInputE.LabelText = "Ngày xử lý";
            this.dateInputE.Location = new System.Drawing.Point(432, 292);
            this.dateInputE.Margin = new System.Windows.Forms.Padding(4);
            this.dateInputE.Name = "dateInputE";
            this.dateInputE.Size = new System.Drawing.Size(340, 29);
            this.dateInputE.TabIndex = 1078;
            this.dateInputE.Text = "Ngày xử lý";
            this.dateInputE.Validating += new System.ComponentModel.CancelEventHandler(this.OnTypeValidating);
            // 
            // dayCountNumeric
            // 
            this.dayCountNumeric.BackColor = System.Drawing.Color.Transparent;
            this.dayCountNumeric.Enabled = false;
            this.dayCountNumeric.HelpText = "";
            this.dayCountNumeric.IsChanged = false;
            this.dayCountNumeric.LabelLength = 140;
            this.dayCountNumeric.LabelText = "Số ngày";
            this.dayCountNumeric.Location = new System.Drawing.Point(852, 292);
            this.dayCountNumeric.Margin = new System.Windows.Forms.Padding(4);
            this.dayCountNumeric.Max = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.dayCountNumeric.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dayCountNumeric.Name = "dayCountNumeric";
            this.dayCountNumeric.Size = new System.Drawing.Size(340, 29);
            this.dayCountNumeric.TabIndex = 1079;
            this.dayCountNumeric.Text = "Số ngày";
            // 
            // activeCheck
            // 
            this.activeCheck.HelpText = "";
            this.activeCheck.LabelLenght = 140;
            this.activeCheck.LabelText = "Đã duyệt?";
            this.activeCheck.Location = new System.Drawing.Point(12, 332);
            this.activeCheck.Margin = new System.Windows.Forms.Padding(4);
            this.activeCheck.Name = "activeCheck";
            this.activeCheck.Size = new System.Drawing.Size(340, 29);
            this.activeCheck.TabIndex = 1080;
            this.activeCheck.Text = "Đã duyệt?";
            this.activeCheck.CheckedChanged += new System.EventHandler(this.OnToDateChanged);
            // 
            // employeeLookup
            // 
            this.employeeLookup.BackColor = System.Drawing.Color.Transparent;
            this.employeeLookup.DisplayName = "";
            this.employeeLookup.HelpText = "";
            this.employeeLookup.IsChanged = false;
            this.employeeLookup.LabelLength = 140;
            this.employeeLookup.LabelText = "Người duyệt";
            this.employeeLookup.Location = new System.Drawing.Point(432, 332);
            this.employeeLookup.Margin = new System.Windows.Forms.Padding(4);
            this.employeeLookup.Name = "employeeLookup";
            this.employeeLookup.Size = new System.Drawing.Size(340, 29);
            this.employeeLookup.TabIndex = 1081;
            this.employeeLookup.Text = "Người duyệt";
            this.employeeLookup.TextIDLength = 6;
            this.employeeLookup.TextNameLength = 200;
            this.employeeLookup.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnEmployeeValidating);
            // 
            // dateInputD
            // 
            this.dateInputD.BackColor = System.Drawing.Color.Transparent;
            this.dateInputD.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateInputD.HelpText = "";
            this.dateInputD.IsChanged = false;
            this.dateInputD.LabelLength = 140;
            this.dateInputD.LabelText = "Ngày duyệt";
            this.dateInputD.Location = new System.Drawing.Point(852, 332);
            this.dateInputD.Margin = new System.Windows.Forms.Padding(4);
            this.dateInputD.Name = "dateInputD";
            this.dateInputD.Size = new System.Drawing.Size(340, 29);
            this.dateInputD.TabIndex = 1082;
            this.dateInputD.Text = "Ngày duyệt";
            // 
            // saveButton
            // 
            this.saveButton.HelpText = "";
            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.Image")));
            this.saveButton.Location = new System.Drawing.Point(432, 637);
            this.saveButton.Margin = new System.Windows.Forms.Padding(4);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(340, 42);
            this.saveButton.StyleController = this.layoutControl_Detail;
            this.saveButton.TabIndex = 1083;
            this.saveButton.Tag = "Save";
            this.saveButton.Text = "Lưu";
            this.saveButton.ToolTip = "Lưu";
            this.saveButton.Click += new System.EventHandler(this.SaveDetail);
            // 
            // commentMemo
            // 
            this.commentMemo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.commentMemo.HelpText = "";
            this.commentMemo.LabelLength = 140;
            this.commentMemo.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.commentMemo.LabelText = "Ghi chú";
            this.commentMemo.Location = new System.Drawing.Point(852, 372);
            this.commentMemo.Margin = new System.Windows.Forms.Padding(4);
            this.commentMemo.Name = "commentMemo";
            this.commentMemo.Size = new System.Drawing.Size(340, 30);
            this.commentMemo.TabIndex = 1084;
            this.commentMemo.Text = "Ghi chú";
            // 
            // entitledDaysItem
            // 
            this.entitledDaysItem.Control = this.referenceText;
            this.entitledDaysItem.CustomizationFormText = "entitledDaysItem";
            this.entitledDaysItem.Location = new System.Drawing.Point(420, 240);
            this.entitledDaysItem.Name = "entitledDaysItem";
            this.entitledDaysItem.Size = new System.Drawing.Size(420, 40);
            this.entitledDaysItem.Text = "entitledDaysItem";
            this.entitledDaysItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // usedDaysItem
            // 
            this.usedDaysItem.Control = this.commentMemo;
            this.usedDaysItem.CustomizationFormText = "usedDaysItem";
            this.usedDaysItem.Location = new System.Drawing.Point(840, 360);
            this.usedDaysItem.Name = "usedDaysItem";
            this.usedDaysItem.Size = new System.Drawing.Size(1025, 40);
            this.usedDaysItem.Text = "usedDaysItem";
            this.usedDaysItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // startDateItem
            // 
            this.startDateItem.Control = this.saveButton;
            this.startDateItem.CustomizationFormText = "startDateItem";
            this.startDateItem.Location = new System.Drawing.Point(420, 625);
            this.startDateItem.Name = "startDateItem";
            this.startDateItem.Size = new System.Drawing.Size(1445, 46);
            this.startDateItem.Text = "startDateItem";
            this.startDateItem.TextSize = new System.Drawing.Size(0, 0);
            this.startDateItem.TextToControlDistance = 0;
            this.startDateItem.TextVisible = false;
            // 
            // balanceDaysItem
            // 
            this.balanceDaysItem.Control = this.dateInputD;
            this.balanceDaysItem.CustomizationFormText = "balanceDaysItem";
            this.balanceDaysItem.Location = new System.Drawing.Point(840, 320);
            this.balanceDaysItem.Name = "balanceDaysItem";
            this.balanceDaysItem.Size = new System.Drawing.Size(1025, 40);
            this.balanceDaysItem.Text = "balanceDaysItem";
            this.balanceDaysItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // endDateItem
            // 
            this.endDateItem.Control = this.employeeLookup;
            this.endDateItem.CustomizationFormText = "endDateItem";
            this.endDateItem.Location = new System.Drawing.Point(420, 320);
            this.endDateItem.Name = "endDateItem";
            this.endDateItem.Size = new System.Drawing.Size(420, 40);
            this.endDateItem.Text = "endDateItem";
            this.endDateItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // referenceItem
            // 
            this.referenceItem.Control = this.activeCheck;
            this.referenceItem.CustomizationFormText = "referenceItem";
            this.referenceItem.Location = new System.Drawing.Point(0, 320);
            this.referenceItem.Name = "referenceItem";
            this.referenceItem.Size = new System.Drawing.Size(420, 40);
            this.referenceItem.Text = "referenceItem";
            this.referenceItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // approvalDateItem
            // 
            this.approvalDateItem.Control = this.dayCountNumeric;
            this.approvalDateItem.CustomizationFormText = "approvalDateItem";
            this.approvalDateItem.Location = new System.Drawing.Point(840, 280);
            this.approvalDateItem.Name = "approvalDateItem";
            this.approvalDateItem.Size = new System.Drawing.Size(1025, 40);
            this.approvalDateItem.Text = "approvalDateItem";
            this.approvalDateItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // commentItem
            // 
            this.commentItem.Control = this.dateInputE;
            this.commentItem.CustomizationFormText = "commentItem";
            this.commentItem.Location = new System.Drawing.Point(420, 280);
            this.commentItem.Name = "commentItem";
            this.commentItem.Size = new System.Drawing.Size(420, 40);
            this.commentItem.Text = "commentItem";
            this.commentItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // hoursTotalItem
            // 
            this.hoursTotalItem.Control = this.dateInputF;
            this.hoursTotalItem.CustomizationFormText = "hoursTotalItem";
            this.hoursTotalItem.Location = new System.Drawing.Point(0, 280);
            this.hoursTotalItem.Name = "hoursTotalItem";
            this.hoursTotalItem.Size = new System.Drawing.Size(420, 40);
            this.hoursTotalItem.Text = "hoursTotalItem";
            this.hoursTotalItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // saveItem
            // 
            this.saveItem.Control = this.codeText;
            this.saveItem.CustomizationFormText = "saveItem";
            this.saveItem.Location = new System.Drawing.Point(840, 240);
            this.saveItem.Name = "saveItem";
            this.saveItem.Size = new System.Drawing.Size(1025, 40);
            this.saveItem.Text = "saveItem";
            this.saveItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // leaveTypeItem
            // 
            this.leaveTypeItem.Control = this.comboInputD;
            this.leaveTypeItem.CustomizationFormText = "leaveTypeItem";
            this.leaveTypeItem.Location = new System.Drawing.Point(840, 160);
            this.leaveTypeItem.Name = "leaveTypeItem";
            this.leaveTypeItem.Size = new System.Drawing.Size(1025, 40);
            this.leaveTypeItem.Text = "leaveTypeItem";
            this.leaveTypeItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // statusItem
            // 
            this.statusItem.Control = this.firstText;
            this.statusItem.CustomizationFormText = "statusItem";
            this.statusItem.Location = new System.Drawing.Point(840, 200);
            this.statusItem.Name = "statusItem";
            this.statusItem.Size = new System.Drawing.Size(1025, 40);
            this.statusItem.Text = "statusItem";
            this.statusItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // recordDateItem
            // 
            this.recordDateItem.Control = this.employeeLookup2;
            this.recordDateItem.CustomizationFormText = "recordDateItem";
            this.recordDateItem.Location = new System.Drawing.Point(0, 160);
            this.recordDateItem.Name = "recordDateItem";
            this.recordDateItem.Size = new System.Drawing.Size(420, 40);
            this.recordDateItem.Text = "recordDateItem";
            this.recordDateItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // organizationItem
            // 
            this.organizationItem.Control = this.comboInputF;
            this.organizationItem.CustomizationFormText = "organizationItem";
            this.organizationItem.Location = new System.Drawing.Point(420, 160);
            this.organizationItem.Name = "organizationItem";
            this.organizationItem.Size = new System.Drawing.Size(420, 40);
            this.organizationItem.Text = "organizationItem";
            this.organizationItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // employeeItem
            // 
            this.employeeItem.Control = this.dateInputH;
            this.employeeItem.CustomizationFormText = "employeeItem";
            this.employeeItem.Location = new System.Drawing.Point(0, 200);
            this.employeeItem.Name = "employeeItem";
            this.employeeItem.Size = new System.Drawing.Size(420, 40);
            this.employeeItem.Text = "employeeItem";
            this.employeeItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // activeItem
            // 
            this.activeItem.Control = this.dateInputG;
            this.activeItem.CustomizationFormText = "activeItem";
            this.activeItem.Location = new System.Drawing.Point(420, 200);
            this.activeItem.Name = "activeItem";
            this.activeItem.Size = new System.Drawing.Size(420, 40);
            this.activeItem.Text = "activeItem";
            this.activeItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // cancelItem
            // 
            this.cancelItem.Control = this.attachmentText;
            this.cancelItem.CustomizationFormText = "cancelItem";
            this.cancelItem.Location = new System.Drawing.Point(0, 240);
            this.cancelItem.Name = "cancelItem";
            this.cancelItem.Size = new System.Drawing.Size(420, 40);
            this.cancelItem.Text = "cancelItem";
            this.cancelItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // serviceYearsItem
            // 
            this.serviceYearsItem.Control = this.comboInputE;
            this.serviceYearsItem.CustomizationFormText = "serviceYearsItem";
            this.serviceYearsItem.Location = new System.Drawing.Point(420, 360);
            this.serviceYearsItem.Name = "serviceYearsItem";
            this.serviceYearsItem.Size = new System.Drawing.Size(420, 40);
            this.serviceYearsItem.Text = "serviceYearsItem";
            this.serviceYearsItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // notesItem
            // 
            this.notesItem.Control = this.comboInputC;
            this.notesItem.CustomizationFormText = "notesItem";
            this.notesItem.Location = new System.Drawing.Point(0, 360);
            this.notesItem.Name = "notesItem";
            this.notesItem.Size = new System.Drawing.Size(420, 40);
            this.notesItem.Text = "notesItem";
            this.notesItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // expiryDateItem
            // 
            this.expiryDateItem.Control = this.detailGroup;
            this.expiryDateItem.CustomizationFormText = "expiryDateItem";
            this.expiryDateItem.Location = new System.Drawing.Point(0, 400);
            this.expiryDateItem.Name = "expiryDateItem";
            this.expiryDateItem.Size = new System.Drawing.Size(1865, 225);
            this.expiryDateItem.Text = "expiryDateItem";
            this.expiryDateItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // paidItem
            // 
            this.paidItem.Control = this.enableCheck;
            this.paidItem.CustomizationFormText = "paidItem";
            this.paidItem.Location = new System.Drawing.Point(420, 80);
            this.paidItem.Name = "paidItem";
            this.paidItem.Size = new System.Drawing.Size(420, 40);
            this.paidItem.Text = "paidItem";
            this.paidItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // returnDateItem
            // 
            this.returnDateItem.Control = this.employeeMemo;
            this.returnDateItem.CustomizationFormText = "returnDateItem";
            this.returnDateItem.Location = new System.Drawing.Point(0, 80);
            this.returnDateItem.Name = "returnDateItem";
            this.returnDateItem.Size = new System.Drawing.Size(420, 40);
            this.returnDateItem.Text = "returnDateItem";
            this.returnDateItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // sabbaticalGroupItem
            // 
            this.sabbaticalGroupItem.Control = this.cancelButton;
            this.sabbaticalGroupItem.CustomizationFormText = "sabbaticalGroupItem";
            this.sabbaticalGroupItem.Location = new System.Drawing.Point(0, 625);
            this.sabbaticalGroupItem.Name = "sabbaticalGroupItem";
            this.sabbaticalGroupItem.Size = new System.Drawing.Size(420, 46);
            this.sabbaticalGroupItem.Text = "sabbaticalGroupItem";
            this.sabbaticalGroupItem.TextSize = new System.Drawing.Size(0, 0);
            this.sabbaticalGroupItem.TextToControlDistance = 0;
            this.sabbaticalGroupItem.TextVisible = false;
            // 
            // sabbaticalCheckItem
            // 
            this.sabbaticalCheckItem.Control = this.leaveTypeLookup;
            this.sabbaticalCheckItem.CustomizationFormText = "sabbaticalCheckItem";
            this.sabbaticalCheckItem.Location = new System.Drawing.Point(420, 0);
            this.sabbaticalCheckItem.Name = "sabbaticalCheckItem";
            this.sabbaticalCheckItem.Size = new System.Drawing.Size(420, 40);
            this.sabbaticalCheckItem.Text = "sabbaticalCheckItem";
            this.sabbaticalCheckItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // codeItem
            // 
            this.codeItem.Control = this.approverNameId;
            this.codeItem.CustomizationFormText = "codeItem";
            this.codeItem.Location = new System.Drawing.Point(840, 0);
            this.codeItem.Name = "codeItem";
            this.codeItem.Size = new System.Drawing.Size(1025, 40);
            this.codeItem.Text = "codeItem";
            this.codeItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // nameItem
            // 
            this.nameItem.Control = this.leaveTypeCombo;
            this.nameItem.CustomizationFormText = "nameItem";
            this.nameItem.Location = new System.Drawing.Point(0, 0);
            this.nameItem.Name = "nameItem";
            this.nameItem.Size = new System.Drawing.Size(420, 40);
            this.nameItem.Text = "nameItem";
            this.nameItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // descriptionItem
            // 
            this.descriptionItem.Control = this.hoursTotal;
            this.descriptionItem.CustomizationFormText = "descriptionItem";
            this.descriptionItem.Location = new System.Drawing.Point(840, 40);
            this.descriptionItem.Name = "descriptionItem";
            this.descriptionItem.Size = new System.Drawing.Size(1025, 40);
            this.descriptionItem.Text = "descriptionItem";
            this.descriptionItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // locationItem
            // 
            this.locationItem.Control = this.approvalDate;
            this.locationItem.CustomizationFormText = "locationItem";
            this.locationItem.Location = new System.Drawing.Point(840, 80);
            this.locationItem.Name = "locationItem";
            this.locationItem.Size = new System.Drawing.Size(1025, 40);
            this.locationItem.Text = "locationItem";
            this.locationItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // periodItem
            // 
            this.periodItem.Control = this.dateInputB;
            this.periodItem.CustomizationFormText = "periodItem";
            this.periodItem.Location = new System.Drawing.Point(0, 40);
            this.periodItem.Name = "periodItem";
            this.periodItem.Size = new System.Drawing.Size(420, 40);
            this.periodItem.Text = "periodItem";
            this.periodItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // reasonItem
            // 
            this.reasonItem.Control = this.dateInputA;
            this.reasonItem.CustomizationFormText = "reasonItem";
            this.reasonItem.Location = new System.Drawing.Point(420, 40);
            this.reasonItem.Name = "reasonItem";
            this.reasonItem.Size = new System.Drawing.Size(420, 40);
            this.reasonItem.Text = "reasonItem";
            this.reasonItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // unitItem
            // 
            this.unitItem.Control = this.balanceDays;
            this.unitItem.CustomizationFormText = "unitItem";
            this.unitItem.Location = new System.Drawing.Point(840, 120);
            this.unitItem.Name = "unitItem";
            this.unitItem.Size = new System.Drawing.Size(1025, 40);
            this.unitItem.Text = "unitItem";
            this.unitItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // sabbaticalTextItem
            // 
            this.sabbaticalTextItem.Control = this.numericInputB;
            this.sabbaticalTextItem.CustomizationFormText = "sabbaticalTextItem";
            this.sabbaticalTextItem.Location = new System.Drawing.Point(0, 120);
            this.sabbaticalTextItem.Name = "sabbaticalTextItem";
            this.sabbaticalTextItem.Size = new System.Drawing.Size(420, 40);
            this.sabbaticalTextItem.Text = "sabbaticalTextItem";
            this.sabbaticalTextItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // attachmentItem
            // 
            this.attachmentItem.Control = this.entitledDays;
            this.attachmentItem.CustomizationFormText = "attachmentItem";
            this.attachmentItem.Location = new System.Drawing.Point(420, 120);
            this.attachmentItem.Name = "attachmentItem";
            this.attachmentItem.Size = new System.Drawing.Size(420, 40);
            this.attachmentItem.Text = "attachmentItem";
            this.attachmentItem.TextSize = new System.Drawing.Size(120, 29);
            // 
            // FrmHr_Employee_Leave_About_V2_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1876, 752);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmHr_Employee_Leave_About_V2_EditDetail";
            this.Text = "FrmHr_Employee_Leave_About_V2_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).EndInit();
            this.layoutControl_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).EndInit();
            this.leaveTypeCombo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailGroup)).EndInit();
            this.detailGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.entitledDaysItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usedDaysItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.balanceDaysItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.approvalDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hoursTotalItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leaveTypeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceYearsItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notesItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expiryDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paidItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnDateItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sabbaticalGroupItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sabbaticalCheckItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reasonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sabbaticalTextItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentItem)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
