namespace GARRERIA.HotelUI.Hotel
{
    partial class FrmHotel_Message_EditDetail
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
            this.MemoDescription = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.DateReceivedDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtSenderPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtSenderName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.DateMessageDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboRoomId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.groupFrom = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cboGuestId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtFirst_name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtHourMinuteSend = new GARRERIA.Base.Controls.GARRERIAHourMinuteCom();
            this.groupDetail = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtHourMinuteReceived = new GARRERIA.Base.Controls.GARRERIAHourMinuteCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupFrom)).BeginInit();
            this.groupFrom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetail)).BeginInit();
            this.groupDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(447, 26);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.groupFrom);
            this.palMain.Controls.Add(this.groupDetail);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(447, 221);
            // 
            // MemoDescription
            // 
            this.MemoDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MemoDescription.HelpText = "";
            this.MemoDescription.LabelLength = 197;
            this.MemoDescription.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.MemoDescription.LabelText = "Chi tiết :";
            this.MemoDescription.Location = new System.Drawing.Point(5, 26);
            this.MemoDescription.Name = "MemoDescription";
            this.MemoDescription.Size = new System.Drawing.Size(197, 101);
            this.MemoDescription.TabIndex = 21;
            // 
            // DateReceivedDate
            // 
            this.DateReceivedDate.HelpText = "";
            this.DateReceivedDate.IsChanged = false;
            this.DateReceivedDate.LabelText = "Ngày xác nhận :";
            this.DateReceivedDate.Location = new System.Drawing.Point(5, 159);
            this.DateReceivedDate.Name = "DateReceivedDate";
            this.DateReceivedDate.Size = new System.Drawing.Size(197, 20);
            this.DateReceivedDate.TabIndex = 18;
            this.DateReceivedDate.Text = "Ngày xác nhận :";
            // 
            // txtSenderPhone
            // 
            this.txtSenderPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSenderPhone.HelpText = "";
            this.txtSenderPhone.LabelText = "SĐT người gửi :";
            this.txtSenderPhone.Location = new System.Drawing.Point(8, 133);
            this.txtSenderPhone.Name = "txtSenderPhone";
            this.txtSenderPhone.Size = new System.Drawing.Size(197, 20);
            this.txtSenderPhone.TabIndex = 17;
            this.txtSenderPhone.Text = "SĐT người gửi :";
            // 
            // txtSenderName
            // 
            this.txtSenderName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSenderName.HelpText = "";
            this.txtSenderName.LabelText = "Người gửi :";
            this.txtSenderName.Location = new System.Drawing.Point(8, 107);
            this.txtSenderName.Name = "txtSenderName";
            this.txtSenderName.Size = new System.Drawing.Size(197, 20);
            this.txtSenderName.TabIndex = 16;
            this.txtSenderName.Text = "Người gửi :";
            // 
            // DateMessageDate
            // 
            this.DateMessageDate.HelpText = "";
            this.DateMessageDate.IsChanged = false;
            this.DateMessageDate.LabelText = "Ngày nhận :";
            this.DateMessageDate.Location = new System.Drawing.Point(8, 159);
            this.DateMessageDate.Name = "DateMessageDate";
            this.DateMessageDate.Size = new System.Drawing.Size(197, 20);
            this.DateMessageDate.TabIndex = 13;
            this.DateMessageDate.Text = "Ngày nhận :";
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
            // groupFrom
            // 
            this.groupFrom.Controls.Add(this.cboRoomId);
            this.groupFrom.Controls.Add(this.cboGuestId);
            this.groupFrom.Controls.Add(this.txtFirst_name);
            this.groupFrom.Controls.Add(this.txtSenderName);
            this.groupFrom.Controls.Add(this.txtSenderPhone);
            this.groupFrom.Controls.Add(this.DateMessageDate);
            this.groupFrom.Controls.Add(this.txtHourMinuteSend);
            this.groupFrom.Location = new System.Drawing.Point(4, 4);
            this.groupFrom.Name = "groupFrom";
            this.groupFrom.Size = new System.Drawing.Size(216, 213);
            this.groupFrom.TabIndex = 23;
            this.groupFrom.Text = "Thông tin người gửi";
            // 
            // cboGuestId
            // 
            this.cboGuestId.HelpText = "";
            this.cboGuestId.LabelText = "";
            this.cboGuestId.Location = new System.Drawing.Point(8, 54);
            this.cboGuestId.Name = "cboGuestId";
            this.cboGuestId.Size = new System.Drawing.Size(197, 20);
            this.cboGuestId.TabIndex = 27;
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
            // txtHourMinuteSend
            // 
            this.txtHourMinuteSend.BackColor = System.Drawing.Color.Transparent;
            this.txtHourMinuteSend.HelpText = "";
            this.txtHourMinuteSend.LabelLength = 80;
            this.txtHourMinuteSend.LabelText = "Giờ phút gửi :";
            this.txtHourMinuteSend.Location = new System.Drawing.Point(8, 185);
            this.txtHourMinuteSend.Name = "txtHourMinuteSend";
            this.txtHourMinuteSend.Size = new System.Drawing.Size(163, 20);
            this.txtHourMinuteSend.TabIndex = 26;
            this.txtHourMinuteSend.Text = "Giờ phút gửi :";
            // 
            // groupDetail
            // 
            this.groupDetail.Controls.Add(this.MemoDescription);
            this.groupDetail.Controls.Add(this.cboStatus);
            this.groupDetail.Controls.Add(this.DateReceivedDate);
            this.groupDetail.Controls.Add(this.txtHourMinuteReceived);
            this.groupDetail.Location = new System.Drawing.Point(226, 4);
            this.groupDetail.Name = "groupDetail";
            this.groupDetail.Size = new System.Drawing.Size(217, 213);
            this.groupDetail.TabIndex = 25;
            this.groupDetail.Text = "Thông tin thêm";
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.HelpText = "";
            this.cboStatus.LabelText = "Trạng thái :";
            this.cboStatus.Location = new System.Drawing.Point(5, 133);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(197, 20);
            this.cboStatus.TabIndex = 22;
            this.cboStatus.Text = "Trạng thái :";
            this.cboStatus.ComboChange += new System.EventHandler(this.cboStatus_ComboChange);
            // 
            // txtHourMinuteReceived
            // 
            this.txtHourMinuteReceived.BackColor = System.Drawing.Color.Transparent;
            this.txtHourMinuteReceived.HelpText = "";
            this.txtHourMinuteReceived.LabelLength = 80;
            this.txtHourMinuteReceived.LabelText = "Giờ phút nhận :";
            this.txtHourMinuteReceived.Location = new System.Drawing.Point(5, 185);
            this.txtHourMinuteReceived.Name = "txtHourMinuteReceived";
            this.txtHourMinuteReceived.Size = new System.Drawing.Size(164, 20);
            this.txtHourMinuteReceived.TabIndex = 27;
            this.txtHourMinuteReceived.Text = "Giờ phút nhận :";
            // 
            // FrmHotel_Message_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 247);
            this.Name = "FrmHotel_Message_EditDetail";
            this.Text = "FrmHotel_Message_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupFrom)).EndInit();
            this.groupFrom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupDetail)).EndInit();
            this.groupDetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAGroupBox groupFrom;
        private GARRERIA.Base.Controls.GARRERIATextCom txtSenderName;
        private GARRERIA.Base.Controls.GARRERIATextCom txtSenderPhone;
        private GARRERIA.Base.Controls.GARRERIADateCom DateReceivedDate;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboRoomId;
        private GARRERIA.Base.Controls.GARRERIADateCom DateMessageDate;
        private GARRERIA.Base.Controls.GARRERIAMemoCom MemoDescription;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupDetail;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFirst_name;
        private GARRERIA.Base.Controls.GARRERIAHourMinuteCom txtHourMinuteSend;
        private GARRERIA.Base.Controls.GARRERIAHourMinuteCom txtHourMinuteReceived;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboGuestId;
    }
}
