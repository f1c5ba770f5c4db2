using Resources;

namespace GARRERIA.HRMUI.ASM
{
    partial class FrmAs_Assets_Software_EditList
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.ReadInt(731848) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.ReadInt(731852), IntConstants.ReadInt(731856));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.ReadInt(731860), IntConstants.ReadInt(731864));
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(731868), IntConstants.ReadInt(731872));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(731876), IntConstants.ReadInt(731880));
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(IntConstants.ReadInt(731884), IntConstants.ReadInt(731888));
            // 
            // FrmAs_Assets_Software_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(731892), IntConstants.ReadFloat(731896));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(731900);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(731904), IntConstants.ReadInt(731908));
            this.Name = StringTable.Get(2306673);
            this.Text = StringTable.Get(2306673);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(731912) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(IntConstants.ReadInt(731916) != 0);
        }
    }
}
