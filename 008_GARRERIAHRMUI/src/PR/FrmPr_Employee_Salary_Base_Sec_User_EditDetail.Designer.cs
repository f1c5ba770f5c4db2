namespace GARRERIA.HRMUI.PR
{
    partial class FrmPr_Employee_Salary_Base_Sec_User_EditDetail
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
            this.CheckBox_Sec_User_Outstanding = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.Lookup_Sec_User_Dept_Code = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.ListOfColumn = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.Check_Show_Allowance_Process_Salary = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.Combo_Machine_User_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(444, 31);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.Combo_Machine_User_Type);
            this.palMain.Controls.Add(this.Check_Show_Allowance_Process_Salary);
            this.palMain.Controls.Add(this.ListOfColumn);
            this.palMain.Controls.Add(this.Lookup_Sec_User_Dept_Code);
            this.palMain.Controls.Add(this.CheckBox_Sec_User_Outstanding);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(444, 245);
            // 
            // CheckBox_Sec_User_Outstanding
            // 
            this.CheckBox_Sec_User_Outstanding.BackColor = System.Drawing.Color.Transparent;
            this.CheckBox_Sec_User_Outstanding.HelpText = "";
            this.CheckBox_Sec_User_Outstanding.LabelLenght = 180;
            this.CheckBox_Sec_User_Outstanding.LabelText = "";
            this.CheckBox_Sec_User_Outstanding.Location = new System.Drawing.Point(14, 64);
            this.CheckBox_Sec_User_Outstanding.Name = "CheckBox_Sec_User_Outstanding";
            this.CheckBox_Sec_User_Outstanding.Size = new System.Drawing.Size(417, 25);
            this.CheckBox_Sec_User_Outstanding.TabIndex = 33;
            this.CheckBox_Sec_User_Outstanding.Text = "";
            // 
            // Lookup_Sec_User_Dept_Code
            // 
            this.Lookup_Sec_User_Dept_Code.DisplayName = "";
            this.Lookup_Sec_User_Dept_Code.HelpText = "";
            this.Lookup_Sec_User_Dept_Code.IsChanged = false;
            this.Lookup_Sec_User_Dept_Code.LabelText = "Phòng/Ban:";
            this.Lookup_Sec_User_Dept_Code.Location = new System.Drawing.Point(14, 28);
            this.Lookup_Sec_User_Dept_Code.Name = "Lookup_Sec_User_Dept_Code";
            this.Lookup_Sec_User_Dept_Code.Size = new System.Drawing.Size(417, 25);
            this.Lookup_Sec_User_Dept_Code.TabIndex = 32;
            this.Lookup_Sec_User_Dept_Code.Text = "Phòng/Ban:";
            this.Lookup_Sec_User_Dept_Code.TextIDLength = 50;
            this.Lookup_Sec_User_Dept_Code.TextNameLength = 280;
            this.Lookup_Sec_User_Dept_Code.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Lookup_Sec_User_Dept_Code_Lookup);
            this.Lookup_Sec_User_Dept_Code.Leave += new System.EventHandler(this.Lookup_Sec_User_Dept_Code_Leave);
            // 
            // ListOfColumn
            // 
            this.ListOfColumn.LabelText = "Hiển thị thông tin\n";
            this.ListOfColumn.Location = new System.Drawing.Point(14, 159);
            this.ListOfColumn.Name = "ListOfColumn";
            this.ListOfColumn.Size = new System.Drawing.Size(417, 91);
            this.ListOfColumn.TabIndex = 34;
            this.ListOfColumn.Text = "Hiển thị thông tin\n";
            // 
            // Check_Show_Allowance_Process_Salary
            // 
            this.Check_Show_Allowance_Process_Salary.HelpText = "";
            this.Check_Show_Allowance_Process_Salary.LabelLenght = 180;
            this.Check_Show_Allowance_Process_Salary.LabelText = "Hiển thị phụ cấp theo cách tính lương";
            this.Check_Show_Allowance_Process_Salary.Location = new System.Drawing.Point(14, 96);
            this.Check_Show_Allowance_Process_Salary.Name = "Check_Show_Allowance_Process_Salary";
            this.Check_Show_Allowance_Process_Salary.Size = new System.Drawing.Size(417, 25);
            this.Check_Show_Allowance_Process_Salary.TabIndex = 35;
            this.Check_Show_Allowance_Process_Salary.Text = "Hiển thị phụ cấp theo cách tính lương";
            // 
            // Combo_Machine_User_Type
            // 
            this.Combo_Machine_User_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.Combo_Machine_User_Type.HelpText = "";
            this.Combo_Machine_User_Type.IsChanged = false;
            this.Combo_Machine_User_Type.LabelText = "Loại hiển thị:";
            this.Combo_Machine_User_Type.Location = new System.Drawing.Point(14, 128);
            this.Combo_Machine_User_Type.Name = "Combo_Machine_User_Type";
            this.Combo_Machine_User_Type.Size = new System.Drawing.Size(417, 25);
            this.Combo_Machine_User_Type.TabIndex = 36;
            this.Combo_Machine_User_Type.Text = "Loại hiển thị:";
            this.Combo_Machine_User_Type.ComboChange += new System.EventHandler(this.Combo_Machine_User_Type_SelectIndexChanged);
            // 
            // FrmPr_Employee_Salary_Base_Sec_User_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 276);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.Name = "FrmPr_Employee_Salary_Base_Sec_User_EditDetail";
            this.Text = "FrmPr_Employee_Salary_Base_Sec_User_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private GARRERIA.Base.Controls.GARRERIACheckCom CheckBox_Sec_User_Outstanding;
        private GARRERIA.Base.Controls.GARRERIACheckListCom ListOfColumn;
        private GARRERIA.Base.Controls.GARRERIANameIDCom Lookup_Sec_User_Dept_Code;
        private GARRERIA.Base.Controls.GARRERIAComboCom Combo_Machine_User_Type;
        private GARRERIA.Base.Controls.GARRERIACheckCom Check_Show_Allowance_Process_Salary;
    }
}
