namespace GARRERIA.HRMUI.Common
{
    partial class FrmSys_Log_Email_EditList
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSys_Log_Email_EditList));
            this.dat_s = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dat_e = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.bt_Find = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Resend_email = new GARRERIA.Base.Controls.GARRERIAButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 60);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupGrid.Size = new System.Drawing.Size(1000, 480);
            this.groupGrid.Controls.SetChildIndex(this.split, 0);
            this.groupGrid.Controls.SetChildIndex(this.grid, 0);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 540);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox.Size = new System.Drawing.Size(1000, 45);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.split.Size = new System.Drawing.Size(996, 6);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btn_Resend_email);
            this.groupTop.Controls.Add(this.bt_Find);
            this.groupTop.Controls.Add(this.dat_e);
            this.groupTop.Controls.Add(this.dat_s);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupTop.Size = new System.Drawing.Size(1000, 60);
            // 
            // dat_s
            // 
            this.dat_s.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dat_s.HelpText = "";
            this.dat_s.IsChanged = false;
            this.dat_s.LabelLength = 80;
            this.dat_s.LabelText = "From date";
            this.dat_s.Location = new System.Drawing.Point(12, 22);
            this.dat_s.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dat_s.Name = "dat_s";
            this.dat_s.Size = new System.Drawing.Size(250, 24);
            this.dat_s.TabIndex = 0;
            this.dat_s.Text = "From date";
            // 
            // dat_e
            // 
            this.dat_e.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dat_e.HelpText = "";
            this.dat_e.IsChanged = false;
            this.dat_e.LabelLength = 80;
            this.dat_e.LabelText = "To date";
            this.dat_e.Location = new System.Drawing.Point(280, 22);
            this.dat_e.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dat_e.Name = "dat_e";
            this.dat_e.Size = new System.Drawing.Size(250, 24);
            this.dat_e.TabIndex = 1;
            this.dat_e.Text = "To date";
            // 
            // bt_Find
            // 
            this.bt_Find.Appearance.Options.UseTextOptions = true;
            this.bt_Find.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.bt_Find.HelpText = "";
            this.bt_Find.ImageOptions.ImageIndex = 0;
            this.bt_Find.ImageOptions.ImageList = this.imageList1;
            this.bt_Find.Location = new System.Drawing.Point(550, 20);
            this.bt_Find.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_Find.Name = "bt_Find";
            this.bt_Find.Size = new System.Drawing.Size(100, 28);
            this.bt_Find.TabIndex = 2;
            this.bt_Find.Text = "Find";
            this.bt_Find.Click += new System.EventHandler(this.bt_Find_Click);
            // 
            // btn_Resend_email
            // 
            this.btn_Resend_email.Appearance.Options.UseTextOptions = true;
            this.btn_Resend_email.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Resend_email.HelpText = "";
            this.btn_Resend_email.ImageOptions.ImageIndex = 1;
            this.btn_Resend_email.ImageOptions.ImageList = this.imageList1;
            this.btn_Resend_email.Location = new System.Drawing.Point(660, 20);
            this.btn_Resend_email.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Resend_email.Name = "btn_Resend_email";
            this.btn_Resend_email.Size = new System.Drawing.Size(130, 28);
            this.btn_Resend_email.TabIndex = 3;
            this.btn_Resend_email.Text = "Resend email";
            this.btn_Resend_email.Click += new System.EventHandler(this.btn_Resend_email_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "find.png");
            this.imageList1.Images.SetKeyName(1, "send.png");
            // 
            // FrmSys_Log_Email_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 585);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmSys_Log_Email_EditList";
            this.Text = "FrmSys_Log_Email_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private GARRERIA.Base.Controls.GARRERIADateCom dat_s;
        private GARRERIA.Base.Controls.GARRERIAButton bt_Find;
        private GARRERIA.Base.Controls.GARRERIADateCom dat_e;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Resend_email;
        private System.Windows.Forms.ImageList imageList1;
    }
}
