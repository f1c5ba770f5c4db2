namespace GARRERIA.HRMUI.Recruitment
{
    partial class FrmHr_Candidates_Document_Detail_EditList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom drpCityAddress;
        private GARRERIA.Base.Controls.GARRERIADateCom deCardDate;
        private GARRERIA.Base.Controls.GARRERIATextCom txtMobile;
        private GARRERIA.Base.Controls.GARRERIATextCom txtBirthplace;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress1;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCardID;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone;
        private GARRERIA.Base.Controls.GARRERIATextCom txtLastname;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmpCode;
        private GARRERIA.Base.Controls.GARRERIAButton btnRefresh;
        private GARRERIA.Base.Controls.GARRERIATextCom txtEmail;
        private GARRERIA.Base.Controls.GARRERIAButton btnPrint;
        private GARRERIA.Base.Controls.GARRERIADateCom deWork_Date;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Candidates_Document_Detail_EditList));
            this.drpCityAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.deCardDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtMobile = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtBirthplace = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCardID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtLastname = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtEmpCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtEmail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            this.deWork_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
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
            this.groupGrid.Location = new System.Drawing.Point(574, 22);
            this.groupGrid.Size = new System.Drawing.Size(184, 295);
            this.groupBox.Location = new System.Drawing.Point(134, 25);
            this.groupBox.Size = new System.Drawing.Size(1074, 69);
            this.split.Size = new System.Drawing.Size(615, 25);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.deWork_Date);
            this.groupTop.Controls.Add(this.btnPrint);
            this.groupTop.Controls.Add(this.txtEmail);
            this.groupTop.Controls.Add(this.btnRefresh);
            this.groupTop.Controls.Add(this.txtPhone);
            this.groupTop.Controls.Add(this.txtLastname);
            this.groupTop.Controls.Add(this.txtEmpCode);
            this.groupTop.Controls.Add(this.drpCityAddress);
            this.groupTop.Controls.Add(this.deCardDate);
            this.groupTop.Controls.Add(this.txtBirthplace);
            this.groupTop.Controls.Add(this.txtCardID);
            this.groupTop.Controls.Add(this.txtMobile);
            this.groupTop.Controls.Add(this.txtAddress1);
            this.groupTop.Size = new System.Drawing.Size(1074, 252);
            // 
            // drpCityAddress
            // 
            this.drpCityAddress.BackColor = System.Drawing.Color.Transparent;
            this.drpCityAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.drpCityAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.drpCityAddress.Enabled = false;
            this.drpCityAddress.HelpText = "";
            this.drpCityAddress.LabelLength = 85;
            this.drpCityAddress.LabelText = "Tỉnh thành";
            this.drpCityAddress.Location = new System.Drawing.Point(325, 168);
            this.drpCityAddress.Name = "drpCityAddress";
            this.drpCityAddress.Size = new System.Drawing.Size(214, 32);
            this.drpCityAddress.TabIndex = 25;
            this.drpCityAddress.Text = "Tỉnh thành";
            // 
            // deCardDate
            // 
            this.deCardDate.BackColor = System.Drawing.Color.Transparent;
            this.deCardDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.deCardDate.HelpText = "";
            this.deCardDate.IsChanged = false;
            this.deCardDate.LabelText = "Ngày...";
            this.deCardDate.Location = new System.Drawing.Point(107, 169);
            this.deCardDate.Name = "deCardDate";
            this.deCardDate.Size = new System.Drawing.Size(214, 32);
            this.deCardDate.TabIndex = 30;
            this.deCardDate.Text = "Ngày...";
            // 
            // txtMobile
            // 
            this.txtMobile.BackColor = System.Drawing.Color.Transparent;
            this.txtMobile.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMobile.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtMobile.HelpText = "";
            this.txtMobile.LabelText = "Điện thoại";
            this.txtMobile.Location = new System.Drawing.Point(543, 169);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(214, 32);
            this.txtMobile.TabIndex = 35;
            this.txtMobile.Text = "Điện thoại";
            // 
            // txtBirthplace
            // 
            this.txtBirthplace.BackColor = System.Drawing.Color.Transparent;
            this.txtBirthplace.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBirthplace.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBirthplace.HelpText = "";
            this.txtBirthplace.LabelLength = 70;
            this.txtBirthplace.LabelText = "Nơi sinh";
            this.txtBirthplace.Location = new System.Drawing.Point(325, 93);
            this.txtBirthplace.Name = "txtBirthplace";
            this.txtBirthplace.Size = new System.Drawing.Size(214, 32);
            this.txtBirthplace.TabIndex = 15;
            this.txtBirthplace.Text = "Nơi sinh";
            // 
            // txtAddress1
            // 
            this.txtAddress1.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress1.HelpText = "";
            this.txtAddress1.LabelLength = 70;
            this.txtAddress1.LabelText = "Địa chỉ";
            this.txtAddress1.Location = new System.Drawing.Point(107, 202);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(650, 32);
            this.txtAddress1.TabIndex = 40;
            this.txtAddress1.Text = "Địa chỉ";
            // 
            // txtCardID
            // 
            this.txtCardID.BackColor = System.Drawing.Color.Transparent;
            this.txtCardID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCardID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCardID.HelpText = "";
            this.txtCardID.LabelLength = 70;
            this.txtCardID.LabelText = "CMND/TT";
            this.txtCardID.Location = new System.Drawing.Point(107, 135);
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.Size = new System.Drawing.Size(214, 32);
            this.txtCardID.TabIndex = 25;
            this.txtCardID.Text = "CMND/TT";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelText = "Di động";
            this.txtPhone.Location = new System.Drawing.Point(325, 135);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(214, 32);
            this.txtPhone.TabIndex = 30;
            this.txtPhone.Text = "Di động";
            // 
            // txtLastname
            // 
            this.txtLastname.BackColor = System.Drawing.Color.Transparent;
            this.txtLastname.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLastname.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLastname.HelpText = "";
            this.txtLastname.LabelLength = 70;
            this.txtLastname.LabelText = "Tên";
            this.txtLastname.Location = new System.Drawing.Point(107, 52);
            this.txtLastname.Name = "txtLastname";
            this.txtLastname.Size = new System.Drawing.Size(214, 32);
            this.txtLastname.TabIndex = 10;
            this.txtLastname.Text = "Tên";
            // 
            // txtEmpCode
            // 
            this.txtEmpCode.BackColor = System.Drawing.Color.Transparent;
            this.txtEmpCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmpCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmpCode.Enabled = false;
            this.txtEmpCode.HelpText = "";
            this.txtEmpCode.LabelText = "Mã nhân sự";
            this.txtEmpCode.Location = new System.Drawing.Point(107, 11);
            this.txtEmpCode.Name = "txtEmpCode";
            this.txtEmpCode.Size = new System.Drawing.Size(214, 32);
            this.txtEmpCode.TabIndex = 0;
            this.txtEmpCode.Text = "Mã nhân sự";
            // 
            // btnRefresh
            // 
            this.btnRefresh.HelpText = "";
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(763, 200);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(26, 34);
            this.btnRefresh.TabIndex = 45;
            this.btnRefresh.Text = "garreriaButton1";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.Transparent;
            this.txtEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtEmail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEmail.Enabled = false;
            this.txtEmail.HelpText = "";
            this.txtEmail.LabelText = "Email";
            this.txtEmail.Location = new System.Drawing.Point(543, 135);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(214, 32);
            this.txtEmail.TabIndex = 50;
            this.txtEmail.Text = "Email";
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(763, 51);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(26, 34);
            this.btnPrint.TabIndex = 51;
            this.btnPrint.Text = "garreriaButton1";
            this.btnPrint.Click += new System.EventHandler(this.tbnView_Click);
            // 
            // deWork_Date
            // 
            this.deWork_Date.BackColor = System.Drawing.Color.Transparent;
            this.deWork_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.deWork_Date.HelpText = "";
            this.deWork_Date.IsChanged = false;
            this.deWork_Date.LabelText = "Ngày vào ";
            this.deWork_Date.Location = new System.Drawing.Point(543, 93);
            this.deWork_Date.Name = "deWork_Date";
            this.deWork_Date.Size = new System.Drawing.Size(214, 32);
            this.deWork_Date.TabIndex = 20;
            this.deWork_Date.Text = "Ngày vào ";
            // 
            // FrmHr_Candidates_Document_Detail_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 437);
            this.Name = "FrmHr_Candidates_Document_Detail_EditList";
            this.Text = "Hồ sơ tải lên";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
