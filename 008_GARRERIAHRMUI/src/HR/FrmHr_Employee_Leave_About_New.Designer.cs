namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Employee_Leave_About_New
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Leave_About_New));
            this.palFilter = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cboLeave_Reason = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboJob_Tran_Status = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dtpEndDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtpStartDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palFilter)).BeginInit();
            this.palFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1000, 31);
            // 
            // palMain
            // 
            this.palMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 93);
            this.palMain.Size = new System.Drawing.Size(1000, 457);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1000, 457);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 550);
            this.palBottom.Size = new System.Drawing.Size(1000, 30);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(0, 0);
            this.palRight.Size = new System.Drawing.Size(750, 457);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(2, 2);
            this.splitRight.Size = new System.Drawing.Size(746, 453);
            // 
            // palFilter
            // 
            this.palFilter.BorderColor = System.Drawing.Color.Empty;
            this.palFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palFilter.Controls.Add(this.cboLeave_Reason);
            this.palFilter.Controls.Add(this.cboJob_Tran_Status);
            this.palFilter.Controls.Add(this.btnSearch);
            this.palFilter.Controls.Add(this.dtpEndDate);
            this.palFilter.Controls.Add(this.dtpStartDate);
            this.palFilter.Controls.Add(this.cboPeriod);
            this.palFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.palFilter.Location = new System.Drawing.Point(0, 31);
            this.palFilter.Name = "palFilter";
            this.palFilter.NoBorderColor = false;
            this.palFilter.ShowCaption = false;
            this.palFilter.Size = new System.Drawing.Size(1000, 62);
            this.palFilter.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palFilter.TabIndex = 4;
            this.palFilter.Text = "palFilter";
            // 
            // cboLeave_Reason
            // 
            this.cboLeave_Reason.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboLeave_Reason.HelpText = "";
            this.cboLeave_Reason.IsChanged = false;
            this.cboLeave_Reason.LabelText = "Leave reason";
            this.cboLeave_Reason.Location = new System.Drawing.Point(470, 6);
            this.cboLeave_Reason.Name = "cboLeave_Reason";
            this.cboLeave_Reason.Size = new System.Drawing.Size(300, 22);
            this.cboLeave_Reason.TabIndex = 3;
            this.cboLeave_Reason.Text = "Leave reason";
            // 
            // cboJob_Tran_Status
            // 
            this.cboJob_Tran_Status.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboJob_Tran_Status.HelpText = "";
            this.cboJob_Tran_Status.IsChanged = false;
            this.cboJob_Tran_Status.LabelText = "Status";
            this.cboJob_Tran_Status.Location = new System.Drawing.Point(470, 33);
            this.cboJob_Tran_Status.Name = "cboJob_Tran_Status";
            this.cboJob_Tran_Status.Size = new System.Drawing.Size(300, 22);
            this.cboJob_Tran_Status.TabIndex = 4;
            this.cboJob_Tran_Status.Text = "Status";
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(780, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(30, 22);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.ToolTip = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.BackColor = System.Drawing.Color.Transparent;
            this.dtpEndDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpEndDate.HelpText = "";
            this.dtpEndDate.IsChanged = false;
            this.dtpEndDate.LabelLength = 60;
            this.dtpEndDate.LabelText = "To date";
            this.dtpEndDate.Location = new System.Drawing.Point(240, 33);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(200, 22);
            this.dtpEndDate.TabIndex = 2;
            this.dtpEndDate.Text = "To date";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.BackColor = System.Drawing.Color.Transparent;
            this.dtpStartDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpStartDate.HelpText = "";
            this.dtpStartDate.IsChanged = false;
            this.dtpStartDate.LabelLength = 60;
            this.dtpStartDate.LabelText = "From date";
            this.dtpStartDate.Location = new System.Drawing.Point(12, 33);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(200, 22);
            this.dtpStartDate.TabIndex = 1;
            this.dtpStartDate.Text = "From date";
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelLength = 60;
            this.cboPeriod.LabelText = "Period";
            this.cboPeriod.Location = new System.Drawing.Point(12, 6);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(428, 22);
            this.cboPeriod.TabIndex = 0;
            this.cboPeriod.Text = "Period";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // FrmHr_Employee_Leave_About_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 580);
            this.Controls.Add(this.palFilter);
            this.Name = "FrmHr_Employee_Leave_About_New";
            this.Text = "FrmHr_Employee_Leave_About_New";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.palFilter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palFilter)).EndInit();
            this.palFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAShadowPanel palFilter;
        private GARRERIA.Base.Controls.GARRERIAButton btnSearch;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpEndDate;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpStartDate;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboPeriod;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboLeave_Reason;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboJob_Tran_Status;
    }
}
