namespace GARRERIA.HRMUI.PR_ITEM
{
    partial class FrmPr_Sa_Qty_Year_Detail_EditList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Base.Controls.GARRERIASingleComboCom shiftCombo;
        private Base.Controls.GARRERIAButton btnCopyData;
        private Base.Controls.GARRERIAButton btnCaculate;
        private Base.Controls.GARRERIAButton btnRefresh;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Sa_Qty_Year_Detail_EditList));
            this.shiftCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCaculate = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCopyData = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(8, 8);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(975, 679);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(984, 8);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(257, 679);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1246, 695);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnCopyData);
            this.groupTop.Controls.Add(this.btnCaculate);
            this.groupTop.Controls.Add(this.btnRefresh);
            this.groupTop.Controls.Add(this.shiftCombo);
            this.groupTop.Margin = new System.Windows.Forms.Padding(5);
            this.groupTop.Size = new System.Drawing.Size(1246, 48);
            // 
            // shiftCombo
            // 
            this.shiftCombo.BackColor = System.Drawing.Color.Transparent;
            this.shiftCombo.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.shiftCombo.HelpText = "";
            this.shiftCombo.LabelLength = 80;
            this.shiftCombo.LabelText = "Shift";
            this.shiftCombo.Location = new System.Drawing.Point(8, 12);
            this.shiftCombo.Margin = new System.Windows.Forms.Padding(4);
            this.shiftCombo.Name = "shiftCombo";
            this.shiftCombo.Size = new System.Drawing.Size(280, 20);
            this.shiftCombo.TabIndex = 6;
            this.shiftCombo.Text = "Shift";
            // 
            // btnRefresh
            // 
            this.btnRefresh.HelpText = "";
            this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.ImageOptions.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(296, 12);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(112, 22);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.ToolTip = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCaculate
            // 
            this.btnCaculate.HelpText = "";
            this.btnCaculate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCaculate.ImageOptions.Image")));
            this.btnCaculate.Location = new System.Drawing.Point(416, 12);
            this.btnCaculate.Margin = new System.Windows.Forms.Padding(4);
            this.btnCaculate.Name = "btnCaculate";
            this.btnCaculate.Size = new System.Drawing.Size(112, 22);
            this.btnCaculate.TabIndex = 8;
            this.btnCaculate.Text = "Caculate";
            this.btnCaculate.ToolTip = "Caculate becommended hours";
            this.btnCaculate.Click += new System.EventHandler(this.btnCaculate_Click);
            // 
            // btnCopyData
            // 
            this.btnCopyData.HelpText = "";
            this.btnCopyData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyData.ImageOptions.Image")));
            this.btnCopyData.Location = new System.Drawing.Point(536, 12);
            this.btnCopyData.Margin = new System.Windows.Forms.Padding(4);
            this.btnCopyData.Name = "btnCopyData";
            this.btnCopyData.Size = new System.Drawing.Size(112, 22);
            this.btnCopyData.TabIndex = 9;
            this.btnCopyData.Text = "Copy(F10)";
            this.btnCopyData.ToolTip = "Copy data in month";
            this.btnCopyData.Click += new System.EventHandler(this.btnCopyData_Click);
            // 
            // FrmPr_Sa_Qty_Year_Detail_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 695);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmPr_Sa_Qty_Year_Detail_EditList";
            this.Text = "Year Setting";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
