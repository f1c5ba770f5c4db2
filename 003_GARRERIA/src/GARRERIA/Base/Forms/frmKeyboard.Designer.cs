namespace GARRERIA.Base.Forms
{
    partial class FrmKeyboard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKeyboard));
            this.panel1 = new System.Windows.Forms.Panel();
            this.TexEditValue = new DevExpress.XtraEditors.TextEdit();
            this.KeyboardControl = new GARRERIA.Base.Controls.KeyboardControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TexEditValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TexEditValue);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // TexEditValue
            // 
            resources.ApplyResources(this.TexEditValue, "TexEditValue");
            this.TexEditValue.Name = "TexEditValue";
            this.TexEditValue.Properties.AutoHeight = ((bool)(resources.GetObject("TexEditValue.Properties.AutoHeight")));
            // 
            // KeyboardControl
            // 
            resources.ApplyResources(this.KeyboardControl, "KeyboardControl");
            this.KeyboardControl.Name = "KeyboardControl";
            this.KeyboardControl.UserKeyPressed += new GARRERIA.Base.Controls.KeyboardDelegate(this.KeyboardControl_UserKeyPressed);
            // 
            // FrmKeyboard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.KeyboardControl);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmKeyboard";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TexEditValue.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.TextEdit TexEditValue;
        private GARRERIA.Base.Controls.KeyboardControl KeyboardControl;
    }
}
