using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.Training
{
    partial class FrmHr_Training_Employee_Main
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Training_Employee_Main));
            this.btnAdd = new GARRERIAButton();
            this.btnCopy = new GARRERIAButton();
            this.btnRefresh = new GARRERIAButton();
            this.btnDelete = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(245, 71);
            this.groupGrid.Size = new System.Drawing.Size(694, 494);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Location = new System.Drawing.Point(2, 71);
            this.groupBox.Size = new System.Drawing.Size(237, 494);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 494);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.btnDelete);
            this.groupTop.Controls.Add(this.btnRefresh);
            this.groupTop.Controls.Add(this.btnCopy);
            this.groupTop.Controls.Add(this.btnAdd);
            this.groupTop.Size = new System.Drawing.Size(929, 67);
            // 
            // GARRERIA_StartUp_btnAdd
            // 
            this.btnAdd.Appearance.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.HelpText = "";
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("GARRERIA_StartUp_btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(13, 13);
            this.btnAdd.Name = "GARRERIA_StartUp_btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(86, 51);
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Tag = "1";
            this.btnAdd.Text = "Thêm";
            this.btnAdd.ToolTip = "Thêm mới";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // GARRERIA_StartUp_btnCopy
            // 
            this.btnCopy.Appearance.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.btnCopy.Appearance.Options.UseFont = true;
            this.btnCopy.HelpText = "";
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("GARRERIA_StartUp_btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(105, 13);
            this.btnCopy.Name = "GARRERIA_StartUp_btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(86, 51);
            this.btnCopy.TabIndex = 13;
            this.btnCopy.Tag = "3";
            this.btnCopy.Text = "Ẩn bảng";
            this.btnCopy.ToolTip = "Ẩn bảng hiện thị dữ liệu";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // GARRERIA_StartUp_btnRefresh
            // 
            this.btnRefresh.Appearance.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.btnRefresh.Appearance.Options.UseFont = true;
            this.btnRefresh.HelpText = "";
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("GARRERIA_StartUp_btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(197, 13);
            this.btnRefresh.Name = "GARRERIA_StartUp_btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(91, 51);
            this.btnRefresh.TabIndex = 14;
            this.btnRefresh.Tag = "1";
            this.btnRefresh.Text = "Làm mới";
            this.btnRefresh.ToolTip = "Làm mới lại dữ liệu";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // GARRERIA_StartUp_btnDelete
            // 
            this.btnDelete.Appearance.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.btnDelete.Appearance.Options.UseFont = true;
            this.btnDelete.HelpText = "";
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("GARRERIA_StartUp_btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(294, 13);
            this.btnDelete.Name = "GARRERIA_StartUp_btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(86, 51);
            this.btnDelete.TabIndex = 16;
            this.btnDelete.Tag = "1";
            this.btnDelete.Text = "Xóa";
            this.btnDelete.ToolTip = "Xóa bỏ sao hàng  dịch vụ kĩ thuật";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmHr_Training_Employee_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 588);
            this.Name = "FrmHr_Training_Employee_Main";
            this.Text = "FrmHr_Training_Employee_Main";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GARRERIAButton btnAdd;
        private GARRERIAButton btnCopy;
        private GARRERIAButton btnRefresh;
        private GARRERIAButton btnDelete;
    }
}
