namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building_Provider_Listing : GARRERIA.Base.Forms.FrmBase2Listing
    {
        #region Initialize Components

        private void BuildLayout()
        {
            this.dateStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.comboStatus = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.buttonFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupFilter = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtDm_Building = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.actionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.checkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).BeginInit();
            this.groupFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl.Appearance.Options.UseBackColor = true;
            this.groupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl.Controls.Add(this.checkActive);
            this.groupControl.Controls.Add(this.comboStatus);
            this.groupControl.Controls.Add(this.dateEnd);
            this.groupControl.Controls.Add(this.dateStart);
            this.groupControl.Controls.Add(this.actionButton);
            this.groupControl.NoBorderColor = true;
            this.groupControl.Size = new System.Drawing.Size(1184, 50);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1198, 86);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(906, 700);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(1198, 790);
            // 
            // palFill
            // 
            this.palFill.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palFill.Appearance.Options.UseBackColor = true;
            this.palFill.Size = new System.Drawing.Size(914, 700);
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.buttonFilter);
            this.groupBottom.Location = new System.Drawing.Point(1165, 396);
            this.groupBottom.Size = new System.Drawing.Size(33, 44);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.groupFilter);
            this.groupBox.Size = new System.Drawing.Size(1184, 742);
            this.groupBox.Controls.SetChildIndex(this.groupFilter, 0);
            this.groupBox.Controls.SetChildIndex(this.groupControl, 0);
            // 
            // palLeft
            // 
            this.palLeft.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palLeft.Size = new System.Drawing.Size(290, 754);
            // 
            // dateStart
            // 
            this.dateStart.BackColor = System.Drawing.Color.Transparent;
            this.dateStart.HelpText = "";
            this.dateStart.IsChanged = false;
            this.dateStart.LabelLength = 80;
            this.dateStart.LabelText = "Start Date";
            this.dateStart.Location = new System.Drawing.Point(12, 14);
            this.dateStart.Name = "txtFrom_Date";
            this.dateStart.Size = new System.Drawing.Size(186, 22);
            this.dateStart.TabIndex = 0;
            this.dateStart.Text = "Start Date";
            this.dateStart.Leave += new System.EventHandler(this.HandleDateToChanged);
            // 
            // dateEnd
            // 
            this.dateEnd.BackColor = System.Drawing.Color.Transparent;
            this.dateEnd.HelpText = "";
            this.dateEnd.IsChanged = false;
            this.dateEnd.LabelLength = 80;
            this.dateEnd.LabelText = "End Date";
            this.dateEnd.Location = new System.Drawing.Point(204, 14);
            this.dateEnd.Name = "txtTo_Date";
            this.dateEnd.Size = new System.Drawing.Size(186, 22);
            this.dateEnd.TabIndex = 2;
            this.dateEnd.Text = "End Date";
            this.dateEnd.Leave += new System.EventHandler(this.HandleDateFromChanged);
            // 
            // comboStatus
            // 
            this.comboStatus.BackColor = System.Drawing.Color.Transparent;
            this.comboStatus.HelpText = "";
            this.comboStatus.LabelLength = 116;
            this.comboStatus.LabelText = "Financial Year";
            this.comboStatus.Location = new System.Drawing.Point(742, 14);
            this.comboStatus.Name = "cboYear";
            this.comboStatus.Size = new System.Drawing.Size(222, 22);
            this.comboStatus.TabIndex = 5;
            this.comboStatus.Text = "Financial Year";
            this.comboStatus.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.HandlePeriodChanged);
            // 
            // buttonFilter
            // 
            this.buttonFilter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonFilter.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), 0);
            this.buttonFilter.Appearance.Font = new System.Drawing.Font("Verdana", 6F);
            this.buttonFilter.Appearance.ForeColor = System.Drawing.Color.Black;
            this.buttonFilter.Appearance.Options.UseBackColor = true;
            this.buttonFilter.Appearance.Options.UseFont = true;
            this.buttonFilter.Appearance.Options.UseForeColor = true;
            this.buttonFilter.HelpText = "";
            this.buttonFilter.Location = new System.Drawing.Point(1065, 10);
            this.buttonFilter.Name = "btnSearch";
            this.buttonFilter.Size = new System.Drawing.Size(75, 31);
            this.buttonFilter.TabIndex = 1604110;
            this.buttonFilter.Text = "Search";
            this.buttonFilter.Click += new System.EventHandler(this.HandleCollectIssued);
            // 
            // groupFilter
            // 
            this.groupFilter.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupFilter.Appearance.Options.UseBackColor = true;
            this.groupFilter.BorderColor = System.Drawing.Color.Empty;
            this.groupFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupFilter.Controls.Add(this.txtPr_Detail_Id);
            this.groupFilter.Controls.Add(this.txtDm_Building);
            this.groupFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupFilter.Location = new System.Drawing.Point(2, 52);
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupFilter.Size = new System.Drawing.Size(1180, 118);
            this.groupFilter.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupFilter.TabIndex = 1;
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.DisplayName = "";
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelText = "Provider Detail";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(601, 26);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(230, 72);
            this.txtPr_Detail_Id.TabIndex = 1160728;
            this.txtPr_Detail_Id.Text = "Provider Detail";
            this.txtPr_Detail_Id.TextIDLength = 20;
            this.txtPr_Detail_Id.TextNameLength = 202;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.HandleLookupChanged);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.HandleProcessRequest);
            // 
            // txtDm_Building
            // 
            this.txtDm_Building.BackColor = System.Drawing.Color.Transparent;
            this.txtDm_Building.DisplayName = "";
            this.txtDm_Building.HelpText = "";
            this.txtDm_Building.IsChanged = false;
            this.txtDm_Building.LabelText = "Building";
            this.txtDm_Building.Location = new System.Drawing.Point(258, 26);
            this.txtDm_Building.Name = "txtDm_Building";
            this.txtDm_Building.Size = new System.Drawing.Size(230, 72);
            this.txtDm_Building.TabIndex = 1160756;
            this.txtDm_Building.Text = "Building";
            this.txtDm_Building.TextIDLength = 20;
            this.txtDm_Building.TextNameLength = 202;
            this.txtDm_Building.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.HandleLookupChanged);
            this.txtDm_Building.Leave += new System.EventHandler(this.HandleProcessRequest);
            // 
            // actionButton
            // 
            this.actionButton.HelpText = "";
            this.actionButton.Location = new System.Drawing.Point(960, 10);
            this.actionButton.Name = "btnSynchronize";
            this.actionButton.Size = new System.Drawing.Size(99, 31);
            this.actionButton.TabIndex = 1160800;
            this.actionButton.Text = "Synchronize";
            this.actionButton.Click += new System.EventHandler(this.HandleFilterRequest);
            // 
            // checkActive
            // 
            this.checkActive.BackColor = System.Drawing.Color.Transparent;
            this.checkActive.HelpText = "";
            this.checkActive.LabelLenght = 198;
            this.checkActive.LabelText = "Clear Synchronize Old Data";
            this.checkActive.Location = new System.Drawing.Point(396, 14);
            this.checkActive.Name = "chkSynchronize";
            this.checkActive.Size = new System.Drawing.Size(338, 22);
            this.checkActive.TabIndex = 1160820;
            this.checkActive.Text = "Clear Synchronize Old Data";
            // 
            // FrmHr_Building_Provider_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1198, 790);
            this.ControlBox = false;
            this.Name = "FrmHr_Building_Provider_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).EndInit();
            this.groupFilter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
