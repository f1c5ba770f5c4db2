namespace GARRERIA.HotelUI.Hotel
{
    partial class FrmCheckOut
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.palMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCheck_Out = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboGuest = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.radGuest = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radAll = new GARRERIA.Base.Controls.GARRERIARadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.palMain);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new System.Drawing.Size(268, 137);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderColor = System.Drawing.Color.Empty;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.btnCancel);
            this.palMain.Controls.Add(this.btnCheck_Out);
            this.palMain.Controls.Add(this.cboGuest);
            this.palMain.Controls.Add(this.radGuest);
            this.palMain.Controls.Add(this.radAll);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Name = "palMain";
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(268, 137);
            this.palMain.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palMain.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(191, 93);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 30);
            this.btnCancel.TabIndex = 38;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCheck_Out
            // 
            this.btnCheck_Out.HelpText = "";
            this.btnCheck_Out.Location = new System.Drawing.Point(126, 93);
            this.btnCheck_Out.Name = "btnCheck_Out";
            this.btnCheck_Out.Size = new System.Drawing.Size(62, 30);
            this.btnCheck_Out.TabIndex = 37;
            this.btnCheck_Out.Text = "Check out";
            this.btnCheck_Out.Click += new System.EventHandler(this.btnCheck_Out_Click);
            // 
            // cboGuest
            // 
            this.cboGuest.BackColor = System.Drawing.Color.Transparent;
            this.cboGuest.Enabled = false;
            this.cboGuest.HelpText = "";
            this.cboGuest.IsChanged = false;
            this.cboGuest.LabelText = "Guest name";
            this.cboGuest.Location = new System.Drawing.Point(16, 60);
            this.cboGuest.Name = "cboGuest";
            this.cboGuest.Size = new System.Drawing.Size(237, 20);
            this.cboGuest.TabIndex = 36;
            this.cboGuest.Text = "Guest name";
            // 
            // radGuest
            // 
            this.radGuest.AutoSize = true;
            this.radGuest.HelpText = "";
            this.radGuest.Location = new System.Drawing.Point(16, 37);
            this.radGuest.Name = "radGuest";
            this.radGuest.Size = new System.Drawing.Size(53, 17);
            this.radGuest.TabIndex = 35;
            this.radGuest.Text = "Guest";
            this.radGuest.UseVisualStyleBackColor = true;
            this.radGuest.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radAll
            // 
            this.radAll.AutoSize = true;
            this.radAll.Checked = true;
            this.radAll.HelpText = "";
            this.radAll.Location = new System.Drawing.Point(16, 14);
            this.radAll.Name = "radAll";
            this.radAll.Size = new System.Drawing.Size(36, 17);
            this.radAll.TabIndex = 34;
            this.radAll.TabStop = true;
            this.radAll.Text = "All";
            this.radAll.UseVisualStyleBackColor = true;
            this.radAll.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // FrmCheckOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(268, 137);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCheckOut";
            this.Text = "Check out";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.palMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private GARRERIA.Base.Controls.GARRERIAShadowPanel palMain;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnCheck_Out;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboGuest;
        private GARRERIA.Base.Controls.GARRERIARadioButton radGuest;
        private GARRERIA.Base.Controls.GARRERIARadioButton radAll;
    }
}
