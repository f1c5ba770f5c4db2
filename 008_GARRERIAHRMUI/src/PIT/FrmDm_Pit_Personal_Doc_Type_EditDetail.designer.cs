namespace GARRERIA.HRMUI.PIT
{
    partial class FrmDm_Pit_Personal_Doc_Type_EditDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            this.garreriaTextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaTextCom3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaCheckCom1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.garreriaTextCom4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(634, 52);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.garreriaTextCom4);
            this.palMain.Controls.Add(this.garreriaTextCom3);
            this.palMain.Controls.Add(this.garreriaCheckCom1);
            this.palMain.Controls.Add(this.garreriaTextCom2);
            this.palMain.Controls.Add(this.garreriaTextCom1);
            this.palMain.Size = new System.Drawing.Size(1247, 163);
            // 
            // garreriaTextCom1
            // 
            this.garreriaTextCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.garreriaTextCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom1.HelpText = "";
            this.garreriaTextCom1.LabelLength = 100;
            this.garreriaTextCom1.LabelText = "Chứng Từ";
            this.garreriaTextCom1.Location = new System.Drawing.Point(13, 11);
            this.garreriaTextCom1.Name = "garreriaTextCom1";
            this.garreriaTextCom1.Size = new System.Drawing.Size(248, 30);
            this.garreriaTextCom1.TabIndex = 2;
            this.garreriaTextCom1.Text = "Chứng Từ";
            // 
            // garreriaTextCom2
            // 
            this.garreriaTextCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.garreriaTextCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom2.HelpText = "";
            this.garreriaTextCom2.LabelLength = 100;
            this.garreriaTextCom2.LabelText = "Mã Chứng Từ";
            this.garreriaTextCom2.Location = new System.Drawing.Point(13, 47);
            this.garreriaTextCom2.Name = "garreriaTextCom2";
            this.garreriaTextCom2.Size = new System.Drawing.Size(248, 30);
            this.garreriaTextCom2.TabIndex = 3;
            this.garreriaTextCom2.Text = "Mã Chứng Từ";
            // 
            // garreriaTextCom3
            // 
            this.garreriaTextCom3.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.garreriaTextCom3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom3.HelpText = "";
            this.garreriaTextCom3.LabelLength = 100;
            this.garreriaTextCom3.LabelText = "Thứ Tự";
            this.garreriaTextCom3.Location = new System.Drawing.Point(13, 83);
            this.garreriaTextCom3.Name = "garreriaTextCom3";
            this.garreriaTextCom3.Size = new System.Drawing.Size(248, 30);
            this.garreriaTextCom3.TabIndex = 4;
            this.garreriaTextCom3.Text = "Thứ Tự";
            // 
            // garreriaCheckCom1
            // 
            this.garreriaCheckCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreriaCheckCom1.HelpText = "";
            this.garreriaCheckCom1.LabelLenght = 100;
            this.garreriaCheckCom1.LabelText = "Kích hoạt";
            this.garreriaCheckCom1.Location = new System.Drawing.Point(13, 119);
            this.garreriaCheckCom1.Name = "garreriaCheckCom1";
            this.garreriaCheckCom1.Size = new System.Drawing.Size(249, 30);
            this.garreriaCheckCom1.TabIndex = 5;
            this.garreriaCheckCom1.Text = "Kích hoạt";
            // 
            // garreriaTextCom4
            // 
            this.garreriaTextCom4.BackColor = System.Drawing.Color.Transparent;
            this.garreriaTextCom4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.garreriaTextCom4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom4.HelpText = "";
            this.garreriaTextCom4.LabelLength = 100;
            this.garreriaTextCom4.LabelText = "Ghi Chú";
            this.garreriaTextCom4.Location = new System.Drawing.Point(13, 155);
            this.garreriaTextCom4.Name = "garreriaTextCom4";
            this.garreriaTextCom4.Size = new System.Drawing.Size(248, 30);
            this.garreriaTextCom4.TabIndex = 6;
            this.garreriaTextCom4.Text = "Ghi Chú";
            // 
            // FrmDm_Pit_Personal_Doc_Type
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1247, 617);
            this.Name = "FrmDm_Pit_Personal_Doc_Type";
            this.Text = "FrmDm_Pit_Personal_Doc_Type";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom2;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom1;
        private GARRERIA.Base.Controls.GARRERIACheckCom garreriaCheckCom1;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom3;
        private GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom4;
    }
}
