using GARRERIA.HRMBusiness.Uniform;

namespace GARRERIA.HRMUI.Uniform
{
    partial class FrmHr_Uniform_Exchange_List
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Uniform_Exchange_List));
            this.FromDateCom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ToDateCom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.comboReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmitemediteList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmieditList = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRegister = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolbar.Size = new System.Drawing.Size(1345, 42);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(4, 42);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1024, 586);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(7, 586);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnRegister);
            this.palBottom.Controls.Add(this.btnRefresh);
            this.palBottom.Controls.Add(this.FromDateCom);
            this.palBottom.Controls.Add(this.ToDateCom);
            this.palBottom.Controls.Add(this.comboReportPeriod);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(4, 628);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4);
            this.palBottom.Size = new System.Drawing.Size(1337, 95);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1031, 42);
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(310, 586);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1027, 42);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitRight.Size = new System.Drawing.Size(4, 586);
            // 
            // FromDateCom
            // 
            this.FromDateCom.BackColor = System.Drawing.Color.Transparent;
            this.FromDateCom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FromDateCom.HelpText = "";
            this.FromDateCom.IsChanged = false;
            this.FromDateCom.LabelLength = 100;
            this.FromDateCom.LabelText = "Từ ngày";
            this.FromDateCom.Location = new System.Drawing.Point(172, 144);
            this.FromDateCom.Margin = new System.Windows.Forms.Padding(4);
            this.FromDateCom.Name = "frmFromDateMonthTerm";
            this.FromDateCom.Size = new System.Drawing.Size(160, 24);
            this.FromDateCom.TabIndex = 16;
            this.FromDateCom.Text = "Từ ngày";
            // 
            // ToDateCom
            // 
            this.ToDateCom.BackColor = System.Drawing.Color.Transparent;
            this.ToDateCom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ToDateCom.HelpText = "";
            this.ToDateCom.IsChanged = false;
            this.ToDateCom.LabelLength = 100;
            this.ToDateCom.LabelText = "Đến ngày";
            this.ToDateCom.Location = new System.Drawing.Point(429, 144);
            this.ToDateCom.Margin = new System.Windows.Forms.Padding(4);
            this.ToDateCom.Name = "frmToDateMonthTerm";
            this.ToDateCom.Size = new System.Drawing.Size(160, 24);
            this.ToDateCom.TabIndex = 18;
            this.ToDateCom.Text = "Đến ngày";
            // 
            // comboReportPeriod
            // 
            this.comboReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.comboReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboReportPeriod.HelpText = "";
            this.comboReportPeriod.LabelLength = 100;
            this.comboReportPeriod.LabelText = "Kỳ báo cáo";
            this.comboReportPeriod.Location = new System.Drawing.Point(172, 176);
            this.comboReportPeriod.Margin = new System.Windows.Forms.Padding(5);
            this.comboReportPeriod.Name = "comboReportPeriod";
            this.comboReportPeriod.Size = new System.Drawing.Size(264, 24);
            this.comboReportPeriod.TabIndex = 2;
            this.comboReportPeriod.Text = "Kỳ báo cáo";
            this.comboReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.comboReportPeriod_ComboChange);
            // 
            // btnRefresh
            // 
            this.btnRefresh.HelpText = "";
            this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.ImageOptions.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(598, 176);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(128, 30);
            this.btnRefresh.TabIndex = 28;
            this.btnRefresh.ToolTip = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmitemediteList,
            this.tsmieditList});
            this.contextMenuStrip1.Name = "Dm_Hr_Contracttype_Menu";
            this.contextMenuStrip1.Size = new System.Drawing.Size(185, 68);
            // 
            // tsmitemediteList
            // 
            this.tsmitemediteList.AccessibleDescription = "";
            this.tsmitemediteList.Image = ((System.Drawing.Image)(resources.GetObject("tsmitemediteList.Image")));
            this.tsmitemediteList.Name = "tsmitemediteList";
            this.tsmitemediteList.Size = new System.Drawing.Size(184, 32);
            this.tsmitemediteList.Tag = "C";
            this.tsmitemediteList.Text = "&Thu hồi";
            this.tsmitemediteList.Click += new System.EventHandler(this.tsmitemediteList_Click);
            // 
            // tsmieditList
            // 
            this.tsmieditList.Image = ((System.Drawing.Image)(resources.GetObject("tsmieditList.Image")));
            this.tsmieditList.Name = "tsmieditList";
            this.tsmieditList.Size = new System.Drawing.Size(184, 32);
            this.tsmieditList.Text = "Hủy &thu hồi";
            this.tsmieditList.Click += new System.EventHandler(this.tsmitemediteList_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Appearance.Options.UseTextOptions = true;
            this.btnRegister.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRegister.HelpText = "";
            this.btnRegister.Location = new System.Drawing.Point(734, 177);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(148, 28);
            this.btnRegister.TabIndex = 29;
            this.btnRegister.Text = "Đăng ký đồng phục";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // FrmHr_Uniform_Exchange_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1345, 727);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "FrmHr_Uniform_Exchange_List";
            this.Text = "FrmHr_Uniform_Exchange_List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmData_FormClosed);
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Base.Controls.GARRERIADateCom FromDateCom;
        private Base.Controls.GARRERIADateCom ToDateCom;
        private Base.Controls.GARRERIASingleComboCom comboReportPeriod;
        private Base.Controls.GARRERIAButton btnRefresh;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmitemediteList;
        private System.Windows.Forms.ToolStripMenuItem tsmieditList;
        private Base.Controls.GARRERIAButton btnRegister;
    }
}
