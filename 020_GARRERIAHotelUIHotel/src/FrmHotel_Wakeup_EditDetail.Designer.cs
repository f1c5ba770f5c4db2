namespace GARRERIA.HotelUI.Hotel
{
    partial class FrmHotel_Wakeup_EditDetail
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
            this.groupWakeup = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cboRoomId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboGuestId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtFirst_name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.DateWakeup = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtHourMinuteWakeup = new GARRERIA.Base.Controls.GARRERIAHourMinuteCom();
            this.MemoNote = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupWakeup)).BeginInit();
            this.groupWakeup.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(437, 26);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.groupWakeup);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(437, 170);
            // 
            // groupWakeup
            // 
            this.groupWakeup.Controls.Add(this.cboRoomId);
            this.groupWakeup.Controls.Add(this.cboGuestId);
            this.groupWakeup.Controls.Add(this.txtFirst_name);
            this.groupWakeup.Controls.Add(this.DateWakeup);
            this.groupWakeup.Controls.Add(this.txtHourMinuteWakeup);
            this.groupWakeup.Controls.Add(this.MemoNote);
            this.groupWakeup.Controls.Add(this.cboStatus);
            this.groupWakeup.Location = new System.Drawing.Point(3, 6);
            this.groupWakeup.Name = "groupWakeup";
            this.groupWakeup.Size = new System.Drawing.Size(428, 161);
            this.groupWakeup.TabIndex = 26;
            this.groupWakeup.Text = "Thông tin báo thức";
            // 
            // cboRoomId
            // 
            this.cboRoomId.HelpText = "";
            this.cboRoomId.LabelText = "Phòng :";
            this.cboRoomId.Location = new System.Drawing.Point(8, 28);
            this.cboRoomId.Name = "cboRoomId";
            this.cboRoomId.Size = new System.Drawing.Size(197, 20);
            this.cboRoomId.TabIndex = 11;
            this.cboRoomId.Text = "Phòng :";
            // 
            // cboGuestId
            // 
            this.cboGuestId.HelpText = "";
            this.cboGuestId.LabelText = "Tên khách :";
            this.cboGuestId.Location = new System.Drawing.Point(8, 54);
            this.cboGuestId.Name = "cboGuestId";
            this.cboGuestId.Size = new System.Drawing.Size(197, 20);
            this.cboGuestId.TabIndex = 12;
            this.cboGuestId.Text = "Tên khách :";
            // 
            // txtFirst_name
            // 
            this.txtFirst_name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFirst_name.HelpText = "";
            this.txtFirst_name.LabelText = "Tên đệm :";
            this.txtFirst_name.Location = new System.Drawing.Point(8, 81);
            this.txtFirst_name.Name = "txtFirst_name";
            this.txtFirst_name.Size = new System.Drawing.Size(197, 20);
            this.txtFirst_name.TabIndex = 22;
            this.txtFirst_name.Text = "Tên đệm :";
            // 
            // DateWakeup
            // 
            this.DateWakeup.HelpText = "";
            this.DateWakeup.IsChanged = false;
            this.DateWakeup.LabelText = "Ngày báo :";
            this.DateWakeup.Location = new System.Drawing.Point(8, 107);
            this.DateWakeup.Name = "DateWakeup";
            this.DateWakeup.Size = new System.Drawing.Size(197, 20);
            this.DateWakeup.TabIndex = 13;
            this.DateWakeup.Text = "Ngày báo :";
            // 
            // txtHourMinuteWakeup
            // 
            this.txtHourMinuteWakeup.BackColor = System.Drawing.Color.Transparent;
            this.txtHourMinuteWakeup.HelpText = "";
            this.txtHourMinuteWakeup.LabelLength = 80;
            this.txtHourMinuteWakeup.LabelText = "Giờ báo :";
            this.txtHourMinuteWakeup.Location = new System.Drawing.Point(8, 133);
            this.txtHourMinuteWakeup.Name = "txtHourMinuteWakeup";
            this.txtHourMinuteWakeup.Size = new System.Drawing.Size(164, 20);
            this.txtHourMinuteWakeup.TabIndex = 26;
            this.txtHourMinuteWakeup.Text = "Giờ báo :";
            // 
            // MemoNote
            // 
            this.MemoNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MemoNote.HelpText = "";
            this.MemoNote.LabelLength = 197;
            this.MemoNote.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.MemoNote.LabelText = "Chi tiết :";
            this.MemoNote.Location = new System.Drawing.Point(225, 28);
            this.MemoNote.Name = "MemoNote";
            this.MemoNote.Size = new System.Drawing.Size(197, 101);
            this.MemoNote.TabIndex = 21;
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.HelpText = "";
            this.cboStatus.LabelText = "Trạng thái :";
            this.cboStatus.Location = new System.Drawing.Point(225, 133);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(197, 20);
            this.cboStatus.TabIndex = 22;
            this.cboStatus.Text = "Trạng thái :";
            // 
            // FrmHotel_Wakeup_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 196);
            this.Name = "FrmHotel_Wakeup_EditDetail";
            this.Text = "FrmHotel_Wakeup_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupWakeup)).EndInit();
            this.groupWakeup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAGroupBox groupWakeup;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus;
        private GARRERIA.Base.Controls.GARRERIAMemoCom MemoNote;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFirst_name;
        private GARRERIA.Base.Controls.GARRERIAHourMinuteCom txtHourMinuteWakeup;
        private GARRERIA.Base.Controls.GARRERIADateCom DateWakeup;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboGuestId;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboRoomId;
    }
}
