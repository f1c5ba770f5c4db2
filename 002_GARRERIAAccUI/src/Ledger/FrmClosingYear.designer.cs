using GARRERIA.Base.Controls;
namespace GARRERIA.AccUI.Ledger {
    partial class FrmClosingYear {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnOk;
        protected GARRERIANameIDCom txtOrganization_ID;
        public GARRERIADateCom txtDay_Start;
        private GARRERIAComboCom cboType;
        private GARRERIATextCom txtAccount_Id;
        private GARRERIAButton cmdAccList;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtOrganization_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtAccount_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdAccList = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.BlankWidth = 5;
            this.groupBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.groupBox.Controls.Add(this.txtAccount_Id);
            this.groupBox.Controls.Add(this.cmdAccList);
            this.groupBox.Controls.Add(this.txtOrganization_ID);
            this.groupBox.Controls.Add(this.txtDay_Start);
            this.groupBox.Controls.Add(this.cboType);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Margin = new System.Windows.Forms.Padding(5);
            this.groupBox.Size = new System.Drawing.Size(537, 239);
            this.groupBox.UseBorderColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(325, 157);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Bỏ qua";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(217, 157);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtOrganization_ID
            // 
            this.txtOrganization_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_ID.Condition = "";
            this.txtOrganization_ID.DisplayName = "";
            this.txtOrganization_ID.HelpText = "";
            this.txtOrganization_ID.IsChanged = false;
            this.txtOrganization_ID.LabelLength = 107;
            this.txtOrganization_ID.LabelText = "Đơn vị:";
            this.txtOrganization_ID.Location = new System.Drawing.Point(13, 13);
            this.txtOrganization_ID.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrganization_ID.Name = "txtOrganization_ID";
            this.txtOrganization_ID.Size = new System.Drawing.Size(447, 25);
            this.txtOrganization_ID.TabIndex = 32;
            this.txtOrganization_ID.Text = "Đơn vị:";
            this.txtOrganization_ID.TextIDLength = 105;
            this.txtOrganization_ID.TextNameLength = 235;
            this.txtOrganization_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtOrganization_ID_Lookup);
            this.txtOrganization_ID.Leave += new System.EventHandler(this.txtOrganization_ID_Leave);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 107;
            this.txtDay_Start.LabelText = "Ngày";
            this.txtDay_Start.Location = new System.Drawing.Point(13, 46);
            this.txtDay_Start.Margin = new System.Windows.Forms.Padding(4);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(213, 25);
            this.txtDay_Start.TabIndex = 31;
            this.txtDay_Start.Text = "Ngày";
            // 
            // cboType
            // 
            this.cboType.BackColor = System.Drawing.Color.Transparent;
            this.cboType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboType.HelpText = "";
            this.cboType.IsChanged = false;
            this.cboType.LabelLength = 107;
            this.cboType.LabelText = "Loại";
            this.cboType.Location = new System.Drawing.Point(13, 113);
            this.cboType.Margin = new System.Windows.Forms.Padding(4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(458, 25);
            this.cboType.TabIndex = 62;
            this.cboType.Text = "Loại";
            // 
            // txtAccount_Id
            // 
            this.txtAccount_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAccount_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAccount_Id.HelpText = "";
            this.txtAccount_Id.LabelLength = 107;
            this.txtAccount_Id.LabelText = "Tài khoản :";
            this.txtAccount_Id.Location = new System.Drawing.Point(13, 80);
            this.txtAccount_Id.Margin = new System.Windows.Forms.Padding(4);
            this.txtAccount_Id.Name = "txtAccount_Id";
            this.txtAccount_Id.Size = new System.Drawing.Size(458, 25);
            this.txtAccount_Id.TabIndex = 63;
            this.txtAccount_Id.Text = "Tài khoản :";
            // 
            // cmdAccList
            // 
            this.cmdAccList.HelpText = "";
            this.cmdAccList.Location = new System.Drawing.Point(478, 83);
            this.cmdAccList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmdAccList.Name = "cmdAccList";
            this.cmdAccList.Size = new System.Drawing.Size(43, 21);
            this.cmdAccList.TabIndex = 64;
            this.cmdAccList.Text = "...";
            this.cmdAccList.Click += new System.EventHandler(this.cmdAccList_Click);
            // 
            // FrmClosingYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 239);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "FrmClosingYear";
            this.Text = "FrmClosingYear";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
