namespace GARRERIA.AccUI.Sale
{
    partial class FrmSale_Invoice
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnSelectIssue = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Size = new System.Drawing.Size(752, 372);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 468);
            this.groupBox.Controls.Add(this.btnSelectIssue);
            this.groupBox.Size = new System.Drawing.Size(752, 35);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 372);
            // 
            // btnSelectIssue
            // 
            this.btnSelectIssue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectIssue.HelpText = "";
            this.btnSelectIssue.Location = new System.Drawing.Point(665, 7);
            this.btnSelectIssue.Name = "btnSelectIssue";
            this.btnSelectIssue.Size = new System.Drawing.Size(75, 23);
            this.btnSelectIssue.TabIndex = 28;
            this.btnSelectIssue.Text = "Chọn phiếu";
            this.btnSelectIssue.Click += new System.EventHandler(this.btnSelectIssue_Click);
            // 
            // FrmSale_Invoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 503);
            this.Name = "FrmSale_Invoice";
            this.Text = "FrmSale_Invoice";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        private GARRERIA.Base.Controls.GARRERIAButton btnSelectIssue;
    }
}
