using Newtonsoft.Json;
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.Base.Forms
{
	partial class FrmGetPeriod
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null)
                {
                    this.components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGetPeriod));
			this.btnCancel = new global::GARRERIA.Base.Controls.GARRERIAButton();
			this.btnOK = new global::GARRERIA.Base.Controls.GARRERIAButton();
			this.cbPeriod = new global::GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.txtDay_Start = new global::GARRERIA.Base.Controls.GARRERIADateCom();
			this.txtDay_End = new global::GARRERIA.Base.Controls.GARRERIADateCom();
			this.cbType_SA = new global::GARRERIA.Base.Controls.GARRERIAComboCom();
			this.btSearch = new global::GARRERIA.Base.Controls.GARRERIAButton();
			this.cbTypeTK = new global::GARRERIA.Base.Controls.GARRERIAComboCom();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.BlankWidth = 8;
			this.groupBox.Controls.Add(this.btSearch);
			this.groupBox.Controls.Add(this.cbTypeTK);
			this.groupBox.Controls.Add(this.cbType_SA);
			this.groupBox.Controls.Add(this.cbPeriod);
			this.groupBox.Controls.Add(this.txtDay_Start);
			this.groupBox.Controls.Add(this.txtDay_End);
			this.groupBox.Controls.Add(this.btnCancel);
			this.groupBox.Controls.Add(this.btnOK);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.LookAndFeel.SkinName = "Money Twins";
			this.groupBox.Margin = new System.Windows.Forms.Padding(5);
			this.groupBox.Size = new System.Drawing.Size(1239, 548);
			// 
			// btnCancel
			// 
			this.btnCancel.HelpText = "";
			this.btnCancel.Location = new System.Drawing.Point(687, 486);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(104, 34);
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Text = "Hủy";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.HelpText = "";
			this.btnOK.Location = new System.Drawing.Point(575, 486);
			this.btnOK.Margin = new System.Windows.Forms.Padding(5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(104, 34);
			this.btnOK.TabIndex = 16;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.BtOK_Click);
			// 
			// cbPeriod
			// 
			this.cbPeriod.HelpText = "";
			this.cbPeriod.LabelLength = 95;
			this.cbPeriod.LabelText = "Kỳ tính toán";
			this.cbPeriod.Location = new System.Drawing.Point(137, 42);
			this.cbPeriod.Margin = new System.Windows.Forms.Padding(5);
			this.cbPeriod.Name = "cbPeriod";
			this.cbPeriod.Size = new System.Drawing.Size(1057, 35);
			this.cbPeriod.TabIndex = 15;
			this.cbPeriod.Text = "Kỳ tính toán";
            this.cbPeriod.ComboChange += new global::GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbPeriod_SelectIndexChanged);
            this.cbPeriod.Paint += new PaintEventHandler(this.cbPeriod_Paint);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtDay_Start.HelpText = "";
			this.txtDay_Start.IsChanged = false;
			this.txtDay_Start.LabelLength = 95;
			this.txtDay_Start.LabelText = "";
			this.txtDay_Start.Location = new System.Drawing.Point(137, 86);
			this.txtDay_Start.Margin = new System.Windows.Forms.Padding(5);
			this.txtDay_Start.Name = "txtDay_Start";
			this.txtDay_Start.Size = new System.Drawing.Size(552, 35);
			this.txtDay_Start.TabIndex = 13;
			this.txtDay_Start.Text = "";
			// 
			// txtDay_End
			// 
			this.txtDay_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtDay_End.HelpText = "";
			this.txtDay_End.IsChanged = false;
			this.txtDay_End.LabelLength = 95;
			this.txtDay_End.LabelText = "";
			this.txtDay_End.Location = new System.Drawing.Point(694, 88);
			this.txtDay_End.Margin = new System.Windows.Forms.Padding(5);
			this.txtDay_End.Name = "txtDay_End";
			this.txtDay_End.Size = new System.Drawing.Size(500, 35);
			this.txtDay_End.TabIndex = 14;
			this.txtDay_End.Text = "";
			// 
			// cbType_SA
			// 
			this.cbType_SA.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cbType_SA.HelpText = "";
			this.cbType_SA.IsChanged = false;
			this.cbType_SA.LabelLength = 95;
			this.cbType_SA.LabelText = "Loại sổ sách";
			this.cbType_SA.Location = new System.Drawing.Point(137, 152);
			this.cbType_SA.Margin = new System.Windows.Forms.Padding(5);
			this.cbType_SA.Name = "cbType_SA";
			this.cbType_SA.Size = new System.Drawing.Size(552, 35);
			this.cbType_SA.TabIndex = 18;
			this.cbType_SA.Text = "Loại sổ sách";
            // 
            // btSearch
            // 
            this.btSearch.Appearance.Options.UseTextOptions = true;
            this.btSearch.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btSearch.HelpText = "";
			this.btSearch.Image = ((System.Drawing.Image)(resources.GetObject("btSearch.Image")));
			this.btSearch.Location = new System.Drawing.Point(5, 20);
			this.btSearch.Margin = new System.Windows.Forms.Padding(5);
			this.btSearch.Name = "btSearch";
			this.btSearch.Size = new System.Drawing.Size(80, 70);
			this.btSearch.TabIndex = 19;
			this.btSearch.Text = "Tìm";
			this.btSearch.ToolTip = "Tìm nhanh";
			this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // cbTypeTK
            // 
            this.cbTypeTK.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbTypeTK.HelpText = "";
            this.cbTypeTK.IsChanged = false;
            this.cbTypeTK.LabelLength = 95;
            this.cbTypeTK.LabelText = "Loại tài khoản";
            this.cbTypeTK.Location = new System.Drawing.Point(694, 152);
            this.cbTypeTK.Margin = new System.Windows.Forms.Padding(5);
            this.cbTypeTK.Name = "cbTypeTK";
            this.cbTypeTK.Size = new System.Drawing.Size(500, 35);
            this.cbTypeTK.TabIndex = 20;
            this.cbTypeTK.Text = "Loại tài khoản";
			// 
			// FrmGetPeriod
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1239, 548);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "FrmGetPeriod";
			this.Text = "Lựa chọn kỳ kế toán";
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private Controls.GARRERIAButton btnCancel;
		private Controls.GARRERIAButton btnOK;
		private Controls.GARRERIASingleComboCom cbPeriod;
		public Controls.GARRERIADateCom txtDay_End;
		public Controls.GARRERIADateCom txtDay_Start;
		private Controls.GARRERIAComboCom cbType_SA;
		private Controls.GARRERIAButton btSearch;
		private Controls.GARRERIAComboCom cbTypeTK;
	}
}
