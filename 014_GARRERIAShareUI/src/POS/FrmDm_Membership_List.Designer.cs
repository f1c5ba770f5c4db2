namespace GARRERIA.ShareUI.POS
{
    partial class FrmDm_Membership_List
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Membership_List));
            this.vScrollGrid = new DevExpress.XtraEditors.VScrollBar();
            this.lbl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.vScrollGrid);
            this.palMain.Controls.Add(this.lbl);
            resources.ApplyResources(this.palMain, "palMain");
            this.palMain.Controls.SetChildIndex(this.split, 0);
            this.palMain.Controls.SetChildIndex(this.lbl, 0);
            this.palMain.Controls.SetChildIndex(this.vScrollGrid, 0);
            // 
            // split
            // 
            resources.ApplyResources(this.split, "split");
            // 
            // vScrollGrid
            // 
            resources.ApplyResources(this.vScrollGrid, "vScrollGrid");
            this.vScrollGrid.ArrowHeight = 43;
            this.vScrollGrid.Name = "vScrollGrid";
            // 
            // lbl
            // 
            resources.ApplyResources(this.lbl, "lbl");
            this.lbl.Name = "lbl";
            // 
            // FrmDm_Membership_List
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmDm_Membership_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.VScrollBar vScrollGrid;
        private DevExpress.XtraEditors.LabelControl lbl;

    }
}
