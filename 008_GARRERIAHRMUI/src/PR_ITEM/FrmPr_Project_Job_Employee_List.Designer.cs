namespace GARRERIA.HRMUI.PR_ITEM
{
    partial class FrmPr_Project_Job_Employee_List
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Project_Job_Employee_List));
            this.btnView = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnNewQuick = new GARRERIA.Base.Controls.GARRERIAButton();
            this.f_cbPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.f_ipFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.f_ipTo = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.f_btnAddExpression = new GARRERIA.Base.Controls.GARRERIAButton();
            this.f_btnExpressionCalculation = new GARRERIA.Base.Controls.GARRERIAButton();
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
            this.toolbar.Size = new System.Drawing.Size(1000, 30);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 113);
            this.palMain.Margin = new System.Windows.Forms.Padding(0);
            this.palMain.Size = new System.Drawing.Size(1000, 579);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(0);
            this.split.Size = new System.Drawing.Size(5, 579);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.f_btnExpressionCalculation);
            this.palBottom.Controls.Add(this.f_btnAddExpression);
            this.palBottom.Controls.Add(this.f_ipTo);
            this.palBottom.Controls.Add(this.f_ipFrom);
            this.palBottom.Controls.Add(this.f_cbPeriod);
            this.palBottom.Controls.Add(this.btnNewQuick);
            this.palBottom.Controls.Add(this.btnView);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 31);
            this.palBottom.Margin = new System.Windows.Forms.Padding(0);
            this.palBottom.Size = new System.Drawing.Size(1000, 82);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(5, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(0);
            this.palRight.Size = new System.Drawing.Size(719, 579);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(724, 0);
            this.splitRight.Margin = new System.Windows.Forms.Padding(0);
            this.splitRight.Size = new System.Drawing.Size(276, 579);
            // 
            // btnView
            // 
            this.btnView.Appearance.Options.UseTextOptions = true;
            this.btnView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Default;
            this.btnView.HelpText = "";
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.Location = new System.Drawing.Point(706, 57);
            this.btnView.Margin = new System.Windows.Forms.Padding(4);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(105, 22);
            this.btnView.TabIndex = 51;
            this.btnView.Text = "&View";
            this.btnView.Click += new System.EventHandler(this.f_btnRefresh_Click);
            // 
            // btnNewQuick
            // 
            this.btnNewQuick.Appearance.Options.UseTextOptions = true;
            this.btnNewQuick.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Default;
            this.btnNewQuick.HelpText = "";
            this.btnNewQuick.Image = ((System.Drawing.Image)(resources.GetObject("btnNewQuick.Image")));
            this.btnNewQuick.Location = new System.Drawing.Point(815, 57);
            this.btnNewQuick.Margin = new System.Windows.Forms.Padding(4);
            this.btnNewQuick.Name = "btnNewQuick";
            this.btnNewQuick.Size = new System.Drawing.Size(114, 22);
            this.btnNewQuick.TabIndex = 53;
            this.btnNewQuick.Text = "N&ew Quick";
            this.btnNewQuick.Click += new System.EventHandler(this.btnNewQuick_Click);
            // 
            // f_cbPeriod
            // 
            this.f_cbPeriod.HelpText = "";
            this.f_cbPeriod.LabelLength = 135;
            this.f_cbPeriod.LabelText = "Đợt tính chuyên cần";
            this.f_cbPeriod.Location = new System.Drawing.Point(4, 4);
            this.f_cbPeriod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.f_cbPeriod.Name = "f_cbPeriod";
            this.f_cbPeriod.Size = new System.Drawing.Size(419, 22);
            this.f_cbPeriod.TabIndex = 54;
            this.f_cbPeriod.Text = "Đợt tính chuyên cần";
            this.f_cbPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.f_cbPeriod_ComboChange);
            // 
            // f_ipFrom
            // 
            this.f_ipFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.f_ipFrom.HelpText = "";
            this.f_ipFrom.IsChanged = false;
            this.f_ipFrom.LabelLength = 135;
            this.f_ipFrom.LabelText = "Từ ngày";
            this.f_ipFrom.Location = new System.Drawing.Point(4, 31);
            this.f_ipFrom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.f_ipFrom.Name = "f_ipFrom";
            this.f_ipFrom.Size = new System.Drawing.Size(419, 22);
            this.f_ipFrom.TabIndex = 55;
            this.f_ipFrom.Text = "Từ ngày";
            this.f_ipFrom.Validated += new System.EventHandler(this.f_ipFrom_Validated);
            // 
            // f_ipTo
            // 
            this.f_ipTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.f_ipTo.HelpText = "";
            this.f_ipTo.IsChanged = false;
            this.f_ipTo.LabelLength = 135;
            this.f_ipTo.LabelText = "Đến ngày";
            this.f_ipTo.Location = new System.Drawing.Point(4, 57);
            this.f_ipTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.f_ipTo.Name = "f_ipTo";
            this.f_ipTo.Size = new System.Drawing.Size(419, 22);
            this.f_ipTo.TabIndex = 56;
            this.f_ipTo.Text = "Đến ngày";
            this.f_ipTo.Validated += new System.EventHandler(this.f_ipTo_Validated);
            // 
            // f_btnAddExpression
            // 
            this.f_btnAddExpression.Appearance.Options.UseTextOptions = true;
            this.f_btnAddExpression.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Default;
            this.f_btnAddExpression.HelpText = "";
            this.f_btnAddExpression.Image = ((System.Drawing.Image)(resources.GetObject("f_btnAddExpression.Image")));
            this.f_btnAddExpression.Location = new System.Drawing.Point(430, 56);
            this.f_btnAddExpression.Name = "f_btnAddExpression";
            this.f_btnAddExpression.Size = new System.Drawing.Size(134, 22);
            this.f_btnAddExpression.TabIndex = 57;
            this.f_btnAddExpression.Text = "Thiết lập công thức";
            this.f_btnAddExpression.Click += new System.EventHandler(this.f_btnAddExpression_Click);
            // 
            // f_btnExpressionCalculation
            // 
            this.f_btnExpressionCalculation.Appearance.Options.UseTextOptions = true;
            this.f_btnExpressionCalculation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Default;
            this.f_btnExpressionCalculation.HelpText = "";
            this.f_btnExpressionCalculation.Image = ((System.Drawing.Image)(resources.GetObject("f_btnExpressionCalculation.Image")));
            this.f_btnExpressionCalculation.Location = new System.Drawing.Point(568, 56);
            this.f_btnExpressionCalculation.Name = "f_btnExpressionCalculation";
            this.f_btnExpressionCalculation.Size = new System.Drawing.Size(134, 22);
            this.f_btnExpressionCalculation.TabIndex = 58;
            this.f_btnExpressionCalculation.Text = "Tính công thức";
            this.f_btnExpressionCalculation.Click += new System.EventHandler(this.f_btnExpressionCalculation_Click);
            // 
            // FrmPr_Project_Job_Employee_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1105, 714);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "FrmPr_Project_Job_Employee_List";
            this.Text = "FrmPr_Project_Job_Employee_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Base.Controls.GARRERIAButton btnNewQuick;
        private Base.Controls.GARRERIAButton btnView;
        private Base.Controls.GARRERIADateCom f_ipTo;
        private Base.Controls.GARRERIADateCom f_ipFrom;
        private Base.Controls.GARRERIASingleComboCom f_cbPeriod;
        private Base.Controls.GARRERIAButton f_btnExpressionCalculation;
        private Base.Controls.GARRERIAButton f_btnAddExpression;
    }
}
