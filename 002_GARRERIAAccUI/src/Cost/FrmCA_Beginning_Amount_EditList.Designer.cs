namespace GARRERIA.AccUI.Cost
{
    partial class FrmCA_Beginning_Amount_EditList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.chkEnding = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(752, 432);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.chkEnding);
            this.groupBox.Controls.Add(this.cboPeriod);
            this.groupBox.Location = new System.Drawing.Point(0, 458);
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(752, 45);
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Kỳ số liệu:";
            this.cboPeriod.Location = new System.Drawing.Point(12, 15);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(271, 21);
            this.cboPeriod.TabIndex = 3;
            this.cboPeriod.Text = "Kỳ số liệu:";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // chkEnding
            // 
            this.chkEnding.BackColor = System.Drawing.Color.Transparent;
            this.chkEnding.HelpText = "";
            this.chkEnding.LabelLenght = 83;
            this.chkEnding.LabelText = "Nhập cuối kỳ";
            this.chkEnding.Location = new System.Drawing.Point(301, 15);
            this.chkEnding.Name = "chkEnding";
            this.chkEnding.Size = new System.Drawing.Size(103, 21);
            this.chkEnding.TabIndex = 4;
            this.chkEnding.Text = "Nhập cuối kỳ";
            // 
            // FrmCA_Beginning_Amount_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 503);
            this.Name = "FrmCA_Beginning_Amount_EditList";
            this.Text = "FrmCA_Beginning_Amount_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboPeriod;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkEnding;
    }
}
