namespace GARRERIA.ShareUI.Acc
{
    partial class FrmDm_Pr_Detail_Class_EditDetail
    {
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Pr_Detail_ClassNo;
        private GARRERIA.Base.Controls.GARRERIACheckCom chk_Flag2;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_Pr_Detail_ClassName;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbo_Pr_Detail_TypeNo;
        private GARRERIA.Base.Controls.GARRERIACheckCom chk_Flag;
        private GARRERIA.Base.Controls.GARRERIACheckCom chk_OfBank;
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
            this.txt_Pr_Detail_ClassNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chk_Flag2 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txt_Pr_Detail_ClassName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cbo_Pr_Detail_TypeNo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chk_Flag = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chk_OfBank = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            this.toolbar.Size = new System.Drawing.Size(440, 31);
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txt_Pr_Detail_ClassNo);
            this.palMain.Controls.Add(this.chk_Flag2);
            this.palMain.Controls.Add(this.txt_Pr_Detail_ClassName);
            this.palMain.Controls.Add(this.cbo_Pr_Detail_TypeNo);
            this.palMain.Controls.Add(this.chk_Flag);
            this.palMain.Controls.Add(this.chk_OfBank);
            this.palMain.Location = new System.Drawing.Point(0, 31);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(440, 200);
            this.palMain.TabIndex = 1;
            this.txt_Pr_Detail_ClassNo.BackColor = System.Drawing.Color.Transparent;
            this.txt_Pr_Detail_ClassNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Pr_Detail_ClassNo.HelpText = "";
            this.txt_Pr_Detail_ClassNo.LabelLength = 120;
            this.txt_Pr_Detail_ClassNo.Location = new System.Drawing.Point(10, 10);
            this.txt_Pr_Detail_ClassNo.Name = "txt_Pr_Detail_ClassNo";
            this.txt_Pr_Detail_ClassNo.Size = new System.Drawing.Size(400, 22);
            this.txt_Pr_Detail_ClassNo.TabIndex = 0;
            this.chk_Flag2.BackColor = System.Drawing.Color.Transparent;
            this.chk_Flag2.HelpText = "";
            this.chk_Flag2.LabelLenght = 120;
            this.chk_Flag2.Location = new System.Drawing.Point(10, 94);
            this.chk_Flag2.Name = "chk_Flag2";
            this.chk_Flag2.Size = new System.Drawing.Size(400, 22);
            this.chk_Flag2.TabIndex = 3;
            this.txt_Pr_Detail_ClassName.BackColor = System.Drawing.Color.Transparent;
            this.txt_Pr_Detail_ClassName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Pr_Detail_ClassName.HelpText = "";
            this.txt_Pr_Detail_ClassName.LabelLength = 120;
            this.txt_Pr_Detail_ClassName.Location = new System.Drawing.Point(10, 38);
            this.txt_Pr_Detail_ClassName.Name = "txt_Pr_Detail_ClassName";
            this.txt_Pr_Detail_ClassName.Size = new System.Drawing.Size(400, 22);
            this.txt_Pr_Detail_ClassName.TabIndex = 1;
            this.txt_Pr_Detail_ClassName.Paint += new System.Windows.Forms.PaintEventHandler(this._03_T_0_GroupBox2_Paint);
            this.cbo_Pr_Detail_TypeNo.BackColor = System.Drawing.Color.Transparent;
            this.cbo_Pr_Detail_TypeNo.HelpText = "";
            this.cbo_Pr_Detail_TypeNo.IsChanged = false;
            this.cbo_Pr_Detail_TypeNo.LabelLength = 120;
            this.cbo_Pr_Detail_TypeNo.Location = new System.Drawing.Point(10, 66);
            this.cbo_Pr_Detail_TypeNo.Name = "cbo_Pr_Detail_TypeNo";
            this.cbo_Pr_Detail_TypeNo.Size = new System.Drawing.Size(400, 22);
            this.cbo_Pr_Detail_TypeNo.TabIndex = 2;
            this.chk_Flag.BackColor = System.Drawing.Color.Transparent;
            this.chk_Flag.HelpText = "";
            this.chk_Flag.LabelLenght = 120;
            this.chk_Flag.Location = new System.Drawing.Point(10, 122);
            this.chk_Flag.Name = "chk_Flag";
            this.chk_Flag.Size = new System.Drawing.Size(400, 22);
            this.chk_Flag.TabIndex = 4;
            this.chk_OfBank.BackColor = System.Drawing.Color.Transparent;
            this.chk_OfBank.HelpText = "";
            this.chk_OfBank.LabelLenght = 120;
            this.chk_OfBank.Location = new System.Drawing.Point(10, 150);
            this.chk_OfBank.Name = "chk_OfBank";
            this.chk_OfBank.Size = new System.Drawing.Size(400, 22);
            this.chk_OfBank.TabIndex = 5;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(440, 231);
            this.Name = "FrmDm_Pr_Detail_Class_EditDetail";
            this.Text = "FrmDm_Pr_Detail_Class_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
