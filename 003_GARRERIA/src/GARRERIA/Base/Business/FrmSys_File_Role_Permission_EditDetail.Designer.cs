namespace GARRERIA.Base.Business
{
    partial class FrmSys_File_Role_Permission_EditDetail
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
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

			}
		
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textCom_Role_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textCom_Role_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textCom_Server_File_Folder = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkCom_Publish = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textCom_Create_Folder = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.button_Create_Folder = new GARRERIA.Base.Controls.GARRERIAButton();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkCom_Edit_All_File = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkCom_Edit_Own_File = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkCom_Read_All_File = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkCom_Download = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkCom_Can_Approve = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            ((System.Windows.Forms.Control)(this.palMain)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(452, 41);
            // 
            // palMain
            // 
            ((System.Windows.Forms.Control)(this.palMain)).Size = new System.Drawing.Size(452, 427);
            // 
            // layoutControl_Detail
            // 
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add((System.Windows.Forms.Control)(this.checkCom_Can_Approve));
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add((System.Windows.Forms.Control)(this.checkCom_Download));
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add((System.Windows.Forms.Control)(this.checkCom_Read_All_File));
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add((System.Windows.Forms.Control)(this.checkCom_Edit_Own_File));
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add((System.Windows.Forms.Control)(this.checkCom_Edit_All_File));
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add((System.Windows.Forms.Control)(this.button_Create_Folder));
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add((System.Windows.Forms.Control)(this.textCom_Create_Folder));
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add((System.Windows.Forms.Control)(this.checkCom_Publish));
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add((System.Windows.Forms.Control)(this.textCom_Server_File_Folder));
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add((System.Windows.Forms.Control)(this.textCom_Role_Name));
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Controls.Add((System.Windows.Forms.Control)(this.textCom_Role_Code));
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).Size = new System.Drawing.Size(452, 375);
            // 
            // layoutControlGroup_Detail
            // 
            this.layoutControlGroup_Detail.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem8,
            this.layoutControlItem4,
            this.layoutControlItem11,
            this.layoutControlItem5,
            this.layoutControlItem2,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem7,
            this.layoutControlItem13,
            this.layoutControlItem6});
            this.layoutControlGroup_Detail.Size = new System.Drawing.Size(452, 362);
            // 
            // textCom_Role_Code
            // 
            this.textCom_Role_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textCom_Role_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textCom_Role_Code.HelpText = "";
            this.textCom_Role_Code.LabelLength = 120;
            this.textCom_Role_Code.LabelText = "";
            this.textCom_Role_Code.Location = new System.Drawing.Point(143, 10);
            this.textCom_Role_Code.Name = "textCom_Role_Code";
            this.textCom_Role_Code.Size = new System.Drawing.Size(299, 20);
            this.textCom_Role_Code.TabIndex = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textCom_Role_Code;
            this.layoutControlItem1.CustomizationFormText = "controlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "Role Code";
            this.layoutControlItem1.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem1.Text = "Role Code";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(120, 14);
            // 
            // textCom_Role_Name
            // 
            this.textCom_Role_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textCom_Role_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textCom_Role_Name.HelpText = "";
            this.textCom_Role_Name.LabelLength = 120;
            this.textCom_Role_Name.LabelText = "";
            this.textCom_Role_Name.Location = new System.Drawing.Point(143, 38);
            this.textCom_Role_Name.Name = "textCom_Role_Name";
            this.textCom_Role_Name.Size = new System.Drawing.Size(299, 20);
            this.textCom_Role_Name.TabIndex = 6;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textCom_Role_Name;
            this.layoutControlItem8.CustomizationFormText = "Role Name";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem8.Name = "Role Name";
            this.layoutControlItem8.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem8.Text = "Role Name";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(120, 14);
            // 
            // textCom_Server_File_Folder
            // 
            this.textCom_Server_File_Folder.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textCom_Server_File_Folder.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textCom_Server_File_Folder.HelpText = "";
            this.textCom_Server_File_Folder.LabelLength = 120;
            this.textCom_Server_File_Folder.LabelText = "";
            this.textCom_Server_File_Folder.Location = new System.Drawing.Point(143, 66);
            this.textCom_Server_File_Folder.Name = "textCom_Server_File_Folder";
            this.textCom_Server_File_Folder.Size = new System.Drawing.Size(299, 20);
            this.textCom_Server_File_Folder.TabIndex = 7;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textCom_Server_File_Folder;
            this.layoutControlItem4.CustomizationFormText = "Server File Folder";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem4.Name = "Server File Folder";
            this.layoutControlItem4.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem4.Text = "Server File Folder";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(120, 14);
            // 
            // checkCom_Publish
            // 
            this.checkCom_Publish.HelpText = "";
            this.checkCom_Publish.LabelLenght = 120;
            this.checkCom_Publish.LabelText = "";
            this.checkCom_Publish.Location = new System.Drawing.Point(143, 94);
            this.checkCom_Publish.Name = "checkCom_Publish";
            this.checkCom_Publish.Size = new System.Drawing.Size(299, 20);
            this.checkCom_Publish.TabIndex = 8;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkCom_Publish;
            this.layoutControlItem11.CustomizationFormText = "Publish";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem11.Name = "Publish";
            this.layoutControlItem11.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem11.Text = "Publish";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(120, 14);
            // 
            // textCom_Create_Folder
            // 
            this.textCom_Create_Folder.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textCom_Create_Folder.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textCom_Create_Folder.HelpText = "";
            this.textCom_Create_Folder.LabelLength = 120;
            this.textCom_Create_Folder.LabelText = "";
            this.textCom_Create_Folder.Location = new System.Drawing.Point(143, 122);
            this.textCom_Create_Folder.Name = "textCom_Create_Folder";
            this.textCom_Create_Folder.Size = new System.Drawing.Size(299, 20);
            this.textCom_Create_Folder.TabIndex = 9;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textCom_Create_Folder;
            this.layoutControlItem5.CustomizationFormText = "Create Folder";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem5.Name = "Create Folder";
            this.layoutControlItem5.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem5.Text = "Create Folder";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(120, 14);
            // 
            // button_Create_Folder
            // 
            this.button_Create_Folder.Appearance.Options.UseTextOptions = true;
            this.button_Create_Folder.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.button_Create_Folder.HelpText = "";
            this.button_Create_Folder.Location = new System.Drawing.Point(10, 150);
            this.button_Create_Folder.Name = "button_Create_Folder";
            this.button_Create_Folder.Size = new System.Drawing.Size(432, 20);
            this.button_Create_Folder.StyleController = this.layoutControl_Detail;
            this.button_Create_Folder.TabIndex = 10;
            this.button_Create_Folder.Text = "Select Folders";
            this.button_Create_Folder.Click += new System.EventHandler(this.button_Create_Folder_Click);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.button_Create_Folder;
            this.layoutControlItem2.CustomizationFormText = "controlItem1";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 140);
            this.layoutControlItem2.Name = "controlItem1";
            this.layoutControlItem2.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem2.Text = "controlItem1";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // checkCom_Edit_All_File
            // 
            this.checkCom_Edit_All_File.HelpText = "";
            this.checkCom_Edit_All_File.LabelLenght = 120;
            this.checkCom_Edit_All_File.LabelText = "";
            this.checkCom_Edit_All_File.Location = new System.Drawing.Point(143, 178);
            this.checkCom_Edit_All_File.Name = "checkCom_Edit_All_File";
            this.checkCom_Edit_All_File.Size = new System.Drawing.Size(299, 20);
            this.checkCom_Edit_All_File.TabIndex = 11;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkCom_Edit_All_File;
            this.layoutControlItem10.CustomizationFormText = "Edit All File";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem10.Name = "Edit All File";
            this.layoutControlItem10.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem10.Text = "Edit All File";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(120, 14);
            // 
            // checkCom_Edit_Own_File
            // 
            this.checkCom_Edit_Own_File.HelpText = "";
            this.checkCom_Edit_Own_File.LabelLenght = 120;
            this.checkCom_Edit_Own_File.LabelText = "";
            this.checkCom_Edit_Own_File.Location = new System.Drawing.Point(143, 206);
            this.checkCom_Edit_Own_File.Name = "checkCom_Edit_Own_File";
            this.checkCom_Edit_Own_File.Size = new System.Drawing.Size(299, 20);
            this.checkCom_Edit_Own_File.TabIndex = 12;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkCom_Edit_Own_File;
            this.layoutControlItem12.CustomizationFormText = "Edit Own File";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 196);
            this.layoutControlItem12.Name = "Edit Own File";
            this.layoutControlItem12.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem12.Text = "Edit Own File";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(120, 14);
            // 
            // checkCom_Read_All_File
            // 
            this.checkCom_Read_All_File.HelpText = "";
            this.checkCom_Read_All_File.LabelLenght = 120;
            this.checkCom_Read_All_File.LabelText = "";
            this.checkCom_Read_All_File.Location = new System.Drawing.Point(143, 234);
            this.checkCom_Read_All_File.Name = "checkCom_Read_All_File";
            this.checkCom_Read_All_File.Size = new System.Drawing.Size(299, 20);
            this.checkCom_Read_All_File.TabIndex = 13;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkCom_Read_All_File;
            this.layoutControlItem7.CustomizationFormText = "Read All File";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 224);
            this.layoutControlItem7.Name = "Read All File";
            this.layoutControlItem7.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem7.Text = "Read All File";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(120, 14);
            // 
            // checkCom_Download
            // 
            this.checkCom_Download.HelpText = "";
            this.checkCom_Download.LabelLenght = 120;
            this.checkCom_Download.LabelText = "";
            this.checkCom_Download.Location = new System.Drawing.Point(143, 262);
            this.checkCom_Download.Name = "checkCom_Download";
            this.checkCom_Download.Size = new System.Drawing.Size(299, 20);
            this.checkCom_Download.TabIndex = 14;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkCom_Download;
            this.layoutControlItem13.CustomizationFormText = "Download";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 252);
            this.layoutControlItem13.Name = "Download";
            this.layoutControlItem13.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem13.Text = "Download";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(120, 14);
            // 
            // checkCom_Can_Approve
            // 
            this.checkCom_Can_Approve.HelpText = "";
            this.checkCom_Can_Approve.LabelLenght = 120;
            this.checkCom_Can_Approve.LabelText = "";
            this.checkCom_Can_Approve.Location = new System.Drawing.Point(143, 291);
            this.checkCom_Can_Approve.Name = "checkCom_Can_Approve";
            this.checkCom_Can_Approve.Size = new System.Drawing.Size(299, 20);
            this.checkCom_Can_Approve.TabIndex = 16;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkCom_Can_Approve;
            this.layoutControlItem6.CustomizationFormText = "Can Approve";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 281);
            this.layoutControlItem6.Name = "Can Approve";
            this.layoutControlItem6.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem6.Text = "Can Approve";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(120, 14);
            // 
            // FrmSys_File_Role_Permission_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 427);
            this.Name = "FrmSys_File_Role_Permission_EditDetail";
            this.Text = "FrmSys_File_Role_Permission_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            ((System.Windows.Forms.Control)(this.palMain)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).EndInit();
            ((System.Windows.Forms.Control)(this.layoutControl_Detail)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIATextCom textCom_Role_Code;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private GARRERIA.Base.Controls.GARRERIATextCom textCom_Role_Name;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private GARRERIA.Base.Controls.GARRERIATextCom textCom_Server_File_Folder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private GARRERIA.Base.Controls.GARRERIACheckCom checkCom_Publish;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private GARRERIA.Base.Controls.GARRERIATextCom textCom_Create_Folder;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private GARRERIA.Base.Controls.GARRERIAButton button_Create_Folder;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private GARRERIA.Base.Controls.GARRERIACheckCom checkCom_Can_Approve;
		private GARRERIA.Base.Controls.GARRERIACheckCom checkCom_Download;
		private GARRERIA.Base.Controls.GARRERIACheckCom checkCom_Edit_All_File;
		private GARRERIA.Base.Controls.GARRERIACheckCom checkCom_Edit_Own_File;
		private GARRERIA.Base.Controls.GARRERIACheckCom checkCom_Read_All_File;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
	}
}
