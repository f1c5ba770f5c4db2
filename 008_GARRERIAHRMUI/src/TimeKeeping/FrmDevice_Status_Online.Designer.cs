namespace GARRERIA.HRMUI.TimeKeeping
{
    partial class FrmDevice_Status_Online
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
            this.garreriaShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.listStatus = new System.Windows.Forms.ListView();
            this.btnUpdateStatus = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
            this.garreriaShadowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.listStatus);
            this.groupBox.Controls.Add(this.garreriaShadowPanel1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "DevExpress Style";
            this.groupBox.NoBorderColor = false;
            this.groupBox.Size = new System.Drawing.Size(500, 350);
            // 
            // garreriaShadowPanel1
            // 
            this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel1.Controls.Add(this.btnUpdateStatus);
            this.garreriaShadowPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.garreriaShadowPanel1.Location = new System.Drawing.Point(0, 310);
            this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this.garreriaShadowPanel1.NoBorderColor = false;
            this.garreriaShadowPanel1.ShowCaption = false;
            this.garreriaShadowPanel1.Size = new System.Drawing.Size(500, 40);
            this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.TabIndex = 1;
            this.garreriaShadowPanel1.Text = "garreriaShadowPanel1";
            // 
            // listStatus
            // 
            this.listStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listStatus.Location = new System.Drawing.Point(0, 0);
            this.listStatus.Name = "listStatus";
            this.listStatus.Size = new System.Drawing.Size(500, 310);
            this.listStatus.TabIndex = 0;
            this.listStatus.UseCompatibleStateImageBehavior = false;
            // 
            // btnUpdateStatus
            // 
            this.btnUpdateStatus.HelpText = "";
            this.btnUpdateStatus.Location = new System.Drawing.Point(410, 8);
            this.btnUpdateStatus.Name = "btnUpdateStatus";
            this.btnUpdateStatus.Size = new System.Drawing.Size(80, 25);
            this.btnUpdateStatus.TabIndex = 0;
            this.btnUpdateStatus.Text = "Cập nhật";
            this.btnUpdateStatus.Click += new System.EventHandler(this.btnUpdateStatus_Click);
            // 
            // FrmDevice_Status_Online
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 350);
            this.Name = "FrmDevice_Status_Online";
            this.Text = "FrmDevice_Status_Online";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
            this.garreriaShadowPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView listStatus;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel1;
        private GARRERIA.Base.Controls.GARRERIAButton btnUpdateStatus;
    }
}
