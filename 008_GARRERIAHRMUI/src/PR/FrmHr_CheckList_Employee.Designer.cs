namespace GARRERIA.HRMUI.PR
{
    partial class FrmHr_CheckList_Employee
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_CheckList_Employee));
            this.LoadDataBtn = new GARRERIA.Base.Controls.GARRERIAButton();
            this.SheetFileCbx = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnKetNoi = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSave = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1006, 30);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Size = new System.Drawing.Size(283, 109);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(283, 3);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Controls.Add(this.SheetFileCbx);
            this.palBottom.Controls.Add(this.btnKetNoi);
            this.palBottom.Controls.Add(this.LoadDataBtn);
            this.palBottom.Controls.Add(this.btnSave);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Left;
            this.palBottom.Location = new System.Drawing.Point(0, 0);
            this.palBottom.Size = new System.Drawing.Size(288, 488);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(289, 18);
            this.palRight.Size = new System.Drawing.Size(717, 470);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(283, 0);
            this.splitRight.Size = new System.Drawing.Size(6, 470);
            // 
            // LoadDataBtn
            // 
            this.LoadDataBtn.HelpText = "";
            this.LoadDataBtn.Image = ((System.Drawing.Image)(resources.GetObject("LoadDataBtn.Image")));
            this.LoadDataBtn.Location = new System.Drawing.Point(3, 60);
            this.LoadDataBtn.Name = "LoadDataBtn";
            this.LoadDataBtn.Size = new System.Drawing.Size(130, 23);
            this.LoadDataBtn.TabIndex = 2;
            this.LoadDataBtn.Text = "LoadDataBtn";
            this.LoadDataBtn.ToolTip = "LabelOpenFileImport";
            this.LoadDataBtn.Click += new System.EventHandler(this.LoadDataBtn_Click);
            // 
            // SheetFileCbx
            // 
            this.SheetFileCbx.BackColor = System.Drawing.Color.Transparent;
            this.SheetFileCbx.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.SheetFileCbx.HelpText = "";
            this.SheetFileCbx.IsChanged = false;
            this.SheetFileCbx.LabelLength = 60;
            this.SheetFileCbx.LabelText = "Sheet";
            this.SheetFileCbx.Location = new System.Drawing.Point(3, 30);
            this.SheetFileCbx.Name = "SheetFileCbx";
            this.SheetFileCbx.Size = new System.Drawing.Size(280, 24);
            this.SheetFileCbx.TabIndex = 5;
            this.SheetFileCbx.Text = "Sheet";
            // 
            // btnKetNoi
            // 
            this.btnKetNoi.HelpText = "";
            this.btnKetNoi.Image = ((System.Drawing.Image)(resources.GetObject("btnKetNoi.Image")));
            this.btnKetNoi.Location = new System.Drawing.Point(139, 60);
            this.btnKetNoi.Name = "btnKetNoi";
            this.btnKetNoi.Size = new System.Drawing.Size(144, 23);
            this.btnKetNoi.TabIndex = 4;
            this.btnKetNoi.Text = "btnKetNoi";
            this.btnKetNoi.ToolTip = "LabelConnect";
            this.btnKetNoi.Click += new System.EventHandler(this.btnKetNoi_Click);
            // 
            // btnSave
            // 
            this.btnSave.HelpText = "";
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(3, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "&Save";
            this.btnSave.ToolTip = "LabelSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmHr_CheckList_Employee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 518);
            this.Name = "FrmHr_CheckList_Employee";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmHr_Employee_Rules";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private GARRERIA.Base.Controls.GARRERIAButton LoadDataBtn;
        private GARRERIA.Base.Controls.GARRERIAComboCom SheetFileCbx;
        private GARRERIA.Base.Controls.GARRERIAButton btnKetNoi;
        private GARRERIA.Base.Controls.GARRERIAButton btnSave;
    }
}
