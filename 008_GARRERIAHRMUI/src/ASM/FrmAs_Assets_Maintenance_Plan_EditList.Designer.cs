namespace GARRERIA.HRMUI.ASM
{
	partial class FrmAs_Assets_Maintenance_Plan_EditList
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
			if (disposing && (components != null))
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAs_Assets_Maintenance_Plan_EditList));
			this.fbt_PlanMonth = new GARRERIA.Base.Controls.GARRERIAButton();
			this.fcbo_reportperiod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.fdt_daystart = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.fdt_dayend = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.fbt_UpdatePolicy = new GARRERIA.Base.Controls.GARRERIAButton();
			this.ftp_year = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.fbt_LockPlan = new GARRERIA.Base.Controls.GARRERIAButton();
			this.fbt_createnewlog = new GARRERIA.Base.Controls.GARRERIAButton();
			this.fbt_Createplan = new GARRERIA.Base.Controls.GARRERIAButton();
			this.ftp_checkevent = new GARRERIA.Base.Controls.GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			this.groupTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = true;
			this.groupGrid.Location = new System.Drawing.Point(0, 158);
			this.groupGrid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.groupGrid.Size = new System.Drawing.Size(1607, 642);
			// 
			// groupBox
			// 
			this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.groupBox.Size = new System.Drawing.Size(1607, 630);
			// 
			// split
			// 
			this.split.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.split.Size = new System.Drawing.Size(1607, 5);
			// 
			// groupTop
			// 
			this.groupTop.Controls.Add(this.fbt_PlanMonth);
			this.groupTop.Controls.Add(this.fcbo_reportperiod);
			this.groupTop.Controls.Add(this.fdt_daystart);
			this.groupTop.Controls.Add(this.fdt_dayend);
			this.groupTop.Controls.Add(this.ftp_year);
			this.groupTop.Controls.Add(this.fbt_UpdatePolicy);
			this.groupTop.Controls.Add(this.fbt_Createplan);
			this.groupTop.Controls.Add(this.fbt_LockPlan);
			this.groupTop.Controls.Add(this.fbt_createnewlog);
			this.groupTop.Controls.Add(this.ftp_checkevent);
			this.groupTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.groupTop.Size = new System.Drawing.Size(1607, 158);
			// 
			// fbt_PlanMonth
			// 
			this.fbt_PlanMonth.Appearance.Options.UseTextOptions = true;
			this.fbt_PlanMonth.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.fbt_PlanMonth.HelpText = "";
			this.fbt_PlanMonth.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fbt_PlanMonth.ImageOptions.Image")));
			this.fbt_PlanMonth.Location = new System.Drawing.Point(38, 98);
			this.fbt_PlanMonth.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.fbt_PlanMonth.Name = "fbt_PlanMonth";
			this.fbt_PlanMonth.Size = new System.Drawing.Size(271, 52);
			this.fbt_PlanMonth.TabIndex = 8;
			this.fbt_PlanMonth.Text = "Đóng Kế hoạch";
			this.fbt_PlanMonth.Click += new System.EventHandler(this.fbt_PlanMonth_Click);
			// 
			// fcbo_reportperiod
			// 
			this.fcbo_reportperiod.HelpText = "";
			this.fcbo_reportperiod.LabelLength = 132;
			this.fcbo_reportperiod.LabelText = "Năm Tài chính";
			this.fcbo_reportperiod.Location = new System.Drawing.Point(38, 11);
			this.fcbo_reportperiod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.fcbo_reportperiod.Name = "fcbo_reportperiod";
			this.fcbo_reportperiod.Size = new System.Drawing.Size(814, 33);
			this.fcbo_reportperiod.TabIndex = 0;
			this.fcbo_reportperiod.Text = "Năm Tài chính";
			this.fcbo_reportperiod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.fcbo_reportperiod_ComboChange);
			// 
			// fdt_daystart
			// 
			this.fdt_daystart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.fdt_daystart.HelpText = "";
			this.fdt_daystart.IsChanged = true;
			this.fdt_daystart.LabelLength = 132;
			this.fdt_daystart.LabelText = "Từ ngày";
			this.fdt_daystart.Location = new System.Drawing.Point(38, 52);
			this.fdt_daystart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.fdt_daystart.Name = "fdt_daystart";
			this.fdt_daystart.Size = new System.Drawing.Size(814, 33);
			this.fdt_daystart.TabIndex = 1;
			this.fdt_daystart.Text = "Từ ngày";
			// 
			// fdt_dayend
			// 
			this.fdt_dayend.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.fdt_dayend.HelpText = "";
			this.fdt_dayend.IsChanged = true;
			this.fdt_dayend.LabelLength = 132;
			this.fdt_dayend.LabelText = "Đến ngày";
			this.fdt_dayend.Location = new System.Drawing.Point(38, 92);
			this.fdt_dayend.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.fdt_dayend.Name = "fdt_dayend";
			this.fdt_dayend.Size = new System.Drawing.Size(814, 33);
			this.fdt_dayend.TabIndex = 2;
			this.fdt_dayend.Text = "Đến ngày";
			// 
			// fbt_UpdatePolicy
			// 
			this.fbt_UpdatePolicy.Appearance.Options.UseTextOptions = true;
			this.fbt_UpdatePolicy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.fbt_UpdatePolicy.HelpText = "";
			this.fbt_UpdatePolicy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fbt_UpdatePolicy.ImageOptions.Image")));
			this.fbt_UpdatePolicy.Location = new System.Drawing.Point(351, 98);
			this.fbt_UpdatePolicy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.fbt_UpdatePolicy.Name = "fbt_UpdatePolicy";
			this.fbt_UpdatePolicy.Size = new System.Drawing.Size(271, 52);
			this.fbt_UpdatePolicy.TabIndex = 3;
			this.fbt_UpdatePolicy.Text = "Loại";
			this.fbt_UpdatePolicy.Click += new System.EventHandler(this.fbt_UpdatePolicy_Click);
			// 
			// ftp_year
			// 
			this.ftp_year.HelpText = "";
			this.ftp_year.LabelLenght = 153;
			this.ftp_year.LabelText = "Kế Hoạch cả năm";
			this.ftp_year.Location = new System.Drawing.Point(38, 131);
			this.ftp_year.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ftp_year.Name = "ftp_year";
			this.ftp_year.Size = new System.Drawing.Size(814, 27);
			this.ftp_year.TabIndex = 4;
			this.ftp_year.Text = "Kế Hoạch cả năm";
			// 
			// fbt_LockPlan
			// 
			this.fbt_LockPlan.Appearance.Options.UseTextOptions = true;
			this.fbt_LockPlan.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.fbt_LockPlan.HelpText = "";
			this.fbt_LockPlan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fbt_LockPlan.ImageOptions.Image")));
			this.fbt_LockPlan.Location = new System.Drawing.Point(661, 52);
			this.fbt_LockPlan.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.fbt_LockPlan.Name = "fbt_LockPlan";
			this.fbt_LockPlan.Size = new System.Drawing.Size(271, 52);
			this.fbt_LockPlan.TabIndex = 9;
			this.fbt_LockPlan.Text = "Khóa kế hoạch";
			this.fbt_LockPlan.Click += new System.EventHandler(this.fbt_LockPlan_Click);
			// 
			// fbt_createnewlog
			// 
			this.fbt_createnewlog.Appearance.Options.UseTextOptions = true;
			this.fbt_createnewlog.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.fbt_createnewlog.HelpText = "";
			this.fbt_createnewlog.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fbt_createnewlog.ImageOptions.Image")));
			this.fbt_createnewlog.Location = new System.Drawing.Point(971, 52);
			this.fbt_createnewlog.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.fbt_createnewlog.Name = "fbt_createnewlog";
			this.fbt_createnewlog.Size = new System.Drawing.Size(271, 52);
			this.fbt_createnewlog.TabIndex = 5;
			this.fbt_createnewlog.Text = "Tạo phiếu công việc";
			this.fbt_createnewlog.Click += new System.EventHandler(this.fbt_createnewlog_Click);
			// 
			// fbt_Createplan
			// 
			this.fbt_Createplan.Appearance.Options.UseTextOptions = true;
			this.fbt_Createplan.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.fbt_Createplan.HelpText = "";
			this.fbt_Createplan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fbt_Createplan.ImageOptions.Image")));
			this.fbt_Createplan.Location = new System.Drawing.Point(351, 52);
			this.fbt_Createplan.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.fbt_Createplan.Name = "fbt_Createplan";
			this.fbt_Createplan.Size = new System.Drawing.Size(271, 52);
			this.fbt_Createplan.TabIndex = 6;
			this.fbt_Createplan.Text = "Tạo kế hoạch";
			this.fbt_Createplan.Click += new System.EventHandler(this.fbt_Createplan_Click);
			// 
			// ftp_checkevent
			// 
			this.ftp_checkevent.Appearance.Options.UseTextOptions = true;
			this.ftp_checkevent.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.ftp_checkevent.HelpText = "";
			this.ftp_checkevent.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ftp_checkevent.ImageOptions.Image")));
			this.ftp_checkevent.Location = new System.Drawing.Point(661, 98);
			this.ftp_checkevent.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ftp_checkevent.Name = "ftp_checkevent";
			this.ftp_checkevent.Size = new System.Drawing.Size(271, 52);
			this.ftp_checkevent.TabIndex = 7;
			this.ftp_checkevent.Text = "Cập nhật sự cố";
			this.ftp_checkevent.Click += new System.EventHandler(this.ftp_checkevent_Click);
			// 
			// FrmAs_Assets_Maintenance_Plan_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1607, 800);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "FrmAs_Assets_Maintenance_Plan_EditList";
			this.Text = "FrmAs_Assets_Maintenance_Plan_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			this.groupTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

        private Base.Controls.GARRERIAButton fbt_PlanMonth;
        private Base.Controls.GARRERIADateCom fdt_dayend;
        private Base.Controls.GARRERIADateCom fdt_daystart;
        private Base.Controls.GARRERIASingleComboCom fcbo_reportperiod;
        private Base.Controls.GARRERIAButton ftp_checkevent;
        private Base.Controls.GARRERIAButton fbt_createnewlog;
        private Base.Controls.GARRERIAButton fbt_Createplan;
        private Base.Controls.GARRERIACheckCom ftp_year;
        private Base.Controls.GARRERIAButton fbt_UpdatePolicy;
        private Base.Controls.GARRERIAButton fbt_LockPlan;
    }
}
