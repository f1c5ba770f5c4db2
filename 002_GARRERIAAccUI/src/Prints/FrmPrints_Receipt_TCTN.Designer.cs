namespace GARRERIA.AccUI.Prints
{
    partial class FrmPrints_Receipt_TCTN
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
            this.txtExchange_Rate_Extra = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 70);
            this.groupGrid.Size = new System.Drawing.Size(580, 269);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.txtExchange_Rate_Extra);
            this.groupBox.Location = new System.Drawing.Point(0, 339);
            this.groupBox.Size = new System.Drawing.Size(580, 43);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 265);
            // 
            // groupTop
            // 
            this.groupTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupTop.Size = new System.Drawing.Size(580, 44);
            // 
            // txtExchange_Rate_Extra
            // 
            this.txtExchange_Rate_Extra.BackColor = System.Drawing.Color.Transparent;
            this.txtExchange_Rate_Extra.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtExchange_Rate_Extra.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtExchange_Rate_Extra.HelpText = "";
            this.txtExchange_Rate_Extra.LabelLength = 0;
            this.txtExchange_Rate_Extra.LabelText = "";
            this.txtExchange_Rate_Extra.Location = new System.Drawing.Point(6, 3);
            this.txtExchange_Rate_Extra.Name = "txtExchange_Rate_Extra";
            this.txtExchange_Rate_Extra.Size = new System.Drawing.Size(10, 22);
            this.txtExchange_Rate_Extra.TabIndex = 8;
            // 
            // FrmPrints_Receipt_TCTN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 382);
            this.Name = "FrmPrints_Receip_TCTN";
            this.Text = "FrmPrints_Receip_TCTN";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIATextCom txtExchange_Rate_Extra;
    }
}
