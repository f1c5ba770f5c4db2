using IntConstants = Resources.IntConstants;
using StringTable = Resources.StringTable;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHrMain));
            editToolbar = new GARRERIA.Base.Forms.GARRERIAEditFormToolbar();
            shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            photoGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            dockPanelControl = new GARRERIA.Base.Controls.GARRERIADockPanelControl();
            dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            dockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            saveButton = new GARRERIA.Base.Controls.GARRERIAButton();
            refreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            tabPageNine = new DevExpress.XtraTab.XtraTabPage();
            profileGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            tabPageEight = new DevExpress.XtraTab.XtraTabPage();
            documentSplitContainer = new System.Windows.Forms.SplitContainer();
            leftShadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            leftGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            rightShadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            rightGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            tabPageSeven = new DevExpress.XtraTab.XtraTabPage();
            otherDetailGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            tabPageSix = new DevExpress.XtraTab.XtraTabPage();
            photoSplitContainer = new System.Windows.Forms.SplitContainer();
            candidateSplitContainer = new System.Windows.Forms.SplitContainer();
            exitGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            exitDetailGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            contactGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            localizedTabPage = new DevExpress.XtraTab.XtraTabPage();
            contactSplitContainer = new System.Windows.Forms.SplitContainer();
            profileSplitContainer = new System.Windows.Forms.SplitContainer();
            politicsGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            healthGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            documentGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            tabPageFour = new DevExpress.XtraTab.XtraTabPage();
            exitSplitContainer = new System.Windows.Forms.SplitContainer();
            faultsGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            rewardsSplitContainer = new System.Windows.Forms.SplitContainer();
            rewardsGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            candidateGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            tabPageThree = new DevExpress.XtraTab.XtraTabPage();
            trainingGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            secondaryTabPage = new DevExpress.XtraTab.XtraTabPage();
            infoSplitContainer = new System.Windows.Forms.SplitContainer();
            educationSplitContainer = new System.Windows.Forms.SplitContainer();
            statusGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            contractGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            positionGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            firstTabPage = new DevExpress.XtraTab.XtraTabPage();
            infoGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            tabControl = new GARRERIA.Base.Controls.GARRERIATabControl();
            tabPageTen = new DevExpress.XtraTab.XtraTabPage();
            emergencyContactGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            tabPageEleven = new DevExpress.XtraTab.XtraTabPage();
            candidateDocumentGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            tabPageTwelve = new DevExpress.XtraTab.XtraTabPage();
            documentStreamGroup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            ((System.ComponentModel.ISupportInitialize)groupBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)shadowPanel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)photoGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dockPanelControl).BeginInit();
            dockPanel.SuspendLayout();
            dockContainer.SuspendLayout();
            tabPageNine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)profileGroup).BeginInit();
            tabPageEight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)documentSplitContainer).BeginInit();
            documentSplitContainer.Panel1.SuspendLayout();
            documentSplitContainer.Panel2.SuspendLayout();
            documentSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)leftShadowPanel).BeginInit();
            leftShadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)leftGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rightShadowPanel).BeginInit();
            rightShadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)rightGroup).BeginInit();
            tabPageSeven.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)otherDetailGroup).BeginInit();
            tabPageSix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)photoSplitContainer).BeginInit();
            photoSplitContainer.Panel1.SuspendLayout();
            photoSplitContainer.Panel2.SuspendLayout();
            photoSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)candidateSplitContainer).BeginInit();
            candidateSplitContainer.Panel1.SuspendLayout();
            candidateSplitContainer.Panel2.SuspendLayout();
            candidateSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)exitGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)exitDetailGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)contactGroup).BeginInit();
            localizedTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)contactSplitContainer).BeginInit();
            contactSplitContainer.Panel1.SuspendLayout();
            contactSplitContainer.Panel2.SuspendLayout();
            contactSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)profileSplitContainer).BeginInit();
            profileSplitContainer.Panel1.SuspendLayout();
            profileSplitContainer.Panel2.SuspendLayout();
            profileSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)politicsGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)healthGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)documentGroup).BeginInit();
            tabPageFour.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)exitSplitContainer).BeginInit();
            exitSplitContainer.Panel1.SuspendLayout();
            exitSplitContainer.Panel2.SuspendLayout();
            exitSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)faultsGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rewardsSplitContainer).BeginInit();
            rewardsSplitContainer.Panel1.SuspendLayout();
            rewardsSplitContainer.Panel2.SuspendLayout();
            rewardsSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)rewardsGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)candidateGroup).BeginInit();
            tabPageThree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trainingGroup).BeginInit();
            secondaryTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)infoSplitContainer).BeginInit();
            infoSplitContainer.Panel1.SuspendLayout();
            infoSplitContainer.Panel2.SuspendLayout();
            infoSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)educationSplitContainer).BeginInit();
            educationSplitContainer.Panel1.SuspendLayout();
            educationSplitContainer.Panel2.SuspendLayout();
            educationSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)statusGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)contractGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)positionGroup).BeginInit();
            firstTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)infoGroup).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            tabPageTen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)emergencyContactGroup).BeginInit();
            tabPageEleven.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)candidateDocumentGroup).BeginInit();
            tabPageTwelve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)documentStreamGroup).BeginInit();
            SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.Location = new System.Drawing.Point(309, 186);
            groupBox.Size = new System.Drawing.Size(128, 50);
            groupBox.Visible = false;
            // 
            // editToolbar
            // 
            editToolbar.AddExpressionEnable = false;
            editToolbar.ComboboxEnable = false;
            editToolbar.ConfigEnable = false;
            editToolbar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            editToolbar.CopyEnable = false;
            editToolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            editToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            editToolbar.EditEnable = false;
            editToolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            editToolbar.ExportExcelEnable = false;
            editToolbar.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            editToolbar.ExpressionCalculationEnable = false;
            editToolbar.FilterEnable = false;
            editToolbar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            editToolbar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            editToolbar.Location = new System.Drawing.Point(0, 0);
            editToolbar.MsgEnable = true;
            editToolbar.Name = "garreriaEditFormToolbar";
            editToolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            editToolbar.RefreshEnable = true;
            editToolbar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            editToolbar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            editToolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            editToolbar.ShowEditButton = false;
            editToolbar.Size = new System.Drawing.Size(352, 33);
            editToolbar.TabIndex = 1;
            editToolbar.UndoEnable = false;
            editToolbar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            editToolbar.ItemClick += HandleToolbarItemClick;
            // 
            // shadowPanel
            // 
            shadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            shadowPanel.Appearance.Options.UseBackColor = true;
            shadowPanel.BorderColor = System.Drawing.Color.Empty;
            shadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            shadowPanel.Location = new System.Drawing.Point(0, 33);
            shadowPanel.Name = "garreriaShadowPanel";
            shadowPanel.NoBorderColor = false;
            shadowPanel.ShowCaption = false;
            shadowPanel.Size = new System.Drawing.Size(352, 29);
            shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            shadowPanel.TabIndex = 2;
            // 
            // photoGroup
            // 
            photoGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            photoGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            photoGroup.Location = new System.Drawing.Point(0, 62);
            photoGroup.Name = "garreriaGroupBox";
            photoGroup.Size = new System.Drawing.Size(352, 233);
            photoGroup.TabIndex = IntConstants.Get(492652);
            photoGroup.Text = "garreriaGroupBox";
            // 
            // dockPanelControl
            // 
            dockPanelControl.Form = this;
            dockPanelControl.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel });
            dockPanelControl.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip" });
            // 
            // dockPanel
            // 
            dockPanel.Controls.Add(dockContainer);
            dockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            dockPanel.ID = new System.Guid("986d8a63-37ad-43d8-bb0f-66ccd142a9e0");
            dockPanel.Location = new System.Drawing.Point(-2, 0);
            dockPanel.Name = "dockPanel1";
            dockPanel.Options.ShowCloseButton = false;
            dockPanel.OriginalSize = new System.Drawing.Size(300, 200);
            dockPanel.Size = new System.Drawing.Size(350, 200);
            dockPanel.Text = "garreriaDockPanelControlRight";
            // 
            // dockContainer
            // 
            dockContainer.Controls.Add(saveButton);
            dockContainer.Controls.Add(refreshButton);
            dockContainer.Controls.Add(photoGroup);
            dockContainer.Controls.Add(shadowPanel);
            dockContainer.Location = new System.Drawing.Point(3, 24);
            dockContainer.Name = "dockPanel1_Container";
            dockContainer.Size = new System.Drawing.Size(344, 173);
            dockContainer.TabIndex = 0;
            // 
            // saveButton
            // 
            saveButton.Dock = System.Windows.Forms.DockStyle.Left;
            saveButton.HelpText = "";
            saveButton.Location = new System.Drawing.Point(0, 0);
            saveButton.Name = "garreriaButton_Thoat";
            saveButton.Size = new System.Drawing.Size(176, 62);
            saveButton.TabIndex = 5;
            saveButton.Text = "Thoát";
            saveButton.ToolTip = "Thoát";
            saveButton.Click += ConfirmAction;
            // 
            // refreshButton
            // 
            refreshButton.Dock = System.Windows.Forms.DockStyle.Right;
            refreshButton.HelpText = "";
            refreshButton.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("garreriaButton_LuuTam.Image"));
            refreshButton.Location = new System.Drawing.Point(176, 0);
            refreshButton.Name = "garreriaButton_LuuTam";
            refreshButton.Size = new System.Drawing.Size(168, 62);
            refreshButton.TabIndex = 4;
            refreshButton.Text = "Lưu tạm";
            refreshButton.Click += RegisterFingerprintClick;
            // 
            // tabPageNine
            // 
            tabPageNine.Controls.Add(profileGroup);
            tabPageNine.Name = "garreriaTabSetup";
            tabPageNine.Size = new System.Drawing.Size(942, 358);
            tabPageNine.Text = "Thiết lập";
            // 
            // profileGroup
            // 
            profileGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            profileGroup.Location = new System.Drawing.Point(0, 0);
            profileGroup.Name = "garreriaGroupBox_TabSetup";
            profileGroup.Size = new System.Drawing.Size(942, 358);
            profileGroup.TabIndex = IntConstants.Get(492816);
            profileGroup.Text = "garreriaGroupBoxScrollCommon";
            // 
            // tabPageEight
            // 
            tabPageEight.AutoScroll = true;
            tabPageEight.Controls.Add(documentSplitContainer);
            tabPageEight.Name = "garreriaTabHrSelfService";
            tabPageEight.Size = new System.Drawing.Size(942, 358);
            tabPageEight.Text = "Tự phục vụ";
            // 
            // documentSplitContainer
            // 
            documentSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            documentSplitContainer.Location = new System.Drawing.Point(0, 0);
            documentSplitContainer.Name = "garreriaSplitContainerAttendanceSelfService";
            documentSplitContainer.Orientation = (System.Windows.Forms.Orientation)IntConstants.Get(492844);
            // 
            // documentSplitContainer.Panel1
            // 
            documentSplitContainer.Panel1.Controls.Add(leftShadowPanel);
            // 
            // documentSplitContainer.Panel2
            // 
            documentSplitContainer.Panel2.Controls.Add(rightShadowPanel);
            documentSplitContainer.Size = new System.Drawing.Size(942, 358);
            documentSplitContainer.SplitterDistance = 735;
            documentSplitContainer.TabIndex = 0;
            // 
            // leftShadowPanel
            // 
            leftShadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            leftShadowPanel.Appearance.Options.UseBackColor = IntConstants.Get(492864) != 0;
            leftShadowPanel.BorderColor = System.Drawing.Color.Empty;
            leftShadowPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(492868);
            leftShadowPanel.Controls.Add(leftGroup);
            leftShadowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            leftShadowPanel.Location = new System.Drawing.Point(0, 0);
            leftShadowPanel.Name = "garreriaShadowPanel2";
            leftShadowPanel.NoBorderColor = IntConstants.Get(492884) != 0;
            leftShadowPanel.ShowCaption = IntConstants.Get(492888) != 0;
            leftShadowPanel.Size = new System.Drawing.Size(735, 358);
            leftShadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            leftShadowPanel.TabIndex = IntConstants.Get(492900);
            // 
            // leftGroup
            // 
            leftGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            leftGroup.Location = new System.Drawing.Point(0, 0);
            leftGroup.Name = "ftsgroupBoxAttendanceSelfService";
            leftGroup.Size = new System.Drawing.Size(735, 358);
            leftGroup.TabIndex = IntConstants.Get(492924);
            leftGroup.Text = StringTable.Get(987346);
            // 
            // rightShadowPanel
            // 
            rightShadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            rightShadowPanel.Appearance.Options.UseBackColor = IntConstants.Get(492928) != 0;
            rightShadowPanel.BorderColor = System.Drawing.Color.Empty;
            rightShadowPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(492932);
            rightShadowPanel.Controls.Add(rightGroup);
            rightShadowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            rightShadowPanel.Location = new System.Drawing.Point(0, 0);
            rightShadowPanel.Name = "garreriaShadowPanel1";
            rightShadowPanel.NoBorderColor = IntConstants.Get(492948) != 0;
            rightShadowPanel.ShowCaption = IntConstants.Get(492952) != 0;
            rightShadowPanel.Size = new System.Drawing.Size(202, 358);
            rightShadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            rightShadowPanel.TabIndex = IntConstants.Get(492964);
            // 
            // rightGroup
            // 
            rightGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            rightGroup.Location = new System.Drawing.Point(0, 0);
            rightGroup.Name = "ftsgroupBoxAttendanceSelfServiceTool";
            rightGroup.Size = new System.Drawing.Size(202, 358);
            rightGroup.TabIndex = IntConstants.Get(492988);
            rightGroup.Text = StringTable.Get(987369);
            // 
            // tabPageSeven
            // 
            tabPageSeven.AutoScroll = true;
            tabPageSeven.Controls.Add(otherDetailGroup);
            tabPageSeven.Name = "garreriaTabSetupSalary";
            tabPageSeven.Size = new System.Drawing.Size(942, 358);
            tabPageSeven.Text = "Kế hoạch lương";
            // 
            // otherDetailGroup
            // 
            otherDetailGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            otherDetailGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493008) != 0;
            otherDetailGroup.Location = new System.Drawing.Point(0, 0);
            otherDetailGroup.Name = "ftsgroupBoxTabSetupSalary";
            otherDetailGroup.Size = new System.Drawing.Size(942, 358);
            otherDetailGroup.TabIndex = IntConstants.Get(493028);
            otherDetailGroup.Text = "ftsgroupBoxTabSetupSalary";
            // 
            // tabPageSix
            // 
            tabPageSix.AutoScroll = true;
            tabPageSix.Controls.Add(photoSplitContainer);
            tabPageSix.Name = "garreriaTabWipUserModule";
            tabPageSix.Size = new System.Drawing.Size(942, 358);
            tabPageSix.Text = "Công việc tôi phải xử lý";
            // 
            // photoSplitContainer
            // 
            photoSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            photoSplitContainer.Location = new System.Drawing.Point(0, 0);
            photoSplitContainer.Name = "garreriaSplitContainer3";
            photoSplitContainer.Orientation = (System.Windows.Forms.Orientation)IntConstants.Get(493056);
            // 
            // photoSplitContainer.Panel1
            // 
            photoSplitContainer.Panel1.Controls.Add(candidateSplitContainer);
            // 
            // photoSplitContainer.Panel2
            // 
            photoSplitContainer.Panel2.Controls.Add(contactGroup);
            photoSplitContainer.Size = new System.Drawing.Size(942, 358);
            photoSplitContainer.SplitterDistance = 735;
            photoSplitContainer.TabIndex = 0;
            // 
            // candidateSplitContainer
            // 
            candidateSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            candidateSplitContainer.Location = new System.Drawing.Point(0, 0);
            candidateSplitContainer.Name = "garreriaSplitContainer4";
            candidateSplitContainer.Orientation = (System.Windows.Forms.Orientation)IntConstants.Get(493088);
            // 
            // candidateSplitContainer.Panel1
            // 
            candidateSplitContainer.Panel1.Controls.Add(exitGroup);
            // 
            // candidateSplitContainer.Panel2
            // 
            candidateSplitContainer.Panel2.Controls.Add(exitDetailGroup);
            candidateSplitContainer.Size = new System.Drawing.Size(735, 358);
            candidateSplitContainer.SplitterDistance = 350;
            candidateSplitContainer.TabIndex = 0;
            // 
            // exitGroup
            // 
            exitGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            exitGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493112) != 0;
            exitGroup.Location = new System.Drawing.Point(0, 0);
            exitGroup.Name = "ftsgroupBoxAttendanceCheckInCheckOutWipUser";
            exitGroup.Size = new System.Drawing.Size(350, 358);
            exitGroup.TabIndex = IntConstants.Get(493132);
            exitGroup.Text = "Chỉnh công";
            // 
            // exitDetailGroup
            // 
            exitDetailGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            exitDetailGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493140) != 0;
            exitDetailGroup.Location = new System.Drawing.Point(0, 0);
            exitDetailGroup.Name = "ftsgroupBoxManagerApprovalWipUser";
            exitDetailGroup.Size = new System.Drawing.Size(381, 358);
            exitDetailGroup.TabIndex = IntConstants.Get(493160);
            exitDetailGroup.Text = "Xin phê duyệt";
            // 
            // contactGroup
            // 
            contactGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            contactGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493168) != 0;
            contactGroup.Location = new System.Drawing.Point(0, 0);
            contactGroup.Name = "ftsgroupBoxHrToolManagerApprovalWipUser";
            contactGroup.Size = new System.Drawing.Size(203, 358);
            contactGroup.TabIndex = IntConstants.Get(493188);
            contactGroup.Text = "Chọn dự án chung";
            // 
            // localizedTabPage
            // 
            localizedTabPage.AutoScroll = true;
            localizedTabPage.Controls.Add(contactSplitContainer);
            localizedTabPage.Name = "garreriaTabWipAdminModule";
            localizedTabPage.Size = new System.Drawing.Size(942, 358);
            localizedTabPage.Text = "Khai báo thiết lập";
            // 
            // contactSplitContainer
            // 
            contactSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            contactSplitContainer.Location = new System.Drawing.Point(0, 0);
            contactSplitContainer.Name = "garreriaSplitContainer2";
            contactSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // contactSplitContainer.Panel1
            // 
            contactSplitContainer.Panel1.Controls.Add(profileSplitContainer);
            // 
            // contactSplitContainer.Panel2
            // 
            contactSplitContainer.Panel2.Controls.Add(documentGroup);
            contactSplitContainer.Size = new System.Drawing.Size(942, 256);
            contactSplitContainer.SplitterDistance = 60;
            contactSplitContainer.TabIndex = 1;
            // 
            // profileSplitContainer
            // 
            profileSplitContainer.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493236);
            profileSplitContainer.Location = new System.Drawing.Point(IntConstants.Get(493240), IntConstants.Get(493244));
            profileSplitContainer.Name = StringTable.Get(1479609);
            profileSplitContainer.Orientation = (System.Windows.Forms.Orientation)IntConstants.Get(493248);
            // 
            // profileSplitContainer.Panel1
            // 
            profileSplitContainer.Panel1.Controls.Add(politicsGroup);
            // 
            // profileSplitContainer.Panel2
            // 
            profileSplitContainer.Panel2.Controls.Add(healthGroup);
            profileSplitContainer.Size = new System.Drawing.Size(IntConstants.Get(493252), IntConstants.Get(493256));
            profileSplitContainer.SplitterDistance = IntConstants.Get(493260);
            profileSplitContainer.TabIndex = IntConstants.Get(493264);
            // 
            // politicsGroup
            // 
            politicsGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493268);
            politicsGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493272) != 0;
            politicsGroup.Location = new System.Drawing.Point(IntConstants.Get(493276), IntConstants.Get(493280));
            politicsGroup.Name = StringTable.Get(941868);
            politicsGroup.Size = new System.Drawing.Size(IntConstants.Get(493284), IntConstants.Get(493288));
            politicsGroup.TabIndex = IntConstants.Get(493292);
            politicsGroup.Text = StringTable.Get(941897);
            // 
            // healthGroup
            // 
            healthGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493296);
            healthGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493300) != 0;
            healthGroup.Location = new System.Drawing.Point(IntConstants.Get(493304), IntConstants.Get(493308));
            healthGroup.Name = StringTable.Get(941914);
            healthGroup.Size = new System.Drawing.Size(IntConstants.Get(493312), IntConstants.Get(493316));
            healthGroup.TabIndex = IntConstants.Get(493320);
            healthGroup.Text = StringTable.Get(941951);
            // 
            // documentGroup
            // 
            documentGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493324);
            documentGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493328) != 0;
            documentGroup.Location = new System.Drawing.Point(IntConstants.Get(493332), IntConstants.Get(493336));
            documentGroup.Name = StringTable.Get(1479640);
            documentGroup.Size = new System.Drawing.Size(IntConstants.Get(493340), IntConstants.Get(493344));
            documentGroup.TabIndex = IntConstants.Get(493348);
            documentGroup.Text = StringTable.Get(1479683);
            // 
            // tabPageFour
            // 
            tabPageFour.AutoScroll = IntConstants.Get(493352) != 0;
            tabPageFour.Controls.Add(exitSplitContainer);
            tabPageFour.Name = StringTable.Get(1479702);
            tabPageFour.Size = new System.Drawing.Size(IntConstants.Get(493356), IntConstants.Get(493360));
            tabPageFour.Text = StringTable.Get(1479759);
            // 
            // exitSplitContainer
            // 
            exitSplitContainer.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493364);
            exitSplitContainer.Location = new System.Drawing.Point(IntConstants.Get(493368), IntConstants.Get(493372));
            exitSplitContainer.Name = StringTable.Get(1479816);
            exitSplitContainer.Orientation = (System.Windows.Forms.Orientation)IntConstants.Get(493376);
            // 
            // exitSplitContainer.Panel1
            // 
            exitSplitContainer.Panel1.Controls.Add(faultsGroup);
            // 
            // exitSplitContainer.Panel2
            // 
            exitSplitContainer.Panel2.Controls.Add(rewardsSplitContainer);
            exitSplitContainer.Size = new System.Drawing.Size(IntConstants.Get(493380), IntConstants.Get(493384));
            exitSplitContainer.SplitterDistance = IntConstants.Get(493388);
            exitSplitContainer.TabIndex = IntConstants.Get(493392);
            // 
            // faultsGroup
            // 
            faultsGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493396);
            faultsGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493400) != 0;
            faultsGroup.Location = new System.Drawing.Point(IntConstants.Get(493404), IntConstants.Get(493408));
            faultsGroup.Name = StringTable.Get(1479847);
            faultsGroup.Size = new System.Drawing.Size(IntConstants.Get(493412), IntConstants.Get(493416));
            faultsGroup.TabIndex = IntConstants.Get(493420);
            faultsGroup.Text = StringTable.Get(1479874);
            // 
            // rewardsSplitContainer
            // 
            rewardsSplitContainer.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493424);
            rewardsSplitContainer.Location = new System.Drawing.Point(IntConstants.Get(493428), IntConstants.Get(493432));
            rewardsSplitContainer.Name = StringTable.Get(1479889);
            rewardsSplitContainer.Orientation = (System.Windows.Forms.Orientation)IntConstants.Get(493436);
            // 
            // rewardsSplitContainer.Panel1
            // 
            rewardsSplitContainer.Panel1.Controls.Add(rewardsGroup);
            // 
            // rewardsSplitContainer.Panel2
            // 
            rewardsSplitContainer.Panel2.Controls.Add(candidateGroup);
            rewardsSplitContainer.Size = new System.Drawing.Size(IntConstants.Get(493440), IntConstants.Get(493444));
            rewardsSplitContainer.SplitterDistance = IntConstants.Get(493448);
            rewardsSplitContainer.TabIndex = IntConstants.Get(493452);
            // 
            // rewardsGroup
            // 
            rewardsGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493456);
            rewardsGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493460) != 0;
            rewardsGroup.Location = new System.Drawing.Point(IntConstants.Get(493464), IntConstants.Get(493468));
            rewardsGroup.Name = StringTable.Get(1479922);
            rewardsGroup.Size = new System.Drawing.Size(IntConstants.Get(493472), IntConstants.Get(493476));
            rewardsGroup.TabIndex = IntConstants.Get(493480);
            rewardsGroup.Text = StringTable.Get(1479943);
            // 
            // candidateGroup
            // 
            candidateGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493484);
            candidateGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493488) != 0;
            candidateGroup.Location = new System.Drawing.Point(IntConstants.Get(493492), IntConstants.Get(493496));
            candidateGroup.Name = StringTable.Get(1479958);
            candidateGroup.Size = new System.Drawing.Size(IntConstants.Get(493500), IntConstants.Get(493504));
            candidateGroup.TabIndex = IntConstants.Get(493508);
            candidateGroup.Text = StringTable.Get(1479987);
            // 
            // tabPageThree
            // 
            tabPageThree.AutoScroll = IntConstants.Get(493512) != 0;
            tabPageThree.Controls.Add(trainingGroup);
            tabPageThree.Name = StringTable.Get(1480044);
            tabPageThree.Size = new System.Drawing.Size(IntConstants.Get(493516), IntConstants.Get(493520));
            tabPageThree.Text = StringTable.Get(1480073);
            // 
            // trainingGroup
            // 
            trainingGroup.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(493524);
            trainingGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493528);
            trainingGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493532) != 0;
            trainingGroup.Location = new System.Drawing.Point(IntConstants.Get(493536), IntConstants.Get(493540));
            trainingGroup.Name = StringTable.Get(1480096);
            trainingGroup.Size = new System.Drawing.Size(IntConstants.Get(493544), IntConstants.Get(493548));
            trainingGroup.TabIndex = IntConstants.Get(493552);
            trainingGroup.Text = StringTable.Get(1480129);
            // 
            // secondaryTabPage
            // 
            secondaryTabPage.AutoScroll = IntConstants.Get(493556) != 0;
            secondaryTabPage.Controls.Add(infoSplitContainer);
            secondaryTabPage.Name = StringTable.Get(1480188);
            secondaryTabPage.Size = new System.Drawing.Size(IntConstants.Get(493560), IntConstants.Get(493564));
            secondaryTabPage.Text = StringTable.Get(1480217);
            // 
            // infoSplitContainer
            // 
            infoSplitContainer.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493568);
            infoSplitContainer.Location = new System.Drawing.Point(IntConstants.Get(493572), IntConstants.Get(493576));
            infoSplitContainer.Name = StringTable.Get(942344);
            infoSplitContainer.Orientation = (System.Windows.Forms.Orientation)IntConstants.Get(493580);
            // 
            // infoSplitContainer.Panel1
            // 
            infoSplitContainer.Panel1.Controls.Add(educationSplitContainer);
            // 
            // infoSplitContainer.Panel2
            // 
            infoSplitContainer.Panel2.Controls.Add(positionGroup);
            infoSplitContainer.Size = new System.Drawing.Size(IntConstants.Get(493584), IntConstants.Get(493588));
            infoSplitContainer.SplitterDistance = IntConstants.Get(493592);
            infoSplitContainer.TabIndex = IntConstants.Get(493596);
            // 
            // educationSplitContainer
            // 
            educationSplitContainer.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493600);
            educationSplitContainer.Location = new System.Drawing.Point(IntConstants.Get(493604), IntConstants.Get(493608));
            educationSplitContainer.Name = StringTable.Get(1480272);
            educationSplitContainer.Orientation = (System.Windows.Forms.Orientation)IntConstants.Get(493612);
            // 
            // educationSplitContainer.Panel1
            // 
            educationSplitContainer.Panel1.Controls.Add(statusGroup);
            // 
            // educationSplitContainer.Panel2
            // 
            educationSplitContainer.Panel2.Controls.Add(contractGroup);
            educationSplitContainer.Size = new System.Drawing.Size(IntConstants.Get(493616), IntConstants.Get(493620));
            educationSplitContainer.SplitterDistance = IntConstants.Get(493624);
            educationSplitContainer.TabIndex = IntConstants.Get(493628);
            // 
            // statusGroup
            // 
            statusGroup.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(493632);
            statusGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493636);
            statusGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493640) != 0;
            statusGroup.Location = new System.Drawing.Point(IntConstants.Get(493644), IntConstants.Get(493648));
            statusGroup.Name = StringTable.Get(1480303);
            statusGroup.Size = new System.Drawing.Size(IntConstants.Get(493652), IntConstants.Get(493656));
            statusGroup.TabIndex = IntConstants.Get(493660);
            statusGroup.Text = StringTable.Get(390845);
            // 
            // contractGroup
            // 
            contractGroup.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(493664);
            contractGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493668);
            contractGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493672) != 0;
            contractGroup.Location = new System.Drawing.Point(IntConstants.Get(493676), IntConstants.Get(493680));
            contractGroup.Name = StringTable.Get(1480332);
            contractGroup.Size = new System.Drawing.Size(IntConstants.Get(493684), IntConstants.Get(493688));
            contractGroup.TabIndex = IntConstants.Get(493692);
            contractGroup.Text = StringTable.Get(1480365);
            // 
            // positionGroup
            // 
            positionGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493696);
            positionGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493700) != 0;
            positionGroup.Location = new System.Drawing.Point(IntConstants.Get(493704), IntConstants.Get(493708));
            positionGroup.Name = StringTable.Get(1480394);
            positionGroup.Size = new System.Drawing.Size(IntConstants.Get(493712), IntConstants.Get(493716));
            positionGroup.TabIndex = IntConstants.Get(493720);
            positionGroup.Text = StringTable.Get(1480427);
            // 
            // firstTabPage
            // 
            firstTabPage.AutoScroll = IntConstants.Get(493724) != 0;
            firstTabPage.Controls.Add(infoGroup);
            firstTabPage.Name = "garreriaTabCaculatorAttendance";
            firstTabPage.Size = new System.Drawing.Size(935, 330);
            firstTabPage.Text = "Tính công";
            // 
            // infoGroup
            // 
            infoGroup.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(493736);
            infoGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493740) != 0;
            infoGroup.Location = new System.Drawing.Point(0, 0);
            infoGroup.Name = "ftsgroupBoxCaculatorAttendance";
            infoGroup.Size = new System.Drawing.Size(935, 330);
            infoGroup.TabIndex = IntConstants.Get(493760);
            infoGroup.Text = "Tính công";
            // 
            // tabControl
            // 
            tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.WindowsXP;
            tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            tabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            tabControl.Location = new System.Drawing.Point(0, 0);
            tabControl.Name = "garreriaTcAttendanceTool";
            tabControl.PaintStyleName = "Default";
            tabControl.SelectedTabPage = firstTabPage;
            tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            tabControl.Size = new System.Drawing.Size(942, 358);
            tabControl.TabIndex = 0;
            tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { firstTabPage, secondaryTabPage, localizedTabPage, tabPageTen, tabPageFour, tabPageThree, tabPageSix, tabPageEight, tabPageNine, tabPageSeven, tabPageEleven, tabPageTwelve });
            tabControl.SelectedPageChanged += OnTabPageChanged;
            // 
            // tabPageTen
            // 
            tabPageTen.Controls.Add(emergencyContactGroup);
            tabPageTen.Name = StringTable.Get(1480559);
            tabPageTen.Size = new System.Drawing.Size(IntConstants.Get(493864), IntConstants.Get(493868));
            tabPageTen.Text = StringTable.Get(1480598);
            // 
            // emergencyContactGroup
            // 
            emergencyContactGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493872);
            emergencyContactGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493876) != 0;
            emergencyContactGroup.Location = new System.Drawing.Point(IntConstants.Get(493880), IntConstants.Get(493884));
            emergencyContactGroup.Name = StringTable.Get(1480637);
            emergencyContactGroup.Size = new System.Drawing.Size(IntConstants.Get(493888), IntConstants.Get(493892));
            emergencyContactGroup.TabIndex = IntConstants.Get(493896);
            emergencyContactGroup.Text = StringTable.Get(1480598);
            // 
            // tabPageEleven
            // 
            tabPageEleven.Controls.Add(candidateDocumentGroup);
            tabPageEleven.Name = StringTable.Get(1480682);
            tabPageEleven.Size = new System.Drawing.Size(IntConstants.Get(493900), IntConstants.Get(493904));
            tabPageEleven.Text = StringTable.Get(1480727);
            // 
            // candidateDocumentGroup
            // 
            candidateDocumentGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493908);
            candidateDocumentGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493912) != 0;
            candidateDocumentGroup.Location = new System.Drawing.Point(IntConstants.Get(493916), IntConstants.Get(493920));
            candidateDocumentGroup.Name = StringTable.Get(1480780);
            candidateDocumentGroup.Size = new System.Drawing.Size(IntConstants.Get(493924), IntConstants.Get(493928));
            candidateDocumentGroup.TabIndex = IntConstants.Get(493932);
            candidateDocumentGroup.Text = StringTable.Get(1480727);
            // 
            // tabPageTwelve
            // 
            tabPageTwelve.Controls.Add(documentStreamGroup);
            tabPageTwelve.Name = StringTable.Get(1480817);
            tabPageTwelve.Size = new System.Drawing.Size(IntConstants.Get(493936), IntConstants.Get(493940));
            tabPageTwelve.Text = StringTable.Get(1480846);
            // 
            // documentStreamGroup
            // 
            documentStreamGroup.Dock = (System.Windows.Forms.DockStyle)IntConstants.Get(493944);
            documentStreamGroup.FireScrollEventOnMouseWheel = IntConstants.Get(493948) != 0;
            documentStreamGroup.Location = new System.Drawing.Point(IntConstants.Get(493952), IntConstants.Get(493956));
            documentStreamGroup.Name = StringTable.Get(1480893);
            documentStreamGroup.Size = new System.Drawing.Size(IntConstants.Get(493960), IntConstants.Get(493964));
            documentStreamGroup.TabIndex = IntConstants.Get(493968);
            documentStreamGroup.Text = StringTable.Get(1480846);
            // 
            // FrmHrMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(2000, 2000);
            Controls.Add(tabControl);
            Controls.Add(editToolbar);
            Controls.Add(dockPanel);
            Font = new System.Drawing.Font("Tahoma", 9.75F, (System.Drawing.FontStyle)IntConstants.Get(493996), (System.Drawing.GraphicsUnit)IntConstants.Get(494000), (byte)IntConstants.Get(494004));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            IsMdiContainer = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(938, 386);
            Name = "FrmHrMain";
            OnClose = IntConstants.Get(494028) != 0;
            StartPosition = (System.Windows.Forms.FormStartPosition)IntConstants.Get(494032);
            // 
            // Text
            // 
            Text = "Quản lý nhân sự";
            Controls.SetChildIndex(dockPanel, IntConstants.Get(494036));
            Controls.SetChildIndex(editToolbar, IntConstants.Get(494040));
            Controls.SetChildIndex(tabControl, IntConstants.Get(494044));
            Controls.SetChildIndex(groupBox, IntConstants.Get(494048));
            ((System.ComponentModel.ISupportInitialize)groupBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)shadowPanel).EndInit();
            ((System.ComponentModel.ISupportInitialize)photoGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)dockPanelControl).EndInit();
            dockPanel.ResumeLayout(false);
            dockContainer.ResumeLayout(false);
            tabPageNine.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)profileGroup).EndInit();
            tabPageEight.ResumeLayout(false);
            documentSplitContainer.Panel1.ResumeLayout(false);
            documentSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)documentSplitContainer).EndInit();
            documentSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)leftShadowPanel).EndInit();
            leftShadowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)leftGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)rightShadowPanel).EndInit();
            rightShadowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)rightGroup).EndInit();
            tabPageSeven.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)otherDetailGroup).EndInit();
            tabPageSix.ResumeLayout(false);
            photoSplitContainer.Panel1.ResumeLayout(false);
            photoSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)photoSplitContainer).EndInit();
            photoSplitContainer.ResumeLayout(false);
            candidateSplitContainer.Panel1.ResumeLayout(false);
            candidateSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)candidateSplitContainer).EndInit();
            candidateSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)exitGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)exitDetailGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)contactGroup).EndInit();
            localizedTabPage.ResumeLayout(false);
            contactSplitContainer.Panel1.ResumeLayout(false);
            contactSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)contactSplitContainer).EndInit();
            contactSplitContainer.ResumeLayout(false);
            profileSplitContainer.Panel1.ResumeLayout(IntConstants.Get(494136) != 0);
            profileSplitContainer.Panel2.ResumeLayout(IntConstants.Get(494140) != 0);
            ((System.ComponentModel.ISupportInitialize)profileSplitContainer).EndInit();
            profileSplitContainer.ResumeLayout(IntConstants.Get(494144) != 0);
            ((System.ComponentModel.ISupportInitialize)politicsGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)healthGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)documentGroup).EndInit();
            tabPageFour.ResumeLayout(IntConstants.Get(494148) != 0);
            exitSplitContainer.Panel1.ResumeLayout(IntConstants.Get(494152) != 0);
            exitSplitContainer.Panel2.ResumeLayout(IntConstants.Get(494156) != 0);
            ((System.ComponentModel.ISupportInitialize)exitSplitContainer).EndInit();
            exitSplitContainer.ResumeLayout(IntConstants.Get(494160) != 0);
            ((System.ComponentModel.ISupportInitialize)faultsGroup).EndInit();
            rewardsSplitContainer.Panel1.ResumeLayout(IntConstants.Get(494164) != 0);
            rewardsSplitContainer.Panel2.ResumeLayout(IntConstants.Get(494168) != 0);
            ((System.ComponentModel.ISupportInitialize)rewardsSplitContainer).EndInit();
            rewardsSplitContainer.ResumeLayout(IntConstants.Get(494172) != 0);
            ((System.ComponentModel.ISupportInitialize)rewardsGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)candidateGroup).EndInit();
            tabPageThree.ResumeLayout(IntConstants.Get(494176) != 0);
            ((System.ComponentModel.ISupportInitialize)trainingGroup).EndInit();
            secondaryTabPage.ResumeLayout(IntConstants.Get(494180) != 0);
            infoSplitContainer.Panel1.ResumeLayout(IntConstants.Get(494184) != 0);
            infoSplitContainer.Panel2.ResumeLayout(IntConstants.Get(494188) != 0);
            ((System.ComponentModel.ISupportInitialize)infoSplitContainer).EndInit();
            infoSplitContainer.ResumeLayout(IntConstants.Get(494192) != 0);
            educationSplitContainer.Panel1.ResumeLayout(IntConstants.Get(494196) != 0);
            educationSplitContainer.Panel2.ResumeLayout(IntConstants.Get(494200) != 0);
            ((System.ComponentModel.ISupportInitialize)educationSplitContainer).EndInit();
            educationSplitContainer.ResumeLayout(IntConstants.Get(494204) != 0);
            ((System.ComponentModel.ISupportInitialize)statusGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)contractGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)positionGroup).EndInit();
            firstTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)infoGroup).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabControl).EndInit();
            tabControl.ResumeLayout(false);
            tabPageTen.ResumeLayout(IntConstants.Get(494216) != 0);
            ((System.ComponentModel.ISupportInitialize)emergencyContactGroup).EndInit();
            tabPageEleven.ResumeLayout(IntConstants.Get(494220) != 0);
            ((System.ComponentModel.ISupportInitialize)candidateDocumentGroup).EndInit();
            tabPageTwelve.ResumeLayout(IntConstants.Get(494224) != 0);
            ((System.ComponentModel.ISupportInitialize)documentStreamGroup).EndInit();
            ResumeLayout(false);
        }
    }
}
