namespace GARRERIA.ShareUI.Acc
{
    partial class FrmDm_Pr_Detail_Supplier_Detail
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.garreriaSingleComboCom1 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(1301, 472);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.garreriaSingleComboCom1);
            this.groupBox.Location = new System.Drawing.Point(6, 484);
            this.groupBox.Size = new System.Drawing.Size(1301, 32);
            // 
            // garreriaSingleComboCom1
            // 
            this.garreriaSingleComboCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreriaSingleComboCom1.HelpText = "";
            this.garreriaSingleComboCom1.LabelLength = 100;
            this.garreriaSingleComboCom1.LabelText = "Kỳ Báo Cáo";
            this.garreriaSingleComboCom1.Location = new System.Drawing.Point(3, 4);
            this.garreriaSingleComboCom1.Name = "garreriaSingleComboCom1";
            this.garreriaSingleComboCom1.Size = new System.Drawing.Size(245, 25);
            this.garreriaSingleComboCom1.TabIndex = 74;
            this.garreriaSingleComboCom1.Text = "Kỳ Báo Cáo";
            // 
            // FrmDm_Pr_Detail_Supplier_Detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1313, 525);
            this.Name = "FrmDm_Pr_Detail_Supplier_Detail";
            this.Text = "FrmDm_Pr_Detail_Supplier_Detail";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Base.Controls.GARRERIASingleComboCom garreriaSingleComboCom1;
    }
}
