namespace GARRERIA.ShareUI.HRM
{
	partial class FrmDm_Employee_Permission_Approval_EditDetail
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		private GARRERIA.Base.Controls.GARRERIANameIDCom txtPR_ORGANIZATION_ID;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTYPE_APPROVAL_ID;
        private GARRERIA.Base.Controls.GARRERIATextCom txtORGANIZATION_PARENT_NAME;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkACTIVE;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNOTE;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtORGANIZATION_CHILD_NAME;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region [Component Designer generated code]
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtPR_ORGANIZATION_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtORGANIZATION_PARENT_NAME = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboTYPE_APPROVAL_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkACTIVE = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtNOTE = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtORGANIZATION_CHILD_NAME = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(646, 39);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.txtPR_ORGANIZATION_ID);
            this.palMain.Controls.Add(this.txtORGANIZATION_PARENT_NAME);
            this.palMain.Controls.Add(this.cboTYPE_APPROVAL_ID);
            this.palMain.Controls.Add(this.txtORGANIZATION_CHILD_NAME);
            this.palMain.Controls.Add(this.txtNOTE);
            this.palMain.Controls.Add(this.chkACTIVE);
            this.palMain.Size = new System.Drawing.Size(646, 128);
            // 
            // txtPR_ORGANIZATION_ID
            // 
            this.txtPR_ORGANIZATION_ID.DisplayName = "";
            this.txtPR_ORGANIZATION_ID.HelpText = "";
            this.txtPR_ORGANIZATION_ID.IsChanged = false;
            this.txtPR_ORGANIZATION_ID.LabelLength = 140;
            this.txtPR_ORGANIZATION_ID.LabelText = "Parent Organization";
            this.txtPR_ORGANIZATION_ID.Location = new System.Drawing.Point(16, 48);
            this.txtPR_ORGANIZATION_ID.Name = "txtPR_ORGANIZATION_ID";
            this.txtPR_ORGANIZATION_ID.Size = new System.Drawing.Size(341, 22);
            this.txtPR_ORGANIZATION_ID.TabIndex = 2;
            this.txtPR_ORGANIZATION_ID.Text = "Parent Organization";
            this.txtPR_ORGANIZATION_ID.TextIDLength = 90;
            this.txtPR_ORGANIZATION_ID.TextNameLength = 240;
            this.txtPR_ORGANIZATION_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtPR_ORGANIZATION_ID_Lookup);
            this.txtPR_ORGANIZATION_ID.Leave += new System.EventHandler(this.txtPR_ORGANIZATION_ID_Leave);
            // 
            // txtORGANIZATION_PARENT_NAME
            // 
            this.txtORGANIZATION_PARENT_NAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtORGANIZATION_PARENT_NAME.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtORGANIZATION_PARENT_NAME.Enabled = false;
            this.txtORGANIZATION_PARENT_NAME.HelpText = "";
            this.txtORGANIZATION_PARENT_NAME.LabelLength = 140;
            this.txtORGANIZATION_PARENT_NAME.LabelText = "Employee Name";
            this.txtORGANIZATION_PARENT_NAME.Location = new System.Drawing.Point(16, 108);
            this.txtORGANIZATION_PARENT_NAME.Name = "txtORGANIZATION_PARENT_NAME";
            this.txtORGANIZATION_PARENT_NAME.Size = new System.Drawing.Size(335, 22);
            this.txtORGANIZATION_PARENT_NAME.TabIndex = 2;
            this.txtORGANIZATION_PARENT_NAME.Text = "Employee Name";
            // 
            // cboTYPE_APPROVAL_ID
            // 
            this.cboTYPE_APPROVAL_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTYPE_APPROVAL_ID.HelpText = "";
            this.cboTYPE_APPROVAL_ID.IsChanged = false;
            this.cboTYPE_APPROVAL_ID.LabelLength = 140;
            this.cboTYPE_APPROVAL_ID.LabelText = "Type Approval";
            this.cboTYPE_APPROVAL_ID.Location = new System.Drawing.Point(16, 16);
            this.cboTYPE_APPROVAL_ID.Name = "cboTYPE_APPROVAL_ID";
            this.cboTYPE_APPROVAL_ID.Size = new System.Drawing.Size(265, 22);
            this.cboTYPE_APPROVAL_ID.TabIndex = 2;
            this.cboTYPE_APPROVAL_ID.Text = "Type Approval";
            // 
            // txtORGANIZATION_CHILD_NAME
            // 
            this.txtORGANIZATION_CHILD_NAME.DisplayName = "";
            this.txtORGANIZATION_CHILD_NAME.HelpText = "";
            this.txtORGANIZATION_CHILD_NAME.IsChanged = false;
            this.txtORGANIZATION_CHILD_NAME.LabelLength = 140;
            this.txtORGANIZATION_CHILD_NAME.LabelText = "Child Organization";
            this.txtORGANIZATION_CHILD_NAME.Location = new System.Drawing.Point(16, 78);
            this.txtORGANIZATION_CHILD_NAME.Name = "txtORGANIZATION_CHILD_NAME";
            this.txtORGANIZATION_CHILD_NAME.Size = new System.Drawing.Size(341, 22);
            this.txtORGANIZATION_CHILD_NAME.TabIndex = 2;
            this.txtORGANIZATION_CHILD_NAME.Text = "Child Organization";
            this.txtORGANIZATION_CHILD_NAME.TextIDLength = 90;
            this.txtORGANIZATION_CHILD_NAME.TextNameLength = 240;
            this.txtORGANIZATION_CHILD_NAME.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtORGANIZATION_CHILD_NAME_Lookup);
            // 
            // txtNOTE
            // 
            this.txtNOTE.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNOTE.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNOTE.HelpText = "";
            this.txtNOTE.LabelLength = 140;
            this.txtNOTE.LabelText = "Note";
            this.txtNOTE.Location = new System.Drawing.Point(16, 168);
            this.txtNOTE.Name = "txtNOTE";
            this.txtNOTE.Size = new System.Drawing.Size(335, 22);
            this.txtNOTE.TabIndex = 2;
            this.txtNOTE.Text = "Note";
            // 
            // chkACTIVE
            // 
            this.chkACTIVE.HelpText = "";
            this.chkACTIVE.LabelLenght = 140;
            this.chkACTIVE.LabelText = "Active";
            this.chkACTIVE.Location = new System.Drawing.Point(16, 138);
            this.chkACTIVE.Name = "chkACTIVE";
            this.chkACTIVE.Size = new System.Drawing.Size(265, 22);
            this.chkACTIVE.TabIndex = 16;
            this.chkACTIVE.Text = "Active";
            // 
            // FrmDm_Employee_Permission_Approval_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 274);
            this.Name = "FrmDm_Employee_Permission_Approval_EditDetail";
            this.Text = "FrmDm_Employee_Permission_Approval_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
