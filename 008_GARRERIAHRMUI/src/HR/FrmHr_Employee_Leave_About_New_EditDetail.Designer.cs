using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_About_New_EditDetail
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
            this.palHeader = new GARRERIAShadowPanel();
            this.cManagerCode = new GARRERIANameIDCom();
            this.cWaitingForApproval = new GARRERIANameIDCom();
            this.cLeaveLeft = new GARRERIANumericCom();
            this.cLeaveQuantity = new GARRERIANumericCom();
            this.cToTime = new GARRERIAComboCom();
            this.cNote = new GARRERIAMemoCom();
            this.cSoPhep = new GARRERIAComboCom();
            this.cTransCode = new GARRERIAComboCom();
            this.cToDate = new GARRERIADateCom();
            this.cFromDate = new GARRERIADateCom();
            this.cLeaveType = new GARRERIAComboCom();
            this.cLeaveID = new GARRERIAComboCom();
            this.cIsHalfDay = new GARRERIACheckCom();
            this.cEmployeeID = new GARRERIANameIDCom();
            this.palDetail = new GARRERIAShadowPanel();
            this.grpDetail = new GARRERIAGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palHeader)).BeginInit();
            this.palHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palDetail)).BeginInit();
            this.palDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.toolbar.Size = new System.Drawing.Size(1876, 56);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.palDetail);
            this.palMain.Controls.Add(this.palHeader);
            this.palMain.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.palMain.Size = new System.Drawing.Size(1874, 1025);
            // 
            // palHeader
            // 
            this.palHeader.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.palHeader.Appearance.Options.UseBackColor = true;
            this.palHeader.BorderColor = System.Drawing.Color.Empty;
            this.palHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palHeader.Controls.Add(this.cManagerCode);
            this.palHeader.Controls.Add(this.cWaitingForApproval);
            this.palHeader.Controls.Add(this.cLeaveLeft);
            this.palHeader.Controls.Add(this.cLeaveQuantity);
            this.palHeader.Controls.Add(this.cToTime);
            this.palHeader.Controls.Add(this.cNote);
            this.palHeader.Controls.Add(this.cSoPhep);
            this.palHeader.Controls.Add(this.cTransCode);
            this.palHeader.Controls.Add(this.cToDate);
            this.palHeader.Controls.Add(this.cFromDate);
            this.palHeader.Controls.Add(this.cLeaveType);
            this.palHeader.Controls.Add(this.cLeaveID);
            this.palHeader.Controls.Add(this.cIsHalfDay);
            this.palHeader.Controls.Add(this.cEmployeeID);
            this.palHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.palHeader.Location = new System.Drawing.Point(8, 9);
            this.palHeader.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.palHeader.Name = "groupControl1";
            this.palHeader.NoBorderColor = true;
            this.palHeader.ShowCaption = false;
            this.palHeader.Size = new System.Drawing.Size(1856, 340);
            this.palHeader.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palHeader.TabIndex = 0;
            this.palHeader.Text = "groupControl1";
            // 
            // cManagerCode
            // 
            this.cManagerCode.DisplayName = "";
            this.cManagerCode.HelpText = "";
            this.cManagerCode.IsChanged = false;
            this.cManagerCode.LabelLength = 110;
            this.cManagerCode.LabelText = "Code Lãnh đạo";
            this.cManagerCode.Location = new System.Drawing.Point(9, 214);
            this.cManagerCode.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cManagerCode.Name = "cManagerCode";
            this.cManagerCode.Size = new System.Drawing.Size(486, 58);
            this.cManagerCode.TabIndex = 992;
            this.cManagerCode.Text = "Code Lãnh đạo";
            this.cManagerCode.TextIDLength = 40;
            this.cManagerCode.TextNameLength = 0;
            this.cManagerCode.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.cEmployee_Lookup);
            // 
            // cWaitingForApproval
            // 
            this.cWaitingForApproval.DisplayName = "";
            this.cWaitingForApproval.HelpText = "";
            this.cWaitingForApproval.IsChanged = false;
            this.cWaitingForApproval.LabelLength = 110;
            this.cWaitingForApproval.LabelText = "Chờ phê duyệt";
            this.cWaitingForApproval.Location = new System.Drawing.Point(9, 281);
            this.cWaitingForApproval.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cWaitingForApproval.Name = "cWaitingForApproval";
            this.cWaitingForApproval.Size = new System.Drawing.Size(486, 58);
            this.cWaitingForApproval.TabIndex = 991;
            this.cWaitingForApproval.Text = "Chờ phê duyệt";
            this.cWaitingForApproval.TextIDLength = 40;
            this.cWaitingForApproval.TextNameLength = 0;
            this.cWaitingForApproval.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.cEmployee_Lookup);
            // 
            // cLeaveLeft
            // 
            this.cLeaveLeft.HelpText = "";
            this.cLeaveLeft.IsChanged = false;
            this.cLeaveLeft.LabelLength = 110;
            this.cLeaveLeft.LabelText = "Số ngày phép còn lại";
            this.cLeaveLeft.Location = new System.Drawing.Point(1354, 87);
            this.cLeaveLeft.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cLeaveLeft.Max = new decimal(new int[] {
            ((int)(1410065407)),
            ((int)(2)),
            ((int)(0)),
            ((int)(0))});
            this.cLeaveLeft.Min = new decimal(new int[] {
            ((int)(1410065408)),
            ((int)(0)),
            ((int)(0)),
            ((int)(-2147483648))});
            this.cLeaveLeft.Name = "cLeaveLeft";
            this.cLeaveLeft.Size = new System.Drawing.Size(486, 58);
            this.cLeaveLeft.TabIndex = 5;
            this.cLeaveLeft.Text = "Số ngày phép còn lại";
            // 
            // cLeaveQuantity
            // 
            this.cLeaveQuantity.HelpText = "";
            this.cLeaveQuantity.IsChanged = false;
            this.cLeaveQuantity.LabelLength = 110;
            this.cLeaveQuantity.LabelText = "Số ngày nghỉ phép";
            this.cLeaveQuantity.Location = new System.Drawing.Point(1354, 24);
            this.cLeaveQuantity.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cLeaveQuantity.Max = new decimal(new int[] {
            ((int)(1410065407)),
            ((int)(2)),
            ((int)(0)),
            ((int)(0))});
            this.cLeaveQuantity.Min = new decimal(new int[] {
            ((int)(1410065408)),
            ((int)(0)),
            ((int)(0)),
            ((int)(-2147483648))});
            this.cLeaveQuantity.Name = "cLeaveQuantity";
            this.cLeaveQuantity.Size = new System.Drawing.Size(486, 58);
            this.cLeaveQuantity.TabIndex = 4;
            this.cLeaveQuantity.Text = "Số ngày nghỉ phép";
            // 
            // cToTime
            // 
            this.cToTime.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cToTime.HelpText = "";
            this.cToTime.IsChanged = false;
            this.cToTime.LabelLength = 110;
            this.cToTime.LabelText = "Đến giờ";
            this.cToTime.Location = new System.Drawing.Point(419, 146);
            this.cToTime.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cToTime.Name = "cToTime";
            this.cToTime.Size = new System.Drawing.Size(162, 59);
            this.cToTime.TabIndex = 250;
            this.cToTime.Text = "Đến giờ";
            // 
            // cNote
            // 
            this.cNote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cNote.HelpText = "";
            this.cNote.LabelLength = 110;
            this.cNote.LabelText = "Diễn giải";
            this.cNote.Location = new System.Drawing.Point(9, 21);
            this.cNote.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cNote.Name = "cNote";
            this.cNote.Size = new System.Drawing.Size(486, 58);
            this.cNote.TabIndex = 0;
            this.cNote.Text = "Diễn giải";
            // 
            // cSoPhep
            // 
            this.cSoPhep.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cSoPhep.HelpText = "";
            this.cSoPhep.IsChanged = false;
            this.cSoPhep.LabelLength = 110;
            this.cSoPhep.LabelText = "Số phép";
            this.cSoPhep.Location = new System.Drawing.Point(1354, 159);
            this.cSoPhep.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cSoPhep.Name = "cSoPhep";
            this.cSoPhep.Size = new System.Drawing.Size(486, 59);
            this.cSoPhep.TabIndex = 7;
            this.cSoPhep.Text = "Số phép";
            // 
            // cTransCode
            // 
            this.cTransCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cTransCode.HelpText = "";
            this.cTransCode.IsChanged = false;
            this.cTransCode.LabelLength = 110;
            this.cTransCode.LabelText = "Loại công";
            this.cTransCode.Location = new System.Drawing.Point(9, 146);
            this.cTransCode.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cTransCode.Name = "cTransCode";
            this.cTransCode.Size = new System.Drawing.Size(394, 59);
            this.cTransCode.TabIndex = 6;
            this.cTransCode.Text = "Loại công";
            // 
            // cToDate
            // 
            this.cToDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cToDate.HelpText = "";
            this.cToDate.IsChanged = false;
            this.cToDate.LabelLength = 110;
            this.cToDate.LabelText = "Đến ngày";
            this.cToDate.Location = new System.Drawing.Point(419, 87);
            this.cToDate.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cToDate.Name = "cToDate";
            this.cToDate.Size = new System.Drawing.Size(162, 58);
            this.cToDate.TabIndex = 3;
            this.cToDate.Text = "Đến ngày";
            this.cToDate.DateChanged += new System.EventHandler(this.cToDate_DateChanged);
            // 
            // cFromDate
            // 
            this.cFromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cFromDate.HelpText = "";
            this.cFromDate.IsChanged = false;
            this.cFromDate.LabelLength = 110;
            this.cFromDate.LabelText = "Từ ngày";
            this.cFromDate.Location = new System.Drawing.Point(9, 87);
            this.cFromDate.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cFromDate.Name = "cFromDate";
            this.cFromDate.Size = new System.Drawing.Size(312, 58);
            this.cFromDate.TabIndex = 1;
            this.cFromDate.Text = "Từ ngày";
            this.cFromDate.DateChanged += new System.EventHandler(this.cFromDate_DateChanged);
            // 
            // cLeaveType
            // 
            this.cLeaveType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cLeaveType.HelpText = "";
            this.cLeaveType.IsChanged = false;
            this.cLeaveType.LabelLength = 110;
            this.cLeaveType.LabelText = "Loại nghỉ";
            this.cLeaveType.Location = new System.Drawing.Point(9, 24);
            this.cLeaveType.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cLeaveType.Name = "cLeaveType";
            this.cLeaveType.Size = new System.Drawing.Size(569, 59);
            this.cLeaveType.TabIndex = 0;
            this.cLeaveType.Text = "Loại nghỉ";
            // 
            // cLeaveID
            // 
            this.cLeaveID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cLeaveID.HelpText = "";
            this.cLeaveID.IsChanged = false;
            this.cLeaveID.LabelLength = 110;
            this.cLeaveID.LabelText = "Phép năm";
            this.cLeaveID.Location = new System.Drawing.Point(1354, 214);
            this.cLeaveID.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cLeaveID.Name = "cLeaveID";
            this.cLeaveID.Size = new System.Drawing.Size(487, 59);
            this.cLeaveID.TabIndex = 8;
            this.cLeaveID.Text = "Phép năm";
            this.cLeaveID.ComboChange += new System.EventHandler(this.cLeaveID_ComboChange);
            // 
            // cIsHalfDay
            // 
            this.cIsHalfDay.HelpText = "";
            this.cIsHalfDay.LabelLenght = 110;
            this.cIsHalfDay.LabelText = "Đăng ký 0.5 ngày";
            this.cIsHalfDay.Location = new System.Drawing.Point(950, 281);
            this.cIsHalfDay.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cIsHalfDay.Name = "cIsHalfDay";
            this.cIsHalfDay.Size = new System.Drawing.Size(411, 49);
            this.cIsHalfDay.TabIndex = 10;
            this.cIsHalfDay.Text = "Đăng ký 0.5 ngày";
            this.cIsHalfDay.CheckedChanged += new System.EventHandler(this.cIsHalfDay_CheckedChanged);
            // 
            // cEmployeeID
            // 
            this.cEmployeeID.DisplayName = "";
            this.cEmployeeID.HelpText = "";
            this.cEmployeeID.IsChanged = false;
            this.cEmployeeID.LabelLength = 110;
            this.cEmployeeID.LabelText = "Mã nhân viên";
            this.cEmployeeID.Location = new System.Drawing.Point(16, 24);
            this.cEmployeeID.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.cEmployeeID.Name = "cEmployeeID";
            this.cEmployeeID.Size = new System.Drawing.Size(569, 58);
            this.cEmployeeID.TabIndex = 2;
            this.cEmployeeID.Text = "Mã nhân viên";
            this.cEmployeeID.TextIDLength = 40;
            this.cEmployeeID.TextNameLength = 0;
            this.cEmployeeID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.cEmployee_Lookup);
            // 
            // palDetail
            // 
            this.palDetail.BorderColor = System.Drawing.Color.Empty;
            this.palDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palDetail.Controls.Add(this.grpDetail);
            this.palDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palDetail.Location = new System.Drawing.Point(8, 349);
            this.palDetail.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.palDetail.Name = "groupControl1";
            this.palDetail.NoBorderColor = true;
            this.palDetail.ShowCaption = false;
            this.palDetail.Size = new System.Drawing.Size(1856, 667);
            this.palDetail.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palDetail.TabIndex = 1;
            this.palDetail.Text = "groupControl1";
            // 
            // grpDetail
            // 
            this.grpDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDetail.Location = new System.Drawing.Point(8, 9);
            this.grpDetail.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.Size = new System.Drawing.Size(1840, 649);
            this.grpDetail.TabIndex = 0;
            this.grpDetail.Text = "Dữ liệu CC chi tiết";
            // 
            // FrmHr_Employee_Leave_About_New_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(((float)(10F)), ((float)(20F)));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1874, 1050);
            this.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.Name = "FrmHr_Employee_Leave_About_New_EditDetail";
            this.Text = "Nghỉ Phép";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palHeader)).EndInit();
            this.palHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palDetail)).EndInit();
            this.palDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpDetail)).EndInit();
            this.ResumeLayout(false);
        }
        private GARRERIAShadowPanel palHeader;
        private GARRERIAShadowPanel palDetail;
        private GARRERIAGroupBox grpDetail;

        private GARRERIADateCom cToDate;
        private GARRERIADateCom cFromDate;
        private GARRERIAComboCom cLeaveType;
        private GARRERIAComboCom cLeaveID;
        private GARRERIACheckCom cIsHalfDay;
        private GARRERIAComboCom cTransCode;
        private GARRERIAComboCom cSoPhep;
        private GARRERIAComboCom cToTime;
        private GARRERIAMemoCom cNote;
        private GARRERIANumericCom cLeaveLeft;
        private GARRERIANumericCom cLeaveQuantity;

        private GARRERIANameIDCom cWaitingForApproval;
        private GARRERIANameIDCom cEmployeeID;
        private GARRERIANameIDCom cManagerCode;
        #endregion
    }
}
