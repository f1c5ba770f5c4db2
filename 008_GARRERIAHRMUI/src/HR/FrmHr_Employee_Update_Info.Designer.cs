namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Employee_Update_Info
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.HrToolBar = new GARRERIA.Base.Forms.GARRERIAEditFormToolbar();
            this.tabPageOther = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl8 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.tabPageProcess = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupControl5 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.groupControl6 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.groupControl11 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.tabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.tabControl = new GARRERIA.Base.Controls.GARRERIATabControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.tabPageOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.tabPageProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl11)).BeginInit();
            this.tabPageInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.tabControl);
            this.groupBox.Controls.Add(this.HrToolBar);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "DevExpress Style";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(984, 611);
            // 
            // HrToolBar
            // 
            this.HrToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.HrToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.HrToolBar.Location = new System.Drawing.Point(0, 0);
            this.HrToolBar.MsgEnable = true;
            this.HrToolBar.Name = "HrToolBar";
            this.HrToolBar.Size = new System.Drawing.Size(984, 31);
            this.HrToolBar.TabIndex = 0;
            this.HrToolBar.ItemClick += new GARRERIA.Base.Controls.ItemClickEventHandler(this.toolBar_ItemClick);
            // 
            // tabPageOther
            // 
            this.tabPageOther.Controls.Add(this.groupControl8);
            this.tabPageOther.Name = "tabPageOther";
            this.tabPageOther.Size = new System.Drawing.Size(878, 574);
            this.tabPageOther.Text = "Other information";
            // 
            // groupControl8
            // 
            this.groupControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl8.FireScrollEventOnMouseWheel = true;
            this.groupControl8.Location = new System.Drawing.Point(0, 0);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(878, 574);
            this.groupControl8.TabIndex = 0;
            this.groupControl8.Text = "Other details";
            // 
            // tabPageProcess
            // 
            this.tabPageProcess.Controls.Add(this.splitContainer1);
            this.tabPageProcess.Name = "tabPageProcess";
            this.tabPageProcess.Size = new System.Drawing.Size(878, 574);
            this.tabPageProcess.Text = "Working process";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupControl11);
            this.splitContainer1.Size = new System.Drawing.Size(878, 574);
            this.splitContainer1.SplitterDistance = 380;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupControl5);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.groupControl6);
            this.splitContainer2.Size = new System.Drawing.Size(878, 380);
            this.splitContainer2.SplitterDistance = 190;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupControl5
            // 
            this.groupControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl5.Location = new System.Drawing.Point(0, 0);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(878, 190);
            this.groupControl5.TabIndex = 0;
            this.groupControl5.Text = "Position";
            // 
            // groupControl6
            // 
            this.groupControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl6.Location = new System.Drawing.Point(0, 0);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(878, 186);
            this.groupControl6.TabIndex = 0;
            this.groupControl6.Text = "Status";
            // 
            // groupControl11
            // 
            this.groupControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl11.Location = new System.Drawing.Point(0, 0);
            this.groupControl11.Name = "groupControl11";
            this.groupControl11.Size = new System.Drawing.Size(878, 190);
            this.groupControl11.TabIndex = 0;
            this.groupControl11.Text = "Contract";
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.groupControl2);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Size = new System.Drawing.Size(878, 574);
            this.tabPageInfo.Text = "General information";
            // 
            // groupControl2
            // 
            this.groupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.FireScrollEventOnMouseWheel = true;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(878, 574);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "General information";
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.tabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.tabControl.Location = new System.Drawing.Point(0, 31);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageInfo;
            this.tabControl.Size = new System.Drawing.Size(984, 580);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageInfo,
            this.tabPageProcess,
            this.tabPageOther});
            // 
            // FrmHr_Employee_Update_Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 611);
            this.Name = "FrmHr_Employee_Update_Info";
            this.Text = "FrmHr_Employee_Update_Info";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.tabPageOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.tabPageProcess.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl11)).EndInit();
            this.tabPageInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public GARRERIA.Base.Forms.GARRERIAEditFormToolbar HrToolBar;
        private GARRERIA.Base.Controls.GARRERIATabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPageInfo;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupControl2;
        private DevExpress.XtraTab.XtraTabPage tabPageProcess;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupControl5;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupControl6;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupControl11;
        private DevExpress.XtraTab.XtraTabPage tabPageOther;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupControl8;
    }
}
