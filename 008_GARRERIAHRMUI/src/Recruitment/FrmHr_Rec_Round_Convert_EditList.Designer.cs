namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Rec_Round_Convert_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Rec_Round_Convert_EditList));
            this.btnConvert = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkSelectAll = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cmbRound = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.dayStartEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dayEndEdit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUncheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(5, 127);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(5);
            this.groupGrid.Size = new System.Drawing.Size(914, 320);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(5, 451);
            this.groupBox.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox.Size = new System.Drawing.Size(914, 72);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(5);
            this.split.Size = new System.Drawing.Size(914, 6);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnRefresh);
            this.groupTop.Controls.Add(this.btnCancel);
            this.groupTop.Controls.Add(this.dayEndEdit);
            this.groupTop.Controls.Add(this.dayStartEdit);
            this.groupTop.Controls.Add(this.cmbRound);
            this.groupTop.Controls.Add(this.chkSelectAll);
            this.groupTop.Controls.Add(this.btnConvert);
            this.groupTop.Margin = new System.Windows.Forms.Padding(5);
            this.groupTop.Size = new System.Drawing.Size(914, 122);
            // 
            // btnConvert
            // 
            this.btnConvert.Appearance.Options.UseTextOptions = true;
            this.btnConvert.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnConvert.HelpText = "";
            this.btnConvert.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOptions.ImageOptions.Image")));
            this.btnConvert.Location = new System.Drawing.Point(18, 89);
            this.btnConvert.Margin = new System.Windows.Forms.Padding(5);
            this.btnConvert.Name = "btnOptions";
            this.btnConvert.Size = new System.Drawing.Size(96, 28);
            this.btnConvert.TabIndex = 0;
            this.btnConvert.Text = "Tùy chọn";
            this.btnConvert.Click += new System.EventHandler(this.ConvertCandidatesClick);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.HelpText = "";
            this.chkSelectAll.LabelLenght = 164;
            this.chkSelectAll.LabelText = "Hiển thị tên ứng viên";
            this.chkSelectAll.Location = new System.Drawing.Point(123, 89);
            this.chkSelectAll.Margin = new System.Windows.Forms.Padding(5);
            this.chkSelectAll.Name = "chkShowCandidateInfo";
            this.chkSelectAll.Size = new System.Drawing.Size(257, 24);
            this.chkSelectAll.TabIndex = 1;
            this.chkSelectAll.Text = "Hiển thị tên ứng viên";
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.ApplyFilterCheckChanged);
            // 
            // cmbRound
            // 
            this.cmbRound.HelpText = "";
            this.cmbRound.LabelLength = 188;
            this.cmbRound.LabelText = "Khối/đợt tuyển dụng";
            this.cmbRound.Location = new System.Drawing.Point(18, 10);
            this.cmbRound.Margin = new System.Windows.Forms.Padding(5);
            this.cmbRound.Name = "cboBatchs";
            this.cmbRound.Size = new System.Drawing.Size(376, 55);
            this.cmbRound.TabIndex = 2;
            this.cmbRound.Text = "Khối/đợt tuyển dụng";
            this.cmbRound.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.PeriodComboChanged);
            // 
            // dayStartEdit
            // 
            this.dayStartEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dayStartEdit.HelpText = "";
            this.dayStartEdit.IsChanged = false;
            this.dayStartEdit.LabelLength = 105;
            this.dayStartEdit.LabelText = "đến ngày";
            this.dayStartEdit.Location = new System.Drawing.Point(440, 62);
            this.dayStartEdit.Margin = new System.Windows.Forms.Padding(5);
            this.dayStartEdit.Name = "dteToDate";
            this.dayStartEdit.Size = new System.Drawing.Size(274, 20);
            this.dayStartEdit.TabIndex = 3;
            this.dayStartEdit.Text = "đến ngày";
            // 
            // dayEndEdit
            // 
            this.dayEndEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dayEndEdit.HelpText = "";
            this.dayEndEdit.IsChanged = false;
            this.dayEndEdit.LabelLength = 116;
            this.dayEndEdit.LabelText = "từ ngày";
            this.dayEndEdit.Location = new System.Drawing.Point(440, 19);
            this.dayEndEdit.Margin = new System.Windows.Forms.Padding(5);
            this.dayEndEdit.Name = "dteFromDate";
            this.dayEndEdit.Size = new System.Drawing.Size(274, 20);
            this.dayEndEdit.TabIndex = 4;
            this.dayEndEdit.Text = "từ ngày";
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Options.UseTextOptions = true;
            this.btnCancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCancel.HelpText = "";
            this.btnCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.ImageOptions.Image")));
            this.btnCancel.Location = new System.Drawing.Point(758, 17);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
            this.btnCancel.Name = "btnSearch";
            this.btnCancel.Size = new System.Drawing.Size(131, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Tìm kiếm";
            this.btnCancel.Click += new System.EventHandler(this.DateRangeChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCheckAll,
            this.menuUncheckAll});
            this.contextMenu.Name = "contextMenuColGrid";
            this.contextMenu.Size = new System.Drawing.Size(161, 52);
            this.contextMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuClosing);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuOpening);
            this.contextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuItemClicked);
            // 
            // menuCheckAll
            // 
            this.menuCheckAll.Image = ((System.Drawing.Image)(resources.GetObject("mnuSetWidthGrid.Image")));
            this.menuCheckAll.Name = "mnuSetWidthGrid";
            this.menuCheckAll.Size = new System.Drawing.Size(160, 24);
            this.menuCheckAll.Text = "Xóa cột";
            // 
            // menuUncheckAll
            // 
            this.menuUncheckAll.Image = ((System.Drawing.Image)(resources.GetObject("mnuResetGrid.Image")));
            this.menuUncheckAll.Name = "mnuResetGrid";
            this.menuUncheckAll.Size = new System.Drawing.Size(160, 24);
            this.menuUncheckAll.Text = "Khôi phục mặc định";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.Options.UseTextOptions = true;
            this.btnRefresh.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRefresh.HelpText = "";
            this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.ImageOptions.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(758, 53);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(5);
            this.btnRefresh.Name = "btnExport";
            this.btnRefresh.Size = new System.Drawing.Size(131, 28);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Xuất Excel";
            this.btnRefresh.Click += new System.EventHandler(this.AssignEmployeeId_Click);
            // 
            // FrmHr_Rec_Round_Convert_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 528);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmHr_Rec_Round_Convert_EditList";
            this.Text = "FrmHr_Rec_Round_Convert_EditList";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuCheckAll;
        private System.Windows.Forms.ToolStripMenuItem menuUncheckAll;
        private Base.Controls.GARRERIAButton btnConvert;
        private Base.Controls.GARRERIACheckCom chkSelectAll;
        private Base.Controls.GARRERIASingleComboCom cmbRound;
        private Base.Controls.GARRERIADateCom dayStartEdit;
        private Base.Controls.GARRERIADateCom dayEndEdit;
        private Base.Controls.GARRERIAButton btnRefresh;
        private Base.Controls.GARRERIAButton btnCancel;
    }
}
