namespace GARRERIA.POSUI.Sale
{
    partial class FrmPos_Sale_Service_List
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPos_Sale_Service_List));
            this.btnView = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtDayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.lbGiay = new GARRERIA.Base.Controls.GARRERIALabel();
            this.txtTimeUpdateServer = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1085, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 65);
            this.palMain.Size = new System.Drawing.Size(1085, 450);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 450);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.lbGiay);
            this.palBottom.Controls.Add(this.txtTimeUpdateServer);
            this.palBottom.Controls.Add(this.btnView);
            this.palBottom.Controls.Add(this.txtDayEnd);
            this.palBottom.Controls.Add(this.txtDayStart);
            this.palBottom.Controls.Add(this.cboPeriod);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 26);
            this.palBottom.Size = new System.Drawing.Size(1085, 39);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(918, 0);
            this.palRight.Size = new System.Drawing.Size(167, 450);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(913, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 450);
            // 
            // btnView
            // 
            this.btnView.HelpText = "";
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.Location = new System.Drawing.Point(586, 4);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(82, 26);
            this.btnView.TabIndex = 51;
            this.btnView.Text = "Lọc";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // txtDayEnd
            // 
            this.txtDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.txtDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDayEnd.HelpText = "";
            this.txtDayEnd.IsChanged = false;
            this.txtDayEnd.LabelLength = 60;
            this.txtDayEnd.LabelText = "Đến ngày";
            this.txtDayEnd.Location = new System.Drawing.Point(420, 7);
            this.txtDayEnd.Name = "txtDayEnd";
            this.txtDayEnd.Size = new System.Drawing.Size(160, 20);
            this.txtDayEnd.TabIndex = 50;
            this.txtDayEnd.Text = "Đến ngày";
            // 
            // txtDayStart
            // 
            this.txtDayStart.BackColor = System.Drawing.Color.Transparent;
            this.txtDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDayStart.HelpText = "";
            this.txtDayStart.IsChanged = false;
            this.txtDayStart.LabelLength = 60;
            this.txtDayStart.LabelText = "Từ ngày";
            this.txtDayStart.Location = new System.Drawing.Point(242, 7);
            this.txtDayStart.Name = "txtDayStart";
            this.txtDayStart.Size = new System.Drawing.Size(160, 20);
            this.txtDayStart.TabIndex = 49;
            this.txtDayStart.Text = "Từ ngày";
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelLength = 70;
            this.cboPeriod.LabelText = "Kỳ số liệu:";
            this.cboPeriod.Location = new System.Drawing.Point(12, 7);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(214, 20);
            this.cboPeriod.TabIndex = 48;
            this.cboPeriod.Text = "Kỳ số liệu:";
            // 
            // lbGiay
            // 
            this.lbGiay.AutoSize = true;
            this.lbGiay.HelpText = "";
            this.lbGiay.Location = new System.Drawing.Point(924, 11);
            this.lbGiay.Name = "lbGiay";
            this.lbGiay.Size = new System.Drawing.Size(28, 13);
            this.lbGiay.TabIndex = 53;
            this.lbGiay.Text = "Giây";
            // 
            // txtTimeUpdateServer
            // 
            this.txtTimeUpdateServer.BackColor = System.Drawing.Color.Transparent;
            this.txtTimeUpdateServer.HelpText = "";
            this.txtTimeUpdateServer.IsChanged = false;
            this.txtTimeUpdateServer.LabelLength = 180;
            this.txtTimeUpdateServer.LabelText = "Thời gian cập nhật lại thông tin";
            this.txtTimeUpdateServer.Location = new System.Drawing.Point(683, 7);
            this.txtTimeUpdateServer.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTimeUpdateServer.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTimeUpdateServer.Name = "txtTimeUpdateServer";
            this.txtTimeUpdateServer.Size = new System.Drawing.Size(235, 20);
            this.txtTimeUpdateServer.TabIndex = 52;
            this.txtTimeUpdateServer.Text = "Thời gian cập nhật lại thông tin";
            this.txtTimeUpdateServer.Validated += new System.EventHandler(this.txtTimeUpdateServer_Validated);
            // 
            // alertControl1
            // 
            this.alertControl1.ButtonClick += new DevExpress.XtraBars.Alerter.AlertButtonClickEventHandler(this.alertControl1_ButtonClick);
            this.alertControl1.BeforeFormShow += new DevExpress.XtraBars.Alerter.AlertFormEventHandler(this.alertControl1_BeforeFormShow);
            this.alertControl1.FormClosing += new DevExpress.XtraBars.Alerter.AlertFormClosingEventHandler(this.alertControl1_FormClosing);
            // 
            // FrmPos_Sale_Service_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1085, 515);
            this.Name = "FrmPos_Sale_Service_List";
            this.Text = "Hạng mục kiểm tra bảo dưỡng";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            this.palBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
