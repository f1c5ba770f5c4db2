namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Employee_Asset_Print
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSendMail;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSelectMail;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Asset_Print));
            this.cmdSendMail = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdSelectMail = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.Size = new System.Drawing.Size(392, 212);
            // 
            // txtNoCopy
            // 
            this.txtNoCopy.Location = new System.Drawing.Point(110, 8);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Location = new System.Drawing.Point(0, 262);
            this.groupCommand.Size = new System.Drawing.Size(600, 44);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.cmdSelectMail);
            this.groupBox.Controls.Add(this.cmdSendMail);
            this.groupBox.Location = new System.Drawing.Point(398, 0);
            this.groupBox.LookAndFeel.SkinName = "Office 2010 Blue";
            this.groupBox.Size = new System.Drawing.Size(202, 262);
            // 
            // cmdSendMail
            // 
            this.cmdSendMail.HelpText = "";
            this.cmdSendMail.Image = ((System.Drawing.Image)(resources.GetObject("cmdSendMail.Image")));
            this.cmdSendMail.Location = new System.Drawing.Point(8, 8);
            this.cmdSendMail.Name = "cmdSendMail";
            this.cmdSendMail.Size = new System.Drawing.Size(186, 30);
            this.cmdSendMail.TabIndex = 0;
            this.cmdSendMail.Text = "Send mail";
            this.cmdSendMail.ToolTip = "Send the report to each employee";
            this.cmdSendMail.Click += new System.EventHandler(this.cmdSendMail_Click);
            // 
            // cmdSelectMail
            // 
            this.cmdSelectMail.HelpText = "";
            this.cmdSelectMail.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelectMail.Image")));
            this.cmdSelectMail.Location = new System.Drawing.Point(8, 44);
            this.cmdSelectMail.Name = "cmdSelectMail";
            this.cmdSelectMail.Size = new System.Drawing.Size(186, 30);
            this.cmdSelectMail.TabIndex = 1;
            this.cmdSelectMail.Text = "Select mail";
            this.cmdSelectMail.ToolTip = "Send the report to a mail group";
            this.cmdSelectMail.Click += new System.EventHandler(this.cmdSelectMail_Click);
            // 
            // FrmHr_Employee_Asset_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 306);
            this.Name = "FrmHr_Employee_Asset_Print";
            this.Text = "FrmHr_Employee_Asset_Print";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
