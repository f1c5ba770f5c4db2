using System;
using System.Windows.Forms;
using GARRERIA.Tools;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using System.Drawing;

namespace GARRERIA.ShareUI.HRM
{
	partial class FrmDm_Leave_Reason_EditDetail 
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
            this.garreriaShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.garreriaShadowPanel3 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.txtLeave_Reason_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtLeave_Reason_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtShortName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboSalary_Type_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.clrLeave_Reason_Color = new GARRERIA.Base.Controls.GARRERIAColorCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.garreriaShadowPanel2 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkPriority = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkIs_not_Overtime = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkIS_OVERRIDE_SHIFT = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtBeark_time = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.lblhour_hh = new GARRERIA.Base.Controls.GARRERIALabel();
            this.chkIS_NOTICE = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkIs_leaveReason = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtcbHr_Reason_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
            this.garreriaShadowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel3)).BeginInit();
            this.garreriaShadowPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel2)).BeginInit();
            this.garreriaShadowPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(545, 26);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.garreriaShadowPanel1);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(545, 244);
            // 
            // garreriaShadowPanel1
            // 
            this.garreriaShadowPanel1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.Appearance.Options.UseBackColor = true;
            this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel1.Controls.Add(this.garreriaShadowPanel3);
            this.garreriaShadowPanel1.Controls.Add(this.garreriaShadowPanel2);
            this.garreriaShadowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.garreriaShadowPanel1.Location = new System.Drawing.Point(0, 0);
            this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this.garreriaShadowPanel1.NoBorderColor = true;
            this.garreriaShadowPanel1.Size = new System.Drawing.Size(545, 244);
            this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.TabIndex = 0;
            // 
            // garreriaShadowPanel3
            // 
            this.garreriaShadowPanel3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel3.Appearance.Options.UseBackColor = true;
            this.garreriaShadowPanel3.BlankWidth = 1;
            this.garreriaShadowPanel3.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.garreriaShadowPanel3.Controls.Add(this.txtcbHr_Reason_Type);
            this.garreriaShadowPanel3.Controls.Add(this.txtLeave_Reason_Id);
            this.garreriaShadowPanel3.Controls.Add(this.txtLeave_Reason_Name);
            this.garreriaShadowPanel3.Controls.Add(this.txtShortName);
            this.garreriaShadowPanel3.Controls.Add(this.cboSalary_Type_Id);
            this.garreriaShadowPanel3.Controls.Add(this.clrLeave_Reason_Color);
            this.garreriaShadowPanel3.Controls.Add(this.chkActive);
            this.garreriaShadowPanel3.Location = new System.Drawing.Point(5, 6);
            this.garreriaShadowPanel3.Name = "garreriaShadowPanel3";
            this.garreriaShadowPanel3.NoBorderColor = true;
            this.garreriaShadowPanel3.Size = new System.Drawing.Size(290, 179);
            this.garreriaShadowPanel3.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel3.TabIndex = 0;
            // 
            // txtLeave_Reason_Id
            // 
            this.txtLeave_Reason_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtLeave_Reason_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLeave_Reason_Id.HelpText = "";
            this.txtLeave_Reason_Id.LabelText = "Mã chế độ";
            this.txtLeave_Reason_Id.Location = new System.Drawing.Point(11, 11);
            this.txtLeave_Reason_Id.Name = "txtLeave_Reason_Id";
            this.txtLeave_Reason_Id.Size = new System.Drawing.Size(167, 20);
            this.txtLeave_Reason_Id.TabIndex = 0;
            this.txtLeave_Reason_Id.Text = "Mã chế độ";
            // 
            // txtLeave_Reason_Name
            // 
            this.txtLeave_Reason_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtLeave_Reason_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLeave_Reason_Name.HelpText = "";
            this.txtLeave_Reason_Name.LabelText = "Tên chế độ";
            this.txtLeave_Reason_Name.Location = new System.Drawing.Point(11, 37);
            this.txtLeave_Reason_Name.Name = "txtLeave_Reason_Name";
            this.txtLeave_Reason_Name.Size = new System.Drawing.Size(267, 20);
            this.txtLeave_Reason_Name.TabIndex = 1;
            this.txtLeave_Reason_Name.Text = "Tên chế độ";
            // 
            // txtShortName
            // 
            this.txtShortName.BackColor = System.Drawing.Color.Transparent;
            this.txtShortName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtShortName.HelpText = "";
            this.txtShortName.LabelText = "Tên viết tắt";
            this.txtShortName.Location = new System.Drawing.Point(11, 62);
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.Size = new System.Drawing.Size(267, 20);
            this.txtShortName.TabIndex = 2;
            this.txtShortName.Text = "Tên viết tắt";
            // 
            // cboSalary_Type_Id
            // 
            this.cboSalary_Type_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboSalary_Type_Id.HelpText = "";
            this.cboSalary_Type_Id.IsChanged = false;
            this.cboSalary_Type_Id.LabelText = "Nhóm lương";
            this.cboSalary_Type_Id.Location = new System.Drawing.Point(11, 88);
            this.cboSalary_Type_Id.Name = "cboSalary_Type_Id";
            this.cboSalary_Type_Id.Size = new System.Drawing.Size(267, 20);
            this.cboSalary_Type_Id.TabIndex = 3;
            this.cboSalary_Type_Id.Text = "Nhóm lương";
            // 
            // clrLeave_Reason_Color
            // 
            this.clrLeave_Reason_Color.BackColor = System.Drawing.Color.Transparent;
            this.clrLeave_Reason_Color.IsChanged = false;
            this.clrLeave_Reason_Color.LabelText = "Màu hiển thị";
            this.clrLeave_Reason_Color.Location = new System.Drawing.Point(11, 139);
            this.clrLeave_Reason_Color.Name = "clrLeave_Reason_Color";
            this.clrLeave_Reason_Color.Size = new System.Drawing.Size(267, 20);
            this.clrLeave_Reason_Color.TabIndex = 4;
            this.clrLeave_Reason_Color.Text = "Màu hiển thị";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 65;
            this.chkActive.LabelText = "Kích hoạt";
            this.chkActive.Location = new System.Drawing.Point(198, 11);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(85, 20);
            this.chkActive.TabIndex = 5;
            this.chkActive.Text = "Kích hoạt";
            // 
            // garreriaShadowPanel2
            // 
            this.garreriaShadowPanel2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel2.Appearance.Options.UseBackColor = true;
            this.garreriaShadowPanel2.BlankWidth = 1;
            this.garreriaShadowPanel2.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.garreriaShadowPanel2.Controls.Add(this.groupBox1);
            this.garreriaShadowPanel2.Controls.Add(this.chkIS_NOTICE);
            this.garreriaShadowPanel2.Controls.Add(this.chkIs_leaveReason);
            this.garreriaShadowPanel2.Location = new System.Drawing.Point(301, 6);
            this.garreriaShadowPanel2.Name = "garreriaShadowPanel2";
            this.garreriaShadowPanel2.NoBorderColor = true;
            this.garreriaShadowPanel2.Size = new System.Drawing.Size(232, 179);
            this.garreriaShadowPanel2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkPriority);
            this.groupBox1.Controls.Add(this.chkIs_not_Overtime);
            this.groupBox1.Controls.Add(this.chkIS_OVERRIDE_SHIFT);
            this.groupBox1.Controls.Add(this.txtBeark_time);
            this.groupBox1.Controls.Add(this.lblhour_hh);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(6, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 112);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // chkPriority
            // 
            this.chkPriority.BackColor = System.Drawing.Color.Transparent;
            this.chkPriority.HelpText = "";
            this.chkPriority.LabelLenght = 172;
            this.chkPriority.LabelText = "Chế độ ưu tiên";
            this.chkPriority.Location = new System.Drawing.Point(4, 10);
            this.chkPriority.Name = "chkPriority";
            this.chkPriority.Size = new System.Drawing.Size(192, 20);
            this.chkPriority.TabIndex = 4;
            this.chkPriority.Text = "Chế độ ưu tiên";
            this.chkPriority.CheckedChanged += new System.EventHandler(this.chkPriority_CheckedChanged);
            // 
            // chkIs_not_Overtime
            // 
            this.chkIs_not_Overtime.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_not_Overtime.HelpText = "";
            this.chkIs_not_Overtime.LabelLenght = 156;
            this.chkIs_not_Overtime.LabelText = "Chế độ không làm thêm giờ";
            this.chkIs_not_Overtime.Location = new System.Drawing.Point(20, 82);
            this.chkIs_not_Overtime.Name = "chkIs_not_Overtime";
            this.chkIs_not_Overtime.Size = new System.Drawing.Size(176, 20);
            this.chkIs_not_Overtime.TabIndex = 6;
            this.chkIs_not_Overtime.Text = "Chế độ không làm thêm giờ";
            // 
            // chkIS_OVERRIDE_SHIFT
            // 
            this.chkIS_OVERRIDE_SHIFT.BackColor = System.Drawing.Color.Transparent;
            this.chkIS_OVERRIDE_SHIFT.HelpText = "";
            this.chkIS_OVERRIDE_SHIFT.LabelLenght = 156;
            this.chkIS_OVERRIDE_SHIFT.LabelText = "Theo khung giờ riêng";
            this.chkIS_OVERRIDE_SHIFT.Location = new System.Drawing.Point(20, 36);
            this.chkIS_OVERRIDE_SHIFT.Name = "chkIS_OVERRIDE_SHIFT";
            this.chkIS_OVERRIDE_SHIFT.Size = new System.Drawing.Size(176, 20);
            this.chkIS_OVERRIDE_SHIFT.TabIndex = 69;
            this.chkIS_OVERRIDE_SHIFT.Text = "Theo khung giờ riêng";
            this.chkIS_OVERRIDE_SHIFT.CheckedChanged += new System.EventHandler(this.chkIS_OVERRIDE_SHIFT_CheckedChanged);
            // 
            // txtBeark_time
            // 
            this.txtBeark_time.BackColor = System.Drawing.Color.Transparent;
            this.txtBeark_time.HelpText = "";
            this.txtBeark_time.IsChanged = false;
            this.txtBeark_time.LabelLength = 150;
            this.txtBeark_time.LabelText = "Thời gian được giảm trừ";
            this.txtBeark_time.Location = new System.Drawing.Point(20, 59);
            this.txtBeark_time.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBeark_time.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBeark_time.Name = "txtBeark_time";
            this.txtBeark_time.Size = new System.Drawing.Size(176, 20);
            this.txtBeark_time.TabIndex = 2;
            this.txtBeark_time.Text = "Thời gian được giảm trừ";
            // 
            // lblhour_hh
            // 
            this.lblhour_hh.AutoSize = true;
            this.lblhour_hh.HelpText = "";
            this.lblhour_hh.Location = new System.Drawing.Point(201, 62);
            this.lblhour_hh.Name = "lblhour_hh";
            this.lblhour_hh.Size = new System.Drawing.Size(13, 13);
            this.lblhour_hh.TabIndex = 68;
            this.lblhour_hh.Text = "h";
            this.lblhour_hh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkIS_NOTICE
            // 
            this.chkIS_NOTICE.BackColor = System.Drawing.Color.Transparent;
            this.chkIS_NOTICE.HelpText = "";
            this.chkIS_NOTICE.LabelLenght = 172;
            this.chkIS_NOTICE.LabelText = "Chế độ thông báo";
            this.chkIS_NOTICE.Location = new System.Drawing.Point(10, 37);
            this.chkIS_NOTICE.Name = "chkIS_NOTICE";
            this.chkIS_NOTICE.Size = new System.Drawing.Size(192, 20);
            this.chkIS_NOTICE.TabIndex = 70;
            this.chkIS_NOTICE.Text = "Chế độ thông báo";
            // 
            // chkIs_leaveReason
            // 
            this.chkIs_leaveReason.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_leaveReason.HelpText = "";
            this.chkIs_leaveReason.LabelLenght = 172;
            this.chkIs_leaveReason.LabelText = "Chế độ nghỉ";
            this.chkIs_leaveReason.Location = new System.Drawing.Point(10, 11);
            this.chkIs_leaveReason.Name = "chkIs_leaveReason";
            this.chkIs_leaveReason.Size = new System.Drawing.Size(192, 20);
            this.chkIs_leaveReason.TabIndex = 5;
            this.chkIs_leaveReason.Text = "Chế độ nghỉ";
            // 
            // txtcbHr_Reason_Type
            // 
            this.txtcbHr_Reason_Type.BackColor = System.Drawing.Color.Transparent;
            this.txtcbHr_Reason_Type.HelpText = "";
            this.txtcbHr_Reason_Type.IsChanged = false;
            this.txtcbHr_Reason_Type.LabelText = "Thuộc chế độ";
            this.txtcbHr_Reason_Type.Location = new System.Drawing.Point(11, 113);
            this.txtcbHr_Reason_Type.Name = "txtcbHr_Reason_Type";
            this.txtcbHr_Reason_Type.Size = new System.Drawing.Size(267, 20);
            this.txtcbHr_Reason_Type.TabIndex = 6;
            this.txtcbHr_Reason_Type.Text = "Thuộc chế độ";
            // 
            // FrmDm_Leave_Reason_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 270);
            this.Name = "FrmDm_Leave_Reason_EditDetail";
            this.Text = "FrmHr_Leave_Reason_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
            this.garreriaShadowPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel3)).EndInit();
            this.garreriaShadowPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel2)).EndInit();
            this.garreriaShadowPanel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion



		private GARRERIAShadowPanel garreriaShadowPanel1;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtLeave_Reason_Name;
		private GARRERIATextCom txtLeave_Reason_Id;
		private GARRERIAComboCom cboSalary_Type_Id;
		private GARRERIAColorCom clrLeave_Reason_Color;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkPriority;
		private GARRERIATextCom txtShortName;

		private GARRERIAShadowPanel garreriaShadowPanel2;
		private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel3;
		private GARRERIALabel lblhour_hh;
		private GARRERIA.Base.Controls.GARRERIANumericCom txtBeark_time;

		private GARRERIACheckCom chkIs_leaveReason;
		private GARRERIACheckCom chkIs_not_Overtime;
		private GARRERIACheckCom chkIS_OVERRIDE_SHIFT;
		private GARRERIACheckCom chkIS_NOTICE;
		private System.Windows.Forms.GroupBox groupBox1;
		private GARRERIAComboCom txtcbHr_Reason_Type;


	}
}
