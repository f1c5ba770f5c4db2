namespace GARRERIA.HRMUI.Recruitment
{
    partial class FrmSelect_DataType_Recruitment_Request
    {
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grp_Du_Lieu;
        private GARRERIA.Base.Controls.GARRERIARadioButton rdo_Tat_Ca;
        private GARRERIA.Base.Controls.GARRERIARadioButton rdo_Phong_Ban;
        private GARRERIA.Base.Controls.GARRERIARadioButton rdo_Cua_Toi;
        private GARRERIA.Base.Controls.GARRERIAButton cmd_Dong;
        private GARRERIA.Base.Controls.GARRERIAButton cmd_Huy;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelect_DataType_Recruitment_Request));
            this.grp_Du_Lieu = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cmd_Dong = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmd_Huy = new GARRERIA.Base.Controls.GARRERIAButton();
            this.rdo_Cua_Toi = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.rdo_Phong_Ban = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.rdo_Tat_Ca = new GARRERIA.Base.Controls.GARRERIARadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.grp_Du_Lieu)).BeginInit();
            this.grp_Du_Lieu.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_Du_Lieu
            // 
            this.grp_Du_Lieu.Controls.Add(this.rdo_Tat_Ca);
            this.grp_Du_Lieu.Controls.Add(this.rdo_Phong_Ban);
            this.grp_Du_Lieu.Controls.Add(this.rdo_Cua_Toi);
            this.grp_Du_Lieu.Location = new System.Drawing.Point(12, 12);
            this.grp_Du_Lieu.Name = "grp_Du_Lieu";
            this.grp_Du_Lieu.Size = new System.Drawing.Size(260, 105);
            this.grp_Du_Lieu.TabIndex = 0;
            this.grp_Du_Lieu.Text = "Data type";
            // 
            // cmd_Dong
            // 
            this.cmd_Dong.Appearance.Options.UseTextOptions = true;
            this.cmd_Dong.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmd_Dong.HelpText = "";
            this.cmd_Dong.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Dong.Image")));
            this.cmd_Dong.Location = new System.Drawing.Point(116, 126);
            this.cmd_Dong.Name = "cmd_Dong";
            this.cmd_Dong.Size = new System.Drawing.Size(75, 23);
            this.cmd_Dong.TabIndex = 1;
            this.cmd_Dong.Text = "OK";
            this.cmd_Dong.Click += new System.EventHandler(this.cmd_Dong_Click);
            // 
            // cmd_Huy
            // 
            this.cmd_Huy.Appearance.Options.UseTextOptions = true;
            this.cmd_Huy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmd_Huy.HelpText = "";
            this.cmd_Huy.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Huy.Image")));
            this.cmd_Huy.Location = new System.Drawing.Point(197, 126);
            this.cmd_Huy.Name = "cmd_Huy";
            this.cmd_Huy.Size = new System.Drawing.Size(75, 23);
            this.cmd_Huy.TabIndex = 2;
            this.cmd_Huy.Text = "Cancel";
            this.cmd_Huy.Click += new System.EventHandler(this.cmd_Huy_Click);
            // 
            // rdo_Cua_Toi
            // 
            this.rdo_Cua_Toi.AutoSize = true;
            this.rdo_Cua_Toi.HelpText = "";
            this.rdo_Cua_Toi.Location = new System.Drawing.Point(20, 28);
            this.rdo_Cua_Toi.Name = "rdo_Cua_Toi";
            this.rdo_Cua_Toi.Size = new System.Drawing.Size(44, 17);
            this.rdo_Cua_Toi.TabIndex = 0;
            this.rdo_Cua_Toi.TabStop = true;
            this.rdo_Cua_Toi.Text = "Mine";
            this.rdo_Cua_Toi.UseVisualStyleBackColor = true;
            // 
            // rdo_Phong_Ban
            // 
            this.rdo_Phong_Ban.AutoSize = true;
            this.rdo_Phong_Ban.HelpText = "";
            this.rdo_Phong_Ban.Location = new System.Drawing.Point(20, 51);
            this.rdo_Phong_Ban.Name = "rdo_Phong_Ban";
            this.rdo_Phong_Ban.Size = new System.Drawing.Size(80, 17);
            this.rdo_Phong_Ban.TabIndex = 1;
            this.rdo_Phong_Ban.TabStop = true;
            this.rdo_Phong_Ban.Text = "Department";
            this.rdo_Phong_Ban.UseVisualStyleBackColor = true;
            // 
            // rdo_Tat_Ca
            // 
            this.rdo_Tat_Ca.AutoSize = true;
            this.rdo_Tat_Ca.HelpText = "";
            this.rdo_Tat_Ca.Location = new System.Drawing.Point(20, 74);
            this.rdo_Tat_Ca.Name = "rdo_Tat_Ca";
            this.rdo_Tat_Ca.Size = new System.Drawing.Size(36, 17);
            this.rdo_Tat_Ca.TabIndex = 2;
            this.rdo_Tat_Ca.TabStop = true;
            this.rdo_Tat_Ca.Text = "All";
            this.rdo_Tat_Ca.UseVisualStyleBackColor = true;
            // 
            // FrmSelect_DataType_Recruitment_Request
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 161);
            this.Controls.Add(this.cmd_Huy);
            this.Controls.Add(this.cmd_Dong);
            this.Controls.Add(this.grp_Du_Lieu);
            this.Name = "FrmSelect_DataType_Recruitment_Request";
            this.Text = "Select data type";
            ((System.ComponentModel.ISupportInitialize)(this.grp_Du_Lieu)).EndInit();
            this.grp_Du_Lieu.ResumeLayout(false);
            this.grp_Du_Lieu.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
