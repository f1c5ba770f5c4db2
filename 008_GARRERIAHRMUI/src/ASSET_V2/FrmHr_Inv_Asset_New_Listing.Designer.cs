namespace GARRERIA.HRMUI.ASSET_V2
{
    partial class FrmHr_Inv_Asset_New_Listing
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIADateCom dtFromDate;
        private GARRERIA.Base.Controls.GARRERIAButton btnSearch;
        private GARRERIA.Base.Controls.GARRERIADateCom dtToDate;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cbReportTime;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Inv_Asset_New_Listing));
            this.dtFromDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtToDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cbReportTime = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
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
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl.Controls.Add(this.cbReportTime);
            this.groupControl.Controls.Add(this.btnSearch);
            this.groupControl.Controls.Add(this.dtToDate);
            this.groupControl.Controls.Add(this.dtFromDate);
            this.groupControl.Location = new System.Drawing.Point(0, 0);
            this.groupControl.Size = new System.Drawing.Size(1008, 52);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1008, 32);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(1008, 425);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 32);
            this.palMain.Size = new System.Drawing.Size(1008, 529);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(0, 52);
            this.palFill.Size = new System.Drawing.Size(1008, 477);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 425);
            this.groupBottom.Size = new System.Drawing.Size(1008, 52);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(1008, 52);
            // 
            // palLeft
            // 
            this.palLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palLeft.Location = new System.Drawing.Point(0, 0);
            this.palLeft.Size = new System.Drawing.Size(0, 477);
            // 
            // dtFromDate
            // 
            this.dtFromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtFromDate.HelpText = "";
            this.dtFromDate.IsChanged = false;
            this.dtFromDate.LabelText = "From date";
            this.dtFromDate.Location = new System.Drawing.Point(275, 16);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Size = new System.Drawing.Size(200, 21);
            this.dtFromDate.TabIndex = 1;
            this.dtFromDate.Text = "From date";
            // 
            // dtToDate
            // 
            this.dtToDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtToDate.HelpText = "";
            this.dtToDate.IsChanged = false;
            this.dtToDate.LabelText = "To date";
            this.dtToDate.Location = new System.Drawing.Point(485, 16);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(200, 21);
            this.dtToDate.TabIndex = 2;
            this.dtToDate.Text = "To date";
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance.Options.UseTextOptions = true;
            this.btnSearch.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(695, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 28);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cbReportTime
            // 
            this.cbReportTime.HelpText = "";
            this.cbReportTime.LabelText = "Period";
            this.cbReportTime.Location = new System.Drawing.Point(5, 16);
            this.cbReportTime.Name = "cbReportTime";
            this.cbReportTime.Size = new System.Drawing.Size(260, 21);
            this.cbReportTime.TabIndex = 0;
            this.cbReportTime.Text = "Period";
            this.cbReportTime.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbReportTime_ComboChange);
            // 
            // FrmHr_Inv_Asset_New_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 561);
            this.Name = "FrmHr_Inv_Asset_New_Listing";
            this.Text = "FrmHr_Inv_Asset_New_Listing";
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
            this.ResumeLayout(false);
        }
    }
}
