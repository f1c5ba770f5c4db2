namespace GARRERIA.AccUI.Prints
{
    partial class FrmSent_Prints_Listing
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.groupFilter = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdSent_TVAN = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdReceiveVAT = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdCreateAutoTD = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtNumber_Record = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cmdUndoDelete = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdHDKHL = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdUpdateXml = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboDataPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).BeginInit();
            this.groupFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Controls.Add(this.cboDataPeriod);
            this.groupControl.Controls.Add(this.txtDay_Start);
            this.groupControl.Controls.Add(this.txtDay_End);
            this.groupControl.Controls.Add(this.cmdSearch);
            this.groupControl.Dock = System.Windows.Forms.DockStyle.None;
            this.groupControl.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.groupControl.Size = new System.Drawing.Size(1331, 38);
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.toolbar.Size = new System.Drawing.Size(1611, 32);
            // 
            // groupGrid
            // 
            this.groupGrid.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.groupGrid.Size = new System.Drawing.Size(1611, 489);
            // 
            // palMain
            // 
            this.palMain.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.palMain.Size = new System.Drawing.Size(1611, 489);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(83, 0);
            this.palFill.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.palFill.Size = new System.Drawing.Size(1528, 489);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 445);
            this.groupBottom.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.groupBottom.Size = new System.Drawing.Size(1528, 44);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.groupFilter);
            this.groupBox.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.groupBox.Size = new System.Drawing.Size(1528, 135);
            this.groupBox.Controls.SetChildIndex(this.groupFilter, 0);
            this.groupBox.Controls.SetChildIndex(this.groupControl, 0);
            // 
            // palLeft
            // 
            this.palLeft.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.palLeft.Size = new System.Drawing.Size(83, 489);
            // 
            // groupFilter
            // 
            this.groupFilter.BorderColor = System.Drawing.Color.Empty;
            this.groupFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupFilter.Controls.Add(this.txtPr_Detail_Id);
            this.groupFilter.Controls.Add(this.cboStatus);
            this.groupFilter.Controls.Add(this.cmdSent_TVAN);
            this.groupFilter.Controls.Add(this.cmdReceiveVAT);
            this.groupFilter.Controls.Add(this.cmdCreateAutoTD);
            this.groupFilter.Controls.Add(this.txtNumber_Record);
            this.groupFilter.Controls.Add(this.cmdUndoDelete);
            this.groupFilter.Controls.Add(this.cmdHDKHL);
            this.groupFilter.Controls.Add(this.cmdUpdateXml);
            this.groupFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupFilter.Location = new System.Drawing.Point(0, 45);
            this.groupFilter.Margin = new System.Windows.Forms.Padding(4);
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupFilter.ShowCaption = false;
            this.groupFilter.Size = new System.Drawing.Size(1528, 90);
            this.groupFilter.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupFilter.TabIndex = 24;
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.Condition = "";
            this.txtPr_Detail_Id.DisplayName = "";
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelLength = 93;
            this.txtPr_Detail_Id.LabelText = "Khách hàng:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(8, 14);
            this.txtPr_Detail_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(562, 25);
            this.txtPr_Detail_Id.TabIndex = 61;
            this.txtPr_Detail_Id.Text = "Khách hàng:";
            this.txtPr_Detail_Id.TextIDLength = 135;
            this.txtPr_Detail_Id.TextNameLength = 334;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelLength = 147;
            this.cboStatus.LabelText = "Trạng thái truyền nhận:";
            this.cboStatus.Location = new System.Drawing.Point(579, 14);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(4);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(433, 25);
            this.cboStatus.TabIndex = 59;
            this.cboStatus.Text = "Trạng thái truyền nhận:";
            this.cboStatus.ComboChange += new System.EventHandler(this.cboStatus_ComboChange);
            // 
            // cmdSent_TVAN
            // 
            this.cmdSent_TVAN.HelpText = "";
            this.cmdSent_TVAN.Location = new System.Drawing.Point(9, 58);
            this.cmdSent_TVAN.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSent_TVAN.Name = "cmdSent_TVAN";
            this.cmdSent_TVAN.Size = new System.Drawing.Size(160, 28);
            this.cmdSent_TVAN.TabIndex = 0;
            this.cmdSent_TVAN.Text = "Chuyển lên CQT";
            this.cmdSent_TVAN.Visible = false;
            this.cmdSent_TVAN.Click += new System.EventHandler(this.cmdSent_TVAN_Click);
            // 
            // cmdReceiveVAT
            // 
            this.cmdReceiveVAT.HelpText = "";
            this.cmdReceiveVAT.Location = new System.Drawing.Point(174, 58);
            this.cmdReceiveVAT.Margin = new System.Windows.Forms.Padding(4);
            this.cmdReceiveVAT.Name = "cmdReceiveVAT";
            this.cmdReceiveVAT.Size = new System.Drawing.Size(152, 28);
            this.cmdReceiveVAT.TabIndex = 61;
            this.cmdReceiveVAT.Text = "Kiểm tra thông CQT";
            this.cmdReceiveVAT.Visible = false;
            this.cmdReceiveVAT.Click += new System.EventHandler(this.cmdCheckCQT_Click);
            // 
            // cmdCreateAutoTD
            // 
            this.cmdCreateAutoTD.HelpText = "";
            this.cmdCreateAutoTD.Location = new System.Drawing.Point(334, 58);
            this.cmdCreateAutoTD.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCreateAutoTD.Name = "cmdCreateAutoTD";
            this.cmdCreateAutoTD.Size = new System.Drawing.Size(152, 28);
            this.cmdCreateAutoTD.TabIndex = 62;
            this.cmdCreateAutoTD.Text = "Tạo thông điệp";
            this.cmdCreateAutoTD.Visible = false;
            this.cmdCreateAutoTD.Click += new System.EventHandler(this.cmdCreateAutoTD_Click);
            // 
            // txtNumber_Record
            // 
            this.txtNumber_Record.BackColor = System.Drawing.Color.Transparent;
            this.txtNumber_Record.HelpText = "";
            this.txtNumber_Record.IsChanged = false;
            this.txtNumber_Record.LabelText = "Số bản ghi";
            this.txtNumber_Record.Location = new System.Drawing.Point(493, 58);
            this.txtNumber_Record.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNumber_Record.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNumber_Record.Name = "txtNumber_Record";
            this.txtNumber_Record.Size = new System.Drawing.Size(160, 28);
            this.txtNumber_Record.TabIndex = 63;
            this.txtNumber_Record.Text = "Số bản ghi";
            this.txtNumber_Record.Visible = false;
            // 
            // cmdUndoDelete
            // 
            this.cmdUndoDelete.HelpText = "";
            this.cmdUndoDelete.Location = new System.Drawing.Point(660, 58);
            this.cmdUndoDelete.Margin = new System.Windows.Forms.Padding(4);
            this.cmdUndoDelete.Name = "cmdUndoDelete";
            this.cmdUndoDelete.Size = new System.Drawing.Size(152, 28);
            this.cmdUndoDelete.TabIndex = 64;
            this.cmdUndoDelete.Text = "Khôi phục hđ xóa";
            this.cmdUndoDelete.Visible = false;
            this.cmdUndoDelete.Click += new System.EventHandler(this.cmdUndoDelete_Click);
            // 
            // cmdHDKHL
            // 
            this.cmdHDKHL.HelpText = "";
            this.cmdHDKHL.Location = new System.Drawing.Point(817, 58);
            this.cmdHDKHL.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHDKHL.Name = "cmdHDKHL";
            this.cmdHDKHL.Size = new System.Drawing.Size(152, 28);
            this.cmdHDKHL.TabIndex = 65;
            this.cmdHDKHL.Text = "Chuyển HĐ k hợp lệ";
            this.cmdHDKHL.Visible = false;
            this.cmdHDKHL.Click += new System.EventHandler(this.cmdHDKHL_Click);
            // 
            // cmdUpdateXml
            // 
            this.cmdUpdateXml.HelpText = "";
            this.cmdUpdateXml.Location = new System.Drawing.Point(974, 58);
            this.cmdUpdateXml.Margin = new System.Windows.Forms.Padding(4);
            this.cmdUpdateXml.Name = "cmdUpdateXml";
            this.cmdUpdateXml.Size = new System.Drawing.Size(152, 28);
            this.cmdUpdateXml.TabIndex = 66;
            this.cmdUpdateXml.Text = "Update Xml";
            this.cmdUpdateXml.Visible = false;
            this.cmdUpdateXml.Click += new System.EventHandler(this.cmdUpdateXml_Click);
            // 
            // cmdSearch
            // 
            this.cmdSearch.HelpText = "";
            this.cmdSearch.Location = new System.Drawing.Point(705, 2);
            this.cmdSearch.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(174, 28);
            this.cmdSearch.TabIndex = 65;
            this.cmdSearch.Text = "Tìm kiếm";
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // cmdFilter
            // 
            this.cmdFilter.HelpText = "";
            this.cmdFilter.Location = new System.Drawing.Point(759, 3);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(69, 22);
            this.cmdFilter.TabIndex = 58;
            this.cmdFilter.Text = "Tìm kiếm";
            this.cmdFilter.Click += new System.EventHandler(this.cmdFilter_Click);
            // 
            // cboDataPeriod
            // 
            this.cboDataPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboDataPeriod.HelpText = "";
            this.cboDataPeriod.LabelLength = 93;
            this.cboDataPeriod.LabelText = "Kỳ số liệu:";
            this.cboDataPeriod.Location = new System.Drawing.Point(11, 6);
            this.cboDataPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cboDataPeriod.Name = "cboDataPeriod";
            this.cboDataPeriod.Size = new System.Drawing.Size(288, 25);
            this.cboDataPeriod.TabIndex = 6;
            this.cboDataPeriod.Text = "Kỳ số liệu:";
            this.cboDataPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboDataPeriod_ComboChange);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 93;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(302, 5);
            this.txtDay_Start.Margin = new System.Windows.Forms.Padding(4);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(195, 25);
            this.txtDay_Start.TabIndex = 7;
            this.txtDay_Start.Text = "Từ ngày:";
            // 
            // txtDay_End
            // 
            this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 93;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(503, 5);
            this.txtDay_End.Margin = new System.Windows.Forms.Padding(4);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(195, 25);
            this.txtDay_End.TabIndex = 8;
            this.txtDay_End.Text = "Đến ngày:";
            // 
            // FrmSent_Prints_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1611, 521);
            this.ControlBox = true;
            this.Margin = new System.Windows.Forms.Padding(12, 14, 12, 14);
            this.Name = "FrmSent_Prints_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).EndInit();
            this.groupFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupFilter;
        private GARRERIA.Base.Controls.GARRERIAButton cmdFilter;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSent_TVAN;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSearch;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboDataPeriod;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDay_Start;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDay_End;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCreateAutoTD;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtNumber_Record;
        private GARRERIA.Base.Controls.GARRERIAButton cmdReceiveVAT;
        private GARRERIA.Base.Controls.GARRERIAButton cmdUndoDelete;
        private GARRERIA.Base.Controls.GARRERIAButton cmdHDKHL;
        private GARRERIA.Base.Controls.GARRERIAButton cmdUpdateXml;
    }
}
