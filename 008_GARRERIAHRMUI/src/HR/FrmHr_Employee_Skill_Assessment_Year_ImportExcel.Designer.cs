namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Employee_Skill_Assessment_Year_ImportExcel
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel palTop;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboPeriod;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.palTop = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palTop)).BeginInit();
            this.palTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1000, 40);
            // 
            // palMain
            // 
            this.palMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palMain.Dock = System.Windows.Forms.DockStyle.None;
            this.palMain.Location = new System.Drawing.Point(0, 85);
            this.palMain.Size = new System.Drawing.Size(1000, 420);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 420);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 505);
            this.palBottom.Size = new System.Drawing.Size(1000, 40);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(700, 0);
            this.palRight.Size = new System.Drawing.Size(300, 420);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(695, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 420);
            // 
            // palTop
            // 
            this.palTop.BorderColor = System.Drawing.Color.Empty;
            this.palTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palTop.Controls.Add(this.cboPeriod);
            this.palTop.Location = new System.Drawing.Point(0, 40);
            this.palTop.Name = "palTop";
            this.palTop.NoBorderColor = false;
            this.palTop.ShowCaption = false;
            this.palTop.Size = new System.Drawing.Size(1000, 45);
            this.palTop.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palTop.TabIndex = 4;
            this.palTop.Text = "palTop";
            // 
            // cboPeriod
            // 
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Kỳ đánh giá";
            this.cboPeriod.Location = new System.Drawing.Point(10, 10);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(300, 24);
            this.cboPeriod.TabIndex = 0;
            this.cboPeriod.Text = "Kỳ đánh giá";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_Changed);
            // 
            // FrmHr_Employee_Skill_Assessment_Year_ImportExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 545);
            this.Controls.Add(this.palTop);
            this.Name = "Hr_HCNV_DanhGiaNangLuc";
            this.Text = "Hr_HCNV_DanhGiaNangLuc";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.palTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palTop)).EndInit();
            this.palTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
