namespace GARRERIA.HotelUI.Hotel
{
    partial class FrmNight_Audit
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
            this.dateNight_Audit = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnExecute = new GARRERIA.Base.Controls.GARRERIAButton();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblText = new GARRERIA.Base.Controls.GARRERIALabel();
            this.cboBooking_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 119);
            this.groupGrid.Size = new System.Drawing.Size(752, 314);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 314);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.cboBooking_Id);
            this.groupTop.Controls.Add(this.lblText);
            this.groupTop.Controls.Add(this.progressBar);
            this.groupTop.Controls.Add(this.btnExecute);
            this.groupTop.Controls.Add(this.dateNight_Audit);
            this.groupTop.Size = new System.Drawing.Size(752, 93);
            // 
            // dateNight_Audit
            // 
            this.dateNight_Audit.BackColor = System.Drawing.Color.Transparent;
            this.dateNight_Audit.HelpText = "";
            this.dateNight_Audit.IsChanged = false;
            this.dateNight_Audit.LabelText = "Ngày";
            this.dateNight_Audit.Location = new System.Drawing.Point(6, 6);
            this.dateNight_Audit.Name = "dateNight_Audit";
            this.dateNight_Audit.Size = new System.Drawing.Size(160, 20);
            this.dateNight_Audit.TabIndex = 0;
            this.dateNight_Audit.Text = "Ngày";
            // 
            // btnExecute
            // 
            this.btnExecute.HelpText = "";
            this.btnExecute.Location = new System.Drawing.Point(172, 4);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(75, 23);
            this.btnExecute.TabIndex = 1;
            this.btnExecute.Text = "Thực hiện";
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.Location = new System.Drawing.Point(0, 61);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(752, 32);
            this.progressBar.TabIndex = 2;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.HelpText = "";
            this.lblText.Location = new System.Drawing.Point(3, 42);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(0, 13);
            this.lblText.TabIndex = 3;
            // 
            // cboBooking_Id
            // 
            this.cboBooking_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboBooking_Id.HelpText = "";
            this.cboBooking_Id.IsChanged = false;
            this.cboBooking_Id.LabelText = "Booking name";
            this.cboBooking_Id.Location = new System.Drawing.Point(268, 6);
            this.cboBooking_Id.Name = "cboBooking_Id";
            this.cboBooking_Id.Size = new System.Drawing.Size(214, 20);
            this.cboBooking_Id.TabIndex = 8;
            this.cboBooking_Id.Text = "Booking name";
            this.cboBooking_Id.ComboChange += new System.EventHandler(this.cboBooking_Id_ComboChange);
            // 
            // FrmNight_Audit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 503);
            this.Name = "FrmNight_Audit";
            this.Text = "FrmNight_Audit";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.groupTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIADateCom dateNight_Audit;
        private GARRERIA.Base.Controls.GARRERIAButton btnExecute;
        private GARRERIA.Base.Controls.GARRERIALabel lblText;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboBooking_Id;
    }
}
