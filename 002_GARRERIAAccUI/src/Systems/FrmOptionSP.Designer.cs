namespace GARRERIA.AccUI.Systems
{
    partial class FrmOptionSP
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
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.numTotal = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.chkAll = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.btnCancel);
            this.groupBottom.Controls.Add(this.btnOk);
            this.groupBottom.Location = new System.Drawing.Point(0, 341);
            this.groupBottom.Size = new System.Drawing.Size(384, 41);
            this.groupBottom.Visible = true;
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.chkAll);
            this.groupBox.Controls.Add(this.numTotal);
            this.groupBox.Size = new System.Drawing.Size(384, 35);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(299, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(218, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 17;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // numTotal
            // 
            this.numTotal.BackColor = System.Drawing.Color.Transparent;
            this.numTotal.HelpText = "";
            this.numTotal.IsChanged = false;
            this.numTotal.LabelText = "Tổng tiền";
            this.numTotal.Location = new System.Drawing.Point(102, 8);
            this.numTotal.Max = new decimal(new int[] { 0, 0, 0, 0 });
            this.numTotal.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.numTotal.Name = "numTotal";
            this.numTotal.Size = new System.Drawing.Size(160, 20);
            this.numTotal.TabIndex = 0;
            this.numTotal.Text = "Tổng tiền";
            // 
            // chkAll
            // 
            this.chkAll.BackColor = System.Drawing.Color.Transparent;
            this.chkAll.HelpText = "";
            this.chkAll.LabelLenght = 86;
            this.chkAll.LabelText = "Chọn tất";
            this.chkAll.Location = new System.Drawing.Point(268, 8);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(106, 20);
            this.chkAll.TabIndex = 1;
            this.chkAll.Text = "Chọn tất";
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // FrmOptionSP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 382);
            this.Name = "FrmOptionSP";
            this.Text = "FrmOptionSP";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIANumericCom numTotal;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkAll;
    }
}
