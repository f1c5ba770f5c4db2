namespace GARRERIA.HRMUI.TimeKeeping
{
    partial class FrmHr_Time_Work_Round_EditList
    {
        /// <summary>
        /// Biến quản lý thiết kế.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboThang;
        private GARRERIA.Base.Controls.GARRERIAButton btnAbsent;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboReportPeriodSa;
        private GARRERIA.Base.Controls.GARRERIAButton btnGetDataFromXlsEx;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboThang = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnAbsent = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboReportPeriodSa = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnGetDataFromXlsEx = new GARRERIA.Base.Controls.GARRERIAButton();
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
            this.groupGrid.Location = new System.Drawing.Point(12, 291);
            this.groupGrid.Size = new System.Drawing.Size(1120, 156);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(1146, 447);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1130, 5);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.btnGetDataFromXlsEx);
            this.groupTop.Controls.Add(this.cboReportPeriodSa);
            this.groupTop.Controls.Add(this.btnAbsent);
            this.groupTop.Controls.Add(this.cboThang);
            this.groupTop.Size = new System.Drawing.Size(1120, 145);
            // 
            // cboThang
            // 
            this.cboThang.BackColor = System.Drawing.Color.Transparent;
            this.cboThang.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboThang.HelpText = "";
            this.cboThang.LabelLength = 60;
            this.cboThang.LabelText = "Kỳ báo cáo";
            this.cboThang.Location = new System.Drawing.Point(15, 10);
            this.cboThang.Name = "cboThang";
            this.cboThang.Size = new System.Drawing.Size(227, 20);
            this.cboThang.TabIndex = 43;
            this.cboThang.Text = "Kỳ báo cáo";
            this.cboThang.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboGroup_ComboChanged);
            // 
            // btnAbsent
            // 
            this.btnAbsent.HelpText = "";
            this.btnAbsent.Location = new System.Drawing.Point(245, 36);
            this.btnAbsent.Name = "btnAbsent";
            this.btnAbsent.Size = new System.Drawing.Size(220, 23);
            this.btnAbsent.TabIndex = 15;
            this.btnAbsent.Text = "Cập nhật";
            this.btnAbsent.Click += new System.EventHandler(this.btnAbsent_Click);
            // 
            // cboReportPeriodSa
            // 
            this.cboReportPeriodSa.BackColor = System.Drawing.Color.Transparent;
            this.cboReportPeriodSa.HelpText = "";
            this.cboReportPeriodSa.IsChanged = false;
            this.cboReportPeriodSa.LabelText = "NGÀY";
            this.cboReportPeriodSa.Location = new System.Drawing.Point(245, 11);
            this.cboReportPeriodSa.Name = "cboReportPeriodSa";
            this.cboReportPeriodSa.Size = new System.Drawing.Size(350, 20);
            this.cboReportPeriodSa.TabIndex = 44;
            this.cboReportPeriodSa.Text = "NGÀY";
            // 
            // btnGetDataFromXlsEx
            // 
            this.btnGetDataFromXlsEx.HelpText = "";
            this.btnGetDataFromXlsEx.Location = new System.Drawing.Point(470, 36);
            this.btnGetDataFromXlsEx.Name = "btnGetDataFromXlsEx";
            this.btnGetDataFromXlsEx.Size = new System.Drawing.Size(125, 23);
            this.btnGetDataFromXlsEx.TabIndex = 17;
            this.btnGetDataFromXlsEx.Text = "Nạp dữ liệu từ Excel";
            this.btnGetDataFromXlsEx.Click += new System.EventHandler(this.btnGetDataFromXlsEx_Click);
            // 
            // FrmHr_Time_Work_Round_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1146, 467);
            this.Name = "FrmHr_Time_Work_Round_EditList";
            this.Text = "FrmHr_Time_Work_Round_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
