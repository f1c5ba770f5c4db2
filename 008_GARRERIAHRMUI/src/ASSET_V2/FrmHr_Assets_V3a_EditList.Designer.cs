using GARRERIA.Base.Controls;
namespace GARRERIA.HRMUI.ASSET_V2
{
    partial class FrmHr_Assets_V3a_EditList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Assets_V3a_EditList));
            this.txtUsingUnit = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtRoom = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtUsingLocation = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmployeeCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtHandoverDate = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmployeeName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnView = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtEmployeeCard = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnReload = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboAssetType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboCostType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtDescription = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtProposalNumber = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAssetCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboAssetStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboAssetGroup = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dockManager = new GARRERIA.Base.Controls.GARRERIADockPanelControl();
            this.hideContainerLeft = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockPanelFilter = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelFilter_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.chkStatus = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.dteToDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dteFromDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.hideContainerLeft.SuspendLayout();
            this.dockPanelFilter.SuspendLayout();
            this.dockPanelFilter_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 48);
            this.groupGrid.Size = new System.Drawing.Size(568, 352);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 408);
            this.groupBox.Size = new System.Drawing.Size(568, 16);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(568, 16);
            // 
            // groupTop
            // 
            this.groupTop.Location = new System.Drawing.Point(0, 0);
            this.groupTop.Size = new System.Drawing.Size(568, 48);
            // 
            // txtUsingUnit
            // 
            this.txtUsingUnit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUsingUnit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUsingUnit.HelpText = "";
            this.txtUsingUnit.LabelText = "Đơn vị SD:";
            this.txtUsingUnit.Location = new System.Drawing.Point(384, 140);
            this.txtUsingUnit.Name = "txtUsingUnit";
            this.txtUsingUnit.Size = new System.Drawing.Size(156, 21);
            this.txtUsingUnit.TabIndex = 129;
            this.txtUsingUnit.Text = "Đơn vị SD:";
            // 
            // txtRoom
            // 
            this.txtRoom.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRoom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRoom.HelpText = "";
            this.txtRoom.LabelText = "Phòng:";
            this.txtRoom.Location = new System.Drawing.Point(16, 140);
            this.txtRoom.Name = "txtRoom";
            this.txtRoom.Size = new System.Drawing.Size(155, 21);
            this.txtRoom.TabIndex = 129;
            this.txtRoom.Text = "Phòng:";
            // 
            // txtUsingLocation
            // 
            this.txtUsingLocation.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUsingLocation.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUsingLocation.HelpText = "";
            this.txtUsingLocation.LabelText = "Vị trí sử dụng TS:";
            this.txtUsingLocation.Location = new System.Drawing.Point(12, 74);
            this.txtUsingLocation.Name = "txtUsingLocation";
            this.txtUsingLocation.Size = new System.Drawing.Size(266, 21);
            this.txtUsingLocation.TabIndex = 129;
            this.txtUsingLocation.Text = "Vị trí sử dụng TS:";
            // 
            // txtEmployeeCode
            // 
            this.txtEmployeeCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployeeCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployeeCode.HelpText = "";
            this.txtEmployeeCode.LabelText = "Mã nhân viên:";
            this.txtEmployeeCode.Location = new System.Drawing.Point(384, 44);
            this.txtEmployeeCode.Name = "txtEmployeeCode";
            this.txtEmployeeCode.Size = new System.Drawing.Size(156, 21);
            this.txtEmployeeCode.TabIndex = 129;
            this.txtEmployeeCode.Text = "Mã nhân viên:";
            // 
            // txtHandoverDate
            // 
            this.txtHandoverDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtHandoverDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtHandoverDate.HelpText = "";
            this.txtHandoverDate.LabelText = "Ngày giao:";
            this.txtHandoverDate.Location = new System.Drawing.Point(210, 20);
            this.txtHandoverDate.Name = "txtHandoverDate";
            this.txtHandoverDate.Size = new System.Drawing.Size(110, 21);
            this.txtHandoverDate.TabIndex = 130;
            this.txtHandoverDate.Text = "Ngày giao:";
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployeeName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployeeName.HelpText = "";
            this.txtEmployeeName.LabelText = "Tên nhân viên:";
            this.txtEmployeeName.Location = new System.Drawing.Point(587, 44);
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.Size = new System.Drawing.Size(338, 21);
            this.txtEmployeeName.TabIndex = 131;
            this.txtEmployeeName.Text = "Tên nhân viên:";
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Chọn giai đoạn";
            this.cboPeriod.Location = new System.Drawing.Point(12, 21);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(192, 21);
            this.cboPeriod.TabIndex = 132;
            this.cboPeriod.Text = "Chọn giai đoạn";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // btnView
            // 
            this.btnView.HelpText = "";
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.Location = new System.Drawing.Point(211, 19);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(32, 23);
            this.btnView.TabIndex = 133;
            this.btnView.Text = "View";
            this.btnView.ToolTip = "Xóa bộ lọc";
            this.btnView.ToolTipTitle = "Mới";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // txtEmployeeCard
            // 
            this.txtEmployeeCard.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmployeeCard.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmployeeCard.HelpText = "";
            this.txtEmployeeCard.LabelText = "Số thẻ NV:";
            this.txtEmployeeCard.Location = new System.Drawing.Point(587, 20);
            this.txtEmployeeCard.Name = "txtEmployeeCard";
            this.txtEmployeeCard.Size = new System.Drawing.Size(186, 21);
            this.txtEmployeeCard.TabIndex = 134;
            this.txtEmployeeCard.Text = "Số thẻ NV:";
            // 
            // btnReload
            // 
            this.btnReload.Appearance.Options.UseTextOptions = true;
            this.btnReload.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnReload.HelpText = "";
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.Location = new System.Drawing.Point(291, 19);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(26, 23);
            this.btnReload.TabIndex = 135;
            this.btnReload.Text = "Reload";
            this.btnReload.ToolTip = "Reload";
            this.btnReload.ToolTipTitle = "Mới";
            this.btnReload.UseWaitCursor = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance.Options.UseTextOptions = true;
            this.btnSearch.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(249, 19);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(26, 23);
            this.btnSearch.TabIndex = 136;
            this.btnSearch.Text = "case__1036";
            this.btnSearch.ToolTip = "Tìm kiếm";
            this.btnSearch.ToolTipTitle = "Mới";
            this.btnSearch.UseWaitCursor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cboAssetType
            // 
            this.cboAssetType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboAssetType.HelpText = "";
            this.cboAssetType.IsChanged = false;
            this.cboAssetType.LabelText = "Loại tài sản:";
            this.cboAssetType.Location = new System.Drawing.Point(210, 44);
            this.cboAssetType.Name = "cboAssetType";
            this.cboAssetType.Size = new System.Drawing.Size(170, 21);
            this.cboAssetType.TabIndex = 137;
            this.cboAssetType.Text = "Loại tài sản:";
            this.cboAssetType.UseWaitCursor = false;
            this.cboAssetType.ComboChange += new System.EventHandler(this.cboAssetType_ComboChange);
            // 
            // cboCostType
            // 
            this.cboCostType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboCostType.HelpText = "";
            this.cboCostType.IsChanged = false;
            this.cboCostType.LabelText = "Loại chi phí:";
            this.cboCostType.Location = new System.Drawing.Point(477, 98);
            this.cboCostType.Name = "cboCostType";
            this.cboCostType.Size = new System.Drawing.Size(160, 21);
            this.cboCostType.TabIndex = 138;
            this.cboCostType.Text = "Loại chi phí:";
            this.cboCostType.UseWaitCursor = false;
            this.cboCostType.ComboChange += new System.EventHandler(this.cboCostType_ComboChange);
            // 
            // txtDescription
            // 
            this.txtDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDescription.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDescription.HelpText = "";
            this.txtDescription.LabelText = "Mô tả:";
            this.txtDescription.Location = new System.Drawing.Point(210, 164);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(715, 24);
            this.txtDescription.TabIndex = 139;
            this.txtDescription.Text = "Mô tả:";
            // 
            // txtProposalNumber
            // 
            this.txtProposalNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtProposalNumber.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtProposalNumber.HelpText = "";
            this.txtProposalNumber.LabelText = "Số ĐX:";
            this.txtProposalNumber.Location = new System.Drawing.Point(210, 74);
            this.txtProposalNumber.Name = "txtProposalNumber";
            this.txtProposalNumber.Size = new System.Drawing.Size(185, 21);
            this.txtProposalNumber.TabIndex = 140;
            this.txtProposalNumber.Text = "Số ĐX:";
            // 
            // txtAssetCode
            // 
            this.txtAssetCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAssetCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAssetCode.HelpText = "";
            this.txtAssetCode.LabelText = "Mã tài sản:";
            this.txtAssetCode.Location = new System.Drawing.Point(477, 20);
            this.txtAssetCode.Name = "txtAssetCode";
            this.txtAssetCode.Size = new System.Drawing.Size(108, 21);
            this.txtAssetCode.TabIndex = 141;
            this.txtAssetCode.Text = "Mã tài sản:";
            // 
            // cboAssetStatus
            // 
            this.cboAssetStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboAssetStatus.HelpText = "";
            this.cboAssetStatus.IsChanged = false;
            this.cboAssetStatus.LabelText = "Trạng thái TS:";
            this.cboAssetStatus.Location = new System.Drawing.Point(342, 44);
            this.cboAssetStatus.Name = "cboAssetStatus";
            this.cboAssetStatus.Size = new System.Drawing.Size(157, 21);
            this.cboAssetStatus.TabIndex = 142;
            this.cboAssetStatus.Text = "Trạng thái TS:";
            this.cboAssetStatus.UseWaitCursor = false;
            // 
            // cboAssetGroup
            // 
            this.cboAssetGroup.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboAssetGroup.HelpText = "";
            this.cboAssetGroup.IsChanged = false;
            this.cboAssetGroup.LabelText = "Nhóm tài sản:";
            this.cboAssetGroup.Location = new System.Drawing.Point(12, 44);
            this.cboAssetGroup.Name = "cboAssetGroup";
            this.cboAssetGroup.Size = new System.Drawing.Size(192, 21);
            this.cboAssetGroup.TabIndex = 143;
            this.cboAssetGroup.Text = "Nhóm tài sản:";
            this.cboAssetGroup.UseWaitCursor = false;
            // 
            // dockManager
            // 
            this.dockManager.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerLeft});
            this.dockManager.Form = this;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // hideContainerLeft
            // 
            this.hideContainerLeft.BackColor = System.Drawing.SystemColors.Control;
            this.hideContainerLeft.Controls.Add(this.dockPanelFilter);
            this.hideContainerLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.hideContainerLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hideContainerLeft.ForeColor = System.Drawing.Color.Red;
            this.hideContainerLeft.Location = new System.Drawing.Point(0, 0);
            this.hideContainerLeft.Name = "hideContainerLeft";
            this.hideContainerLeft.Size = new System.Drawing.Size(24, 576);
            // 
            // dockPanelFilter
            // 
            this.dockPanelFilter.Controls.Add(this.dockPanelFilter_Container);
            this.dockPanelFilter.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelFilter.FloatSize = new System.Drawing.Size(200, 200);
            this.dockPanelFilter.FloatVertical = false;
            this.dockPanelFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dockPanelFilter.ForeColor = System.Drawing.Color.Blue;
            this.dockPanelFilter.ID = new System.Guid("a744b211-6b54-4814-b6cd-aab9fa6ea6a8");
            this.dockPanelFilter.Location = new System.Drawing.Point(14, 9);
            this.dockPanelFilter.Name = "dockPanelFilter";
            this.dockPanelFilter.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanelFilter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dockPanelFilter.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelFilter.SavedIndex = 0;
            this.dockPanelFilter.Size = new System.Drawing.Size(988, 495);
            this.dockPanelFilter.Text = "Thông tin     ";
            this.dockPanelFilter.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            // 
            // dockPanelFilter_Container
            // 
            this.dockPanelFilter_Container.Controls.Add(this.chkStatus);
            this.dockPanelFilter_Container.Controls.Add(this.dteToDate);
            this.dockPanelFilter_Container.Controls.Add(this.dteFromDate);
            this.dockPanelFilter_Container.Controls.Add(this.txtAssetCode);
            this.dockPanelFilter_Container.Controls.Add(this.txtEmployeeCode);
            this.dockPanelFilter_Container.Controls.Add(this.cboPeriod);
            this.dockPanelFilter_Container.Controls.Add(this.txtProposalNumber);
            this.dockPanelFilter_Container.Controls.Add(this.txtEmployeeName);
            this.dockPanelFilter_Container.Controls.Add(this.txtDescription);
            this.dockPanelFilter_Container.Controls.Add(this.btnView);
            this.dockPanelFilter_Container.Controls.Add(this.cboAssetStatus);
            this.dockPanelFilter_Container.Controls.Add(this.txtHandoverDate);
            this.dockPanelFilter_Container.Controls.Add(this.cboAssetType);
            this.dockPanelFilter_Container.Controls.Add(this.txtUsingLocation);
            this.dockPanelFilter_Container.Controls.Add(this.cboAssetGroup);
            this.dockPanelFilter_Container.Controls.Add(this.txtRoom);
            this.dockPanelFilter_Container.Controls.Add(this.cboCostType);
            this.dockPanelFilter_Container.Controls.Add(this.txtUsingUnit);
            this.dockPanelFilter_Container.Controls.Add(this.btnSearch);
            this.dockPanelFilter_Container.Controls.Add(this.txtEmployeeCard);
            this.dockPanelFilter_Container.Controls.Add(this.btnReload);
            this.dockPanelFilter_Container.Location = new System.Drawing.Point(6, 25);
            this.dockPanelFilter_Container.Name = "dockPanelFilter_Container";
            this.dockPanelFilter_Container.Size = new System.Drawing.Size(980, 464);
            this.dockPanelFilter_Container.TabIndex = 0;
            // 
            // chkStatus
            // 
            this.chkStatus.LabelLength = 90;
            this.chkStatus.LabelText = "Trạng thái :";
            this.chkStatus.Location = new System.Drawing.Point(12, 98);
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.Size = new System.Drawing.Size(458, 21);
            this.chkStatus.TabIndex = 144;
            this.chkStatus.Text = "Trạng thái :";
            // 
            // dteToDate
            // 
            this.dteToDate.BackColor = System.Drawing.Color.Transparent;
            this.dteToDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteToDate.HelpText = "";
            this.dteToDate.IsChanged = false;
            this.dteToDate.LabelLength = 90;
            this.dteToDate.LabelText = "Tới ngày:";
            this.dteToDate.Location = new System.Drawing.Point(104, 20);
            this.dteToDate.Name = "dteToDate";
            this.dteToDate.Size = new System.Drawing.Size(100, 21);
            this.dteToDate.TabIndex = 145;
            this.dteToDate.Text = "Tới ngày:";
            // 
            // dteFromDate
            // 
            this.dteFromDate.BackColor = System.Drawing.Color.Transparent;
            this.dteFromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteFromDate.HelpText = "";
            this.dteFromDate.IsChanged = false;
            this.dteFromDate.LabelLength = 90;
            this.dteFromDate.LabelText = "Từ ngày:";
            this.dteFromDate.Location = new System.Drawing.Point(12, 20);
            this.dteFromDate.Name = "dteFromDate";
            this.dteFromDate.Size = new System.Drawing.Size(90, 21);
            this.dteFromDate.TabIndex = 146;
            this.dteFromDate.Text = "Từ ngày:";
            // 
            // FrmHr_Assets_V3a_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 584);
            this.Controls.Add(this.hideContainerLeft);
            this.Name = "FrmHr_Assets_V3a_EditList";
            this.Text = "FrmHr_Assets_V3a_EditList";
            this.Controls.SetChildIndex(this.hideContainerLeft, 0);
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.hideContainerLeft.ResumeLayout(false);
            this.dockPanelFilter.ResumeLayout(false);
            this.dockPanelFilter_Container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIATextCom txtUsingUnit;
        private GARRERIATextCom txtRoom;
        private GARRERIATextCom txtUsingLocation;
        private GARRERIATextCom txtEmployeeCode;
        private GARRERIATextCom txtHandoverDate;
        private GARRERIATextCom txtEmployeeName;
        private GARRERIASingleComboCom cboPeriod;
        private GARRERIAButton btnView;
        private GARRERIATextCom txtEmployeeCard;
        private GARRERIAButton btnReload;
        private GARRERIAButton btnSearch;
        private GARRERIAComboCom cboAssetType;
        private GARRERIAComboCom cboCostType;
        private GARRERIATextCom txtAssetCode;
        private GARRERIATextCom txtProposalNumber;
        private GARRERIATextCom txtDescription;
        private GARRERIAComboCom cboAssetStatus;
        private GARRERIAComboCom cboAssetGroup;
        private GARRERIA.Base.Controls.GARRERIADockPanelControl dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelFilter;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelFilter_Container;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft;
        private GARRERIA.Base.Controls.GARRERIACheckListCom chkStatus;
        private GARRERIA.Base.Controls.GARRERIADateCom dteToDate;
        private GARRERIA.Base.Controls.GARRERIADateCom dteFromDate;
    }
}
