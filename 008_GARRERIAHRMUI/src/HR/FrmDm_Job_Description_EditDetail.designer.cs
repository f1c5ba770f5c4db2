using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.HR
{ 
    partial class FrmDm_Job_Description_EditDetail
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null; 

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

        private GARRERIAComboCom txtJob_Group_ID;
        private GARRERIANameIDCom txtDm_Job_Description_ID;
        private GARRERIAMemoCom txtJob_Description_Eng;
        private GARRERIAMemoCom txtJob_Description_Vi;
        private GARRERIACheckCom txtInactive;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtJob_Group_ID = new GARRERIAComboCom();
            this.txtDm_Job_Description_ID = new GARRERIANameIDCom();
            this.txtJob_Description_Eng = new GARRERIAMemoCom();
            this.txtJob_Description_Vi = new GARRERIAMemoCom();
            this.txtInactive = new GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(539, 101);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtInactive);
            this.palMain.Controls.Add(this.txtJob_Description_Vi);
            this.palMain.Controls.Add(this.txtJob_Description_Eng);
            this.palMain.Controls.Add(this.txtDm_Job_Description_ID);
            this.palMain.Controls.Add(this.txtJob_Group_ID);
            this.palMain.Size = new System.Drawing.Size(541, 118);
            this.palMain.SkinBackColor = System.Drawing.SystemColors.ButtonHighlight;

            //
            // txtJob_Group_ID
            //
            this.txtJob_Group_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtJob_Group_ID.HelpText = "";
            this.txtJob_Group_ID.IsChanged = false;
            this.txtJob_Group_ID.LabelText = "Tổ nghiệp vụ";
            this.txtJob_Group_ID.Location = new System.Drawing.Point(2, 6);
            this.txtJob_Group_ID.Name = "txtJob_Group_ID";
            this.txtJob_Group_ID.Size = new System.Drawing.Size(258, 21);
            this.txtJob_Group_ID.TabIndex = 0;
            this.txtJob_Group_ID.Text = "Tổ nghiệp vụ";
            // 
            // txtDm_Job_Description_ID
            // 
            this.txtDm_Job_Description_ID.DisplayName = "";
            this.txtDm_Job_Description_ID.HelpText = "";
            this.txtDm_Job_Description_ID.IsChanged = false;
            this.txtDm_Job_Description_ID.LabelText = "Mã mô tả công việc";
            this.txtDm_Job_Description_ID.Location = new System.Drawing.Point(2, 31);
            this.txtDm_Job_Description_ID.Name = "txtDm_Job_Description_ID";
            this.txtDm_Job_Description_ID.Size = new System.Drawing.Size(258, 21);
            this.txtDm_Job_Description_ID.TabIndex = 1;
            this.txtDm_Job_Description_ID.Text = "Mã mô tả công việc";
            this.txtDm_Job_Description_ID.TextIDLength = 20;
            this.txtDm_Job_Description_ID.TextNameLength = 100;
            this.txtDm_Job_Description_ID.Lookup += new LookupEventHandler(Off_Duty_ID_Lookup);
            this.txtDm_Job_Description_ID.Leave += new EventHandler(Off_Duty_ID_Leave);
            // 
            // txtJob_Description_Eng
            // 
            this.txtJob_Description_Eng.CharacterCasing = CharacterCasing.Normal;
            this.txtJob_Description_Eng.HelpText = "";
            this.txtJob_Description_Eng.LabelText = "Diễn giải (tiếng anh)";
            this.txtJob_Description_Eng.Location = new System.Drawing.Point(2, 55);
            this.txtJob_Description_Eng.Name = "txtJob_Description_Eng";
            this.txtJob_Description_Eng.Size = new System.Drawing.Size(528, 79);
            this.txtJob_Description_Eng.TabIndex = 2;
            this.txtJob_Description_Eng.Text = "Diễn giải (tiếng anh)";
            // 
            // txtJob_Description_Vi
            // 
            this.txtJob_Description_Vi.CharacterCasing = CharacterCasing.Normal;
            this.txtJob_Description_Vi.HelpText = "";
            this.txtJob_Description_Vi.LabelText = "Diễn giải (Tiếng Việt)";
            this.txtJob_Description_Vi.Location = new System.Drawing.Point(2, 137);
            this.txtJob_Description_Vi.Name = "txtJob_Description_Vi";
            this.txtJob_Description_Vi.Size = new System.Drawing.Size(528, 79);
            this.txtJob_Description_Vi.TabIndex = 3;
            this.txtJob_Description_Vi.Text = "Diễn giải (Tiếng Việt)";
            // 
            // txtInactive
            // 
            this.txtInactive.HelpText = "";
            this.txtInactive.LabelLenght = 200;
            this.txtInactive.LabelText = "Không sử dụng";
            this.txtInactive.Location = new System.Drawing.Point(2, 218);
            this.txtInactive.Name = "txtInactive";
            this.txtInactive.Size = new System.Drawing.Size(215, 24);
            this.txtInactive.TabIndex = 4;
            this.txtInactive.Text = "Không sử dụng";

            // 
            // FrmDm_Job_Description_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 118);
            this.Name = "FrmDm_Job_Description_EditDetail";
            this.Text = "FrmDm_Job_Description_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
