namespace GARRERIA.HRMUI.Common
{
    public partial class FrmJson_Data_Table_Permission_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIACheckCom Chk_Ls_Default;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Organization_Store;
        private GARRERIA.Base.Controls.GARRERIATextCom Txt_Organization_Store;
        private GARRERIA.Base.Controls.GARRERIAButton btn_ok2;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Organization_Sub_Groups;
        private GARRERIA.Base.Controls.GARRERIATextCom Txt_Employee_Code;
        private GARRERIA.Base.Controls.GARRERIATextCom Txt_Organization_Sub_Groups;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Organization_CenterCost;
        private GARRERIA.Base.Controls.GARRERIATextCom Txt_Organization_CenterCoST;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Compensiaton;
        private GARRERIA.Base.Controls.GARRERIATextCom Txt_Compensiaton;
        private GARRERIA.Base.Controls.GARRERIATextCom Txt_Organization_Divisions;
        private GARRERIA.Base.Controls.GARRERIATextCom Txt_Ls_Description;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Txt_Ls_Description = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.Txt_Organization_Divisions = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.Txt_Compensiaton = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btn_Compensiaton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Organization_CenterCost = new GARRERIA.Base.Controls.GARRERIAButton();
            this.Txt_Organization_CenterCoST = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btn_Organization_Sub_Groups = new GARRERIA.Base.Controls.GARRERIAButton();
            this.Txt_Organization_Sub_Groups = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btn_ok2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.Txt_Employee_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btn_Organization_Store = new GARRERIA.Base.Controls.GARRERIAButton();
            this.Txt_Organization_Store = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.Chk_Ls_Default = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.toolbar.Size = new System.Drawing.Size(337, 27);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.Chk_Ls_Default);
            this.palMain.Controls.Add(this.btn_Organization_Store);
            this.palMain.Controls.Add(this.Txt_Organization_Store);
            this.palMain.Controls.Add(this.btn_ok2);
            this.palMain.Controls.Add(this.btn_Organization_Sub_Groups);
            this.palMain.Controls.Add(this.Txt_Employee_Code);
            this.palMain.Controls.Add(this.Txt_Organization_Sub_Groups);
            this.palMain.Controls.Add(this.btn_Organization_CenterCost);
            this.palMain.Controls.Add(this.Txt_Organization_CenterCoST);
            this.palMain.Controls.Add(this.btn_Compensiaton);
            this.palMain.Controls.Add(this.Txt_Compensiaton);
            this.palMain.Controls.Add(this.Txt_Organization_Divisions);
            this.palMain.Controls.Add(this.Txt_Ls_Description);
            this.palMain.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.palMain.Size = new System.Drawing.Size(1160, 25);
            // 
            // Txt_Ls_Description
            // 
            this.Txt_Ls_Description.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Txt_Ls_Description.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Txt_Ls_Description.HelpText = "";
            this.Txt_Ls_Description.LabelLength = 54;
            this.Txt_Ls_Description.LabelText = "จากเงินเดือน";
            this.Txt_Ls_Description.Location = new System.Drawing.Point(260, 170);
            this.Txt_Ls_Description.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_Ls_Description.Name = "Txt_Ls_Description";
            this.Txt_Ls_Description.Size = new System.Drawing.Size(619, 27);
            this.Txt_Ls_Description.TabIndex = 11;
            this.Txt_Ls_Description.Text = "จากเงินเดือน";
            // 
            // Txt_Organization_Divisions
            // 
            this.Txt_Organization_Divisions.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Txt_Organization_Divisions.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Txt_Organization_Divisions.HelpText = "";
            this.Txt_Organization_Divisions.LabelLength = 54;
            this.Txt_Organization_Divisions.LabelText = "จากเงินเดือน";
            this.Txt_Organization_Divisions.Location = new System.Drawing.Point(260, 19);
            this.Txt_Organization_Divisions.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_Organization_Divisions.Name = "Txt_Organization_Divisions";
            this.Txt_Organization_Divisions.Size = new System.Drawing.Size(619, 27);
            this.Txt_Organization_Divisions.TabIndex = 11;
            this.Txt_Organization_Divisions.Text = "จากเงินเดือน";
            // 
            // Txt_Compensiaton
            // 
            this.Txt_Compensiaton.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Txt_Compensiaton.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Txt_Compensiaton.HelpText = "";
            this.Txt_Compensiaton.LabelLength = 54;
            this.Txt_Compensiaton.LabelText = "จากเงินเดือน";
            this.Txt_Compensiaton.Location = new System.Drawing.Point(260, 76);
            this.Txt_Compensiaton.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_Compensiaton.Name = "Txt_Compensiaton";
            this.Txt_Compensiaton.Size = new System.Drawing.Size(619, 27);
            this.Txt_Compensiaton.TabIndex = 11;
            this.Txt_Compensiaton.Text = "จากเงินเดือน";
            // 
            // btn_Compensiaton
            // 
            this.btn_Compensiaton.Appearance.Options.UseTextOptions = true;
            this.btn_Compensiaton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Compensiaton.HelpText = "";
            this.btn_Compensiaton.Location = new System.Drawing.Point(891, 75);
            this.btn_Compensiaton.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.btn_Compensiaton.Name = "btn_Compensiaton";
            this.btn_Compensiaton.Size = new System.Drawing.Size(43, 27);
            this.btn_Compensiaton.TabIndex = 5;
            this.btn_Compensiaton.Text = "...";
            this.btn_Compensiaton.Click += new System.EventHandler(this.btn_Ls_Export_Config_Click);
            // 
            // btn_Organization_CenterCost
            // 
            this.btn_Organization_CenterCost.Appearance.Options.UseTextOptions = true;
            this.btn_Organization_CenterCost.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Organization_CenterCost.HelpText = "";
            this.btn_Organization_CenterCost.Location = new System.Drawing.Point(891, 110);
            this.btn_Organization_CenterCost.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.btn_Organization_CenterCost.Name = "btn_Organization_CenterCost";
            this.btn_Organization_CenterCost.Size = new System.Drawing.Size(43, 27);
            this.btn_Organization_CenterCost.TabIndex = 1;
            this.btn_Organization_CenterCost.Text = "...";
            this.btn_Organization_CenterCost.Click += new System.EventHandler(this.btn_Organization_CenterCost_Click);
            // 
            // Txt_Organization_CenterCoST
            // 
            this.Txt_Organization_CenterCoST.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Txt_Organization_CenterCoST.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Txt_Organization_CenterCoST.HelpText = "";
            this.Txt_Organization_CenterCoST.LabelLength = 54;
            this.Txt_Organization_CenterCoST.LabelText = "จากเงินเดือน";
            this.Txt_Organization_CenterCoST.Location = new System.Drawing.Point(260, 110);
            this.Txt_Organization_CenterCoST.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_Organization_CenterCoST.Name = "Txt_Organization_CenterCoST";
            this.Txt_Organization_CenterCoST.Size = new System.Drawing.Size(619, 27);
            this.Txt_Organization_CenterCoST.TabIndex = 11;
            this.Txt_Organization_CenterCoST.Text = "จากเงินเดือน";
            // 
            // btn_Organization_Sub_Groups
            // 
            this.btn_Organization_Sub_Groups.Appearance.Options.UseTextOptions = true;
            this.btn_Organization_Sub_Groups.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Organization_Sub_Groups.HelpText = "";
            this.btn_Organization_Sub_Groups.Location = new System.Drawing.Point(891, 140);
            this.btn_Organization_Sub_Groups.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.btn_Organization_Sub_Groups.Name = "btn_Organization_Sub_Groups";
            this.btn_Organization_Sub_Groups.Size = new System.Drawing.Size(43, 27);
            this.btn_Organization_Sub_Groups.TabIndex = 1;
            this.btn_Organization_Sub_Groups.Text = "...";
            this.btn_Organization_Sub_Groups.Click += new System.EventHandler(this.btn_Compensiaton_Click);
            // 
            // Txt_Organization_Sub_Groups
            // 
            this.Txt_Organization_Sub_Groups.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Txt_Organization_Sub_Groups.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Txt_Organization_Sub_Groups.HelpText = "";
            this.Txt_Organization_Sub_Groups.LabelLength = 54;
            this.Txt_Organization_Sub_Groups.LabelText = "จากเงินเดือน";
            this.Txt_Organization_Sub_Groups.Location = new System.Drawing.Point(260, 140);
            this.Txt_Organization_Sub_Groups.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_Organization_Sub_Groups.Name = "Txt_Organization_Sub_Groups";
            this.Txt_Organization_Sub_Groups.Size = new System.Drawing.Size(619, 27);
            this.Txt_Organization_Sub_Groups.TabIndex = 11;
            this.Txt_Organization_Sub_Groups.Text = "จากเงินเดือน";
            // 
            // btn_ok2
            // 
            this.btn_ok2.Appearance.Options.UseTextOptions = true;
            this.btn_ok2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_ok2.HelpText = "";
            this.btn_ok2.Location = new System.Drawing.Point(885, 225);
            this.btn_ok2.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.btn_ok2.Name = "btn_ok2";
            this.btn_ok2.Size = new System.Drawing.Size(43, 27);
            this.btn_ok2.TabIndex = 5;
            this.btn_ok2.Text = "...";
            this.btn_ok2.Click += new System.EventHandler(this.btn_ok2_Click);
            // 
            // Txt_Employee_Code
            // 
            this.Txt_Employee_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Txt_Employee_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Txt_Employee_Code.HelpText = "";
            this.Txt_Employee_Code.LabelLength = 54;
            this.Txt_Employee_Code.LabelText = "รหัสพนักงาน";
            this.Txt_Employee_Code.Location = new System.Drawing.Point(260, 228);
            this.Txt_Employee_Code.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_Employee_Code.Name = "Txt_Employee_Code";
            this.Txt_Employee_Code.Size = new System.Drawing.Size(619, 27);
            this.Txt_Employee_Code.TabIndex = 11;
            this.Txt_Employee_Code.Text = "รหัสพนักงาน";
            // 
            // btn_Organization_Store
            // 
            this.btn_Organization_Store.Appearance.Options.UseTextOptions = true;
            this.btn_Organization_Store.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Organization_Store.HelpText = "";
            this.btn_Organization_Store.Location = new System.Drawing.Point(891, 200);
            this.btn_Organization_Store.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.btn_Organization_Store.Name = "btn_Organization_Store";
            this.btn_Organization_Store.Size = new System.Drawing.Size(43, 27);
            this.btn_Organization_Store.TabIndex = 1;
            this.btn_Organization_Store.Text = "...";
            this.btn_Organization_Store.Click += new System.EventHandler(this.btn_Organization_Store_Click);
            // 
            // Txt_Organization_Store
            // 
            this.Txt_Organization_Store.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Txt_Organization_Store.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Txt_Organization_Store.HelpText = "";
            this.Txt_Organization_Store.LabelLength = 54;
            this.Txt_Organization_Store.LabelText = "จากเงินเดือน";
            this.Txt_Organization_Store.Location = new System.Drawing.Point(260, 199);
            this.Txt_Organization_Store.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Txt_Organization_Store.Name = "Txt_Organization_Store";
            this.Txt_Organization_Store.Size = new System.Drawing.Size(619, 27);
            this.Txt_Organization_Store.TabIndex = 11;
            this.Txt_Organization_Store.Text = "จากเงินเดือน";
            // 
            // Chk_Ls_Default
            // 
            this.Chk_Ls_Default.HelpText = "";
            this.Chk_Ls_Default.LabelLenght = 54;
            this.Chk_Ls_Default.LabelText = "คำนวณภาษีเริ่มต้น";
            this.Chk_Ls_Default.Location = new System.Drawing.Point(260, 260);
            this.Chk_Ls_Default.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Chk_Ls_Default.Name = "Chk_Ls_Default";
            this.Chk_Ls_Default.Size = new System.Drawing.Size(231, 27);
            this.Chk_Ls_Default.TabIndex = 12;
            this.Chk_Ls_Default.Text = "คำนวณภาษีเริ่มต้น";
            // 
            // FrmJson_Data_Table_Permission_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 592);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmJson_Data_Table_Permission_EditDetail";
            this.Text = "FrmJson_Data_Table_Permission_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
