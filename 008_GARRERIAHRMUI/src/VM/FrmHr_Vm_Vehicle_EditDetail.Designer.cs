namespace GARRERIA.HRMUI.VM
{
    partial class FrmHr_Vm_Vehicle_EditDetail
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
            this.chk_IsDisplay = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txt_PlateNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.num_Percent = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txt_StampNo = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtStampNo2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txt_Note = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.cbo_VehicleAllowance = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.cbo_Disallowance = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.txt_Memo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txt_VatRate = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chk_IsReturnAll = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.btnDisallowance = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(506, 31);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.btnDisallowance);
            this.palMain.Controls.Add(this.txt_StampNo);
            this.palMain.Controls.Add(this.txtStampNo2);
            this.palMain.Controls.Add(this.txt_PlateNo);
            this.palMain.Controls.Add(this.num_Percent);
            this.palMain.Controls.Add(this.txt_Note);
            this.palMain.Controls.Add(this.txtID);
            this.palMain.Controls.Add(this.txt_VatRate);
            this.palMain.Controls.Add(this.cbo_VehicleAllowance);
            this.palMain.Controls.Add(this.cbo_Disallowance);
            this.palMain.Controls.Add(this.txt_Memo);
            this.palMain.Controls.Add(this.chk_IsReturnAll);
            this.palMain.Controls.Add(this.chk_IsDisplay);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(506, 312);
            // 
            // chk_IsDisplay
            // 
            this.chk_IsDisplay.BackColor = System.Drawing.Color.Transparent;
            this.chk_IsDisplay.HelpText = "";
            this.chk_IsDisplay.LabelLenght = 120;
            this.chk_IsDisplay.LabelText = "Hiển thị";
            this.chk_IsDisplay.Location = new System.Drawing.Point(260, 198);
            this.chk_IsDisplay.Name = "chk_IsDisplay";
            this.chk_IsDisplay.Size = new System.Drawing.Size(236, 21);
            this.chk_IsDisplay.TabIndex = 10;
            this.chk_IsDisplay.Text = "Hiển thị";
            // 
            // txt_PlateNo
            // 
            this.txt_PlateNo.AccessibleDescription = "";
            this.txt_PlateNo.BackColor = System.Drawing.Color.Transparent;
            this.txt_PlateNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_PlateNo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_PlateNo.HelpText = "";
            this.txt_PlateNo.LabelLength = 120;
            this.txt_PlateNo.LabelText = "Biển số xe";
            this.txt_PlateNo.Location = new System.Drawing.Point(6, 30);
            this.txt_PlateNo.Name = "txt_PlateNo";
            this.txt_PlateNo.Size = new System.Drawing.Size(490, 21);
            this.txt_PlateNo.TabIndex = 1;
            this.txt_PlateNo.Text = "Biển số xe";
            // 
            // num_Percent
            // 
            this.num_Percent.HelpText = "";
            this.num_Percent.IsChanged = false;
            this.num_Percent.LabelLength = 120;
            this.num_Percent.LabelText = "Tỷ lệ (%)";
            this.num_Percent.Location = new System.Drawing.Point(6, 102);
            this.num_Percent.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.num_Percent.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.num_Percent.Name = "num_Percent";
            this.num_Percent.Size = new System.Drawing.Size(250, 21);
            this.num_Percent.TabIndex = 4;
            this.num_Percent.Text = "Tỷ lệ (%)";
            // 
            // txt_StampNo
            // 
            this.txt_StampNo.AccessibleDescription = "";
            this.txt_StampNo.BackColor = System.Drawing.Color.Transparent;
            this.txt_StampNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_StampNo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_StampNo.HelpText = "";
            this.txt_StampNo.LabelLength = 120;
            this.txt_StampNo.LabelText = "Tên xe";
            this.txt_StampNo.Location = new System.Drawing.Point(6, 54);
            this.txt_StampNo.Name = "txt_StampNo";
            this.txt_StampNo.Size = new System.Drawing.Size(490, 21);
            this.txt_StampNo.TabIndex = 2;
            this.txt_StampNo.Text = "Tên xe";
            // 
            // txtID
            // 
            this.txtID.DisplayName = "";
            this.txtID.HelpText = "";
            this.txtID.IsChanged = false;
            this.txtID.LabelLength = 120;
            this.txtID.LabelText = "Nhân viên";
            this.txtID.Location = new System.Drawing.Point(6, 6);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(490, 21);
            this.txtID.TabIndex = 0;
            this.txtID.Text = "Nhân viên";
            this.txtID.TextIDLength = 100;
            this.txtID.TextNameLength = 270;
            this.txtID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtVehicle_Lookup);
            this.txtID.Leave += new System.EventHandler(this.txtVehicle_Leave);
            // 
            // txtStampNo2
            // 
            this.txtStampNo2.AccessibleDescription = "";
            this.txtStampNo2.BackColor = System.Drawing.Color.Transparent;
            this.txtStampNo2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtStampNo2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStampNo2.HelpText = "";
            this.txtStampNo2.LabelLength = 120;
            this.txtStampNo2.LabelText = "Số khung";
            this.txtStampNo2.Location = new System.Drawing.Point(6, 78);
            this.txtStampNo2.Name = "txtStampNo2";
            this.txtStampNo2.Size = new System.Drawing.Size(490, 21);
            this.txtStampNo2.TabIndex = 3;
            this.txtStampNo2.Text = "Số khung";
            // 
            // txt_Note
            // 
            this.txt_Note.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Note.HelpText = "";
            this.txt_Note.LabelLength = 120;
            this.txt_Note.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.txt_Note.LabelText = "Ghi chú";
            this.txt_Note.Location = new System.Drawing.Point(6, 222);
            this.txt_Note.Name = "txt_Note";
            this.txt_Note.Size = new System.Drawing.Size(490, 40);
            this.txt_Note.TabIndex = 11;
            this.txt_Note.Text = "Ghi chú";
            // 
            // cbo_VehicleAllowance
            // 
            this.cbo_VehicleAllowance.LabelLength = 120;
            this.cbo_VehicleAllowance.LabelText = "Phụ cấp xe";
            this.cbo_VehicleAllowance.Location = new System.Drawing.Point(6, 150);
            this.cbo_VehicleAllowance.Name = "cbo_VehicleAllowance";
            this.cbo_VehicleAllowance.Size = new System.Drawing.Size(490, 21);
            this.cbo_VehicleAllowance.TabIndex = 6;
            this.cbo_VehicleAllowance.Text = "Phụ cấp xe";
            // 
            // cbo_Disallowance
            // 
            this.cbo_Disallowance.LabelLength = 120;
            this.cbo_Disallowance.LabelText = "Khấu trừ";
            this.cbo_Disallowance.Location = new System.Drawing.Point(6, 174);
            this.cbo_Disallowance.Name = "cbo_Disallowance";
            this.cbo_Disallowance.Size = new System.Drawing.Size(460, 21);
            this.cbo_Disallowance.TabIndex = 7;
            this.cbo_Disallowance.Text = "Khấu trừ";
            // 
            // txt_Memo
            // 
            this.txt_Memo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_Memo.HelpText = "";
            this.txt_Memo.LabelLength = 120;
            this.txt_Memo.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.txt_Memo.LabelText = "Diễn giải";
            this.txt_Memo.Location = new System.Drawing.Point(6, 266);
            this.txt_Memo.Name = "txt_Memo";
            this.txt_Memo.Size = new System.Drawing.Size(490, 40);
            this.txt_Memo.TabIndex = 12;
            this.txt_Memo.Text = "Diễn giải";
            // 
            // txt_VatRate
            // 
            this.txt_VatRate.AccessibleDescription = "";
            this.txt_VatRate.BackColor = System.Drawing.Color.Transparent;
            this.txt_VatRate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt_VatRate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt_VatRate.HelpText = "";
            this.txt_VatRate.LabelLength = 120;
            this.txt_VatRate.LabelText = "Thuế suất";
            this.txt_VatRate.Location = new System.Drawing.Point(6, 126);
            this.txt_VatRate.Name = "txt_VatRate";
            this.txt_VatRate.Size = new System.Drawing.Size(250, 21);
            this.txt_VatRate.TabIndex = 5;
            this.txt_VatRate.Text = "Thuế suất";
            // 
            // chk_IsReturnAll
            // 
            this.chk_IsReturnAll.BackColor = System.Drawing.Color.Transparent;
            this.chk_IsReturnAll.HelpText = "";
            this.chk_IsReturnAll.LabelLenght = 120;
            this.chk_IsReturnAll.LabelText = "Hoàn trả toàn bộ";
            this.chk_IsReturnAll.Location = new System.Drawing.Point(6, 198);
            this.chk_IsReturnAll.Name = "chk_IsReturnAll";
            this.chk_IsReturnAll.Size = new System.Drawing.Size(250, 21);
            this.chk_IsReturnAll.TabIndex = 9;
            this.chk_IsReturnAll.Text = "Hoàn trả toàn bộ";
            // 
            // btnDisallowance
            // 
            this.btnDisallowance.Appearance.Options.UseTextOptions = true;
            this.btnDisallowance.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDisallowance.HelpText = "";
            this.btnDisallowance.Location = new System.Drawing.Point(470, 174);
            this.btnDisallowance.Name = "btnDisallowance";
            this.btnDisallowance.Size = new System.Drawing.Size(26, 21);
            this.btnDisallowance.TabIndex = 8;
            this.btnDisallowance.Text = "...";
            this.btnDisallowance.Click += new System.EventHandler(this.cbo_Disallowance_PopupEditClick);
            // 
            // FrmHr_Vm_Vehicle_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 343);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmHr_Vm_Vehicle_EditDetail";
            this.Text = "Thông tin phương tiện";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIATextCom txt_PlateNo;
        private GARRERIA.Base.Controls.GARRERIACheckCom chk_IsDisplay;
        private GARRERIA.Base.Controls.GARRERIANumericCom num_Percent;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_StampNo;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtID;
        private GARRERIA.Base.Controls.GARRERIACheckListCom cbo_Disallowance;
        private GARRERIA.Base.Controls.GARRERIACheckListCom cbo_VehicleAllowance;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txt_Memo;
        private GARRERIA.Base.Controls.GARRERIATextCom txtStampNo2;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txt_Note;
        private GARRERIA.Base.Controls.GARRERIATextCom txt_VatRate;
        private GARRERIA.Base.Controls.GARRERIACheckCom chk_IsReturnAll;
        private GARRERIA.Base.Controls.GARRERIAButton btnDisallowance;
    }
}
