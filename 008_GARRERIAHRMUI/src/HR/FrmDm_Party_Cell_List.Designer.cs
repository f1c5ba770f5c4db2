namespace GARRERIA.HRMUI.HR
{
    partial class FrmDm_Party_Cell_List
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
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(784, 411);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(784, 6);
            // 
            // FrmDm_Party_Cell_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Name = "FrmDm_Party_Cell_List";
            this.Text = "FrmDm_Party_Cell_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
