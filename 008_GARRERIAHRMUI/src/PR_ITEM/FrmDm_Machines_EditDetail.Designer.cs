using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;

namespace GARRERIA.HRMUI.PR_ITEM
{
    partial class FrmDm_Machines_EditDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom ftstxtMachines_ID;
        private GARRERIATextCom ftstxtMachines_Code;
        private GARRERIACheckCom ftschkIs_Sheets;
        private GARRERIATextCom ftstxtMachines_Name;
        private GARRERIAComboCom ftscboMachines_Type_Id;
        private GARRERIATextCom ftstxtMachines_Name_Eng;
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
            this.ftstxtMachines_ID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftstxtMachines_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftschkIs_Sheets = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ftstxtMachines_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftstxtMachines_Name_Eng = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ftscboMachines_Type_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(400, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.ftscboMachines_Type_Id);
            this.palMain.Controls.Add(this.ftstxtMachines_Code);
            this.palMain.Controls.Add(this.ftschkIs_Sheets);
            this.palMain.Controls.Add(this.ftstxtMachines_Name_Eng);
            this.palMain.Controls.Add(this.ftstxtMachines_Name);
            this.palMain.Controls.Add(this.ftstxtMachines_ID);
            this.palMain.Size = new System.Drawing.Size(400, 370);
            // 
            // ftstxtMachines_ID
            // 
            this.ftstxtMachines_ID.BackColor = System.Drawing.Color.Transparent;
            this.ftstxtMachines_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftstxtMachines_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftstxtMachines_ID.HelpText = "";
            this.ftstxtMachines_ID.LabelLength = 130;
            this.ftstxtMachines_ID.LabelText = "Mã thiết bị";
            this.ftstxtMachines_ID.Location = new System.Drawing.Point(17, 12);
            this.ftstxtMachines_ID.Name = "ftstxtMachines_ID";
            this.ftstxtMachines_ID.Size = new System.Drawing.Size(225, 20);
            this.ftstxtMachines_ID.TabIndex = 0;
            this.ftstxtMachines_ID.Text = "Mã thiết bị";
            // 
            // ftstxtMachines_Name
            // 
            this.ftstxtMachines_Name.BackColor = System.Drawing.Color.Transparent;
            this.ftstxtMachines_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftstxtMachines_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftstxtMachines_Name.HelpText = "";
            this.ftstxtMachines_Name.LabelLength = 130;
            this.ftstxtMachines_Name.LabelText = "Tên TB";
            this.ftstxtMachines_Name.Location = new System.Drawing.Point(17, 38);
            this.ftstxtMachines_Name.Name = "ftstxtMachines_Name";
            this.ftstxtMachines_Name.Size = new System.Drawing.Size(225, 20);
            this.ftstxtMachines_Name.TabIndex = 1;
            this.ftstxtMachines_Name.Text = "Tên TB";
            // 
            // ftschkIs_Sheets
            // 
            this.ftschkIs_Sheets.BackColor = System.Drawing.Color.Transparent;
            this.ftschkIs_Sheets.HelpText = "";
            this.ftschkIs_Sheets.LabelLenght = 130;
            this.ftschkIs_Sheets.LabelText = "Hoạt động";
            this.ftschkIs_Sheets.Location = new System.Drawing.Point(17, 116);
            this.ftschkIs_Sheets.Name = "ftschkIs_Sheets";
            this.ftschkIs_Sheets.Size = new System.Drawing.Size(184, 23);
            this.ftschkIs_Sheets.TabIndex = 4;
            this.ftschkIs_Sheets.Text = "Hoạt động";
            // 
            // ftstxtMachines_Code
            // 
            this.ftstxtMachines_Code.BackColor = System.Drawing.Color.Transparent;
            this.ftstxtMachines_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftstxtMachines_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftstxtMachines_Code.HelpText = "";
            this.ftstxtMachines_Code.LabelLength = 130;
            this.ftstxtMachines_Code.LabelText = "Mã GARVAZO";
            this.ftstxtMachines_Code.Location = new System.Drawing.Point(17, 142);
            this.ftstxtMachines_Code.Name = "ftstxtMachines_Code";
            this.ftstxtMachines_Code.Size = new System.Drawing.Size(225, 20);
            this.ftstxtMachines_Code.TabIndex = 2;
            this.ftstxtMachines_Code.Text = "Mã GARVAZO";
            // 
            // ftstxtMachines_Name_Eng
            // 
            this.ftstxtMachines_Name_Eng.BackColor = System.Drawing.Color.Transparent;
            this.ftstxtMachines_Name_Eng.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ftstxtMachines_Name_Eng.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftstxtMachines_Name_Eng.HelpText = "";
            this.ftstxtMachines_Name_Eng.LabelLength = 130;
            this.ftstxtMachines_Name_Eng.LabelText = "Tên Tiếng Anh";
            this.ftstxtMachines_Name_Eng.Location = new System.Drawing.Point(17, 64);
            this.ftstxtMachines_Name_Eng.Name = "ftstxtMachines_Name_Eng";
            this.ftstxtMachines_Name_Eng.Size = new System.Drawing.Size(242, 20);
            this.ftstxtMachines_Name_Eng.TabIndex = 3;
            this.ftstxtMachines_Name_Eng.Text = "Tên Tiếng Anh";
            // 
            // ftscboMachines_Type_Id
            // 
            this.ftscboMachines_Type_Id.BackColor = System.Drawing.Color.Transparent;
            this.ftscboMachines_Type_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ftscboMachines_Type_Id.HelpText = "";
            this.ftscboMachines_Type_Id.IsChanged = false;
            this.ftscboMachines_Type_Id.LabelLength = 130;
            this.ftscboMachines_Type_Id.LabelText = "Loại thiết bị";
            this.ftscboMachines_Type_Id.Location = new System.Drawing.Point(17, 90);
            this.ftscboMachines_Type_Id.Name = "ftscboMachines_Type_Id";
            this.ftscboMachines_Type_Id.Size = new System.Drawing.Size(242, 20);
            this.ftscboMachines_Type_Id.TabIndex = 5;
            this.ftscboMachines_Type_Id.Text = "Loại thiết bị";
            // 
            // FrmDm_Machines_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 398);
            this.Name = "FrmDm_Machines_EditDetail";
            this.Text = "FrmDm_Machines_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
