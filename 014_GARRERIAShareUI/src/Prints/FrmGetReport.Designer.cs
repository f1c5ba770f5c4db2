namespace GARRERIA.ShareUI.Prints
{
    partial class FrmGetReport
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtReport_Name = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtFileXsl = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtFileLogo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtFile_Bg = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdFileXsl = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdFileLogo = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdFileBg = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkIs_Default = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BlankWidth = 4;
            this.groupBox.Controls.Add(this.chkIs_Default);
            this.groupBox.Controls.Add(this.txtFileXsl);
            this.groupBox.Controls.Add(this.cmdFileXsl);
            this.groupBox.Controls.Add(this.txtFileLogo);
            this.groupBox.Controls.Add(this.cmdFileLogo);
            this.groupBox.Controls.Add(this.txtFile_Bg);
            this.groupBox.Controls.Add(this.cmdFileBg);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(514, 253);
            // 
            // txtReport_Name
            // 
            this.txtReport_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtReport_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtReport_Name.HelpText = "";
            this.txtReport_Name.IsChanged = false;
            this.txtReport_Name.LabelLength = 120;
            this.txtReport_Name.LabelText = "Mẫu HĐ:";
            this.txtReport_Name.Location = new System.Drawing.Point(18, 18);
            this.txtReport_Name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtReport_Name.Name = "txtReport_Name";
            this.txtReport_Name.Size = new System.Drawing.Size(478, 32);
            this.txtReport_Name.TabIndex = 1;
            this.txtReport_Name.Text = "Mẫu HĐ:";
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(382, 209);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 35);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "Bỏ qua";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(261, 209);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(112, 35);
            this.btnOk.TabIndex = 27;
            this.btnOk.Text = "Lưu mẫu";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtFileXsl
            // 
            this.txtFileXsl.BackColor = System.Drawing.Color.Transparent;
            this.txtFileXsl.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFileXsl.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFileXsl.HelpText = "";
            this.txtFileXsl.LabelLength = 120;
            this.txtFileXsl.LabelText = "Chọn file xsl";
            this.txtFileXsl.Location = new System.Drawing.Point(18, 60);
            this.txtFileXsl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtFileXsl.Name = "txtFileXsl";
            this.txtFileXsl.Size = new System.Drawing.Size(448, 31);
            this.txtFileXsl.TabIndex = 0;
            this.txtFileXsl.Text = "Chọn file xsl";
            // 
            // txtFileLogo
            // 
            this.txtFileLogo.BackColor = System.Drawing.Color.Transparent;
            this.txtFileLogo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFileLogo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFileLogo.HelpText = "";
            this.txtFileLogo.LabelLength = 120;
            this.txtFileLogo.LabelText = "Chọn file logo";
            this.txtFileLogo.Location = new System.Drawing.Point(18, 98);
            this.txtFileLogo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtFileLogo.Name = "txtFileLogo";
            this.txtFileLogo.Size = new System.Drawing.Size(448, 31);
            this.txtFileLogo.TabIndex = 1;
            this.txtFileLogo.Text = "Chọn file logo";
            // 
            // txtFile_Bg
            // 
            this.txtFile_Bg.BackColor = System.Drawing.Color.Transparent;
            this.txtFile_Bg.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFile_Bg.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFile_Bg.HelpText = "";
            this.txtFile_Bg.LabelLength = 120;
            this.txtFile_Bg.LabelText = "Chọn file nền";
            this.txtFile_Bg.Location = new System.Drawing.Point(18, 138);
            this.txtFile_Bg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtFile_Bg.Name = "txtFile_Bg";
            this.txtFile_Bg.Size = new System.Drawing.Size(448, 31);
            this.txtFile_Bg.TabIndex = 2;
            this.txtFile_Bg.Text = "Chọn file nền";
            // 
            // cmdFileXsl
            // 
            this.cmdFileXsl.HelpText = "";
            this.cmdFileXsl.Location = new System.Drawing.Point(470, 58);
            this.cmdFileXsl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdFileXsl.Name = "cmdFileXsl";
            this.cmdFileXsl.Size = new System.Drawing.Size(27, 35);
            this.cmdFileXsl.TabIndex = 3;
            this.cmdFileXsl.Text = "...";
            this.cmdFileXsl.Click += new System.EventHandler(this.cmdFileXsl_Click);
            // 
            // cmdFileLogo
            // 
            this.cmdFileLogo.HelpText = "";
            this.cmdFileLogo.Location = new System.Drawing.Point(470, 97);
            this.cmdFileLogo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdFileLogo.Name = "cmdFileLogo";
            this.cmdFileLogo.Size = new System.Drawing.Size(27, 35);
            this.cmdFileLogo.TabIndex = 4;
            this.cmdFileLogo.Text = "...";
            this.cmdFileLogo.Click += new System.EventHandler(this.cmdFileLogo_Click);
            // 
            // cmdFileBg
            // 
            this.cmdFileBg.HelpText = "";
            this.cmdFileBg.Location = new System.Drawing.Point(470, 138);
            this.cmdFileBg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdFileBg.Name = "cmdFileBg";
            this.cmdFileBg.Size = new System.Drawing.Size(27, 35);
            this.cmdFileBg.TabIndex = 5;
            this.cmdFileBg.Text = "...";
            this.cmdFileBg.Click += new System.EventHandler(this.cmdFileBg_Click);
            // 
            // chkIs_Default
            // 
            this.chkIs_Default.HelpText = "";
            this.chkIs_Default.LabelLenght = 106;
            this.chkIs_Default.LabelText = "Mặc định";
            this.chkIs_Default.Location = new System.Drawing.Point(18, 177);
            this.chkIs_Default.Name = "chkIs_Default";
            this.chkIs_Default.Size = new System.Drawing.Size(126, 20);
            this.chkIs_Default.TabIndex = 7;
            this.chkIs_Default.Text = "Mặc định";
            // 
            // FrmGetReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 253);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtReport_Name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.Name = "FrmGetReport";
            this.Text = "Chọn mẫu hóa đơn";
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.txtReport_Name, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public GARRERIA.Base.Controls.GARRERIAComboCom txtReport_Name;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIAButton cmdFileBg;
        private GARRERIA.Base.Controls.GARRERIAButton cmdFileLogo;
        private GARRERIA.Base.Controls.GARRERIAButton cmdFileXsl;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFile_Bg;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFileLogo;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFileXsl;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Default;
    }
}
