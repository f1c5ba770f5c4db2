namespace GARRERIA.ShareUI.Common
{
    partial class FrmDm_Template_EditList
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
            this.txtTemCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTemDes = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTemType = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnFile = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtFilePath = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboSheetNames = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkOption = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 90);
            this.groupGrid.Size = new System.Drawing.Size(784, 372);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(784, 40);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(784, 5);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.chkOption);
            this.groupTop.Controls.Add(this.cboSheetNames);
            this.groupTop.Controls.Add(this.btnFile);
            this.groupTop.Controls.Add(this.txtFilePath);
            this.groupTop.Controls.Add(this.txtTemType);
            this.groupTop.Controls.Add(this.txtTemDes);
            this.groupTop.Controls.Add(this.txtTemCode);
            this.groupTop.Size = new System.Drawing.Size(784, 85);
            // 
            // txtTemCode
            // 
            this.txtTemCode.BackColor = System.Drawing.Color.Transparent;
            this.txtTemCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTemCode.HelpText = "";
            this.txtTemCode.LabelText = "Template code";
            this.txtTemCode.Location = new System.Drawing.Point(10, 8);
            this.txtTemCode.Name = "txtTemCode";
            this.txtTemCode.Size = new System.Drawing.Size(300, 21);
            this.txtTemCode.TabIndex = 0;
            this.txtTemCode.Text = "Template code";
            // 
            // txtTemDes
            // 
            this.txtTemDes.BackColor = System.Drawing.Color.Transparent;
            this.txtTemDes.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTemDes.HelpText = "";
            this.txtTemDes.LabelText = "Description";
            this.txtTemDes.Location = new System.Drawing.Point(320, 8);
            this.txtTemDes.Name = "txtTemDes";
            this.txtTemDes.Size = new System.Drawing.Size(450, 21);
            this.txtTemDes.TabIndex = 1;
            this.txtTemDes.Text = "Description";
            // 
            // txtTemType
            // 
            this.txtTemType.BackColor = System.Drawing.Color.Transparent;
            this.txtTemType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTemType.HelpText = "";
            this.txtTemType.LabelText = "Template type";
            this.txtTemType.Location = new System.Drawing.Point(10, 33);
            this.txtTemType.Name = "txtTemType";
            this.txtTemType.Size = new System.Drawing.Size(300, 21);
            this.txtTemType.TabIndex = 2;
            this.txtTemType.Text = "Template type";
            // 
            // btnFile
            // 
            this.btnFile.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 240, 240);
            this.btnFile.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnFile.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnFile.Appearance.Options.UseBackColor = true;
            this.btnFile.Appearance.Options.UseFont = true;
            this.btnFile.Appearance.Options.UseForeColor = true;
            this.btnFile.HelpText = "";
            this.btnFile.Location = new System.Drawing.Point(740, 58);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(30, 21);
            this.btnFile.TabIndex = 4;
            this.btnFile.Text = "...";
            this.btnFile.Click += new System.EventHandler(this.btn_File_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.BackColor = System.Drawing.Color.Transparent;
            this.txtFilePath.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFilePath.HelpText = "";
            this.txtFilePath.LabelText = "File path";
            this.txtFilePath.Location = new System.Drawing.Point(320, 58);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(415, 21);
            this.txtFilePath.TabIndex = 3;
            this.txtFilePath.Text = "File path";
            // 
            // cboSheetNames
            // 
            this.cboSheetNames.BackColor = System.Drawing.Color.Transparent;
            this.cboSheetNames.HelpText = "";
            this.cboSheetNames.IsChanged = false;
            this.cboSheetNames.LabelText = "Sheet";
            this.cboSheetNames.Location = new System.Drawing.Point(10, 58);
            this.cboSheetNames.Name = "cboSheetNames";
            this.cboSheetNames.Size = new System.Drawing.Size(300, 21);
            this.cboSheetNames.TabIndex = 5;
            this.cboSheetNames.Text = "Sheet";
            this.cboSheetNames.ComboChange += new System.EventHandler(this.cboSheetNames_ComboChange);
            // 
            // chkOption
            // 
            this.chkOption.BackColor = System.Drawing.Color.Transparent;
            this.chkOption.HelpText = "";
            this.chkOption.LabelLenght = 100;
            this.chkOption.LabelText = "Option";
            this.chkOption.Location = new System.Drawing.Point(320, 33);
            this.chkOption.Name = "chkOption";
            this.chkOption.Size = new System.Drawing.Size(200, 21);
            this.chkOption.TabIndex = 6;
            this.chkOption.Text = "Option";
            // 
            // FrmDm_Template_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Name = "FrmDm_Template_EditList";
            this.Text = "FrmDm_Template_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIATextCom txtTemCode;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTemType;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTemDes;
        private GARRERIA.Base.Controls.GARRERIAButton btnFile;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFilePath;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboSheetNames;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkOption;
    }
}
