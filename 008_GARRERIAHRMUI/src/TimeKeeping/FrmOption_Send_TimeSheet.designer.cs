using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.TimeKeeping
{
    partial class FrmOption_Send_TimeSheet
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOption_Send_TimeSheet));
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaGroupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.checkBox_NoCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkCom_CC_CO = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkCom_HasHolidays = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkCom_AutoSend = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkCom_ForGetHoliday = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.garreriaCheckCom1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.checkCom_After60 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.garreriaGroupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btFind = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).BeginInit();
            this.garreriaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox2)).BeginInit();
            this.garreriaGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(198, 12);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 30);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Đóng";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(59, 12);
            this.btnOK.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(132, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Gửi Timesheet";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // garreriaGroupBox1
            // 
            this.garreriaGroupBox1.Controls.Add(this.checkBox_NoCheck);
            this.garreriaGroupBox1.Controls.Add(this.checkCom_CC_CO);
            this.garreriaGroupBox1.Controls.Add(this.checkCom_HasHolidays);
            this.garreriaGroupBox1.Controls.Add(this.checkCom_AutoSend);
            this.garreriaGroupBox1.Controls.Add(this.checkCom_ForGetHoliday);
            this.garreriaGroupBox1.Controls.Add(this.garreriaCheckCom1);
            this.garreriaGroupBox1.Controls.Add(this.checkCom_After60);
            this.garreriaGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreriaGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.garreriaGroupBox1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.garreriaGroupBox1.Name = "garreriaGroupBox1";
            this.garreriaGroupBox1.Size = new System.Drawing.Size(412, 208);
            this.garreriaGroupBox1.TabIndex = 1;
            // 
            // checkBox_NoCheck
            // 
            this.checkBox_NoCheck.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_NoCheck.HelpText = "";
            this.checkBox_NoCheck.LabelLenght = 300;
            this.checkBox_NoCheck.LabelText = "Gửi lại timesheet đối với nhân viên không chấm công";
            this.checkBox_NoCheck.Location = new System.Drawing.Point(12, 154);
            this.checkBox_NoCheck.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.checkBox_NoCheck.Name = "checkBox_NoCheck";
            this.checkBox_NoCheck.Size = new System.Drawing.Size(387, 40);
            this.checkBox_NoCheck.TabIndex = 0;
            this.checkBox_NoCheck.Text = "Gửi lại timesheet đối với nhân viên không chấm công";
            this.toolTipController.SetTitle(this.checkBox_NoCheck, "System.Windows.Forms.Control");
            // 
            // checkCom_CC_CO
            // 
            this.checkCom_CC_CO.BackColor = System.Drawing.Color.Transparent;
            this.checkCom_CC_CO.HelpText = "";
            this.checkCom_CC_CO.LabelLenght = 100;
            this.checkCom_CC_CO.LabelText = "CC quản lý ";
            this.checkCom_CC_CO.Location = new System.Drawing.Point(12, 109);
            this.checkCom_CC_CO.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.checkCom_CC_CO.Name = "checkCom_CC_CO";
            this.checkCom_CC_CO.Size = new System.Drawing.Size(387, 40);
            this.checkCom_CC_CO.TabIndex = 0;
            this.checkCom_CC_CO.Text = "CC quản lý ";
            this.toolTipController.SetTitle(this.checkCom_CC_CO, "System.Windows.Forms.Control");
            // 
            // checkCom_HasHolidays
            // 
            this.checkCom_HasHolidays.BackColor = System.Drawing.Color.Transparent;
            this.checkCom_HasHolidays.HelpText = "";
            this.checkCom_HasHolidays.LabelLenght = 300;
            this.checkCom_HasHolidays.LabelText = "Chỉ gửi đối với các nhân viên không có ngày lễ";
            this.checkCom_HasHolidays.Location = new System.Drawing.Point(12, 64);
            this.checkCom_HasHolidays.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.checkCom_HasHolidays.Name = "checkCom_HasHolidays";
            this.checkCom_HasHolidays.Size = new System.Drawing.Size(387, 40);
            this.checkCom_HasHolidays.TabIndex = 0;
            this.checkCom_HasHolidays.Text = "Chỉ gửi đối với các nhân viên không có ngày lễ";
            // 
            // checkCom_AutoSend
            // 
            this.checkCom_AutoSend.BackColor = System.Drawing.Color.Transparent;
            this.checkCom_AutoSend.HelpText = "";
            this.checkCom_AutoSend.LabelLenght = 300;
            this.checkCom_AutoSend.LabelText = "Bật tự động gửi mail timesheet";
            this.checkCom_AutoSend.Location = new System.Drawing.Point(12, 154);
            this.checkCom_AutoSend.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.checkCom_AutoSend.Name = "checkCom_AutoSend";
            this.checkCom_AutoSend.Size = new System.Drawing.Size(387, 40);
            this.checkCom_AutoSend.TabIndex = 0;
            this.checkCom_AutoSend.Text = "Bật tự động gửi mail timesheet";
            this.toolTipController.SetTitle(this.checkCom_AutoSend, "System.Windows.Forms.Control");
            // 
            // checkCom_ForGetHoliday
            // 
            this.checkCom_ForGetHoliday.BackColor = System.Drawing.Color.Transparent;
            this.checkCom_ForGetHoliday.HelpText = "";
            this.checkCom_ForGetHoliday.LabelLenght = 300;
            this.checkCom_ForGetHoliday.LabelText = "Chỉ gửi đối với các nhân viên có ngày nghỉ bù";
            this.checkCom_ForGetHoliday.Location = new System.Drawing.Point(12, 19);
            this.checkCom_ForGetHoliday.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.checkCom_ForGetHoliday.Name = "checkCom_ForGetHoliday";
            this.checkCom_ForGetHoliday.Size = new System.Drawing.Size(387, 40);
            this.checkCom_ForGetHoliday.TabIndex = 0;
            this.checkCom_ForGetHoliday.Text = "Chỉ gửi đối với các nhân viên có ngày nghỉ bù";
            // 
            // garreriaCheckCom1
            // 
            this.garreriaCheckCom1.BackColor = System.Drawing.Color.Transparent;
            this.garreriaCheckCom1.HelpText = "";
            this.garreriaCheckCom1.LabelLenght = 100;
            this.garreriaCheckCom1.LabelText = "Về quá sớm";
            this.garreriaCheckCom1.Location = new System.Drawing.Point(12, 64);
            this.garreriaCheckCom1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.garreriaCheckCom1.Name = "garreriaCheckCom1";
            this.garreriaCheckCom1.Size = new System.Drawing.Size(387, 40);
            this.garreriaCheckCom1.TabIndex = 0;
            this.garreriaCheckCom1.Text = "Về quá sớm";
            // 
            // checkCom_After60
            // 
            this.checkCom_After60.BackColor = System.Drawing.Color.Transparent;
            this.checkCom_After60.HelpText = "";
            this.checkCom_After60.LabelLenght = 100;
            this.checkCom_After60.LabelText = "Đi trễ";
            this.checkCom_After60.Location = new System.Drawing.Point(12, 109);
            this.checkCom_After60.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.checkCom_After60.Name = "checkCom_After60";
            this.checkCom_After60.Size = new System.Drawing.Size(387, 40);
            this.checkCom_After60.TabIndex = 0;
            this.checkCom_After60.Text = "Đi trễ";
            // 
            // garreriaGroupBox2
            // 
            this.garreriaGroupBox2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.garreriaGroupBox2.Controls.Add(this.btnFilter);
            this.garreriaGroupBox2.Controls.Add(this.btFind);
            this.garreriaGroupBox2.Controls.Add(this.btnCancel);
            this.garreriaGroupBox2.Controls.Add(this.btnOK);
            this.garreriaGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.garreriaGroupBox2.Location = new System.Drawing.Point(0, 208);
            this.garreriaGroupBox2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.garreriaGroupBox2.Name = "garreriaGroupBox2";
            this.garreriaGroupBox2.Size = new System.Drawing.Size(412, 52);
            this.garreriaGroupBox2.TabIndex = 0;
            this.garreriaGroupBox2.Text = "";
            // 
            // btnFilter
            // 
            this.btnFilter.HelpText = "";
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.Location = new System.Drawing.Point(337, 12);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(30, 30);
            this.btnFilter.TabIndex = 2;
            this.btnFilter.ToolTip = "Xem hình ảnh";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btFind
            // 
            this.btFind.HelpText = "";
            this.btFind.Image = ((System.Drawing.Image)(resources.GetObject("btFind.Image")));
            this.btFind.Location = new System.Drawing.Point(-1000, 12);
            this.btFind.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.btFind.Name = "btFind";
            this.btFind.Size = new System.Drawing.Size(37, 30);
            this.btFind.TabIndex = 3;
            this.btFind.Text = "";
            this.btFind.ToolTip = "Tìm kiếm nhân viên";
            this.btFind.Click += new System.EventHandler(this.cmdFind_Click);
            // 
            // FrmOption_Send_TimeSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 260);
            this.ControlBox = false;
            this.Controls.Add(this.garreriaGroupBox1);
            this.Controls.Add(this.garreriaGroupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "FrmOption_Send_TimeSheet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tùy chọn gửi OT";
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).EndInit();
            this.garreriaGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox2)).EndInit();
            this.garreriaGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
