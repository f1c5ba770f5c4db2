namespace GARRERIA.HRMUI.TimeKeeping
{
    partial class FrmHr_Compensation_List_Em
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Compensation_List_Em));
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chk = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1400, 23);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(2, 2);
            this.palMain.Size = new System.Drawing.Size(152, 121);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(161, 160);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.chk);
            this.palBottom.Controls.Add(this.btnCancel);
            this.palBottom.Controls.Add(this.btnOk);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.None;
            this.palBottom.Location = new System.Drawing.Point(165, 2);
            this.palBottom.Size = new System.Drawing.Size(1230, 52);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(0, 3);
            this.palRight.Size = new System.Drawing.Size(0, 92); ;
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(160, 3);
            this.splitRight.Size = new System.Drawing.Size(5, 58);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.Location = new System.Drawing.Point(5, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(94, 34);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "";
            this.btnOk.ToolTip = "Chọn";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(102, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "";
            this.btnCancel.ToolTip = "";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chk
            // 
            this.chk.BackColor = System.Drawing.Color.Transparent;
            this.chk.HelpText = "";
            this.chk.LabelLenght = 100;
            this.chk.LabelText = "Chọn tất cả";
            this.chk.Location = new System.Drawing.Point(200, 13);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(200, 20);
            this.chk.TabIndex = 2;
            this.chk.Text = "Chọn tất cả";
            this.chk.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // FrmHr_Compensation_List_Em
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1400, 640);
            this.Name = "FrmHr_ListedCode_Em";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bảng mã loại danh mục ngày";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIACheckCom chk;
    }
}
