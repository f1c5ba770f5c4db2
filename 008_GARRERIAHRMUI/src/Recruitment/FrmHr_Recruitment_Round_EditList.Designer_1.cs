namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_Round_EditList
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Recruitment_Round_EditList));
            this.btnNextRound = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ApproveButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dateEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.roundCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemFirst = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNext = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.checkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.RejectButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(375556), Resources.IntConstants.ReadInt(375560));
            this.groupGrid.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375564));
            this.groupGrid.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375568), Resources.IntConstants.ReadInt(375572));
            this.groupGrid.Controls.SetChildIndex(this.split, Resources.IntConstants.ReadInt(375576));
            this.groupGrid.Controls.SetChildIndex(this.grid, Resources.IntConstants.ReadInt(375580));
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.grid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375588));
            this.grid.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(375592), Resources.IntConstants.ReadInt(375596));
            this.grid.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375600));
            this.grid.Name = "grd";
            this.grid.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375604), Resources.IntConstants.ReadInt(375608));
            this.grid.TabIndex = Resources.IntConstants.ReadInt(375612);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(375616), Resources.IntConstants.ReadInt(375620));
            this.groupBox.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375624));
            this.groupBox.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375628), Resources.IntConstants.ReadInt(375632));
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375636));
            this.split.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375640), Resources.IntConstants.ReadInt(375644));
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnPrint);
            this.groupTop.Controls.Add(this.RejectButton);
            this.groupTop.Controls.Add(this.checkActive);
            this.groupTop.Controls.Add(this.periodCombo);
            this.groupTop.Controls.Add(this.dateStart);
            this.groupTop.Controls.Add(this.dateEnd);
            this.groupTop.Controls.Add(this.roundCombo);
            this.groupTop.Controls.Add(this.btnNextRound);
            this.groupTop.Controls.Add(this.ApproveButton);
            this.groupTop.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375648));
            this.groupTop.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375652), Resources.IntConstants.ReadInt(375656));
            // 
            // btnNextRound
            // 
            this.btnNextRound.Appearance.Options.UseTextOptions = true;
            this.btnNextRound.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnNextRound.HelpText = "";
            this.btnNextRound.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnNextRound.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(375668), Resources.IntConstants.ReadInt(375672));
            this.btnNextRound.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375676));
            this.btnNextRound.Name = "btnClose";
            this.btnNextRound.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375680), Resources.IntConstants.ReadInt(375684));
            this.btnNextRound.TabIndex = Resources.IntConstants.ReadInt(375688);
            this.btnNextRound.Text = "Đóng";
            this.btnNextRound.Click += new System.EventHandler(this.OnGetCandidatesClick);
            // 
            // ApproveButton
            // 
            this.ApproveButton.Appearance.Options.UseTextOptions = true;
            this.ApproveButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ApproveButton.HelpText = "";
            this.ApproveButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAccept.Image")));
            this.ApproveButton.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(375700), Resources.IntConstants.ReadInt(375704));
            this.ApproveButton.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375708));
            this.ApproveButton.Name = "btnAccept";
            this.ApproveButton.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375712), Resources.IntConstants.ReadInt(375716));
            this.ApproveButton.TabIndex = Resources.IntConstants.ReadInt(375720);
            this.ApproveButton.Text = "Chấp nhận";
            this.ApproveButton.Click += new System.EventHandler(this.OnConvertToListClick);
            // 
            // dateEnd
            // 
            this.dateEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateEnd.HelpText = "";
            this.dateEnd.IsChanged = false;
            this.dateEnd.LabelLength = Resources.IntConstants.ReadInt(375728);
            this.dateEnd.LabelText = "Từ ngày";
            this.dateEnd.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(375732), Resources.IntConstants.ReadInt(375736));
            this.dateEnd.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375740));
            this.dateEnd.Name = "dtpTestDateFrom";
            this.dateEnd.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375744), Resources.IntConstants.ReadInt(375748));
            this.dateEnd.TabIndex = Resources.IntConstants.ReadInt(375752);
            this.dateEnd.Text = "Từ ngày";
            this.dateEnd.Leave += new System.EventHandler(this.HandleEndDateChanged);
            // 
            // dateStart
            // 
            this.dateStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateStart.HelpText = "";
            this.dateStart.IsChanged = false;
            this.dateStart.LabelLength = Resources.IntConstants.ReadInt(375760);
            this.dateStart.LabelText = "Đến";
            this.dateStart.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(375764), Resources.IntConstants.ReadInt(375768));
            this.dateStart.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375772));
            this.dateStart.Name = "dtpTestDateTo";
            this.dateStart.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375776), Resources.IntConstants.ReadInt(375780));
            this.dateStart.TabIndex = Resources.IntConstants.ReadInt(375784);
            this.dateStart.Text = "Đến";
            this.dateStart.Leave += new System.EventHandler(this.HandleStartDateChanged);
            // 
            // periodCombo
            // 
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = Resources.IntConstants.ReadInt(375788);
            this.periodCombo.LabelText = "Phòng thi";
            this.periodCombo.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(375792), Resources.IntConstants.ReadInt(375796));
            this.periodCombo.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375800));
            this.periodCombo.Name = "cboTestRoom";
            this.periodCombo.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375804), Resources.IntConstants.ReadInt(375808));
            this.periodCombo.TabIndex = Resources.IntConstants.ReadInt(375812);
            this.periodCombo.Text = "Phòng thi";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodSelected);
            // 
            // roundCombo
            // 
            this.roundCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.roundCombo.HelpText = "";
            this.roundCombo.IsChanged = false;
            this.roundCombo.LabelLength = Resources.IntConstants.ReadInt(375820);
            this.roundCombo.LabelText = "Cấp bậc";
            this.roundCombo.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(375824), Resources.IntConstants.ReadInt(375828));
            this.roundCombo.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375832));
            this.roundCombo.Name = "cboTestCandidateType";
            this.roundCombo.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375836), Resources.IntConstants.ReadInt(375840));
            this.roundCombo.TabIndex = Resources.IntConstants.ReadInt(375844);
            this.roundCombo.Text = "Cấp bậc";
            this.roundCombo.ComboChange += new System.EventHandler(this.OnRoundComboChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(375848), Resources.IntConstants.ReadInt(375852));
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFirst,
            this.editMenuItem,
            this.menuItemNext,
            this.menuItemCopy,
            this.menuItemDelete});
            this.contextMenu.Name = "mnuRecruitmentPlan";
            this.contextMenu.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375880), Resources.IntConstants.ReadInt(375884));
            this.contextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.HandleGridMenuItemClick);
            // 
            // menuItemFirst
            // 
            this.menuItemFirst.Image = ((System.Drawing.Image)(resources.GetObject("tsBaoCaoThongTinPhongThi.Image")));
            this.menuItemFirst.Name = "tsBaoCaoThongTinPhongThi";
            this.menuItemFirst.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375888), Resources.IntConstants.ReadInt(375892));
            this.menuItemFirst.Text = "Báo cáo thông tin phòng thi";
            // 
            // editMenuItem
            // 
            this.editMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsBaoCaoDanhSachThiSinh.Image")));
            this.editMenuItem.Name = "tsBaoCaoDanhSachThiSinh";
            this.editMenuItem.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375896), Resources.IntConstants.ReadInt(375900));
            this.editMenuItem.Text = "Báo cáo danh sách thí sinh";
            // 
            // menuItemNext
            // 
            this.menuItemNext.Image = ((System.Drawing.Image)(resources.GetObject("tsBaoCaoThongKeChiTieu.Image")));
            this.menuItemNext.Name = "tsBaoCaoThongKeChiTieu";
            this.menuItemNext.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375904), Resources.IntConstants.ReadInt(375908));
            this.menuItemNext.Text = "Báo cáo thống kê chỉ tiêu";
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.menuItemCopy.Name = "toolStripMenuItem1";
            this.menuItemCopy.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375912), Resources.IntConstants.ReadInt(375916));
            this.menuItemCopy.Text = "Báo cáo thống kê thí sinh";
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.menuItemDelete.Name = "toolStripMenuItem2";
            this.menuItemDelete.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375920), Resources.IntConstants.ReadInt(375924));
            this.menuItemDelete.Text = "Báo cáo thống kê số liệu trúng tuyển thi tuyển";
            // 
            // checkActive
            // 
            this.checkActive.HelpText = "";
            this.checkActive.LabelLenght = Resources.IntConstants.ReadInt(375928);
            this.checkActive.LabelText = "Cho phép dời trễ";
            this.checkActive.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(375932), Resources.IntConstants.ReadInt(375936));
            this.checkActive.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375940));
            this.checkActive.Name = "chkDayLate";
            this.checkActive.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375944), Resources.IntConstants.ReadInt(375948));
            this.checkActive.TabIndex = Resources.IntConstants.ReadInt(375952);
            this.checkActive.Text = "Cho phép dời trễ";
            this.checkActive.CheckedChanged += new System.EventHandler(this.HandleClearFilterCheckChanged);
            // 
            // RejectButton
            // 
            this.RejectButton.Appearance.Options.UseTextOptions = true;
            this.RejectButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.RejectButton.HelpText = "";
            this.RejectButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.RejectButton.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(375964), Resources.IntConstants.ReadInt(375968));
            this.RejectButton.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(375972));
            this.RejectButton.Name = "btnNext";
            this.RejectButton.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(375976), Resources.IntConstants.ReadInt(375980));
            this.RejectButton.TabIndex = Resources.IntConstants.ReadInt(375984);
            this.RejectButton.Text = "Next";
            this.RejectButton.Click += new System.EventHandler(this.HandleCreateEmployeeIdClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Options.UseTextOptions = true;
            this.btnPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnPrint.HelpText = "";
            this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnPrint.Location = new System.Drawing.Point(Resources.IntConstants.ReadInt(375996), Resources.IntConstants.ReadInt(376000));
            this.btnPrint.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(376004));
            this.btnPrint.Name = "btnBack";
            this.btnPrint.Size = new System.Drawing.Size(Resources.IntConstants.ReadInt(376008), Resources.IntConstants.ReadInt(376012));
            this.btnPrint.TabIndex = Resources.IntConstants.ReadInt(376016);
            this.btnPrint.Text = "Back";
            this.btnPrint.Click += new System.EventHandler(this.SendExamMailClick);
            // 
            // FrmHr_Recruitment_Round_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(Resources.IntConstants.ReadFloat(376020), Resources.IntConstants.ReadFloat(376024));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(Resources.IntConstants.ReadInt(376032), Resources.IntConstants.ReadInt(376036));
            this.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.ReadInt(376040), Resources.IntConstants.ReadInt(376044), Resources.IntConstants.ReadInt(376048), Resources.IntConstants.ReadInt(376052));
            this.Name = "FrmHr_Recruitment_Round_EditList";
            this.Text = "FrmHr_Recruitment_Round_EditList";
            this.Controls.SetChildIndex(this.groupTop, Resources.IntConstants.ReadInt(376056));
            this.Controls.SetChildIndex(this.groupBox, Resources.IntConstants.ReadInt(376060));
            this.Controls.SetChildIndex(this.groupGrid, Resources.IntConstants.ReadInt(376064));
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
