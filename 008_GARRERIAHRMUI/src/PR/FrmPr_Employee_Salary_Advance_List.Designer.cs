namespace GARRERIA.HRMUI.PR
{
    partial class FrmPr_Employee_Salary_Advance_List
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Base.Controls.GARRERIASingleComboCom cmbReportPeriod;
        private Base.Controls.GARRERIAButton btnNhat;
        private Base.Controls.GARRERIADateCom dateEndReport;
        private Base.Controls.GARRERIADateCom dateStartReport;
        private Base.Controls.GARRERIAButton btnGetData;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Advance_List));
            this.cmbReportPeriod = new Base.Controls.GARRERIASingleComboCom();
            this.dateStartReport = new Base.Controls.GARRERIADateCom();
            this.dateEndReport = new Base.Controls.GARRERIADateCom();
            this.btnNhat = new Base.Controls.GARRERIAButton();
            this.btnGetData = new Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.toolbar.Size = new System.Drawing.Size(969, 27);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 27);
            this.palMain.Margin = new System.Windows.Forms.Padding(0);
            this.palMain.Size = new System.Drawing.Size(969, 486);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(0);
            this.split.Size = new System.Drawing.Size(964, 481);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnGetData);
            this.palBottom.Controls.Add(this.btnNhat);
            this.palBottom.Controls.Add(this.dateEndReport);
            this.palBottom.Controls.Add(this.dateStartReport);
            this.palBottom.Controls.Add(this.cmbReportPeriod);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 0);
            this.palBottom.Margin = new System.Windows.Forms.Padding(0);
            this.palBottom.Size = new System.Drawing.Size(969, 30);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(695, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(0);
            this.palRight.Size = new System.Drawing.Size(274, 481);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(697, 0);
            this.splitRight.Margin = new System.Windows.Forms.Padding(0);
            this.splitRight.Size = new System.Drawing.Size(5, 481);
            // 
            // cmbReportPeriod
            // 
            this.cmbReportPeriod.HelpText = "";
            this.cmbReportPeriod.LabelLength = 280;
            this.cmbReportPeriod.LabelText = "Chọn";
            this.cmbReportPeriod.Location = new System.Drawing.Point(8, 5);
            this.cmbReportPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cmbReportPeriod.Name = "cmbReportPeriod";
            this.cmbReportPeriod.Size = new System.Drawing.Size(150, 20);
            this.cmbReportPeriod.TabIndex = 0;
            this.cmbReportPeriod.Text = "Chọn";
            this.cmbReportPeriod.ComboChange += new Base.Controls.ComboChangedEventHandler(this.cmbReportPeriod_ComboChange);
            // 
            // dateStartReport
            // 
            this.dateStartReport.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateStartReport.HelpText = "";
            this.dateStartReport.IsChanged = false;
            this.dateStartReport.LabelLength = 70;
            this.dateStartReport.LabelText = "Tháng";
            this.dateStartReport.Location = new System.Drawing.Point(238, 5);
            this.dateStartReport.Margin = new System.Windows.Forms.Padding(4);
            this.dateStartReport.Name = "dateStartReport";
            this.dateStartReport.Size = new System.Drawing.Size(152, 20);
            this.dateStartReport.TabIndex = 1;
            this.dateStartReport.Text = "Tháng";
            // 
            // dateEndReport
            // 
            this.dateEndReport.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateEndReport.HelpText = "";
            this.dateEndReport.IsChanged = false;
            this.dateEndReport.LabelLength = 35;
            this.dateEndReport.LabelText = "Đến";
            this.dateEndReport.Location = new System.Drawing.Point(391, 5);
            this.dateEndReport.Margin = new System.Windows.Forms.Padding(4);
            this.dateEndReport.Name = "dateEndReport";
            this.dateEndReport.Size = new System.Drawing.Size(153, 20);
            this.dateEndReport.TabIndex = 2;
            this.dateEndReport.Text = "Đến";
            // 
            // btnNhat
            // 
            this.btnNhat.Appearance.Options.UseTextOptions = true;
            this.btnNhat.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnNhat.HelpText = "";
            this.btnNhat.Location = new System.Drawing.Point(550, 1);
            this.btnNhat.Margin = new System.Windows.Forms.Padding(4);
            this.btnNhat.Name = "btnNhat";
            this.btnNhat.Size = new System.Drawing.Size(69, 30);
            this.btnNhat.TabIndex = 3;
            this.btnNhat.Text = "Nhật";
            this.btnNhat.Click += new System.EventHandler(this.btnNhat_Click);
            // 
            // btnGetData
            // 
            this.btnGetData.Appearance.Options.UseTextOptions = true;
            this.btnGetData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnGetData.HelpText = "";
            this.btnGetData.Image = ((System.Drawing.Image)(resources.GetObject("btnGetData.Image")));
            this.btnGetData.Location = new System.Drawing.Point(623, 1);
            this.btnGetData.Margin = new System.Windows.Forms.Padding(4);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(123, 27);
            this.btnGetData.TabIndex = 4;
            this.btnGetData.Text = "Lấy dữ liệu";
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // FrmPr_Employee_Salary_Advance_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 513);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FrmPr_Employee_Salary_Advance_List";
            this.Text = "FrmPr_Employee_Salary_Advance_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
