namespace GARRERIA.HRMUI.HR
{
	using System;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Controls;
    using GARRERIA.Tools;
	using System.ComponentModel;

	public partial class FrmPeriod_Funds : FrmBaseForm
	{
        public GARRERIA.Base.Systems.GARRERIAMain mGARRERIAMain;
		private System.ComponentModel.IContainer components = null;

		public DateTime Day_Start = DateTime.Today;
		public DateTime Day_End = DateTime.Today;
        public string fillter = String.Empty;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPeriod_Funds));
            this.btnDelete = new GARRERIA.Base.Controls.GARRERIAButton();
            this.nedEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.nedFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnQuit = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkPeriod = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.rbMonthly = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.periodCombo);
            this.groupBox.Controls.Add(this.nedFrom);
            this.groupBox.Controls.Add(this.nedEnd);
            this.groupBox.Controls.Add(this.chkPeriod);
            this.groupBox.Controls.Add(this.rbMonthly);
            this.groupBox.Controls.Add(this.btnDelete);
            this.groupBox.Controls.Add(this.btnQuit);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Sharp Plus";
            this.groupBox.NoBorderColor = false;
            this.groupBox.Size = new System.Drawing.Size(292, 149);
            // 
            // btnDelete
            // 
            this.btnDelete.HelpText = "";
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(105, 115);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(88, 26);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "&Accept";
            this.btnDelete.Click += new System.EventHandler(this.btnAccep_Click);
            // 
            // nedEnd
            // 
            this.nedEnd.HelpText = "";
            this.nedEnd.IsChanged = false;
            this.nedEnd.LabelLength = 90;
            this.nedEnd.LabelText = "Ngày đến";
            this.nedEnd.Location = new System.Drawing.Point(197, 58);
            this.nedEnd.Name = "nedEnd";
            this.nedEnd.Size = new System.Drawing.Size(88, 21);
            this.nedEnd.TabIndex = 9;
            this.nedEnd.Text = "Ngày đến";
            // 
            // nedFrom
            // 
            this.nedFrom.HelpText = "";
            this.nedFrom.IsChanged = false;
            this.nedFrom.LabelLength = 87;
            this.nedFrom.LabelText = "Ngày từ";
            this.nedFrom.Location = new System.Drawing.Point(9, 58);
            this.nedFrom.Name = "nedFrom";
            this.nedFrom.Size = new System.Drawing.Size(176, 21);
            this.nedFrom.TabIndex = 8;
            this.nedFrom.Text = "Ngày từ";
            // 
            // btnQuit
            // 
            this.btnQuit.HelpText = "";
            this.btnQuit.Image = ((System.Drawing.Image)(resources.GetObject("btnQuit.Image")));
            this.btnQuit.Location = new System.Drawing.Point(201, 115);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(84, 26);
            this.btnQuit.TabIndex = 10;
            this.btnQuit.Text = "&Close";
            this.btnQuit.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkPeriod
            // 
            this.chkPeriod.HelpText = "";
            this.chkPeriod.LabelLenght = 105;
            this.chkPeriod.LabelText = "Lọc ngày từ cuối tháng đến cuối tháng";
            this.chkPeriod.Location = new System.Drawing.Point(9, 85);
            this.chkPeriod.Name = "chkPeriod";
            this.chkPeriod.Size = new System.Drawing.Size(280, 24);
            this.chkPeriod.TabIndex = 16;
            this.chkPeriod.Text = "Lọc ngày từ cuối tháng đến cuối tháng";
            this.chkPeriod.CheckedChanged += new System.EventHandler(this.chkPeriod_CheckedChanged);
            // 
            // rbMonthly
            // 
            this.rbMonthly.HelpText = "";
            this.rbMonthly.LabelLenght = 90;
            this.rbMonthly.LabelText = "Lọc ngày theo tháng";
            this.rbMonthly.Location = new System.Drawing.Point(9, 33);
            this.rbMonthly.Name = "rbMonthly";
            this.rbMonthly.Size = new System.Drawing.Size(280, 24);
            this.rbMonthly.TabIndex = 17;
            this.rbMonthly.Text = "Lọc ngày theo tháng";
            this.rbMonthly.CheckedChanged += new System.EventHandler(this.rbMonthly_CheckedChanged);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelText = "Kỳ làm việc";
            this.periodCombo.Location = new System.Drawing.Point(9, 10);
            this.periodCombo.Name = "periodCombo";
            this.periodCombo.Size = new System.Drawing.Size(278, 21);
            this.periodCombo.TabIndex = 18;
            this.periodCombo.Text = "Kỳ làm việc";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.periodCombo_ComboChange);
            // 
            // FrmPeriod_Funds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(Lookups.IntLookup.FloatResources(701204), Lookups.IntLookup.FloatResources(701208));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 149);
            this.ControlBox = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPeriod_Funds";
            this.Text = "Lọc ngày chi trả quỹ";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        private GARRERIASingleComboCom periodCombo;
        private GARRERIACheckCom rbMonthly;
        private GARRERIACheckCom chkPeriod;
		private GARRERIAButton btnDelete;
        private GARRERIADateCom nedFrom;
        private GARRERIADateCom nedEnd;
        private GARRERIAButton btnQuit;
    }
}
