namespace GARRERIA.ShareUI.POS
{
    partial class FrmDm_Membership_EditDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Membership_EditDetail));
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dateBoD = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboMembership_Type_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtMembership_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtMembership_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dateShelf = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtNote = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtMembership_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtMembership_Password = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.chkSend_Sms_Dob = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkSend_Sms_Log = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkSend_Email_Log = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkSend_Email_Dob = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            resources.ApplyResources(this.toolbar, "toolbar");
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("palMain.Appearance.BackColor")));
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.chkSend_Email_Log);
            this.palMain.Controls.Add(this.chkSend_Email_Dob);
            this.palMain.Controls.Add(this.chkSend_Sms_Log);
            this.palMain.Controls.Add(this.chkSend_Sms_Dob);
            this.palMain.Controls.Add(this.btnReset);
            this.palMain.Controls.Add(this.txtMembership_Password);
            this.palMain.Controls.Add(this.txtMembership_Code);
            this.palMain.Controls.Add(this.txtNote);
            this.palMain.Controls.Add(this.txtEmail);
            this.palMain.Controls.Add(this.dateShelf);
            this.palMain.Controls.Add(this.txtPhone);
            this.palMain.Controls.Add(this.txtAddress);
            this.palMain.Controls.Add(this.dateBoD);
            this.palMain.Controls.Add(this.cboMembership_Type_Id);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.Controls.Add(this.txtMembership_Name);
            this.palMain.Controls.Add(this.txtMembership_Id);
            resources.ApplyResources(this.palMain, "palMain");
            // 
            // txtPhone
            // 
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelLength = 100;
            this.txtPhone.LabelText = "Phone";
            this.txtPhone.Name = "txtPhone";
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelLength = 100;
            this.txtAddress.LabelText = "Address";
            this.txtAddress.Name = "txtAddress";
            // 
            // dateBoD
            // 
            resources.ApplyResources(this.dateBoD, "dateBoD");
            this.dateBoD.BackColor = System.Drawing.Color.Transparent;
            this.dateBoD.HelpText = "";
            this.dateBoD.IsChanged = false;
            this.dateBoD.LabelLength = 100;
            this.dateBoD.LabelText = "Birthday";
            this.dateBoD.Name = "dateBoD";
            // 
            // cboMembership_Type_Id
            // 
            resources.ApplyResources(this.cboMembership_Type_Id, "cboMembership_Type_Id");
            this.cboMembership_Type_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboMembership_Type_Id.HelpText = "";
            this.cboMembership_Type_Id.IsChanged = false;
            this.cboMembership_Type_Id.LabelLength = 100;
            this.cboMembership_Type_Id.LabelText = "Type";
            this.cboMembership_Type_Id.Name = "cboMembership_Type_Id";
            // 
            // chkActive
            // 
            resources.ApplyResources(this.chkActive, "chkActive");
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 88;
            this.chkActive.LabelText = "Active:";
            this.chkActive.Name = "chkActive";
            // 
            // txtMembership_Name
            // 
            resources.ApplyResources(this.txtMembership_Name, "txtMembership_Name");
            this.txtMembership_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtMembership_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMembership_Name.HelpText = "";
            this.txtMembership_Name.LabelLength = 100;
            this.txtMembership_Name.LabelText = "Name";
            this.txtMembership_Name.Name = "txtMembership_Name";
            // 
            // txtMembership_Id
            // 
            resources.ApplyResources(this.txtMembership_Id, "txtMembership_Id");
            this.txtMembership_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtMembership_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMembership_Id.HelpText = "";
            this.txtMembership_Id.LabelLength = 100;
            this.txtMembership_Id.LabelText = "Id";
            this.txtMembership_Id.Name = "txtMembership_Id";
            // 
            // dateShelf
            // 
            resources.ApplyResources(this.dateShelf, "dateShelf");
            this.dateShelf.BackColor = System.Drawing.Color.Transparent;
            this.dateShelf.HelpText = "";
            this.dateShelf.IsChanged = false;
            this.dateShelf.LabelLength = 100;
            this.dateShelf.LabelText = "Shelf";
            this.dateShelf.Name = "dateShelf";
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail.HelpText = "";
            this.txtEmail.LabelLength = 100;
            this.txtEmail.LabelText = "Email";
            this.txtEmail.Name = "txtEmail";
            // 
            // txtNote
            // 
            resources.ApplyResources(this.txtNote, "txtNote");
            this.txtNote.BackColor = System.Drawing.Color.Transparent;
            this.txtNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNote.HelpText = "";
            this.txtNote.LabelLength = 100;
            this.txtNote.LabelText = "Note";
            this.txtNote.Name = "txtNote";
            // 
            // txtMembership_Code
            // 
            resources.ApplyResources(this.txtMembership_Code, "txtMembership_Code");
            this.txtMembership_Code.BackColor = System.Drawing.Color.Transparent;
            this.txtMembership_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMembership_Code.HelpText = "";
            this.txtMembership_Code.LabelLength = 100;
            this.txtMembership_Code.LabelText = "Code";
            this.txtMembership_Code.Name = "txtMembership_Code";
            // 
            // txtMembership_Password
            // 
            resources.ApplyResources(this.txtMembership_Password, "txtMembership_Password");
            this.txtMembership_Password.BackColor = System.Drawing.Color.Transparent;
            this.txtMembership_Password.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMembership_Password.HelpText = "";
            this.txtMembership_Password.LabelLength = 100;
            this.txtMembership_Password.LabelText = "Password";
            this.txtMembership_Password.Name = "txtMembership_Password";
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // chkSend_Sms_Dob
            // 
            resources.ApplyResources(this.chkSend_Sms_Dob, "chkSend_Sms_Dob");
            this.chkSend_Sms_Dob.BackColor = System.Drawing.Color.Transparent;
            this.chkSend_Sms_Dob.HelpText = "";
            this.chkSend_Sms_Dob.LabelLenght = 41;
            this.chkSend_Sms_Dob.LabelText = "Sms Dob";
            this.chkSend_Sms_Dob.Name = "chkSend_Sms_Dob";
            // 
            // chkSend_Sms_Log
            // 
            resources.ApplyResources(this.chkSend_Sms_Log, "chkSend_Sms_Log");
            this.chkSend_Sms_Log.BackColor = System.Drawing.Color.Transparent;
            this.chkSend_Sms_Log.HelpText = "";
            this.chkSend_Sms_Log.LabelLenght = 41;
            this.chkSend_Sms_Log.LabelText = "Sms Log";
            this.chkSend_Sms_Log.Name = "chkSend_Sms_Log";
            // 
            // chkSend_Email_Log
            // 
            resources.ApplyResources(this.chkSend_Email_Log, "chkSend_Email_Log");
            this.chkSend_Email_Log.BackColor = System.Drawing.Color.Transparent;
            this.chkSend_Email_Log.HelpText = "";
            this.chkSend_Email_Log.LabelLenght = 60;
            this.chkSend_Email_Log.LabelText = "Mail Log";
            this.chkSend_Email_Log.Name = "chkSend_Email_Log";
            // 
            // chkSend_Email_Dob
            // 
            resources.ApplyResources(this.chkSend_Email_Dob, "chkSend_Email_Dob");
            this.chkSend_Email_Dob.BackColor = System.Drawing.Color.Transparent;
            this.chkSend_Email_Dob.HelpText = "";
            this.chkSend_Email_Dob.LabelLenght = 60;
            this.chkSend_Email_Dob.LabelText = "Mail Dob";
            this.chkSend_Email_Dob.Name = "chkSend_Email_Dob";
            // 
            // FrmDm_Membership_EditDetail
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmDm_Membership_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress;
        private GARRERIA.Base.Controls.GARRERIADateCom dateBoD;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboMembership_Type_Id;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        private GARRERIA.Base.Controls.GARRERIATextCom txtMembership_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtMembership_Id;
        private GARRERIA.Base.Controls.GARRERIADateCom dateShelf;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmail;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNote;
        private GARRERIA.Base.Controls.GARRERIATextCom txtMembership_Password;
        private GARRERIA.Base.Controls.GARRERIATextCom txtMembership_Code;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkSend_Sms_Dob;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkSend_Sms_Log;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkSend_Email_Log;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkSend_Email_Dob;
    }
}
