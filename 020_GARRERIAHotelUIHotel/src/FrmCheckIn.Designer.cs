namespace GARRERIA.HotelUI.Hotel
{
    partial class FrmCheckIn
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
            this.btnCheck_In = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnEdit_Guest = new GARRERIA.Base.Controls.GARRERIAButton();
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
            this.palMain.Controls.Add(this.btnCheck_In);
            this.palMain.Controls.Add(this.btnEdit_Guest);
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
            this.btnCancel.Location = new System.Drawing.Point(190, 93);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 30);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCheck_In
            // 
            this.btnCheck_In.HelpText = "";
            this.btnCheck_In.Location = new System.Drawing.Point(125, 93);
            this.btnCheck_In.Name = "btnCheck_In";
            this.btnCheck_In.Size = new System.Drawing.Size(62, 30);
            this.btnCheck_In.TabIndex = 26;
            this.btnCheck_In.Text = "Check in";
            this.btnCheck_In.Click += new System.EventHandler(this.btnCheck_In_Click);
            // 
            // btnEdit_Guest
            // 
            this.btnEdit_Guest.HelpText = "";
            this.btnEdit_Guest.Location = new System.Drawing.Point(15, 93);
            this.btnEdit_Guest.Name = "btnEdit_Guest";
            this.btnEdit_Guest.Size = new System.Drawing.Size(80, 30);
            this.btnEdit_Guest.TabIndex = 25;
            this.btnEdit_Guest.Text = "Edit guest";
            this.btnEdit_Guest.Click += new System.EventHandler(this.btnEdit_Guest_Click);
            // 
            // cboGuest
            // 
            this.cboGuest.BackColor = System.Drawing.Color.Transparent;
            this.cboGuest.Enabled = false;
            this.cboGuest.HelpText = "";
            this.cboGuest.IsChanged = false;
            this.cboGuest.LabelText = "Guest name";
            this.cboGuest.Location = new System.Drawing.Point(15, 60);
            this.cboGuest.Name = "cboGuest";
            this.cboGuest.Size = new System.Drawing.Size(237, 20);
            this.cboGuest.TabIndex = 2;
            this.cboGuest.Text = "Guest name";
            // 
            // radGuest
            // 
            this.radGuest.AutoSize = true;
            this.radGuest.HelpText = "";
            this.radGuest.Location = new System.Drawing.Point(15, 37);
            this.radGuest.Name = "radGuest";
            this.radGuest.Size = new System.Drawing.Size(53, 17);
            this.radGuest.TabIndex = 1;
            this.radGuest.TabStop = true;
            this.radGuest.Text = "Guest";
            this.radGuest.UseVisualStyleBackColor = true;
            this.radGuest.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radAll
            // 
            this.radAll.AutoSize = true;
            this.radAll.Checked = true;
            this.radAll.HelpText = "";
            this.radAll.Location = new System.Drawing.Point(15, 14);
            this.radAll.Name = "radAll";
            this.radAll.Size = new System.Drawing.Size(36, 17);
            this.radAll.TabIndex = 0;
            this.radAll.TabStop = true;
            this.radAll.Text = "All";
            this.radAll.UseVisualStyleBackColor = true;
            this.radAll.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // FrmCheckIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(268, 137);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCheckIn";
            this.Text = "Check in";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.palMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private GARRERIA.Base.Controls.GARRERIAShadowPanel palMain;
        private GARRERIA.Base.Controls.GARRERIARadioButton radGuest;
        private GARRERIA.Base.Controls.GARRERIARadioButton radAll;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboGuest;
        private GARRERIA.Base.Controls.GARRERIAButton btnCheck_In;
        private GARRERIA.Base.Controls.GARRERIAButton btnEdit_Guest;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
    }
}
