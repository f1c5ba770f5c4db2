using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.JobOfferManagement
{
    partial class FrmJob_Production_Detail_List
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJob_Production_Detail_List));
            this.btnDevice = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboDevice = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnAutoLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.dateTextbox1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateTextbox2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.toolbar.Size = new System.Drawing.Size(1132, 24);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(2, 53);
            this.palMain.Margin = new System.Windows.Forms.Padding(2);
            this.palMain.Size = new System.Drawing.Size(899, 347);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(2);
            this.split.Size = new System.Drawing.Size(6, 347);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnAutoLoad);
            this.palBottom.Controls.Add(this.cboReportPeriod);
            this.palBottom.Controls.Add(this.dateTextbox1);
            this.palBottom.Controls.Add(this.dateTextbox2);
            this.palBottom.Controls.Add(this.btnDevice);
            this.palBottom.Controls.Add(this.cboDevice);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(2, 400);
            this.palBottom.Margin = new System.Windows.Forms.Padding(2);
            this.palBottom.Size = new System.Drawing.Size(1128, 38);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(905, 53);
            this.palRight.Margin = new System.Windows.Forms.Padding(2);
            this.palRight.Size = new System.Drawing.Size(225, 347);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(896, 53);
            this.splitRight.Margin = new System.Windows.Forms.Padding(2);
            this.splitRight.Size = new System.Drawing.Size(9, 347);
            // 
            // btnDevice
            // 
            this.btnDevice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDevice.HelpText = "";
            this.btnDevice.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDevice.ImageOptions.Image")));
            this.btnDevice.Location = new System.Drawing.Point(2, 8);
            this.btnDevice.Margin = new System.Windows.Forms.Padding(2);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(117, 22);
            this.btnDevice.TabIndex = 14;
            this.btnDevice.Text = "Kết nối thiết bị";
            this.btnDevice.Visible = false;
            this.btnDevice.Click += new System.EventHandler(this.btnDevice_Click);
            // 
            // cboDevice
            // 
            this.cboDevice.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cboDevice.BackColor = System.Drawing.Color.Transparent;
            this.cboDevice.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboDevice.HelpText = "";
            this.cboDevice.IsChanged = true;
            this.cboDevice.LabelLength = 200;
            this.cboDevice.LabelText = "Đầu đọc thẻ phòng 502A";
            this.cboDevice.Location = new System.Drawing.Point(101, 9);
            this.cboDevice.Margin = new System.Windows.Forms.Padding(2);
            this.cboDevice.Name = "cboDevice";
            this.cboDevice.Size = new System.Drawing.Size(292, 22);
            this.cboDevice.TabIndex = 13;
            this.cboDevice.Text = "Đầu đọc thẻ phòng 502A";
            this.cboDevice.Visible = false;
            // 
            // btnAutoLoad
            // 
            this.btnAutoLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoLoad.HelpText = "";
            this.btnAutoLoad.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoLoad.ImageOptions.Image")));
            this.btnAutoLoad.Location = new System.Drawing.Point(833, 10);
            this.btnAutoLoad.Margin = new System.Windows.Forms.Padding(2);
            this.btnAutoLoad.Name = "btnAutoLoad";
            this.btnAutoLoad.ShowToolTips = false;
            this.btnAutoLoad.Size = new System.Drawing.Size(48, 20);
            this.btnAutoLoad.TabIndex = 17;
            this.btnAutoLoad.Text = "Autoload";
            this.btnAutoLoad.Click += new System.EventHandler(this.btnAutoLoad_Click);
            // 
            // cboReportPeriod
            // 
            this.cboReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReportPeriod.HelpText = "";
            this.cboReportPeriod.LabelText = "Kỳ báo cáo";
            this.cboReportPeriod.Location = new System.Drawing.Point(392, 9);
            this.cboReportPeriod.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboReportPeriod.Name = "cboReportPeriod";
            this.cboReportPeriod.Size = new System.Drawing.Size(213, 20);
            this.cboReportPeriod.TabIndex = 16;
            this.cboReportPeriod.Text = "Kỳ báo cáo";
            this.cboReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboReportPeriod_ComboChange);
            // 
            // dateTextbox1
            // 
            this.dateTextbox1.BackColor = System.Drawing.Color.Transparent;
            this.dateTextbox1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateTextbox1.HelpText = "";
            this.dateTextbox1.IsChanged = true;
            this.dateTextbox1.LabelText = "Đến ngày";
            this.dateTextbox1.Location = new System.Drawing.Point(191, 9);
            this.dateTextbox1.Margin = new System.Windows.Forms.Padding(2);
            this.dateTextbox1.Name = "dateTextbox1";
            this.dateTextbox1.Size = new System.Drawing.Size(200, 20);
            this.dateTextbox1.TabIndex = 15;
            this.dateTextbox1.Text = "Đến ngày";
            // 
            // dateTextbox2
            // 
            this.dateTextbox2.BackColor = System.Drawing.Color.Transparent;
            this.dateTextbox2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateTextbox2.HelpText = "";
            this.dateTextbox2.IsChanged = true;
            this.dateTextbox2.LabelText = "Từ ngày";
            this.dateTextbox2.Location = new System.Drawing.Point(0, 9);
            this.dateTextbox2.Margin = new System.Windows.Forms.Padding(2);
            this.dateTextbox2.Name = "dateTextbox2";
            this.dateTextbox2.Size = new System.Drawing.Size(187, 20);
            this.dateTextbox2.TabIndex = 14;
            this.dateTextbox2.Text = "Từ ngày";
            // 
            // FrmJob_Production_Detail_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1132, 440);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmJob_Production_Detail_List";
            this.Text = "FrmJob_Production_Detail_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIAButton btnDevice;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboDevice;
        private GARRERIASingleComboCom cboReportPeriod;
        private GARRERIADateCom dateTextbox1;
        private GARRERIADateCom dateTextbox2;
        private GARRERIAButton btnAutoLoad;
    }
}
