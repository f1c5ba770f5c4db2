using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.PR
{
    partial class FrmPr_Employee_Salary_List_NS
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private GARRERIAShadowPanel panel;
        private GARRERIACalculatorCom calcPersonMoney;
        private GARRERIAButton btnSearch;
        private GARRERIAComboCom cbbDate;
        private GARRERIADateCom date_End;
        private GARRERIADateCom date_Start;
        private GARRERIANameIDCom txtEmployeeID;
        private GARRERIAButton btnCalculate;
        private GARRERIASingleComboCom cbbReportPeriod;
        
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_List_NS));
            this.panel = new GARRERIAShadowPanel();
            this.calcPersonMoney = new GARRERIACalculatorCom();
            this.btnSearch = new GARRERIAButton();
            this.cbbDate = new GARRERIAComboCom();
            this.date_End = new GARRERIADateCom();
            this.date_Start = new GARRERIADateCom();
            this.txtEmployeeID = new GARRERIANameIDCom();
            this.btnCalculate = new GARRERIAButton();
            this.cbbReportPeriod = new GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1400, 31);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 31);
            this.palMain.Size = new System.Drawing.Size(1400, 696);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1397, 694);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 727);
            this.palBottom.Size = new System.Drawing.Size(1400, 94);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1122, 2);
            this.palRight.Size = new System.Drawing.Size(278, 821);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1119, 2);
            this.splitRight.Size = new System.Drawing.Size(3, 821);
            // 
            // panel
            // 
            this.panel.BorderColor = System.Drawing.Color.Empty;
            this.panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel.Controls.Add(this.calcPersonMoney);
            this.panel.Controls.Add(this.btnSearch);
            this.panel.Controls.Add(this.cbbDate);
            this.panel.Controls.Add(this.date_End);
            this.panel.Controls.Add(this.date_Start);
            this.panel.Controls.Add(this.txtEmployeeID);
            this.panel.Controls.Add(this.btnCalculate);
            this.panel.Controls.Add(this.cbbReportPeriod);
            this.panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel.Location = new System.Drawing.Point(0, 31);
            this.panel.Name = "panel";
            this.panel.NoBorderColor = false;
            this.panel.ShowCaption = false;
            this.panel.Size = new System.Drawing.Size(1122, 790);
            this.panel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.panel.TabIndex = 133;
            this.panel.Text = "panelMain";
            // 
            // calcPersonMoney
            // 
            this.calcPersonMoney.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calcPersonMoney.ForeColor = System.Drawing.Color.Magenta;
            this.calcPersonMoney.HelpText = "Calculator";
            this.calcPersonMoney.IsChanged = false;
            this.calcPersonMoney.LabelLength = 90;
            this.calcPersonMoney.LabelText = "Result";
            this.calcPersonMoney.Location = new System.Drawing.Point(893, 8);
            this.calcPersonMoney.Name = "calcPersonMoney";
            this.calcPersonMoney.Size = new System.Drawing.Size(221, 22);
            this.calcPersonMoney.TabIndex = 12;
            this.calcPersonMoney.Text = "Result";
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(511, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(27, 27);
            this.btnSearch.TabIndex = 438;
            this.btnSearch.ToolTip = "Print";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cbbDate
            // 
            this.cbbDate.BackColor = System.Drawing.Color.Transparent;
            this.cbbDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbbDate.HelpText = "";
            this.cbbDate.IsChanged = false;
            this.cbbDate.LabelText = "Tháng";
            this.cbbDate.Location = new System.Drawing.Point(5, 6);
            this.cbbDate.Name = "cbbDate";
            this.cbbDate.Size = new System.Drawing.Size(87, 27);
            this.cbbDate.TabIndex = 8;
            this.cbbDate.Text = "Tháng";
            this.toolTipController.SetTitle(this.cbbDate, "Open Date Define");
            this.toolTipController.SetToolTip(this.cbbDate, "Select Date Period");
            // 
            // date_End
            // 
            this.date_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.date_End.HelpText = "";
            this.date_End.IsChanged = false;
            this.date_End.LabelLength = 50;
            this.date_End.LabelText = "De.ngay";
            this.date_End.Location = new System.Drawing.Point(283, 6);
            this.date_End.Name = "date_End";
            this.date_End.Size = new System.Drawing.Size(133, 27);
            this.date_End.TabIndex = 11;
            this.date_End.Text = "De.ngay";
            // 
            // date_Start
            // 
            this.date_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.date_Start.HelpText = "";
            this.date_Start.IsChanged = false;
            this.date_Start.LabelLength = 50;
            this.date_Start.LabelText = "Tu.ngay";
            this.date_Start.Location = new System.Drawing.Point(150, 6);
            this.date_Start.Name = "date_Start";
            this.date_Start.Size = new System.Drawing.Size(133, 27);
            this.date_Start.TabIndex = 10;
            this.date_Start.Text = "Tu.ngay";
            // 
            // txtEmployeeID
            // 
            this.txtEmployeeID.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployeeID.DisplayName = "";
            this.txtEmployeeID.HelpText = "";
            this.txtEmployeeID.IsChanged = false;
            this.txtEmployeeID.LabelText = "Nhân viên";
            this.txtEmployeeID.Location = new System.Drawing.Point(421, 5);
            this.txtEmployeeID.Name = "txtEmployeeID";
            this.txtEmployeeID.Size = new System.Drawing.Size(324, 27);
            this.txtEmployeeID.TabIndex = 7;
            this.txtEmployeeID.Text = "Nhân viên";
            this.txtEmployeeID.TextIDLength = 100;
            this.txtEmployeeID.TextNameLength = 200;
            this.txtEmployeeID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtEmployeeID_Lookup);
            // 
            // btnCalculate
            // 
            this.btnCalculate.HelpText = "";
            this.btnCalculate.Image = ((System.Drawing.Image)(resources.GetObject("btnCalculate.Image")));
            this.btnCalculate.Location = new System.Drawing.Point(548, 0);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(24, 27);
            this.btnCalculate.TabIndex = 437;
            this.btnCalculate.ToolTip = "Print";
            this.btnCalculate.Visible = false;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // cbbReportPeriod
            // 
            this.cbbReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cbbReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbReportPeriod.HelpText = "";
            this.cbbReportPeriod.LabelLength = 70;
            this.cbbReportPeriod.LabelText = "Kỳ báo cáo";
            this.cbbReportPeriod.Location = new System.Drawing.Point(91, 6);
            this.cbbReportPeriod.Name = "cbbReportPeriod";
            this.cbbReportPeriod.Size = new System.Drawing.Size(54, 27);
            this.cbbReportPeriod.TabIndex = 9;
            this.cbbReportPeriod.Text = "Kỳ báo cáo";
            this.cbbReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbbDate_ComboChange);
            // 
            // FrmPr_Employee_Salary_List_NS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1400, 821);
            this.Controls.Add(this.panel);
            this.Name = "FrmPr_Employee_Salary_List_NS";
            this.Text = "FrmPr_Employee_Salary_List_NS";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.panel, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
