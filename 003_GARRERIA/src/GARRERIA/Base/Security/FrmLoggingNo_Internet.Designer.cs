namespace GARRERIA.Base.Security
{
    partial class FrmLoggingNo_Internet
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoggingNo_Internet));
            this.garreriaShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnShow_GARRERIA = new GARRERIA.Base.Controls.GARRERIAButton();
            this.lbStatus = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreriaShadowPanel2 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.grid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
            this.garreriaShadowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel2)).BeginInit();
            this.garreriaShadowPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // garreriaShadowPanel1
            // 
            this.garreriaShadowPanel1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.Appearance.Options.UseBackColor = true;
            this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel1.Controls.Add(this.btnShow_GARRERIA);
            this.garreriaShadowPanel1.Controls.Add(this.lbStatus);
            this.garreriaShadowPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreriaShadowPanel1.Location = new System.Drawing.Point(0, 0);
            this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this.garreriaShadowPanel1.NoBorderColor = true;
            this.garreriaShadowPanel1.Size = new System.Drawing.Size(882, 41);
            this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.TabIndex = 0;
            // 
            // btnShow_GARRERIA
            // 
            this.btnShow_GARRERIA.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnShow_GARRERIA.HelpText = "";
            this.btnShow_GARRERIA.Image = ((System.Drawing.Image)(resources.GetObject("btnShow_GARRERIA.Image")));
            this.btnShow_GARRERIA.Location = new System.Drawing.Point(413, 0);
            this.btnShow_GARRERIA.Name = "btnShow_GARRERIA";
            this.btnShow_GARRERIA.Size = new System.Drawing.Size(153, 41);
            this.btnShow_GARRERIA.TabIndex = 1;
            this.btnShow_GARRERIA.Text = "Chạy phần mềm GARRERIA";
            this.btnShow_GARRERIA.Click += new System.EventHandler(this.btnShow_GARRERIA_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatus.ForeColor = System.Drawing.Color.Red;
            this.lbStatus.HelpText = "";
            this.lbStatus.Location = new System.Drawing.Point(0, 0);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(413, 41);
            this.lbStatus.TabIndex = 0;
            this.lbStatus.Text = "Chưa kết nối được vào phần mềm GARRERIA";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // garreriaShadowPanel2
            // 
            this.garreriaShadowPanel2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel2.Appearance.Options.UseBackColor = true;
            this.garreriaShadowPanel2.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel2.Controls.Add(this.grid);
            this.garreriaShadowPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.garreriaShadowPanel2.Location = new System.Drawing.Point(0, 41);
            this.garreriaShadowPanel2.Name = "garreriaShadowPanel2";
            this.garreriaShadowPanel2.NoBorderColor = true;
            this.garreriaShadowPanel2.Size = new System.Drawing.Size(882, 267);
            this.garreriaShadowPanel2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel2.TabIndex = 0;
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(882, 267);
            this.grid.TabIndex = 0;
            // 
            // alertControl1
            // 
            this.alertControl1.BeforeFormShow += new DevExpress.XtraBars.Alerter.AlertFormEventHandler(this.alertControl1_BeforeFormShow);
            this.alertControl1.FormClosing += new DevExpress.XtraBars.Alerter.AlertFormClosingEventHandler(this.alertControl1_FormClosing);
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmLoggingNo_Internet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 308);
            this.Controls.Add(this.garreriaShadowPanel2);
            this.Controls.Add(this.garreriaShadowPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLoggingNo_Internet";
            this.ShowInTaskbar = true;
            this.Text = "Hiển thị cuộc gọi ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDm_Pr_Detail_Phone_Log_No_Internet_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
            this.garreriaShadowPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel2)).EndInit();
            this.garreriaShadowPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel1;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel2;
        private GARRERIA.Base.Controls.GARRERIADataGrid grid;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private GARRERIA.Base.Controls.GARRERIALabel lbStatus;
        private System.Windows.Forms.Timer timer1;
        private GARRERIA.Base.Controls.GARRERIAButton btnShow_GARRERIA;
    }
}
