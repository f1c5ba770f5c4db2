namespace GARRERIA.ShareUI.HRM
{
    public partial class FrmAdd_Value_TimeCheck
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Thiết kế Form - Không được thay đổi mã được tạo bởi trình thiết kế

        /// <summary>
        /// Phương thức cần thiết cho thiết kế form - Không sử dụng trình chỉnh sửa mã để thay đổi nội dung 
        /// phương thức này.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdd_Value_TimeCheck));
            this.btn_Cancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Add = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaDateCom_Date_Value_Time = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaMemoCom_Value_Text = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.garreriaNumericCom_Value_Add_Time = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreriaNumericCom_Value_Sub_Time = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.btn_Lock = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaCheckCom_Value_Check_IsTomorrow = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.garreriaCheckCom_Value_Check_Is_Del_Time = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.garreriaComboCom_Value_Reason = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.garreriaComboCom_Value_Reason);
            this.groupBox.Controls.Add(this.garreriaCheckCom_Value_Check_Is_Del_Time);
            this.groupBox.Controls.Add(this.garreriaCheckCom_Value_Check_IsTomorrow);
            this.groupBox.Controls.Add(this.btn_Lock);
            this.groupBox.Controls.Add(this.garreriaNumericCom_Value_Sub_Time);
            this.groupBox.Controls.Add(this.garreriaNumericCom_Value_Add_Time);
            this.groupBox.Controls.Add(this.garreriaMemoCom_Value_Text);
            this.groupBox.Controls.Add(this.garreriaDateCom_Date_Value_Time);
            this.groupBox.Controls.Add(this.btn_Cancel);
            this.groupBox.Controls.Add(this.btn_Add);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox.Location = new System.Drawing.Point(0, 1);
            this.groupBox.Margin = new System.Windows.Forms.Padding(1);
            this.groupBox.Size = new System.Drawing.Size(390, 234);
            // 
            // btn_Add
            // 
            this.btn_Add.HelpText = "";
            this.btn_Add.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Add.ImageOptions.Image")));
            this.btn_Add.Location = new System.Drawing.Point(168, 198);
            this.btn_Add.Margin = new System.Windows.Forms.Padding(1);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(61, 21);
            this.btn_Add.TabIndex = 7;
            this.btn_Add.Text = "&Lưu";
            this.btn_Add.ToolTip = "Lưu lại dữ liệu";
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.HelpText = "";
            this.btn_Cancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.ImageOptions.Image")));
            this.btn_Cancel.Location = new System.Drawing.Point(231, 198);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(1);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(64, 21);
            this.btn_Cancel.TabIndex = 8;
            this.btn_Cancel.Text = "&Thoát";
            this.btn_Cancel.ToolTip = "Thoát khỏi hộp thoại";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // garreriaDateCom_Date_Value_Time
            // 
            this.garreriaDateCom_Date_Value_Time.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateCom_Date_Value_Time.HelpText = "";
            this.garreriaDateCom_Date_Value_Time.IsChanged = false;
            this.garreriaDateCom_Date_Value_Time.LabelLength = 125;
            this.garreriaDateCom_Date_Value_Time.LabelText = "Giá trị thời gian: ";
            this.garreriaDateCom_Date_Value_Time.Location = new System.Drawing.Point(25, 72);
            this.garreriaDateCom_Date_Value_Time.Margin = new System.Windows.Forms.Padding(1);
            this.garreriaDateCom_Date_Value_Time.Name = "garreriaDateCom_Date_Value_Time";
            this.garreriaDateCom_Date_Value_Time.Size = new System.Drawing.Size(269, 20);
            this.garreriaDateCom_Date_Value_Time.TabIndex = 0;
            this.garreriaDateCom_Date_Value_Time.Text = "Giá trị thời gian: ";
            // 
            // garreriaMemoCom_Value_Text
            // 
            this.garreriaMemoCom_Value_Text.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaMemoCom_Value_Text.HelpText = "";
            this.garreriaMemoCom_Value_Text.LabelLength = 125;
            this.garreriaMemoCom_Value_Text.LabelText = "Mô tả giá trị: ";
            this.garreriaMemoCom_Value_Text.Location = new System.Drawing.Point(25, 146);
            this.garreriaMemoCom_Value_Text.Margin = new System.Windows.Forms.Padding(1);
            this.garreriaMemoCom_Value_Text.Name = "garreriaMemoCom_Value_Text";
            this.garreriaMemoCom_Value_Text.Size = new System.Drawing.Size(269, 20);
            this.garreriaMemoCom_Value_Text.TabIndex = 3;
            this.garreriaMemoCom_Value_Text.Text = "Mô tả giá trị: ";
            // 
            // garreriaNumericCom_Value_Add_Time
            // 
            this.garreriaNumericCom_Value_Add_Time.HelpText = "";
            this.garreriaNumericCom_Value_Add_Time.IsChanged = false;
            this.garreriaNumericCom_Value_Add_Time.LabelLength = 125;
            this.garreriaNumericCom_Value_Add_Time.LabelText = "Số phút cộng thêm: ";
            this.garreriaNumericCom_Value_Add_Time.Location = new System.Drawing.Point(25, 96);
            this.garreriaNumericCom_Value_Add_Time.Margin = new System.Windows.Forms.Padding(1);
            this.garreriaNumericCom_Value_Add_Time.Max = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.garreriaNumericCom_Value_Add_Time.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreriaNumericCom_Value_Add_Time.Name = "garreriaNumericCom_Value_Add_Time";
            this.garreriaNumericCom_Value_Add_Time.Size = new System.Drawing.Size(269, 20);
            this.garreriaNumericCom_Value_Add_Time.TabIndex = 1;
            this.garreriaNumericCom_Value_Add_Time.Text = "Số phút cộng thêm: ";
            toolTipController.SetToolTip(this.garreriaNumericCom_Value_Add_Time, "Giá trị thời gian");
            // 
            // garreriaNumericCom_Value_Sub_Time
            // 
            this.garreriaNumericCom_Value_Sub_Time.HelpText = "";
            this.garreriaNumericCom_Value_Sub_Time.IsChanged = false;
            this.garreriaNumericCom_Value_Sub_Time.LabelLength = 125;
            this.garreriaNumericCom_Value_Sub_Time.LabelText = "Số phút trừ bớt: ";
            this.garreriaNumericCom_Value_Sub_Time.Location = new System.Drawing.Point(25, 120);
            this.garreriaNumericCom_Value_Sub_Time.Margin = new System.Windows.Forms.Padding(1);
            this.garreriaNumericCom_Value_Sub_Time.Max = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.garreriaNumericCom_Value_Sub_Time.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.garreriaNumericCom_Value_Sub_Time.Name = "garreriaNumericCom_Value_Sub_Time";
            this.garreriaNumericCom_Value_Sub_Time.Size = new System.Drawing.Size(269, 20);
            this.garreriaNumericCom_Value_Sub_Time.TabIndex = 2;
            this.garreriaNumericCom_Value_Sub_Time.Text = "Số phút trừ bớt: ";
            // 
            // btn_Lock
            // 
            this.btn_Lock.Appearance.Options.UseTextOptions = true;
            this.btn_Lock.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Lock.HelpText = "";
            this.btn_Lock.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Lock.ImageOptions.Image")));
            this.btn_Lock.Location = new System.Drawing.Point(26, 198);
            this.btn_Lock.Margin = new System.Windows.Forms.Padding(1);
            this.btn_Lock.Name = "btn_Lock";
            this.btn_Lock.Size = new System.Drawing.Size(136, 21);
            this.btn_Lock.TabIndex = 14;
            this.btn_Lock.Text = "Tùy &chỉnh cột";
            this.btn_Lock.ToolTip = "Tùy chỉnh hiển thị cột";
            this.btn_Lock.Click += new System.EventHandler(this.btn_Lock_Click);
            // 
            // garreriaCheckCom_Value_Check_IsTomorrow
            // 
            this.garreriaCheckCom_Value_Check_IsTomorrow.HelpText = "";
            this.garreriaCheckCom_Value_Check_IsTomorrow.LabelLenght = 125;
            this.garreriaCheckCom_Value_Check_IsTomorrow.LabelText = "Trả về gắn lên ngày mai: ";
            this.garreriaCheckCom_Value_Check_IsTomorrow.Location = new System.Drawing.Point(25, 198);
            this.garreriaCheckCom_Value_Check_IsTomorrow.Name = "garreriaCheckCom_Value_Check_IsTomorrow";
            this.garreriaCheckCom_Value_Check_IsTomorrow.Size = new System.Drawing.Size(269, 21);
            this.garreriaCheckCom_Value_Check_IsTomorrow.TabIndex = 5;
            this.garreriaCheckCom_Value_Check_IsTomorrow.Text = "Trả về gắn lên ngày mai: ";
            // 
            // garreriaCheckCom_Value_Check_Is_Del_Time
            // 
            this.garreriaCheckCom_Value_Check_Is_Del_Time.HelpText = "";
            this.garreriaCheckCom_Value_Check_Is_Del_Time.LabelLenght = 125;
            this.garreriaCheckCom_Value_Check_Is_Del_Time.LabelText = "Cho phép xóa và trả về giờ mặc định: ";
            this.garreriaCheckCom_Value_Check_Is_Del_Time.Location = new System.Drawing.Point(25, 172);
            this.garreriaCheckCom_Value_Check_Is_Del_Time.Name = "garreriaCheckCom_Value_Check_Is_Del_Time";
            this.garreriaCheckCom_Value_Check_Is_Del_Time.Size = new System.Drawing.Size(269, 21);
            this.garreriaCheckCom_Value_Check_Is_Del_Time.TabIndex = 4;
            this.garreriaCheckCom_Value_Check_Is_Del_Time.Text = "Cho phép xóa và trả về giờ mặc định: ";
            this.garreriaCheckCom_Value_Check_Is_Del_Time.CheckedChanged += new System.EventHandler(this.garreriaCheckCom_Value_Check_Is_Del_Time_CheckedChanged);
            // 
            // garreriaComboCom_Value_Reason
            // 
            this.garreriaComboCom_Value_Reason.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboCom_Value_Reason.HelpText = "";
            this.garreriaComboCom_Value_Reason.IsChanged = false;
            this.garreriaComboCom_Value_Reason.LabelLength = 125;
            this.garreriaComboCom_Value_Reason.LabelText = "Lý do:";
            this.garreriaComboCom_Value_Reason.Location = new System.Drawing.Point(25, 49);
            this.garreriaComboCom_Value_Reason.Name = "garreriaComboCom_Value_Reason";
            this.garreriaComboCom_Value_Reason.Size = new System.Drawing.Size(269, 20);
            this.garreriaComboCom_Value_Reason.TabIndex = 15;
            this.garreriaComboCom_Value_Reason.Text = "Lý do:";
            // 
            // FrmAdd_Value_TimeCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 235);
            this.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.MaximizeBox = true;
            this.Name = "FrmAdd_Value_TimeCheck";
            this.Text = "Cập nhật giá trị thời gian ";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Cancel;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Add;
        private GARRERIA.Base.Controls.GARRERIADateCom garreriaDateCom_Date_Value_Time;
        private GARRERIA.Base.Controls.GARRERIAMemoCom garreriaMemoCom_Value_Text;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom_Value_Add_Time;
        private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom_Value_Sub_Time;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Lock;
        private GARRERIA.Base.Controls.GARRERIACheckCom garreriaCheckCom_Value_Check_IsTomorrow;
        private GARRERIA.Base.Controls.GARRERIACheckCom garreriaCheckCom_Value_Check_Is_Del_Time;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboCom_Value_Reason;
    }
}
